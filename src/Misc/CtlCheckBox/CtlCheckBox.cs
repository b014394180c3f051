using System;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlCheckBox
{
    /// <summary>
    /// Kontrollkästchen; der Wert im XML ist "true" oder "false".
    /// </summary>
    public class CtlCheckBox : CheckBox, IXmlTag
    {
        // Größenanpassung bei großen Schriftarten abschalten (nur vorgemerkt).
        public bool noResize { get; set; }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public string getXmlValue()
        {
            return Checked ? "true" : "false";
        }

        public void setXmlValue(string s)
        {
            Checked = "true".Equals((s ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
