using System;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Handler;

namespace TelreNor.Panels
{
    /// <summary>
    /// Gesamtliste: links alle Vertragsnehmer, die der Benutzer sehen darf, rechts die Verträge des
    /// markierten Vertragsnehmers. Ein Doppelklick auf eine Zeile oder das Ziehen auf den Baum lädt
    /// den Vertragsnehmer bzw. Vertrag in den Baum; ein Vertrag, auf einen anderen Vertragsnehmer
    /// gezogen, wird diesem zugeordnet. Strg+F sucht in den Vertragsnehmern.
    /// </summary>
    public class PanelGesamtliste : PanelBase
    {
        #region members

        private Panel pnlMain;
        private CtlSpecialList lstPersonen;
        private Splitter splitter;
        private CtlSpecialList lstVertraege;

        private RowBuilderGesamtlistePersonen _rbPersonen;
        private DbHandler _dbhdl = new DbHandler(MyGlobal.dbFilename);

        // Die Person, deren Verträge rechts stehen; beim Wählen Zeile für Zeile wird nicht gefüllt.
        private CtlRow _shownPerson;
        private bool _noFill;

        #endregion

        #region methods

        public PanelGesamtliste()
        {
            ItemType = MyEnums.EnumItemType.eGesamtliste;
            InitializeComponent();
            _rbPersonen = new RowBuilderGesamtlistePersonen(lstPersonen, new EventHandler(rowPerson_DoubleClick));
            new RowBuilderGesamtlisteVertraege(lstVertraege, new EventHandler(rowVertrag_DoubleClick));
        }

        public void fillPersonen()
        {
            lstVertraege.setXmlValue(null);
            lstPersonen.setXmlValue(null);
            _shownPerson = null;
            _rbPersonen.doBuildRowsCustomLoad(_dbhdl.getAllPersonenSorted(true));
            // Auch Tastatur und Suche wählen eine Person (ohne RowClicked); die markierte Zeile
            // wird dabei neu gezeichnet.
            for (int i = 0; i < lstPersonen.getRowCount(); i++)
            {
                CtlRow row = lstPersonen.getRow(i);
                row.Invalidated += new InvalidateEventHandler(rowPerson_Invalidated);
                // Ein Vertrag von rechts, auf einen anderen Vertragsnehmer gezogen, wird diesem zugeordnet.
                row.AllowDrop = true;
                row.DragEnter += new DragEventHandler(rowPerson_DragEnter);
                row.DragDrop += new DragEventHandler(rowPerson_DragDrop);
            }
        }

        /// <summary>
        /// Markiert den Vertragsnehmer des Baumknotens und, bei einem Vertrag, auch diesen.
        /// </summary>
        public void doPreSelect(MyTreeNode node)
        {
            MyTreeNode person = node;
            while (person.Parent != null)
            {
                person = (MyTreeNode)person.Parent;
            }
            doPreSelectPerson(person.DatabaseId);
            if (!node.isCategoryNode && node != person)
            {
                doPreSelectVertrag(node.DatabaseId);
            }
        }

        public void doPreSelectPerson(string id)
        {
            if (string.IsNullOrEmpty(id)) { return; }

            CtlRow row = findRow(lstPersonen, r => id.Equals(((DbHandler.DbResultObject)r.Tag).DatabaseId));
            if (row != null)
            {
                _noFill = true;
                selectRow(lstPersonen, row);
                _noFill = false;
                fillVertraege();
            }
        }

        /// <summary>
        /// Markiert den Vertrag; steht er bei einem anderen Vertragsnehmer, wird dieser markiert.
        /// </summary>
        public void doPreSelectVertrag(string id)
        {
            if (string.IsNullOrEmpty(id)) { return; }

            CtlRow person = findRow(lstPersonen, r => ((DbHandler.DbResultObject)r.Tag).Document.DocumentElement.SelectSingleNode("./person/vertrag[@id='" + id + "']") != null);
            if (person == null) { return; }
            doPreSelectPerson(((DbHandler.DbResultObject)person.Tag).DatabaseId);

            CtlRow row = findRow(lstVertraege, r => id.Equals(((XmlNode)r.Tag).Attributes["id"].Value));
            if (row != null)
            {
                selectRow(lstVertraege, row);
            }
        }

        /// <summary>
        /// Die markierte Zeile (Tag = DbHandler.DbResultObject) oder null.
        /// </summary>
        public CtlRow getSelectedPerson()
        {
            return lstPersonen.getSelectedRow();
        }

        /// <summary>
        /// Die markierte Zeile (Tag = Element vertrag) oder null.
        /// </summary>
        public CtlRow getSelectedVertrag()
        {
            return lstVertraege.getSelectedRow();
        }

        /// <summary>
        /// Lädt den Vertragsnehmer in den Baum. Steht er schon dort, wird er nur ausgewählt, damit
        /// ungespeicherte Änderungen bleiben.
        /// </summary>
        public void loadPersonInTree(DbHandler.DbResultObject dro, bool selected)
        {
            MyTreeNode person = MyGlobal.frmMain.TreeHandler.getSelectedPerson();
            if (person == null || !dro.DatabaseId.Equals(person.DatabaseId))
            {
                XmlDocument doc = _dbhdl.getPerson(dro.DatabaseId);
                if (doc == null) { return; }
                MyGlobal.frmMain.loadPersonFromXml(doc, dro.DatabaseId, selected);
            }
            else if (selected)
            {
                selectInTree(person);
            }
        }

