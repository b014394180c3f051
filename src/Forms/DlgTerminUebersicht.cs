/*
 * Shows the appointments returned by DbHandler.getAllTermine in a details list, one row each with
 * date and time, person, contract, title, priority, reminder, status and remark. From a selected
 * row the user can jump to that person or contract in the main window. fillList reloads everything
 * on construction and whenever the hide-completed checkbox changes. It stores each TerminObject in
 * its row's Tag so the selection handlers can read it back. Opening a row goes through openTermin,
 * which loads the person into the main form only if it is not already selected, and then the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Terminübersicht: alle Termine aller Personen, die der Benutzer sehen darf, nach Datum und
    /// Uhrzeit geordnet, mit Person, Vertrag und Priorität. Aus einer Zeile wird die Person bzw.
    /// der Vertrag im Hauptfenster geöffnet.
    /// </summary>
    public class DlgTerminUebersicht : Form
    {
        #region members

        /// <summary>
        /// Holds the rows last loaded by fillList, in list order; each reload replaces the whole
        /// list.
        /// </summary>
        private List<DbHandler.TerminObject> _termine = new List<DbHandler.TerminObject>();

        private CheckBox chkOhneErledigte;
        private ListView lvTermine;
        private Button cmdPerson;
        private Button cmdVertrag;
        private Button cmdClose;

        #endregion

        #region methods

        public DlgTerminUebersicht()
        {
            InitializeComponent();
            // fillList reads chkOhneErledigte, so it may only run after InitializeComponent has
            // created the controls.
            fillList();
        }

        /// <summary>
        /// Die angezeigten Termine in der Reihenfolge der Liste.
        /// </summary>
        public List<DbHandler.TerminObject> Termine
        {
            get { return _termine; }
        }

        /// <summary>
        /// Vertragsart und Anzeigetext (bzw. eigener Name) des Vertrags; "" bei Terminen der Person.
        /// </summary>
        public static string composeVertrag(DbHandler.TerminObject t)
        {
            if (t.ItemType == MyEnums.EnumItemType.ePerson) { return ""; }
            // A set own name wins; otherwise contract type and regular part are joined with a
            // blank and trimmed, so "A" + " " + "" yields "A" without a trailing blank.
            return !string.IsNullOrEmpty(t.OwnName) ? t.OwnName : (t.Vertrag + " " + t.RegularPart).Trim();
        }

        public void fillList()
        {
            // The checkbox state goes straight into the query, so the loop below does no filtering
            // of its own.
            _termine = new DbHandler(MyGlobal.dbFilename).getAllTermine(DbHandler.EnumTermine.eAll, chkOhneErledigte.Checked);

            // BeginUpdate/EndUpdate stop repainting while all rows are cleared and rebuilt.
            lvTermine.BeginUpdate();
            lvTermine.Items.Clear();
            TextComposer txt = new TextComposer();
            foreach (DbHandler.TerminObject t in _termine)
            {
                // Keeping the TerminObject in Tag lets selected() recover it without searching
                // _termine.
                ListViewItem item = new ListViewItem(txt.composeDatumUhrzeit(t)) { Tag = t };
                item.SubItems.Add(t.Person);
                item.SubItems.Add(composeVertrag(t));
                item.SubItems.Add(t.Bezeichnung);
                item.SubItems.Add(t.Prioritaet);
                // A reminder value of 0 or less shows as an empty cell instead of being converted
                // to a date.
                item.SubItems.Add(t.ReminderDatum > 0 ? Sys.Int2Date(t.ReminderDatum) : "");
                item.SubItems.Add(t.isExecuted ? "erledigt" : "offen");
                item.SubItems.Add(t.Bemerkung);
                // Completed rows are also greyed, in addition to the status text.
                if (t.isExecuted) { item.ForeColor = SystemColors.GrayText; }
                lvTermine.Items.Add(item);
            }
            lvTermine.EndUpdate();
            // Clearing the items drops any selection, so the buttons are re-evaluated after every
            // reload.
            enableButtons();
        }

        /// <summary>
        /// Lädt die Person des Termins im Hauptfenster (steht sie schon im Baum, wird sie nur
        /// ausgewählt) und wählt bei einem Vertragstermin den Vertrag aus.
        /// </summary>
        public void openTermin(DbHandler.TerminObject t, bool withVertrag)
        {
            FrmMain frm = MyGlobal.frmMain;
            MyTreeNode person = frm.TreeHandler.getSelectedPerson();
            // The person is reloaded only when none is selected or the selected one has another
            // database id; otherwise the current tree stays as it is.
            if (person == null || !t.DatabaseId.Equals(person.DatabaseId))
            {
                XmlDocument doc = new DbHandler(MyGlobal.dbFilename).getPerson(t.DatabaseId);
                // If the database returns no document, nothing is opened and the main window is
                // left unchanged.
                if (doc == null) { return; }
                frm.loadPersonFromXml(doc, t.DatabaseId, true);
            }

            if (withVertrag && t.ItemType != MyEnums.EnumItemType.ePerson)
            {
                // The contract id is read from the id attribute of the element three levels above
                // the appointment node, so this depends on that nesting in the person XML.
                frm.TreeHandler.selectVertrag(t.Node.ParentNode.ParentNode.ParentNode.Attributes["id"].Value);
            }
            else
            {
                frm.TreeHandler.selectPerson();
            }
        }

        private DbHandler.TerminObject selected()
        {
            // MultiSelect is off, so at most one row is selected; with none this returns null.
            return lvTermine.SelectedItems.Count == 0 ? null : (DbHandler.TerminObject)lvTermine.SelectedItems[0].Tag;
        }

        private void enableButtons()
        {
            DbHandler.TerminObject t = selected();
            cmdPerson.Enabled = t != null;
            // Appointments of the person itself have no contract to open.
            cmdVertrag.Enabled = t != null && t.ItemType != MyEnums.EnumItemType.ePerson;
        }

        private void open(bool withVertrag)
        {
            DbHandler.TerminObject t = selected();
            if (t == null) { return; }
            openTermin(t, withVertrag);
            // Reached only after a row was opened; with no selection the dialog stays open.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkOhneErledigte = new CheckBox();
            this.lvTermine = new ListView();
            this.cmdPerson = new Button();
            this.cmdVertrag = new Button();
            this.cmdClose = new Button();
            this.SuspendLayout();
            //
            // chkOhneErledigte
            //
            this.chkOhneErledigte.AutoSize = true;
            this.chkOhneErledigte.Location = new Point(12, 12);
            this.chkOhneErledigte.Name = "chkOhneErledigte";
            this.chkOhneErledigte.Text = "Erledigte Termine ausblenden";
            this.chkOhneErledigte.CheckedChanged += (s, e) => fillList();
            //
            // lvTermine
            //
            this.lvTermine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvTermine.Columns.Add("Termin", 140);
            this.lvTermine.Columns.Add("Person", 150);
            this.lvTermine.Columns.Add("Vertrag", 170);
            this.lvTermine.Columns.Add("Bezeichnung", 170);
            this.lvTermine.Columns.Add("Priorität", 65);
            this.lvTermine.Columns.Add("Erinnerung", 85);
            this.lvTermine.Columns.Add("Status", 65);
            this.lvTermine.Columns.Add("Bemerkung", 200);
            this.lvTermine.FullRowSelect = true;
            this.lvTermine.HideSelection = false;
            this.lvTermine.MultiSelect = false;
            this.lvTermine.Location = new Point(12, 40);
            this.lvTermine.Name = "lvTermine";
            this.lvTermine.Size = new Size(1060, 420);
            this.lvTermine.View = View.Details;
            this.lvTermine.SelectedIndexChanged += (s, e) => enableButtons();
            this.lvTermine.DoubleClick += (s, e) => open(true);
            //
            // cmdPerson
            //
            this.cmdPerson.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdPerson.Location = new Point(12, 470);
            this.cmdPerson.Name = "cmdPerson";
            this.cmdPerson.Size = new Size(140, 27);
            this.cmdPerson.Text = "Person öffnen";
            this.cmdPerson.Click += (s, e) => open(false);
            //
            // cmdVertrag
            //
            this.cmdVertrag.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdVertrag.Location = new Point(158, 470);
            this.cmdVertrag.Name = "cmdVertrag";
            this.cmdVertrag.Size = new Size(140, 27);
            this.cmdVertrag.Text = "Vertrag öffnen";
            this.cmdVertrag.Click += (s, e) => open(true);
            //
            // cmdClose
            //
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Location = new Point(977, 470);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(95, 27);
            this.cmdClose.Text = "Schließen";
            //
            // DlgTerminUebersicht
            //
            this.CancelButton = this.cmdClose;
            this.ClientSize = new Size(1084, 509);
            this.Controls.Add(this.chkOhneErledigte);
            this.Controls.Add(this.lvTermine);
            this.Controls.Add(this.cmdPerson);
            this.Controls.Add(this.cmdVertrag);
            this.Controls.Add(this.cmdClose);
            this.MinimizeBox = false;
            this.Name = "DlgTerminUebersicht";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Terminübersicht";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
