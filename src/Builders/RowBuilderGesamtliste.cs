/*
 * Builds the two linked lists of the overview screen: persons from a list of database results, and
 * the contracts of one person from its XML node. Each builder adds a heading to its list when it
 * is constructed and attaches the given double-click handler to every row it creates. Refreshing a
 * row recomputes its texts from the Tag with the same helper methods createRow uses, so both paths
 * give the same text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Zeilen der Vertragsnehmer in der Gesamtliste; Tag jeder Zeile ist das DbResultObject der Person.
    /// </summary>
    public class RowBuilderGesamtlistePersonen : RowBuilderBase
    {
        private TextComposer _tcom = new TextComposer();
        private EventHandler _rowDoubleClick;

        public RowBuilderGesamtlistePersonen(CtlSpecialList ctl, EventHandler rowDoubleClick) : base(ctl)
        {
            _rowDoubleClick = rowDoubleClick;
            ctl.createHeading("Vertragsnehmer", System.Drawing.Color.White, System.Drawing.Color.SteelBlue);
        }

        public override void doBuildRows(XmlNode node)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// obj ist die Liste der DbResultObjects in Anzeigereihenfolge.
        /// </summary>
        public override void doBuildRowsCustomLoad(object obj)
        {
            // Layout stays suspended while many rows are added. It resumes only after the count
            // heading is updated.
            CtlList.SuspendLayout();
            foreach (DbHandler.DbResultObject dro in (List<DbHandler.DbResultObject>)obj)
            {
                // The row is created from the person element of the result's document, because
                // createRow takes an XmlNode. The Tag that createRow set is then replaced by the
                // whole DbResultObject, which refreshRowContentFromTag depends on.
                addRow(dro.Document.DocumentElement.SelectSingleNode("./person")).Tag = dro;
            }
            CtlList.refreshCountHeading();
            CtlList.ResumeLayout();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            // The Tag holds the DbResultObject here, not the person node, so the node is looked up
            // again through its document.
            XmlNode n = ((DbHandler.DbResultObject)row.Tag).Document.DocumentElement.SelectSingleNode("./person");
            refreshRowContent(row, new List<Column>()
            {
                new Column() { Text = createCol1Text(n) },
                new Column() { Text = createCol2Text(n) }
            });
        }

        protected override CtlRow createRow(XmlNode n)
        {
            CtlRow row = createRow(36, SELECTION_COLOR, n);
            // Column 0 is an image column. Because refreshRowContent fills text columns in order,
            // name and place end up as text indices 0 and 1.
            row.addColumn(new Column() { ColumnType = EnumColumnType.eImage, Image = ImgCreator.createCircleImage(32, MyEnums.EnumItemType.ePerson) });
            row.addColumn(new Column() { PercentWidth = 60, Text = createCol1Text(n), Font = FontColBigAndBold });
            row.addColumn(new Column() { PercentWidth = 40, Text = createCol2Text(n), Font = CtlList.Font });
            // Each created row is attached to the handler passed to the constructor; refreshing
            // its content does not attach it again.
            row.DoubleClick += _rowDoubleClick;
            return row;
        }

        private string createCol1Text(XmlNode n)
        {
            return _tcom.composePerson(n).Trim();
        }

        private string createCol2Text(XmlNode n)
        {
            // The person element is expected to contain basisdaten/ort, because both createRow and
            // the refresh path read InnerText from it directly.
            return n.SelectSingleNode("./basisdaten/ort").InnerText;
        }
    }

    /// <summary>
    /// Zeilen der Verträge eines Vertragsnehmers in der Gesamtliste; Tag jeder Zeile ist das Element
    /// vertrag. Beendete Verträge zeigen das durchgestrichene Symbol.
    /// </summary>
    public class RowBuilderGesamtlisteVertraege : RowBuilderBase
    {
        private TextComposer _tcom = new TextComposer();
        private DocumentHelper _dhlp = new DocumentHelper();
        private EventHandler _rowDoubleClick;

        public RowBuilderGesamtlisteVertraege(CtlSpecialList ctl, EventHandler rowDoubleClick) : base(ctl)
        {
            _rowDoubleClick = rowDoubleClick;
            ctl.createHeading("Verträge", System.Drawing.Color.White, System.Drawing.Color.SteelBlue);
        }

        /// <summary>
        /// node ist die Person; die Verträge kommen in ihrer Reihenfolge im Baum (pos).
        /// </summary>
        public override void doBuildRows(XmlNode node)
        {
            CtlList.SuspendLayout();
            foreach (XmlNode vertrag in node.SelectNodes("./vertrag").SortByAttribute("pos"))
            {
                addRow(vertrag);
            }
            CtlList.refreshCountHeading();
            CtlList.ResumeLayout();
        }

        public override void doBuildRowsCustomLoad(object obj)
        {
            throw new NotSupportedException();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            // The Tag is the vertrag element here, so compose can run on it again and give the
            // same parts as createRow.
            TextComposer.ComposeReturnObject ro = compose((XmlNode)row.Tag);
            refreshRowContent(row, new List<Column>()
            {
                new Column() { Text = createCol1Text(ro) },
                new Column() { Text = ro.RegularPart.Trim() }
            });
        }

        protected override CtlRow createRow(XmlNode n)
        {
            // The itemtype attribute holds the enum's numeric value. It selects the icon and is
            // passed to composeVertrag.
            MyEnums.EnumItemType itemType = getItemType(n);
            TextComposer.ComposeReturnObject ro = compose(n);
            CtlRow row = createRow(36, SELECTION_COLOR, n);
            // A running contract gets the plain circle icon and an ended one gets the crossed-out
            // variant. The icon is fixed at creation; refreshRowContentFromTag does not redraw it.
            row.addColumn(new Column()
            {
                ColumnType = EnumColumnType.eImage,
                Image = _dhlp.isLaufenderVertrag(n) ? ImgCreator.createCircleImage(32, itemType) : ImgCreator.createCircleImageCrossedOut(32, itemType)
            });
            row.addColumn(new Column() { PercentWidth = 45, Text = createCol1Text(ro), Font = FontColBigAndBold });
            row.addColumn(new Column() { PercentWidth = 55, Text = ro.RegularPart.Trim(), Font = CtlList.Font });
            row.DoubleClick += _rowDoubleClick;
            return row;
        }

        private MyEnums.EnumItemType getItemType(XmlNode n)
        {
            // The number is cast to EnumItemType, so "3" becomes eLebensversicherung. A missing
            // attribute or a non-numeric value throws.
            return (MyEnums.EnumItemType)int.Parse(n.Attributes["itemtype"].Value);
        }

        private TextComposer.ComposeReturnObject compose(XmlNode n)
        {
            // The same flags are passed when creating and when refreshing, so both paths give
            // matching parts.
            return _tcom.composeVertrag(n, getItemType(n), true, false);
        }

        // Ein eigener Name ersetzt die Bezeichnung der Vertragsart, wie im Baum.
        private string createCol1Text(TextComposer.ComposeReturnObject ro)
        {
            return string.IsNullOrEmpty(ro.OwnName) ? ro.BoldPart : ro.OwnName;
        }
    }
}
