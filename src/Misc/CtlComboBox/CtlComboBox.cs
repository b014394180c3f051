using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlComboBox
{
    /// <summary>
    /// Auswahlliste; der Wert im XML ist der gewählte Index (-1 = keine Auswahl), den angezeigten
    /// Text schreibt XmlHandler als Attribut item dazu.
    /// </summary>
    public class CtlComboBox : ComboBox, IXmlTag, IXmlIdentifierAttribute
    {
        public CtlComboBox(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Unterdrückt das Ereignis SelectedIndexChanged, solange es gesetzt ist.
        /// </summary>
        public bool DisableSelectionEvents { get; set; }

        public Enums.eXMLClipboardAttributeType XmlClipboardAttributeType { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!DisableSelectionEvents)
                base.OnSelectedIndexChanged(e);
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        public string getXmlValue()
        {
            // Ein eingetippter Text, der einem Eintrag gleicht, gilt als dessen Auswahl.
            int i = SelectedIndex >= 0 ? SelectedIndex : FindStringExact(Text);
            return i.ToString();
        }

        public void setXmlValue(string s)
        {
            int i;
            if (int.TryParse((s ?? "").Trim(), out i))
                SelectedIndex = i >= 0 && i < Items.Count ? i : -1;
        }
    }
}