        /// <summary>
        /// Lädt den Vertragsnehmer des Vertrags in den Baum (sofern er nicht schon dort steht) und
        /// wählt den Vertrag aus.
        /// </summary>
        public void loadVertragInTree(XmlNode vertrag)
        {
            string id = vertrag.Attributes["id"].Value;
            DbHandler.DbResultObject dro = _dbhdl.getPersonWithVertrag(id);
            if (dro == null) { return; }

            MyTreeNode person = MyGlobal.frmMain.TreeHandler.getSelectedPerson();
            if (person == null || !dro.DatabaseId.Equals(person.DatabaseId))
            {
                MyGlobal.frmMain.loadPersonFromXml(dro.Document, dro.DatabaseId, false);
            }

            MyTreeNode node = MyGlobal.frmMain.TreeHandler.collectVertraege().Find(n => id.Equals(n.DatabaseId));
            if (node != null)
            {
                selectInTree(node);
            }
        }

        public override void doResize()
        {
            lstPersonen.Width = pnlMain.ClientSize.Width * 45 / 100;
            base.doResize();
        }

        private void fillVertraege()
        {
            if (lstPersonen.getSelectedRow() == _shownPerson) { return; }
            _shownPerson = lstPersonen.getSelectedRow();
            lstVertraege.setXmlValue(_shownPerson == null ? null : ((DbHandler.DbResultObject)_shownPerson.Tag).Document.DocumentElement.SelectSingleNode("./person").InnerXml);
        }

        private CtlRow findRow(CtlSpecialList lst, Predicate<CtlRow> match)
        {
            for (int i = 0; i < lst.getRowCount(); i++)
            {
                if (match(lst.getRow(i))) { return lst.getRow(i); }
            }
            return null;
        }

        /// <summary>
        /// Die Liste wählt nach außen nur der Reihe nach: von der ersten Zeile bis zur gesuchten
        /// (eine von der Suche ausgeblendete Zeile wird nicht erreicht).
        /// </summary>
        private void selectRow(CtlSpecialList lst, CtlRow row)
        {
            lst.selectFirstRow();
            CtlRow before = null;
            while (lst.getSelectedRow() != row && lst.getSelectedRow() != before)
            {
                before = lst.getSelectedRow();
                lst.selectNextRow();
            }
        }

        // Auch ein schon ausgewählter Knoten soll sein Panel wieder nach vorn holen.
        private void selectInTree(MyTreeNode node)
        {
            node.TreeView.SelectedNode = null;
            node.TreeView.SelectedNode = node;
        }

        #endregion

        #region events

        private void lstPersonen_RowClicked(object sender, CtlSpecialList.CtlSpecialListEventArgs e)
        {
            fillVertraege();
        }

        private void rowPerson_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (!_noFill)
            {
                fillVertraege();
            }
        }

        private void rowPerson_DoubleClick(object sender, EventArgs e)
        {
            loadPersonInTree((DbHandler.DbResultObject)((CtlRow)sender).Tag, true);
        }

        private void rowVertrag_DoubleClick(object sender, EventArgs e)
        {
            loadVertragInTree((XmlNode)((CtlRow)sender).Tag);
        }

        private void rowPerson_DragEnter(object sender, DragEventArgs e)
        {
            CtlRow row = (CtlRow)e.Data.GetData(typeof(CtlRow));
            e.Effect = row != null && row.Tag is XmlNode && sender != _shownPerson ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void rowPerson_DragDrop(object sender, DragEventArgs e)
        {
            XmlNode vertrag = (XmlNode)((CtlRow)e.Data.GetData(typeof(CtlRow))).Tag;
            DbHandler.DbResultObject target = (DbHandler.DbResultObject)((CtlRow)sender).Tag;
            string msg = "Möchten Sie den ausgewählten Vertrag dem Vertragsnehmer '"
                + new Composers.TextComposer().composePerson(target.Document.DocumentElement.SelectSingleNode("./person")).Trim() + "' zuordnen?";
            string source = ((DbHandler.DbResultObject)_shownPerson.Tag).DatabaseId;
            // Wie beim Verschieben über den Assistenten wird die geladene Person vorher gespeichert.
            MyGlobal.frmMain.savePerson();
            MyGlobal.frmMain.doAssignFromDragAndDrop(source, target.DatabaseId, vertrag.Attributes["id"].Value, msg);
        }

        #endregion

        #region building

        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.lstPersonen = new CtlSpecialList();
            this.splitter = new Splitter();
            this.lstVertraege = new CtlSpecialList();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // lstVertraege
            //
            this.lstVertraege.Dock = DockStyle.Fill;
            this.lstVertraege.ListType = CtlSpecialList.EnumListType.eVertraege;
            this.lstVertraege.Name = "lstVertraege";
            //
            // splitter
            //
            this.splitter.Dock = DockStyle.Left;
            this.splitter.Name = "splitter";
            this.splitter.Width = 5;
            //
            // lstPersonen
            //
            this.lstPersonen.Dock = DockStyle.Left;
            this.lstPersonen.Name = "lstPersonen";
            this.lstPersonen.Width = 350;
            this.lstPersonen.RowClicked += new EventHandler<CtlSpecialList.CtlSpecialListEventArgs>(this.lstPersonen_RowClicked);
            //
            // pnlMain
            //
            // Die Tastatur des Hauptfensters (Strg+F, Bild auf/ab, Pos1, Ende) bedient die zweite
            // gefundene Liste: die Vertragsnehmer stehen deshalb nach den Verträgen. Angedockt wird
            // in umgekehrter Reihenfolge, die Vertragsnehmer also links.
            this.pnlMain.Controls.Add(this.lstVertraege);
            this.pnlMain.Controls.Add(this.splitter);
            this.pnlMain.Controls.Add(this.lstPersonen);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            //
            // PanelGesamtliste
            //
            this.Controls.Add(this.pnlMain);
            this.Name = "PanelGesamtliste";
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
