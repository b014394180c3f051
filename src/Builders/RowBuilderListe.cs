/*
 * Builds generic rows from the children named rowName, in ascending pos order, with one text
 * column for each child name given to the constructor. createRow and refreshRowContentFromTag
 * share that column list, so both fill the same columns in the same order.
 */
using System.Collections.Generic;
using System.Xml;
using TelreNor.Controls;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Einfache Zeilen für die Listen der Panels (Termine, Dokumente, Telefonnummern): je Zeile
    /// die Werte der genannten Kindelemente (bei Auswahlfeldern der Text in item), die letzte
    /// Spalte als Tooltip. Die Zeilenknoten bleiben unverändert und werden so auch gespeichert.
    /// </summary>
    public class RowBuilderListe : RowBuilderBase
    {
        private string _rowName;
        private string[] _columns;

        public RowBuilderListe(CtlSpecialList ctl, string rowName, params string[] columns) : base(ctl)
        {
            _rowName = rowName;
            // The length of columns fixes the column count. An empty array creates rows with no
            // columns, and the division in createRow is then never reached.
            _columns = columns;
        }

        public override void doBuildRows(XmlNode node)
        {
            foreach (XmlNode n in node.SelectNodes("./" + _rowName).SortByAttribute("pos", Enums.eSortDirection.ASCENDING))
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
            List<Column> list = new List<Column>();
            foreach (string c in _columns)
            {
                list.Add(new Column() { Text = text((XmlNode)row.Tag, c) });
            }
            refreshRowContent(row, list);
        }

        protected override CtlRow createRow(XmlNode n)
        {
            CtlRow row = createRow(32, SELECTION_COLOR, n);
            for (int i = 0; i < _columns.Length; i++)
            {
                // Integer division splits the width evenly: three columns get 33 percent each,
                // leaving 1 percent unassigned. The first column is bold. The last column becomes
                // the tooltip column only when there are at least two, so a single column stays
                // visible.
                row.addColumn(new Column()
                {
                    PercentWidth = 100 / _columns.Length,
                    Text = text(n, _columns[i]),
                    Font = i == 0 ? FontColBigAndBold : CtlList.Font,
                    isToolTipColumn = i > 0 && i == _columns.Length - 1
                });
            }
            return row;
        }

        private string text(XmlNode n, string child)
        {
            // The indexer returns the first child element with that name, or null. A missing child
            // therefore shows as empty text.
            XmlElement e = n[child];
            return e == null ? "" : e.HasAttribute("item") ? e.GetAttribute("item") : e.InnerText;
        }
    }
}
