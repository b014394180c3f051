// Bare declarations owned by issue 3, part a (value controls, containers, XML binding, DlgBase). Not done.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Creators;
using TelreNor.Controls;
using TelreNor.Misc.CtlMiscThings;
using static TelreNor.Misc.CtlMiscThings.Enums;

namespace TelreNor.Misc.CtlMiscThings
{
    public class ResizeHandler
    {
        public static ResizeHandler getInstance() { throw new NotImplementedException(); }
        public void addAdaptToHeightToBaseValuesByHandle(IntPtr handle, int heightDelta) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Misc.CtlNumentry
{
    public class CtlNumEntry : TextBox
    {
        public enum NumEntryType { Double, DoubleType, ntDouble, Decimal, Money, TwoDigits, Integer, PercentType }
        public CtlNumEntry(IContainer container) { throw new NotImplementedException(); }
        public bool AllowNegative { set { } }
        public bool NoFormat { set { } }
        public bool NoSelectAll { set { } }
        public bool NullToEmpty { set { } }
        public bool ShowErrorMsg { set { } }
        public EnumCurrencyType CurrencyType { set { } }
        public double MaxEntry { set { } }
        public object TooltipForEntry { set { } }
        public NumEntryType Type { set { } }
        public short ValueAsShort { set { } }
        public eXMLClipboardAttributeType XmlClipboardAttributeType { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
        public double ValueAsDouble { get { throw new NotImplementedException(); } set { } }
        public int ValueAsInteger { get { throw new NotImplementedException(); } set { } }
    }
}

namespace TelreNor.Misc.CtlTitledPanel
{
    public class CtlTitledPanel : Panel
    {
        public CtlTitledPanel() { throw new NotImplementedException(); }
        public Color BorderColor { set { } }
        public string Title { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlCheckBox
{
    public class CtlCheckBox : CheckBox
    {
        public CtlCheckBox() { throw new NotImplementedException(); }
        public bool noResize { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlPanel
{
    public class CtlPanel : Panel
    {
        public CtlPanel(IContainer container) { throw new NotImplementedException(); }
        public object MasterfillComponent { set { } }
        public bool noResize { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlTextBox
{
    public class CtlTextBox : TextBox
    {
        public CtlTextBox() { throw new NotImplementedException(); }
        public bool NoSelectAll { set { } }
        public object TooltipForEntry { set { } }
        public eXMLClipboardAttributeType XmlClipboardAttributeType { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlBemerkung
{
    public class CtlBemerkung : UserControl
    {
        public CtlBemerkung() { throw new NotImplementedException(); }
        public eXMLClipboardAttributeType XmlClipboardAttributeType { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlDateEntry
{
    public class CtlDateEntry : UserControl
    {
        public const string EMPTY_DATE = "  .  .    ";
        public enum EnumBorderStyle { Single, isSingle, FixedSingle }
        public enum EnumDateEntryType { Day, dtGermanWithOutRangeCheck }
        public CtlDateEntry() { throw new NotImplementedException(); }
        public new EnumBorderStyle BorderStyle { set { } }
        public bool CanBeEmpty { set { } }
        public bool InitWithNow { set { } }
        public bool KontoFuehrung360 { set { } }
        public bool ShowCalendar { set { } }
        public bool ShowUpDown { set { } }
        public int Day { set { } }
        public int Month { set { } }
        public int Year { set { } }
        public int SelectionStart { set { } }
        public int ValueAsInteger { set { } }
        public EnumDateEntryType Type { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlTimeEntry
{
    public class CtlTimeEntry : UserControl
    {
        public const string TIME_EMPTY = "  :  ";
    }
}

namespace TelreNor.Misc.CtlMonthYear
{
    public class CtlMonthYear : UserControl { }
}

namespace TelreNor.Misc.CtlComboBox
{
    public class CtlComboBox : ComboBox
    {
        public CtlComboBox(IContainer container) { throw new NotImplementedException(); }
        public bool DisableSelectionEvents { set { } }
        public eXMLClipboardAttributeType XmlClipboardAttributeType { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Misc.CtlNumericUpDown
{
    public class CtlNumericUpDown : NumericUpDown
    {
        public CtlNumericUpDown(IContainer container) { throw new NotImplementedException(); }
        public bool noResize { set { } }
        public int ValueAsInteger { set { } }
        public short ValueAsShort { set { } }
        public eXMLElementType XmlElementType { get; set; }
        public eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        public string XmlTag { get; set; }
    }
}

namespace TelreNor.Forms
{
    public class DlgBase : Form
    {
        public XmlNode Node { get; set; }
        protected TelreNor.Misc.Classes4All.XmlHandler _xHdl;
        protected ControlHelper _chlp;
        public string getInput(Control ctl) { throw new NotImplementedException(); }
        protected class ControlHelper
        {
            public void fillAsLeistungAuslandskrankenversicherung(ComboBox cmb) { throw new NotImplementedException(); }
        }
    }
}

namespace TelreNor.Misc.Classes4All
{
    public partial class XmlHandler
    {
        public void writeDataToXml(XmlDocument doc, XmlNode target, Control container) { throw new NotImplementedException(); }
        public void readDataFromXml(XmlDocument doc, XmlNode source, Control container) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Classes
{
    public static partial class Sys
    {
        public static string getInput(Control ctl) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Controls
{
    public class CtlAccordion : UserControl { }
}
