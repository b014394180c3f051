/*
 * Shows one row per fee element under an XML node, sorted by pos. Each row has an icon column and
 * three text columns: the fee name, the amount with a EUR suffix, and the remark as the tooltip
 * column. The element name comes from _nodeIdentifier, which the public constructor sets together
 * with the heading. refreshRowContentFromTag recomputes the same texts from the XmlNode stored in
 * the row's Tag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TelreNor.Controls;
using TelreNor.Creators;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using TelreNor.Properties;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    public class RowBuilderZusatzgebuehren : RowBuilderBase
    {
        private new const string SELECTION_COLOR = "#abb3f8";
        /// <summary>
        /// This field is protected so a subclass can list a different element. doBuildRows selects
        /// "./" + _nodeIdentifier, so a subclass built through the protected parameterless
        /// constructor must assign this field before any rows are built.
        /// </summary>
        protected string _nodeIdentifier = "";

        protected RowBuilderZusatzgebuehren() { }

        public RowBuilderZusatzgebuehren(CtlSpecialList ctl) : base(ctl)
        {
            ctl.createHeading("Zusatzgebühren", Color.Black, Color.LightGray);
            _nodeIdentifier = "zusatzgebuehr";
        }

        public override void doBuildRows(XmlNode node)
        {
            CtlList.SuspendLayout();
            var list = node.SelectNodes("./" + _nodeIdentifier).SortByAttribute("pos", Enums.eSortDirection.ASCENDING);
            // The list stays hidden and its layout suspended for the whole loop, so adding rows
            // does not trigger a layout pass each time; the count heading is updated before the
            // list is shown again.
            CtlList.Visible = false;
            for (var i = 0; i < list.Count; i++)
            {
                addRow(list[i]);
            }
            CtlList.refreshCountHeading();
            CtlList.Visible = true;
            CtlList.ResumeLayout();
        }

        public override void doBuildRowsCustomLoad(object obj)
        {
            throw new System.NotSupportedException();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            // This list has to match the text columns of createRow in order, with the tooltip flag
            // on the last one, because the image column is not part of it.
            var n = (XmlNode)row.Tag;

            var list = new List<Column>
            {
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol1Text(n)
                },
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol2Text(n)
                },
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol3Text(n),
                    isToolTipColumn=true
                }
            };

            refreshRowContent(row, list);
        }

        protected override CtlRow createRow(XmlNode n)
        {
            var row = createRow(40, SELECTION_COLOR, n);
            row.addColumn(new Column()
            {
                ColumnType = EnumColumnType.eImage,
                Image = ImgCreator.createCircleImage(40, SELECTION_COLOR, null, new ImageCreator.ImageObject()
                {
                    Image = Resources.zusatzgebuehr
                })
            });
            // The three text columns take 33 percent each after the image column. Only the first
            // uses the big bold font.
            row.addColumn(new Column()
            {
                PercentWidth = 33,
                Text = createCol1Text(n),
                Font = FontColBigAndBold
            });

            row.addColumn(new Column()
            {
                PercentWidth = 33,
                Text = createCol2Text(n),
                Font = CtlList.Font,
            });

            row.addColumn(new Column()
            {
                isToolTipColumn = true,
                PercentWidth = 33,
                Text = createCol3Text(n),
                Font = CtlList.Font
            });

            return row;
        }

        public string createCol1Text(XmlNode n)
        {
            return n.SelectSingleNode("./gebuehr").InnerText;
        }

        public string createCol2Text(XmlNode n)
        {
            // EUR is appended only when the helper returns text; otherwise the amount column stays
            // empty instead of showing a bare unit.
            string betrag = n.SelectSingleNode("./gebuehr_betrag").InnerTextExNotZero();
            if (!string.IsNullOrEmpty(betrag))
            {
                betrag += " EUR";
            }
            return betrag;
        }

        public string createCol3Text(XmlNode n)
        {
            return n.SelectSingleNode("./bemerkung").InnerText;
        }
    }
}
