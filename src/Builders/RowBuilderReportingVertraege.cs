/*
 * Fills the contract list of a reporting selection from the vertrag children of a node, in
 * ascending pos order, and can skip ended contracts. Each row shows the type icon, the bold part
 * of the composed contract text, and either the contract's own name or the trimmed regular part as
 * the tooltip column. The Tag is replaced by the contract's id attribute, so refreshing from the
 * Tag is not supported.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Vertragsliste der Auswertung (DlgReportingSelection): eine Zeile mit Häkchen je vertrag-Element
    /// der Person, Tag der Zeile ist die vertrag-@id.
    /// </summary>
    public class RowBuilderReportingVertraege : RowBuilderBase
    {
        /// <summary>
        /// Beendete Verträge (DocumentHelper.isLaufenderVertrag) werden nicht gezeigt.
        /// </summary>
        public bool onlyLaufendeVertraege;

        private TextComposer _txt = new TextComposer();

        private RowBuilderReportingVertraege() { }

        public RowBuilderReportingVertraege(CtlSpecialList ctl) : base(ctl)
        {
            ctl.createHeading("Verträge", Color.Black, Color.LightGray);
        }

        public override void doBuildRows(XmlNode node)
        {
            DocumentHelper dh = new DocumentHelper();
            foreach (XmlNode n in node.SelectNodes("./vertrag").SortByAttribute("pos", Enums.eSortDirection.ASCENDING))
            {
                // When the flag is false, every contract is added; when it is true, only those
                // that isLaufenderVertrag accepts. The flag has to be set before doBuildRows runs.
                if (!onlyLaufendeVertraege || dh.isLaufenderVertrag(n))
                {
                    addRow(n);
                }
            }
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
            // itemtype is parsed as the enum's numeric value; a missing or non-numeric attribute
            // throws.
            MyEnums.EnumItemType itemType = (MyEnums.EnumItemType)int.Parse(n.Attributes["itemtype"].Value);
            TextComposer.ComposeReturnObject cro = _txt.composeVertrag(n, itemType, true, false);

            CtlRow row = createRow(40, SELECTION_COLOR, n);
            row.Tag = n.Attributes["id"].Value;
            row.addColumn(new Column() { ColumnType = EnumColumnType.eImage, Image = ImgCreator.createCircleImage(40, itemType) });
            row.addColumn(new Column() { PercentWidth = 40, Text = cro.BoldPart, Font = FontColBigAndBold });
            // Unlike the overview's contract list, the own name replaces the regular part here,
            // not the bold part.
            row.addColumn(new Column() { PercentWidth = 60, Text = string.IsNullOrEmpty(cro.OwnName) ? cro.RegularPartWithExtraTrim : cro.OwnName, Font = CtlList.Font, isToolTipColumn = true });
            return row;
        }
    }
}
