/*
 * Single-line text box that can select all its text on focus and carries XML tagging properties;
 * the XML value is the Text itself, read and written unchanged.
 */
using System;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlTextBox
{
    /// <summary>
    /// Einzeiliges Textfeld; der Wert im XML ist der Text.
    /// </summary>
    public class CtlTextBox : TextBox, IXmlTag, IXmlIdentifierAttribute
    {
        private bool _noSelectAll = false;

        public bool NoSelectAll { set { _noSelectAll = value; } }

        public object TooltipForEntry { get; set; }

        public Enums.eXMLClipboardAttributeType XmlClipboardAttributeType { get; set; }

        /// <summary>
        /// BeginInvoke queues SelectAll to run after the current message. The IsHandleCreated check
        /// is needed because BeginInvoke requires a window handle.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // Erst nach dem Mausklick, der sonst die Markierung wieder aufhebt.
            if (!_noSelectAll && IsHandleCreated)
                BeginInvoke((Action)SelectAll);
            base.OnEnter(e);
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        public string getXmlValue()
        {
            return Text;
        }

        public void setXmlValue(string s)
        {
            Text = s;
        }
    }
}
