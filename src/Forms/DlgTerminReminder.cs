/*
 * Lists reminder appointments from the database in a ListView. fillList finds the chosen filter
 * text in FILTER, queries DbHandler.getAllTermine with the FILTER_TYPE entry at that index, and
 * rebuilds the list. The done button passes the marked items to setExecuted, which sets
 * is_executed, saves each affected person and reloads the person open in the main window. Unsaved
 * edits to that person are kept. _filling stops the combo box handler from refilling while
 * fillList sets the selection itself.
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
    /// Terminerinnerungen: die nicht erledigten Termine aller sichtbaren Personen, deren
    /// Erinnerungsdatum (datum_reminder) zum gewählten Filter passt. Markierte Termine können
    /// erledigt gesetzt werden; das wird sofort in der Datenbank gespeichert. Beim Start mit
    /// REMINDER_START führt "Weiter zum Programm" mit DialogResult.Retry in den normalen Start.
    /// </summary>
    public class DlgTerminReminder : Form
    {
        #region members

        /// <summary>
        /// Also the fallback for unknown filter text and the filter getCountForReminder uses.
        /// </summary>
        public const string FILTER_ALLE = "Alle Terminerinnerungen anzeigen";

        /// <summary>
        /// Also the combo box items; index i here must match FILTER_TYPE[i].
        /// </summary>
        public static readonly string[] FILTER = { FILTER_ALLE, "Nur Terminerinnerungen von heute anzeigen", "Terminerinnerungen ab heute anzeigen", "Alle Termine mit Erinnerung anzeigen" };

        // Filter von DbHandler.getAllTermine je Eintrag in FILTER; "Alle" sind alle fälligen.
        private static readonly DbHandler.EnumTermine[] FILTER_TYPE = { DbHandler.EnumTermine.eReminderDateReached, DbHandler.EnumTermine.eReminderOnlyToday,
                                                                        DbHandler.EnumTermine.eReminderOnlyTodayAndFuture, DbHandler.EnumTermine.eReminderAll };

        private readonly bool _cameFromComputerStart;
        /// <summary>
        /// Starts empty, so getCount returns 0 before the first fill.
        /// </summary>
        private List<DbHandler.TerminObject> _termine = new List<DbHandler.TerminObject>();
        private bool _filling;

        private Label lblInfo;
        private ComboBox cmbFilter;
        private ListView lvTermine;
        private Button cmdErledigt;
        private Button cmdWeiter;
        private Button cmdClose;

        #endregion

        #region methods

        /// <summary>
        /// Use from within the program, without the button to continue.
        /// </summary>
        public DlgTerminReminder()
            : this(false)
        {
        }

        /// <summary>
        /// cameFromComputerStart: aufgerufen beim Start mit REMINDER_START (zeigt "Weiter zum Programm").
        /// </summary>
        public DlgTerminReminder(bool cameFromComputerStart)
        {
            _cameFromComputerStart = cameFromComputerStart;
            InitializeComponent();
            // Only the startup variant offers continuing, through the Retry result.
            cmdWeiter.Visible = cameFromComputerStart;
            cmdClose.Text = cameFromComputerStart ? "Beenden" : "Schließen";
        }

        /// <summary>
        /// Aufgerufen beim Programmstart (Einstellung TerminerinnerungProgrammstart).
        /// </summary>
        public bool CameFromProgramStart { get; set; }

        /// <summary>
        /// Füllt die Liste mit dem Filter, dessen Text filterText ist (unbekannt: der erste).
        /// </summary>
        public void fillList(string filterText)
        {
            // IndexOf returns -1 for unknown or null text, and Math.Max turns that into 0, the
            // first filter.
            int i = Math.Max(0, Array.IndexOf(FILTER, filterText));
            // Setting SelectedIndex raises SelectedIndexChanged; the flag keeps that handler from
            // calling fillList again.
            _filling = true;
            cmbFilter.SelectedIndex = i;
            _filling = false;

            // The database is queried on every fill, so the list shows what setExecuted saved.
            _termine = new DbHandler(MyGlobal.dbFilename).getAllTermine(FILTER_TYPE[i], true);

            lvTermine.BeginUpdate();
            lvTermine.Items.Clear();
            TextComposer txt = new TextComposer();
            foreach (DbHandler.TerminObject t in _termine)
            {
                // The TerminObject travels in Tag so cmdErledigt_Click can get it back from the
                // selection.
                ListViewItem item = new ListViewItem(txt.composeDatumUhrzeit(t)) { Tag = t };
                // A reminder date of 0 shows as an empty cell.
                item.SubItems.Add(Sys.Int2Date(t.ReminderDatum));
                item.SubItems.Add(t.Person);
                item.SubItems.Add(DlgTerminUebersicht.composeVertrag(t));
                item.SubItems.Add(t.Bezeichnung);
                item.SubItems.Add(t.Prioritaet);
                item.SubItems.Add(t.Bemerkung);
                lvTermine.Items.Add(item);
            }
            lvTermine.EndUpdate();
            lblInfo.Text = (CameFromProgramStart || _cameFromComputerStart ? "Es liegen Terminerinnerungen vor. " : "") + "Anzahl: " + _termine.Count.ToString();
            // Disabled for an empty list; the selection is checked on click.
            cmdErledigt.Enabled = _termine.Count > 0;
        }

        public int getCount()
        {
            return _termine.Count;
        }

        /// <summary>
        /// Anzahl der fälligen Terminerinnerungen (füllt die Liste damit).
        /// </summary>
        public int getCountForReminder()
        {
            // Always resets the filter to FILTER_ALLE, replacing any filter the user chose.
            fillList(FILTER_ALLE);
            return getCount();
        }

        /// <summary>
        /// Setzt die Termine erledigt und speichert die betroffenen Personen.
        /// </summary>
        public void setExecuted(List<DbHandler.TerminObject> termine)
        {
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            // Keyed by person id, with a later appointment replacing the entry, so each person is
            // saved once.
            Dictionary<string, XmlDocument> docs = new Dictionary<string, XmlDocument>();
            FrmMain frm = MyGlobal.frmMain;
            // With no main window, loadedId stays null and nothing is reloaded.
            MyTreeNode person = frm == null ? null : frm.TreeHandler.getSelectedPerson();
            string loadedId = person == null ? null : person.DatabaseId;
            // Ungespeicherte Änderungen der geladenen Person: der Termin wird auch in ihrer Fassung erledigt gesetzt.
            XmlDocument edited = loadedId != null && termine.Exists(t => t.DatabaseId == loadedId) && frm.hasSomethingToStore() ? frm.createXml() : null;
            foreach (DbHandler.TerminObject t in termine)
            {
                // Runs before t.Node is marked, so both versions still match by content in
                // setExecutedIn.
                if (edited != null && t.DatabaseId == loadedId) { setExecutedIn(edited, t.Node); }
                // A missing is_executed child makes this throw NullReferenceException.
                t.Node.SelectSingleNode("./is_executed").InnerText = "true";
                docs[t.DatabaseId] = t.Node.OwnerDocument;
            }
            foreach (KeyValuePair<string, XmlDocument> kv in docs)
            {
                dbh.savePerson(kv.Value, kv.Key);
            }

            // Die geladene Person neu laden; ihre ungespeicherten Änderungen bleiben ungespeichert.
            if (loadedId != null && docs.ContainsKey(loadedId))
            {
                if (edited != null) { frm.refreshFormerXml(frm.createXml()); }
                // Without edits, the just-saved version is read back; with edits, the edited
                // document, now marked done, is loaded instead.
                frm.loadPersonFromXml(edited ?? dbh.getPerson(loadedId), loadedId, true);
                if (edited != null)
                {
                    // The version just saved is read back, MandantenHandler removes its user
                    // attribute, and it goes to refreshFormerXml after loading.
                    XmlDocument stored = dbh.getPerson(loadedId);
                    new MandantenHandler().removeUserAttribute(stored);
                    frm.refreshFormerXml(stored);
                }
            }
            // Refills with the current filter, so the list shows the saved state.
            fillList(cmbFilter.Text);
        }

        /// <summary>
        /// Setzt in doc den Termin erledigt, der unter derselben Person bzw. demselben Vertrag (id) den Inhalt von termin hat.
        /// </summary>
        private static void setExecutedIn(XmlDocument doc, XmlNode termin)
        {
            // termin → liste → termine → owner; the owner is either a vertrag or the person.
            XmlNode owner = termin.ParentNode.ParentNode.ParentNode;
            string path = owner.Name.Equals("vertrag") ? "/*/person/vertrag[@id='" + owner.Attributes["id"].Value + "']" : "/*/person";
            foreach (XmlNode n in doc.SelectNodes(path + "/termine/liste/termin"))
            {
                // Nodes from different documents are matched by identical inner XML; only the
                // first match is marked.
                if (n.InnerXml.Equals(termin.InnerXml)) { n.SelectSingleNode("./is_executed").InnerText = "true"; return; }
            }
        }

        private void DlgTerminReminder_Load(object sender, EventArgs e)
        {
            // Neu lesen: beim Start mit REMINDER_START wurde vor der Anmeldung gezählt.
            fillList(cmbFilter.SelectedIndex < 0 ? FILTER_ALLE : cmbFilter.Text);
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes that fillList makes itself.
            if (!_filling) { fillList(cmbFilter.Text); }
        }

        private void cmdErledigt_Click(object sender, EventArgs e)
        {
            List<DbHandler.TerminObject> sel = new List<DbHandler.TerminObject>();
            foreach (ListViewItem item in lvTermine.SelectedItems)
            {
                sel.Add((DbHandler.TerminObject)item.Tag);
            }
            // With nothing marked, a hint appears and nothing changes.
            if (sel.Count == 0)
            {
                MessageBox.Show(this, "Bitte markieren Sie die erledigten Termine.", "Terminerinnerungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            setExecuted(sel);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.cmbFilter = new ComboBox();
            this.lvTermine = new ListView();
            this.cmdErledigt = new Button();
            this.cmdWeiter = new Button();
            this.cmdClose = new Button();
            this.SuspendLayout();
            //
            // cmbFilter
            //
            this.cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilter.Items.AddRange(FILTER);
            this.cmbFilter.Location = new Point(12, 12);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new Size(340, 21);
            this.cmbFilter.SelectedIndexChanged += new EventHandler(this.cmbFilter_SelectedIndexChanged);
            //
            // lblInfo
            //
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(370, 15);
            this.lblInfo.Name = "lblInfo";
            //
            // lvTermine
            //
            this.lvTermine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvTermine.Columns.Add("Termin", 140);
            this.lvTermine.Columns.Add("Erinnerung", 85);
            this.lvTermine.Columns.Add("Person", 150);
            this.lvTermine.Columns.Add("Vertrag", 170);
            this.lvTermine.Columns.Add("Bezeichnung", 170);
            this.lvTermine.Columns.Add("Priorität", 65);
            this.lvTermine.Columns.Add("Bemerkung", 200);
            this.lvTermine.FullRowSelect = true;
            this.lvTermine.HideSelection = false;
            this.lvTermine.Location = new Point(12, 42);
            this.lvTermine.Name = "lvTermine";
            this.lvTermine.Size = new Size(960, 380);
            this.lvTermine.View = View.Details;
            //
            // cmdErledigt
            //
            this.cmdErledigt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdErledigt.Location = new Point(12, 432);
            this.cmdErledigt.Name = "cmdErledigt";
            this.cmdErledigt.Size = new Size(160, 27);
            this.cmdErledigt.Text = MyConst.BEZ_TERMIN_ERLEDIGT;
            this.cmdErledigt.Click += new EventHandler(this.cmdErledigt_Click);
            //
            // cmdWeiter
            //
            this.cmdWeiter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdWeiter.DialogResult = DialogResult.Retry;
            this.cmdWeiter.Location = new Point(692, 432);
            this.cmdWeiter.Name = "cmdWeiter";
            this.cmdWeiter.Size = new Size(180, 27);
            this.cmdWeiter.Text = "Weiter zum Programm";
            //
            // cmdClose
            //
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Location = new Point(877, 432);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(95, 27);
            //
            // DlgTerminReminder
            //
            this.CancelButton = this.cmdClose;
            this.ClientSize = new Size(984, 471);
            this.Controls.Add(this.cmbFilter);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lvTermine);
            this.Controls.Add(this.cmdErledigt);
            this.Controls.Add(this.cmdWeiter);
            this.Controls.Add(this.cmdClose);
            this.MinimizeBox = false;
            this.Name = "DlgTerminReminder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TELRENOR Vertragsverwaltung - Terminerinnerungen";
            this.Load += new EventHandler(this.DlgTerminReminder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
