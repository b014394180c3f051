using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlNumericUpDown
{
    /// <summary>
    /// Zahlenfeld mit Pfeilen; der Wert im XML ist die Zahl im deutschen Format.
    /// </summary>
    public class CtlNumericUpDown : NumericUpDown, IXmlTag, IXmlIdentifierAttribute
    {
        private static readonly CultureInfo DE = CultureInfo.GetCultureInfo("de-DE");

        public CtlNumericUpDown(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        // Größenanpassung bei großen Schriftarten abschalten (nur vorgemerkt).
        public bool noResize { get; set; }

        // Mono zeichnet bei rechtsbündigem Text keine Zahl; die Ausrichtung wird nur vorgemerkt.
        public new HorizontalAlignment TextAlign { get; set; }

        public int ValueAsInteger
        {
            set { setValue(value); }
        }

        public short ValueAsShort
        {
            set { setValue(value); }
        }

        private void setValue(decimal d)
        {
            Value = d < Minimum ? Minimum : (d > Maximum ? Maximum : d);
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        public string getXmlValue()
        {
            return Value.ToString("N" + DecimalPlaces, DE);
        }

        public void setXmlValue(string s)
        {
            decimal d;
            if (decimal.TryParse((s ?? "").Trim(), NumberStyles.Number, DE, out d))
                setValue(d);
        }
    }
}
