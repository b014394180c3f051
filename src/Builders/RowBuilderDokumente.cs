/*
 * Builds one row for each dokument child, in ascending pos order, with a composed file name in
 * bold and the original file path as the tooltip column. The base addRow calls createRow here.
 * refreshRowContentFromTag works out the same two texts again from the node kept in the row's Tag.
 */
using System.Collections.Generic;
using System.Xml;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Zeilen der Dokumente eines Vertrags: der Name der Originaldatei, als Tooltip ihr Pfad.
    /// </summary>
    public class RowBuilderDokumente : RowBuilderBase
    {
        public RowBuilderDokumente(CtlSpecialList ctl) : base(ctl)
        {
        }

        public override void doBuildRows(XmlNode node)
        {
            foreach (XmlNode n in node.SelectNodes("./dokument").SortByAttribute("pos", Enums.eSortDirection.ASCENDING))
            {
                addRow(n);
            }
        }

        public override void doBuildRowsCustomLoad(object obj)
        {
            throw new System.NotSupportedException();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            XmlNode n = (XmlNode)row.Tag;
            // The texts must follow createRow's column order, because refreshRowContent sets text
            // columns by index: index 0 is the composed name and index 1 is the original path.
            refreshRowContent(row, new List<Column>() { new Column() { Text = new TextComposer().composeFilename(n) }, new Column() { Text = n.SelectSingleNode("./file_original").InnerTextEx() } });
        }

        protected override CtlRow createRow(XmlNode n)
        {
            CtlRow row = createRow(32, SELECTION_COLOR, n);
            row.addColumn(new Column() { PercentWidth = 50, Text = new TextComposer().composeFilename(n), Font = FontColBigAndBold });
            row.addColumn(new Column() { PercentWidth = 50, Text = n.SelectSingleNode("./file_original").InnerTextEx(), Font = CtlList.Font, isToolTipColumn = true });
            return row;
        }
    }
}
