// Bare declarations owned by issue 3, part b (lists, row builders, images). Not done.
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

namespace TelreNor.Controls
{
    public class CtlRow : UserControl
    {
        public enum EnumColumnType { eText, eImage }
        public class Column
        {
            public EnumColumnType ColumnType { get; set; }
            public string Text { get; set; }
            public bool isToolTipColumn { get; set; }
            public Image Image { get; set; }
            public int PercentWidth { get; set; }
            public Font Font { get; set; }
        }
        public void addColumn(Column col) { throw new NotImplementedException(); }
    }

    public class CtlSpecialList : UserControl
    {
        public enum EnumListType { eReportingVertraege, eReportingPersonen, eAktionen, eVertraege }
        public class CtlSpecialListEventArgs : EventArgs { }
        public CtlSpecialList() { throw new NotImplementedException(); }
        public EnumListType ListType { get; set; }
        public bool CanDuplicate { set { } }
        public bool ExplicitNoManuallySorting { set { } }
        public eXMLElementType XmlElementType { set { } }
        public string XmlTag { set { } }
        public object RowBuilder { get { throw new NotImplementedException(); } }
        public event EventHandler<CtlSpecialListEventArgs> RowClicked;
        public void createHeading(string title, Color fore, Color back) { throw new NotImplementedException(); }
        public void refreshCountHeading() { throw new NotImplementedException(); }
        public int getRowCount() { throw new NotImplementedException(); }
        public CtlRow getRow(int i) { throw new NotImplementedException(); }
        public void setXmlValue(string innerXml) { throw new NotImplementedException(); }
        public CtlRow getSelectedRow() { throw new NotImplementedException(); }
        public void selectRow(string id, bool b) { throw new NotImplementedException(); }
        public List<CtlRow> getCheckedRows() { throw new NotImplementedException(); }
        public void scrollToFirstRow() { throw new NotImplementedException(); }
        public void selectFirstRow() { throw new NotImplementedException(); }
        public void selectLastRow() { throw new NotImplementedException(); }
        public void selectNextRow() { throw new NotImplementedException(); }
        public void selectPrevRow() { throw new NotImplementedException(); }
        public void doResizeColumns() { throw new NotImplementedException(); }
        public void showSearch() { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Builders
{
    using static TelreNor.Controls.CtlRow;
    public abstract class RowBuilderBase
    {
        protected const string SELECTION_COLOR = "";
        protected RowBuilderBase() { }
        public RowBuilderBase(CtlSpecialList ctl) { throw new NotImplementedException(); }
        public abstract void doBuildRows(XmlNode node);
        public abstract void doBuildRowsCustomLoad(object obj);
        public abstract void refreshRowContentFromTag(CtlRow row);
        protected abstract CtlRow createRow(XmlNode n);
        protected CtlSpecialList CtlList { get { throw new NotImplementedException(); } }
        protected ImageCreator ImgCreator { get { throw new NotImplementedException(); } }
        protected Font FontColBigAndBold { get { throw new NotImplementedException(); } }
        protected CtlRow createRow(int height, string color, XmlNode n) { throw new NotImplementedException(); }
        protected CtlRow addRow(XmlNode n) { throw new NotImplementedException(); }
        protected void refreshRowContent(CtlRow row, List<Column> cols) { throw new NotImplementedException(); }
        protected void refreshSingleCell(CtlRow row, int column, string text) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Creators
{
    public class ImageCreator
    {
        public class ImageObject { public Image Image { get; set; } }
        public class TextObject { }
        public Image createCircleImage(int size, MyEnums.EnumItemType itemType) { throw new NotImplementedException(); }
        public Image createCircleImage(int size, string color, TextObject text = null, ImageObject image = null, bool b = false) { throw new NotImplementedException(); }
        public Image createCircleImageCrossedOut(int size, MyEnums.EnumItemType itemType) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Helper
{
    public class ColorHelper
    {
        public static ColorHelper getInstance() { throw new NotImplementedException(); }
        public string getCircleColor(MyEnums.EnumItemType itemType) { throw new NotImplementedException(); }
    }
    public class MaskHelper
    {
        public string doMask(string s) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Properties
{
    internal static class Resources
    {
        internal static Bitmap add { get { throw new NotImplementedException(); } }
        internal static Bitmap substract { get { throw new NotImplementedException(); } }
        internal static Bitmap vertrag { get { throw new NotImplementedException(); } }
        internal static Bitmap vertrag_schnell { get { throw new NotImplementedException(); } }
        internal static Bitmap zusatzgebuehr { get { throw new NotImplementedException(); } }
        internal static Bitmap zusatzleistung { get { throw new NotImplementedException(); } }
        internal static Bitmap zaehlerstand_gas { get { throw new NotImplementedException(); } }
        internal static Bitmap zaehlerstand_strom { get { throw new NotImplementedException(); } }
        internal static Bitmap zaehlerstand_wasser { get { throw new NotImplementedException(); } }
        internal static Bitmap zaehlerstand_sonstiger_energievertrag { get { throw new NotImplementedException(); } }
        internal static Bitmap eye { get { throw new NotImplementedException(); } }
        internal static Bitmap banco7 { get { throw new NotImplementedException(); } }
    }
}
