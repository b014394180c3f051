using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlBemerkung
{
    /// <summary>
    /// Mehrzeiliges Bemerkungsfeld. Im XML stehen Zeilenumbrüche als "\n", damit der Text nach dem
    /// Laden eines gespeicherten Dokuments (das "\r\n" zu "\n" macht) unverändert bleibt.
    /// </summary>
    public class CtlBemerkung : UserControl, IXmlTag, IXmlIdentifierAttribute
    {
        private readonly TextBox txt = new TextBox();

        public CtlBemerkung()
        {
            txt.Multiline = true;
            txt.ScrollBars = ScrollBars.Vertical;
            txt.AcceptsReturn = true;
            txt.Dock = DockStyle.Fill;
            Controls.Add(txt);
        }

        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = value; }
        }

        public Enums.eXMLClipboardAttributeType XmlClipboardAttributeType { get; set; }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        public string getXmlValue()
        {
            return txt.Text.Replace("\r\n", "\n");
        }

        public void setXmlValue(string s)
        {
            txt.Text = (s ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
