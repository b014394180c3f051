/*
 * Builds appointment rows sorted by date and then time. It forwards each row's mouse-down and
 * double-click to the builder's own events, so callers subscribe once rather than per row. One
 * columns method produces the five columns for both createRow and refreshRowContentFromTag, so a
 * refresh picks up changes to the done state, the reminder or the texts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Misc.Classes4All;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Zeilen der Terminliste von Person und Vertrag, nach Datum und Uhrzeit geordnet: Datum und
    /// Uhrzeit, Bezeichnung, Priorität, Erinnerung bzw. "erledigt"; die Bemerkung als Tooltip.
    /// Erledigte Termine sind durchgestrichen. Die Zeilenknoten (termin) bleiben im Tag.
    /// </summary>
    public class RowBuilderTermine : RowBuilderBase
    {
        private TextComposer _txt = new TextComposer();
        /// <summary>
        /// Created on first use from FontColBigAndBold and then reused for every done row.
        /// </summary>
        private Font _fontErledigt;

        /// <summary>
        /// Maus auf einer Zeile (sender ist die CtlRow).
        /// </summary>
        public event MouseEventHandler RowMouseDown;

        public event MouseEventHandler RowDoubleClick;

        public RowBuilderTermine(CtlSpecialList ctl) : base(ctl)
        {
        }

        public override void doBuildRows(XmlNode node)
        {
            // Nodes are first ordered by pos and then by date and time. OrderBy and ThenBy are
            // stable, so pos only decides between equal dates and times. Empty or unparsable
            // values become 0 and sort first.
            List<XmlNode> nodes = node.SelectNodes("./termin").SortByAttribute("pos")
                .OrderBy(n => Sys.Date2Int(n.SelectSingleNode("./datum").InnerTextEx()))
                .ThenBy(n => Sys.Time2Int(n.SelectSingleNode("./uhrzeit").InnerTextEx())).ToList();
            foreach (XmlNode n in nodes)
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
            refreshRowContent(row, columns((XmlNode)row.Tag));
        }

        protected override CtlRow createRow(XmlNode n)
        {
            CtlRow row = createRow(32, SELECTION_COLOR, n);
            foreach (Column c in columns(n))
            {
                row.addColumn(c);
            }
            // The lambda checks the event when it is raised, so handlers added after the rows were
            // built still receive it.
            row.MouseDown += (s, e) => { if (RowMouseDown != null) { RowMouseDown(s, e); } };
            row.MouseDoubleClick += (s, e) => { if (RowDoubleClick != null) { RowDoubleClick(s, e); } };
            return row;
        }

        private List<Column> columns(XmlNode n)
        {
            bool erledigt = n.SelectSingleNode("./is_executed").InnerTextAsBool();
            int reminder = n.SelectSingleNode("./datum_reminder").InnerTextAsInt();
            // A done appointment shows "erledigt" whatever its reminder. Otherwise a reminder int
            // above 0 is shown as a dd.MM.yyyy date, and 0 leaves the cell empty.
            string status = erledigt ? "erledigt" : reminder > 0 ? "Erinnerung am " + Sys.Int2Date(reminder) : "";
            if (_fontErledigt == null)
            {
                _fontErledigt = new Font(FontColBigAndBold, FontStyle.Bold | FontStyle.Strikeout);
            }
            // The widths add up to 100. The remark column has width 0 and serves only as the
            // tooltip.
            return new List<Column>()
            {
                new Column() { PercentWidth = 25, Text = _txt.composeDatumUhrzeit(n), Font = erledigt ? _fontErledigt : FontColBigAndBold },
                new Column() { PercentWidth = 35, Text = n.SelectSingleNode("./bezeichnung").InnerText, Font = CtlList.Font },
                new Column() { PercentWidth = 15, Text = n.SelectSingleNode("./prioritaet").GetAttributeValueAsString("item"), Font = CtlList.Font },
                new Column() { PercentWidth = 25, Text = status, Font = CtlList.Font },
                new Column() { PercentWidth = 0, Text = n.SelectSingleNode("./bemerkung").InnerText, isToolTipColumn = true, Font = CtlList.Font }
            };
        }
    }
}
