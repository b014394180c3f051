/*
 * A list control for wizard pages that keeps one XML node per row in the row's Tag and builds the
 * row's columns by splitting that node's text attribute at '|'. setNodes joins the nodes' OuterXml
 * into one string and passes it to the base setXmlValue, and doBuildRows adds a row for each child
 * element of the node it is given. getXmlValue writes the rows' nodes back out one after another,
 * with no wrapping element. To change a row, a page edits the row's node and then calls
 * refreshRowContentFromTag so the cells show the new text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Controls;
using TelreNor.Misc.CtlMiscThings;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Liste der Assistenten. Jede Zeile hält ihren Ergebnisknoten im Tag; die Spalten stehen im
    /// Attribut text des Knotens, durch | getrennt. Ins XML schreibt die Liste die Knoten ohne das
    /// Element liste: mit OnlySelectedRow nur den der gewählten Zeile.
    /// </summary>
    public class CtlWizList : CtlSpecialList, IXmlTag
    {
        /// <summary>
        /// Attribute that holds a row's column texts, separated by '|'; the wizard pages write it
        /// before rows are built or refreshed.
        /// </summary>
        public const string ATTR_TEXT = "text";

        /// <summary>
        /// When true, getXmlValue emits only the selected row's node; when false, it emits every
        /// row's node.
        /// </summary>
        public bool OnlySelectedRow { get; set; }

        public CtlWizList(string heading)
        {
            this.Dock = DockStyle.Fill;
            new RowBuilderWizzard(this);
            createHeading(heading, Color.White, Color.FromArgb(16, 110, 190));
        }

        /// <summary>
        /// Declared with new, so it replaces the base method only for calls made through a
        /// CtlWizList reference or the IXmlTag interface re-implemented here.
        /// </summary>
        public new string getXmlValue()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < getRowCount(); i++)
            {
                CtlRow row = getRow(i);
                // The row returned by getRow is never null, so with OnlySelectedRow set and no
                // selection nothing matches and the result is an empty string.
                if (!OnlySelectedRow || row == getSelectedRow())
                    sb.Append(((XmlNode)row.Tag).OuterXml);
            }
            return sb.ToString();
        }

        public XmlNode getSelectedNode()
        {
            // Null when no row is selected.
            return getSelectedRow() == null ? null : (XmlNode)getSelectedRow().Tag;
        }

        /// <summary>
        /// Wählt die erste Zeile, deren Knoten match erfüllt; false, wenn es keine gibt.
        /// </summary>
        public bool selectNode(System.Predicate<XmlNode> match)
        {
            // Searches by moving the selection from row to row; with three rows and a match on the
            // second, it checks row 0, moves on, checks row 1 and returns true with that row
            // selected.
            selectFirstRow();
            for (int i = 0; i < getRowCount(); i++)
            {
                if (getSelectedNode() != null && match(getSelectedNode()))
                    return true;
                selectNextRow();
            }
            return false;
        }

        /// <summary>
        /// Zeilen aus Knoten des Dokuments, die einmal neu angelegt werden.
        /// </summary>
        public void setNodes(List<XmlNode> nodes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode n in nodes)
                sb.Append(n.OuterXml);
            // Calls the base method explicitly because this class does not declare its own
            // setXmlValue.
            base.setXmlValue(sb.ToString());
        }

        private class RowBuilderWizzard : RowBuilderBase
        {
            public RowBuilderWizzard(CtlSpecialList ctl) : base(ctl) { }

            public override void doBuildRows(XmlNode node)
            {
                foreach (XmlNode n in node.SelectNodes("./*"))
                    addRow(n);
            }

            public override void doBuildRowsCustomLoad(object obj)
            {
                // This list is filled only from XML, so loading from other objects is rejected.
                throw new System.NotSupportedException();
            }

            public override void refreshRowContentFromTag(CtlRow row)
            {
                // Splits the text in the same way as createRow, so the split pieces are written to
                // the cells in order.
                string[] texts = ((XmlElement)row.Tag).GetAttribute(ATTR_TEXT).Split('|');
                for (int i = 0; i < texts.Length; i++)
                    refreshSingleCell(row, i, texts[i]);
            }

            protected override CtlRow createRow(XmlNode n)
            {
                // Every row is 22 pixels high and carries its node as Tag.
                CtlRow row = createRow(22, SELECTION_COLOR, n);
                string[] texts = ((XmlElement)n).GetAttribute(ATTR_TEXT).Split('|');
                for (int i = 0; i < texts.Length; i++)
                {
                    // Integer division sets the widths: with 3 columns each gets 33 percent, 99 in
                    // total. Only the first column uses the big bold font.
                    row.addColumn(new Column()
                    {
                        ColumnType = EnumColumnType.eText,
                        Text = texts[i],
                        Font = i == 0 ? FontColBigAndBold : null,
                        PercentWidth = 100 / texts.Length,
                        isToolTipColumn = true
                    });
                }
                return row;
            }
        }
    }
}
