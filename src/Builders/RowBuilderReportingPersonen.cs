/*
 * Fills the person list of a reporting selection from person elements in document order, showing
 * an icon, the full name and the place. The row Tag is replaced by the database_id text, so the
 * row no longer carries its XML node, and refreshing content from the Tag is not supported.
 */
using System.Drawing;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Controls;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Personenliste der Auswertung (DlgReportingSelection): Zeilen aus
    /// &lt;person&gt;&lt;vorname/&gt;&lt;name/&gt;&lt;ort/&gt;&lt;database_id/&gt;&lt;/person&gt;, Tag der Zeile ist die database_id.
    /// </summary>
    public class RowBuilderReportingPersonen : RowBuilderBase
    {
        private RowBuilderReportingPersonen() { }

        public RowBuilderReportingPersonen(CtlSpecialList ctl) : base(ctl)
        {
            ctl.createHeading("Personen", Color.Black, Color.LightGray);
        }

        public override void doBuildRows(XmlNode node)
        {
            foreach (XmlNode n in node.SelectNodes("./person"))
            {
                addRow(n);
            }
            // The count heading is refreshed after all rows are added. This builder does not
            // suspend layout while adding.
            CtlList.refreshCountHeading();
        }

        public override void doBuildRowsCustomLoad(object obj)
        {
            throw new System.NotSupportedException();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            throw new System.NotSupportedException();
        }

        protected override CtlRow createRow(XmlNode n)
        {
            CtlRow row = createRow(40, SELECTION_COLOR, n);
            row.Tag = n.SelectSingleNode("./database_id").InnerText;
            row.addColumn(new Column() { ColumnType = EnumColumnType.eImage, Image = ImgCreator.createCircleImage(40, MyEnums.EnumItemType.ePerson) });
            // First name and name are joined with a space and then trimmed, so an empty first name
            // leaves no leading space.
            row.addColumn(new Column() { PercentWidth = 60, Text = (n.SelectSingleNode("./vorname").InnerText + " " + n.SelectSingleNode("./name").InnerText).Trim(), Font = FontColBigAndBold });
            row.addColumn(new Column() { PercentWidth = 40, Text = n.SelectSingleNode("./ort").InnerText, Font = CtlList.Font });
            return row;
        }
    }
}
