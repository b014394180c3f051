/*
 * Text box for numbers in German format that filters keystrokes, selects all text on focus and
 * rewrites the text through limit and format when focus leaves. ValueAsDouble is the hub: it
 * parses the text with de-DE rules on read, and on write it formats the value into Text. The
 * integer and short setters, the Type setter and OnLeave all pass through it, so setting a value
 * reformats the text. limit and format read the flag fields at call time, so a flag changed later
 * takes effect on the next reformat. The XML value is the raw text, not the parsed number.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlNumentry
{
    /// <summary>
    /// Zahleneingabe im deutschen Format ("1.234,56"). Beim Verlassen wird der Wert nach Type
    /// formatiert: Integer ohne, alle anderen Arten mit zwei Nachkommastellen; Prozentwerte
    /// höchstens 100. Der Wert im XML ist der angezeigte Text.
    /// </summary>
    public class CtlNumEntry : TextBox, IXmlTag, IXmlIdentifierAttribute
    {
        public enum NumEntryType { Double, DoubleType, ntDouble, Decimal, Money, TwoDigits, Integer, PercentType }

        /// <summary>
        /// One de-DE culture for both parsing and formatting: the comma is the decimal separator
        /// and the dot groups thousands.
        /// </summary>
        private static readonly CultureInfo DE = CultureInfo.GetCultureInfo("de-DE");
        private const double MAX_PERCENT = 100;

        private NumEntryType _type = NumEntryType.Double;
        private bool _allowNegative = false;
        private bool _noFormat = false;
        private bool _noSelectAll = false;
        private bool _nullToEmpty = false;
        /// <summary>
        /// 0 means no upper limit, because limit only applies positive values.
        /// </summary>
        private double _maxEntry = 0;

        public CtlNumEntry(IContainer container)
        {
            if (container != null)
                container.Add(this);
            TextAlign = HorizontalAlignment.Right;
        }

        public bool AllowNegative { set { _allowNegative = value; } }

        public bool NoFormat { set { _noFormat = value; } }

        public bool NoSelectAll { set { _noSelectAll = value; } }

        /// <summary>
        /// Zeigt den Wert 0 als leeres Feld.
        /// </summary>
        public bool NullToEmpty { set { _nullToEmpty = value; } }

        // Fehler werden nicht gemeldet, sondern beim Verlassen korrigiert.
        public bool ShowErrorMsg { get; set; }

        // Die Währung steht in der Beschriftung neben dem Feld.
        public Enums.EnumCurrencyType CurrencyType { get; set; }

        /// <summary>
        /// Größter erlaubter Betrag; 0 = ohne Grenze.
        /// </summary>
        public double MaxEntry { set { _maxEntry = value; } }

        public object TooltipForEntry { get; set; }

        public Enums.eXMLClipboardAttributeType XmlClipboardAttributeType { get; set; }

        public NumEntryType Type
        {
            set
            {
                _type = value;
                // Reformats only when there is text, so an empty field stays empty. With NoFormat
                // the new type is stored but the current text is left as it is.
                if (!_noFormat && Text.Length > 0)
                    ValueAsDouble = limit(ValueAsDouble);
            }
        }

        public double ValueAsDouble
        {
            get
            {
                double d;
                // Empty or unparseable text reads as 0, e.g. "abc" gives 0 and "1.234,5" gives
                // 1234.5; NumberStyles.Number accepts group separators and a leading or trailing
                // sign.
                return double.TryParse(Text.Trim(), NumberStyles.Number, DE, out d) ? d : 0;
            }
            set { Text = format(value); }
        }

        public int ValueAsInteger
        {
            // Math.Round defaults to rounding half to even: 2,5 gives 2 and 3,5 gives 4.
            get { return (int)Math.Round(ValueAsDouble); }
            set { ValueAsDouble = value; }
        }

        public short ValueAsShort
        {
            set { ValueAsDouble = value; }
        }

        private string format(double d)
        {
            // Zero shows as empty only with NullToEmpty; otherwise it shows as "0,00", or "0" for
            // Integer.
            if (d == 0 && _nullToEmpty)
                return "";
            // N0 for Integer and N2 for every other type: 1234.567 becomes "1.235" or "1.234,57".
            return d.ToString(_type == NumEntryType.Integer ? "N0" : "N2", DE);
        }

        /// <summary>
        /// Applies the rules in order: sign, then MaxEntry, then the percent cap. With negatives
        /// off, a negative value is mirrored rather than cleared, e.g. -150 as PercentType becomes
        /// 150 and then 100.
        /// </summary>
        private double limit(double d)
        {
            if (!_allowNegative && d < 0)
                d = -d;
            if (_maxEntry > 0 && d > _maxEntry)
                d = _maxEntry;
            if (_type == NumEntryType.PercentType && d > MAX_PERCENT)
                d = MAX_PERCENT;
            return d;
        }

        /// <summary>
        /// Blocks other characters by marking the key handled. Only single keystrokes are checked,
        /// so pasted text and where commas or minus signs fall are not checked here; OnLeave parses
        /// whatever results.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Ziffern, Komma, Tausenderpunkt und (falls erlaubt) das Minuszeichen.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.'
                && !(e.KeyChar == '-' && _allowNegative))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Erst nach dem Mausklick, der sonst die Markierung wieder aufhebt.
            if (!_noSelectAll && IsHandleCreated)
                BeginInvoke((Action)SelectAll);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Reparsing and reformatting turns "1234,5" into "1.234,50"; text that does not parse
            // becomes 0, or empty with NullToEmpty.
            if (!_noFormat)
                ValueAsDouble = limit(ValueAsDouble);
            base.OnLeave(e);
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }

        /// <summary>
        /// Returns the display text unchanged, group separators included, so the XML holds German
        /// formatting.
        /// </summary>
        public string getXmlValue()
        {
            return Text;
        }

        public void setXmlValue(string s)
        {
            // Stores the text without limit or format; it is normalised only when the field is
            // next left or Type is set.
            Text = s;
        }
    }
}
