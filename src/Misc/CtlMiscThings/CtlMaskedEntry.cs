using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Misc.CtlMiscThings
{
    /// <summary>
    /// Gemeinsame Grundlage der Eingabefelder mit fester Maske (Datum, Uhrzeit, Monat/Jahr).
    /// Der Text enthält Leerzeichen als Platzhalter und die Trennzeichen; das leere Feld liefert
    /// daher die Maske ohne Ziffern (z.B. "  .  .    ").
    /// </summary>
    public abstract class CtlMaskedEntry : UserControl, IXmlTag, IXmlIdentifierAttribute
    {
        protected readonly MaskedTextBox txt = new MaskedTextBox();

        protected CtlMaskedEntry(string mask)
        {
            txt.Mask = mask;
            txt.PromptChar = ' ';
            txt.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            txt.CutCopyMaskFormat = MaskFormat.IncludePromptAndLiterals;
            txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txt.Dock = DockStyle.Fill;
            txt.Leave += (s, e) => Text = normalize(txt.Text);
            Controls.Add(txt);
            Size = new Size(120, 22);
        }

        /// <summary>
        /// Der Text in der Form der Maske; ein ungültiger Wert wird zum leeren Feld.
        /// </summary>
        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = normalize(value); }
        }

        public bool isEmpty()
        {
            return normalize(txt.Text).Length == 0;
        }

        /// <summary>
        /// Liefert den gültigen Wert in Maskenform oder "" für leer bzw. ungültig.
        /// </summary>
        protected abstract string normalize(string s);

        public int SelectionStart
        {
            set { txt.SelectionStart = value; }
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        public string getXmlValue()
        {
            return txt.Text;
        }

        public void setXmlValue(string s)
        {
            Text = s;
        }
    }
}
