/*
 * A settings dialog that copies the global configuration into its controls, checks the input and
 * writes it back when OK is pressed. It also manages an in-memory user list. The caller must set
 * Users before the form loads, because the Load handler calls init, which fills the list box from
 * it. Adding, editing and deleting change that same list in place and record renames and
 * deletions. After the dialog closes, the caller can read ListChangedUsers, ListDeletedUsers,
 * IsLogActivated and HasChangedDatapath. A separate button starts a wizard that changes the data
 * path, optionally after a backup wizard.
 */
using TelreNor.Classes;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using LargeFontsChecker = TelreNor.Misc.CtlMiscThings.LargeFontsChecker;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TelreNor.Forms
{
    public partial class DlgParameter : DlgBase, Classes.Interfaces.ILargeFontsAdjust
    {
        /// <summary>
        /// Set by cmdInfo_Click. It only has an effect through write2Config, which runs only when
        /// OK passes validation, so pressing the info button and then Cancel resets nothing.
        /// </summary>
        private bool _infoFensterBack = false;

        /// <summary>
        /// Each entry has the form "oldName|newName" and is added by showUserDialog when an edit
        /// changes a name. Renaming the same user twice in one session adds two entries, for
        /// example "userA|userB" and then "userB|userC".
        /// </summary>
        public List<String> ListChangedUsers { get; private set; } = new List<string>();

        /// <summary>
        /// Holds the display names of users removed in cmdDelete_Click; their result objects are
        /// also removed from Users at the same time.
        /// </summary>
        public List<String> ListDeletedUsers { get; private set; } = new List<string>();

        public DlgParameter()
        {
            InitializeComponent();

            this.numPort.NoFormat = true;
        }

        public XmlDocument Config { get; set; }

        /// <summary>
        /// Must be assigned before the form loads. New users are appended to this list, edits
        /// overwrite the XML of its entries, and deletions remove entries, so the caller sees all
        /// changes through its own reference.
        /// </summary>
        public List<DbHandler.DbResultObject> Users { get; set; }

        /// <summary>
        /// Copied from chkLog only after validation succeeds on OK; the dialog itself does not
        /// switch logging on or off.
        /// </summary>
        public bool IsLogActivated { get; private set; }

        /// <summary>
        /// Becomes true only when the data-path wizard returns a non-null document.
        /// </summary>
        public bool HasChangedDatapath { get; private set; }

        /// <summary>
        /// Each label's height is saved in h before adaptation, so controls below can be shifted by
        /// the exact gain. For example, if lblAutobackupInfo grows from 30 to 45 pixels,
        /// lblAutobackup moves down 15.
        /// </summary>
        public void doLargeFontsAdjustments(LargeFontsChecker.LargeFontsObject obj, LargeFontsAdaptHelper hlp)
        {
            int h = this.lblAutobackupInfo.Height;
            hlp.doAdaptHeight(this.lblAutobackupInfo, obj);
            this.lblAutobackup.Top += (this.lblAutobackupInfo.Height - h);

            // AutoSize is switched on first so that Width reflects the text before upAutobackup is
            // placed 5 pixels to its right.
            this.lblAutobackup.AutoSize = true;
            this.upAutobackup.Top = this.lblAutobackup.Top;
            this.upAutobackup.Left = this.lblAutobackup.Left + this.lblAutobackup.Width + 5;

            this.cmbBackupWarning.Left = this.lblBackupWarning.Left + this.lblBackupWarning.Width + 5;

            this.chkTerminNoLogin.Text = $"Terminerinnerungen beim Computerstart ohne Anmeldung an" + Environment.NewLine +
                                              "TELRENOR Vertragsverwaltung anzeigen";

            h = this.lblLogFilesInfo.Height;
            hlp.doAdaptHeight(this.lblLogFilesInfo, obj);
            this.chkLog.Top += (this.lblLogFilesInfo.Height - h);
        }

        /// <summary>
        /// The combo boxes are filled before fillConfig, because fillConfig sets SelectedIndex
        /// directly from stored numbers and those indices must already exist.
        /// </summary>
        private void init()
        {
            // The order is significant: index 0 means no proxy. plausi and
            // cmbProxy_SelectedIndexChanged test for 0, and the index itself is stored as
            // ProxyType.
            this.cmbProxy.Items.Add("kein Proxy");
            this.cmbProxy.Items.Add("HTTP");
            // The stored BackupWarningDays value is the index, not the day count. For example,
            // index 3 selects "30 Tage".
            this.cmbBackupWarning.Items.Add("7 Tage");
            this.cmbBackupWarning.Items.Add("14 Tage");
            this.cmbBackupWarning.Items.Add("21 Tage");
            this.cmbBackupWarning.Items.Add("30 Tage");
            this.cmbBackupWarning.Items.Add("60 Tage");
            // Index 1 corresponds to TreeViewThreeLevels being true, both in fillConfig and in
            // write2Config.
            this.cmbTreeViewLevels.Items.Add("2 Ebenen in der Baumansicht anzeigen (Vertragsnehmer - Vertrag)");
            this.cmbTreeViewLevels.Items.Add("3 Ebenen in der Baumansicht anzeigen (Vertragsnehmer - Kategorie - Vertrag)");
            this.fillConfig();
            this.fillUsers();
            // Only the user named "Administrator" may add or delete users; other users can at most
            // change their own entry, as controlled by lbBenutzer_SelectedIndexChanged.
            this.cmdDelete.Enabled = MyGlobal.actualUser.Equals("Administrator");
            this.cmdNew.Enabled = MyGlobal.actualUser.Equals("Administrator");
            // Right after fillUsers nothing is selected, so this call leaves the buttons as set
            // above; the selection handler does nothing on a null selection.
            this.lbBenutzer_SelectedIndexChanged(null, EventArgs.Empty);
            this.selectUser(MyGlobal.actualUser);
            // These handlers are called explicitly because assigning Checked in fillConfig raises
            // no event when the value does not change, which would leave the enabled states out of
            // step.
            this.chkAutobackup_CheckedChanged(null, EventArgs.Empty);
            this.chkAuth_CheckedChanged(null, EventArgs.Empty);
            this.chkTerminComputer_CheckedChanged(null, EventArgs.Empty);
            String t = "Falls das Datei-Logging aktiviert ist, werden ausgewählte Programmfunktionen zur Fehlerfindung mitprotokolliert. ";
            // The log file path is read from the log handler at run time, so the text shows the
            // actual file location.
            t += $"Diese werden in der Datei \n\n" +
                 $"\"{Handler.LogHandler.getInstance().LogFilename}\"\n\n" +
                 $"abgelegt. Da das Logging die Ausführungsgeschwindigkeit von TELRENOR Vertragsverwaltung beeinträchtigt, "             +
                 $"sollten Sie diese Funktion nur auf Anweisung des MIBELIX-Supports aktivieren.";
            this.lblLogFilesInfo.Text = t;
            this.chkLog.Checked = Handler.LogHandler.getInstance().IsLogAvailable;

            // Hides the data-path section and moves the two sections below it up. h is the bottom
            // of tpInfofenster minus the top of tpChangeDatapath. For example, with the top at
            // 200, the bottom at 195 and a height of 60, h is -5 and both sections move up 65.
            this.tpChangeDatapath.Visible = false;
            int h = this.tpInfofenster.Top + this.tpInfofenster.Height - this.tpChangeDatapath.Top;
            this.tpTabPageSymbols.Top -= (this.tpChangeDatapath.Height - h);
            this.tpTreeViewLevels.Top -= (this.tpChangeDatapath.Height - h);
            // The computer-start reminder options are forced off and hidden, so write2Config
            // always saves false for both.
            this.chkTerminComputer.Checked = false;
            this.chkTerminComputer.Visible = false;
            this.chkTerminNoLogin.Checked = false;
            this.chkTerminNoLogin.Visible = false;
            this.lblBezAutobackupPath.Visible = false;
            this.txtAutobackupPath.Visible = false;
            this.cmdSearchAutobackupPath.Visible = false;
            // Shrinks the group so it ends where the hidden path label began, then moves the
            // following group up by the removed height. For example, a height of 120 with the
            // label top at 80 gives tp = 40. The path textbox still holds the stored value, which
            // write2Config saves back trimmed.
            int tp = this.grpAutobackup.Height;
            this.grpAutobackup.Height = this.lblBezAutobackupPath.Top;
            tp -= this.grpAutobackup.Height;
            this.grpManuelleDatensicherung.Top -= tp;
        }

        /// <summary>
        /// Compares names exactly and case-sensitively, and stops at the first match. If no item
        /// matches, the current selection is kept.
        /// </summary>
        private void selectUser(string name)
        {
            foreach (MyListboxItem lbi in lbBenutzer.Items)
            {
                if (lbi.Name.Equals(name))
                {
                    lbBenutzer.SelectedItem = lbi;
                    break;
                }
            }
        }

        /// <summary>
        /// Each combo index is taken unchanged from the configuration, so a stored value outside
        /// the item range would make the SelectedIndex assignment throw. The port is shown as text
        /// in numPort.
        /// </summary>
        private void fillConfig()
        {
            this.chkAutobackup.Checked = MyGlobal.config.Config.AutobackupActivated;
            this.upAutobackup.Value = MyGlobal.config.Config.AutobackupCount;
            this.txtAutobackupPath.Text = MyGlobal.config.Config.AutobackupPath;
            this.chkBackupWarning.Checked = MyGlobal.config.Config.BackupWarningActivated;
            this.cmbBackupWarning.SelectedIndex = MyGlobal.config.Config.BackupWarningDays;
            this.chkTerminProgramm.Checked = MyGlobal.config.Config.TerminerinnerungProgrammstart;
            this.chkTerminComputer.Checked = MyGlobal.config.Config.TerminerinnerungComputerstart;
            this.chkTerminNoLogin.Checked = MyGlobal.config.Config.TerminerinnerungComputerstartWithoutLogin;
            this.cmbProxy.SelectedIndex = MyGlobal.config.Config.ProxyType;
            this.txtIp.Text = MyGlobal.config.Config.ProxyIP;
            this.numPort.Text = MyGlobal.config.Config.ProxyPort.ToString();
            this.chkAuth.Checked = MyGlobal.config.Config.ProxyAuth;
            this.txtProxyUser.Text = MyGlobal.config.Config.ProxyUser;
            this.txtProxyKennwort.Text = MyGlobal.config.Config.ProxyPwd;
            this.chkTabPageSymbols.Checked = MyGlobal.config.Config.TabPageSymbols;
            this.cmbTreeViewLevels.SelectedIndex = (MyGlobal.config.Config.TreeViewThreeLevels) ? 1 : 0;
        }

        /// <summary>
        /// Rebuilds every list item from Users, which also drops the current selection; callers
        /// reselect with selectUser afterwards.
        /// </summary>
        private void fillUsers()
        {
            this.lbBenutzer.Items.Clear();
            this.lbBenutzer.SuspendLayout();
            foreach (DbHandler.DbResultObject dbres in this.Users)
            {
                this.lbBenutzer.Items.Add(new MyListboxItem(dbres));
            }
            this.lbBenutzer.ResumeLayout();
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns false, which
        /// keeps the dialog open. Proxy details are required only when a proxy type other than
        /// index 0 is chosen; user name and password are required only when authentication is also
        /// checked.
        /// </summary>
        private bool plausi()
        {
            if (this.cmbProxy.SelectedIndex != 0)
            {
                if (String.IsNullOrEmpty(this.txtIp.Text.Trim()))
                {
                    MessageBox.Show("Es wurde beim Proxyserver keine IP-Adresse hinterlegt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.numPort.ValueAsInteger <= 0)
                {
                    MessageBox.Show("Es wurde beim Proxyserver kein Port hinterlegt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.chkAuth.Checked)
                {
                    if (String.IsNullOrEmpty(this.txtProxyUser.Text.Trim()))
                    {
                        MessageBox.Show("Es wurde beim Proxyserver kein Benutzername hinterlegt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (String.IsNullOrEmpty(this.txtProxyKennwort.Text.Trim()))
                    {
                        MessageBox.Show("Es wurde beim Proxyserver kein Kennwort hinterlegt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // The backup folder is checked for existence only when automatic backup is on and the
            // untrimmed text differs from the saved path, so an unchanged saved path is not
            // rechecked. The existence test itself uses the trimmed text.
            if (this.chkAutobackup.Checked && this.txtAutobackupPath.Text.Equals(MyGlobal.config.Config.AutobackupPath) == false)
            {
                if (Directory.Exists(this.txtAutobackupPath.Text.Trim()) == false)
                {
                    MessageBox.Show("Das ausgewählte Verzeichnis für die automatische Datensicherung ist nicht vorhanden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens DlgUser with the full user list. For an edit, the currently selected entry is
        /// passed in, so an item must be selected. After OK the list is rebuilt and the new or
        /// edited user is selected by its possibly new name.
        /// </summary>
        private void showUserDialog(bool isNew)
        {
            DlgUser dlg = new DlgUser();
            dlg.Users = this.Users;
            if (isNew == false)
            {
                dlg.User = ((MyListboxItem)this.lbBenutzer.SelectedItem).DbResultObject;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (isNew)
                {
                    // Builds a fresh document from the application name without spaces, the
                    // version and the release, then appends a user element under its root. The
                    // element holds name, password and a rights element with backup, restore and
                    // see_all stored as Boolean strings.
                    XmlDocument doc = new XmlHandler().createEmptyDoc(MyConst.APP_NAME.Replace(" ", ""), MyConst.APP_VERSION, MyConst.APP_RELEASE);
                    XmlNode np = doc.CreateElement("user");
                    doc.DocumentElement.AppendChild(np);
                    np.AppendChild(doc.CreateXmlNodeEx("name", dlg.Username, false));
                    np.AppendChild(doc.CreateXmlNodeEx("password", dlg.Password, false));
                    XmlNode rights = np.AppendChild(doc.CreateXmlNodeEx("rights", "", false));
                    rights.AppendChild(doc.CreateXmlNodeEx("backup", dlg.RightBackup.ToString(), false));
                    rights.AppendChild(doc.CreateXmlNodeEx("restore", dlg.RightRestore.ToString(), false));
                    rights.AppendChild(doc.CreateXmlNodeEx("see_all", dlg.RightSeeAll.ToString(), false));
                    // A new user exists only in the in-memory list with DatabaseId left null;
                    // nothing is written to the database here.
                    DbHandler.DbResultObject dbres = new DbHandler.DbResultObject() { DatabaseId = null, Document = doc };
                    this.Users.Add(dbres);
                }
                else
                {
                    foreach (Handler.DbHandler.DbResultObject dbres in this.Users)
                    {
                        // Finds the entry whose stored name equals the selected item's display
                        // text, which is MyListboxItem.Name. Only the first match is overwritten.
                        if (dbres.Document.DocumentElement.SelectSingleNode("./user/name").InnerText.Equals(this.lbBenutzer.SelectedItem.ToString()))
                        {
                            dbres.Document.DocumentElement.SelectSingleNode("./user/name").InnerText = dlg.Username;
                            dbres.Document.DocumentElement.SelectSingleNode("./user/password").InnerText = dlg.Password;
                            dbres.Document.DocumentElement.SelectSingleNode("./user/rights/backup").InnerText = dlg.RightBackup.ToString();
                            dbres.Document.DocumentElement.SelectSingleNode("./user/rights/restore").InnerText = dlg.RightRestore.ToString();
                            dbres.Document.DocumentElement.SelectSingleNode("./user/rights/see_all").InnerText = dlg.RightSeeAll.ToString();
                            // A rename is recorded only when the name actually changed; password
                            // or rights changes alone add no entry.
                            if (this.lbBenutzer.SelectedItem.ToString().Equals(dlg.Username) == false)
                            {
                                String t = this.lbBenutzer.SelectedItem.ToString() + "|" + dlg.Username;
                                this.ListChangedUsers.Add(t);
                            }
                            break;
                        }
                    }
                }
                // The rebuild is needed because MyListboxItem caches the name when it is
                // constructed, so an edited document would otherwise still be listed under the old
                // name.
                this.fillUsers();
                this.selectUser(dlg.Username);
            }
            // The user dialog is disposed whichever button closed it.
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// Copies every control back into the global configuration. AutobackupPath is trimmed, but
        /// the proxy IP, user and password are stored as typed.
        /// </summary>
        private void write2Config()
        {
            MyGlobal.config.Config.AutobackupActivated = this.chkAutobackup.Checked;
            MyGlobal.config.Config.AutobackupCount = (int)this.upAutobackup.Value;
            MyGlobal.config.Config.AutobackupPath = this.txtAutobackupPath.Text.Trim();
            MyGlobal.config.Config.BackupWarningActivated = this.chkBackupWarning.Checked;
            MyGlobal.config.Config.BackupWarningDays = this.cmbBackupWarning.SelectedIndex;
            MyGlobal.config.Config.TerminerinnerungProgrammstart = this.chkTerminProgramm.Checked;
            MyGlobal.config.Config.TerminerinnerungComputerstart = this.chkTerminComputer.Checked;
            MyGlobal.config.Config.TerminerinnerungComputerstartWithoutLogin = this.chkTerminNoLogin.Checked;
            MyGlobal.config.Config.ProxyType = this.cmbProxy.SelectedIndex;
            MyGlobal.config.Config.ProxyIP = this.txtIp.Text;
            MyGlobal.config.Config.ProxyPort = this.numPort.ValueAsInteger;
            MyGlobal.config.Config.ProxyAuth = this.chkAuth.Checked;
            MyGlobal.config.Config.ProxyUser = this.txtProxyUser.Text;
            MyGlobal.config.Config.ProxyPwd = this.txtProxyKennwort.Text;
            MyGlobal.config.Config.TabPageSymbols = this.chkTabPageSymbols.Checked;
            MyGlobal.config.Config.TreeViewThreeLevels = (this.cmbTreeViewLevels.SelectedIndex == 1);
            // Only after the info button was pressed: clears the per-user update-check settings
            // and the flag for the missing administrator password, so the related info windows can
            // appear again.
            if (this._infoFensterBack)
            {
                MyGlobal.config.Config.getUserObject4ActualUser().UpateCheckNeverMoreForThisVersion = "";
                MyGlobal.config.Config.getUserObject4ActualUser().UpdateCheckNotReachableShowNeverMore = false;
                MyGlobal.config.Config.NoAdminPwdShowNeverMore = false;
            }
        }

        #region ***  Controlevents  ***
        private void DlgParameter_Load(object sender, EventArgs e)
        {
            this.init();
        }

        /// <summary>
        /// For the administrator, delete is enabled on every entry except "Administrator" itself.
        /// For other users, change is enabled only on their own entry. Each branch leaves the other
        /// button untouched, and a null selection changes nothing.
        /// </summary>
        private void lbBenutzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbBenutzer.SelectedItem != null)
            {
                if (MyGlobal.actualUser.Equals("Administrator"))
                {
                    this.cmdDelete.Enabled = this.lbBenutzer.SelectedItem.ToString().Equals("Administrator") == false;
                }
                else
                {
                    this.cmdChange.Enabled = this.lbBenutzer.SelectedItem.ToString().Equals(MyGlobal.actualUser);
                }
            }
        }

        /// <summary>
        /// If plausi fails, DialogResult is not set, so the form stays open with the input intact.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (this.plausi())
            {
                this.write2Config();
                this.IsLogActivated = this.chkLog.Checked;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.showUserDialog(true);
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            this.showUserDialog(false);
        }
        
        /// <summary>
        /// All dependent controls copy the label's Enabled value, so they follow the checkbox
        /// together.
        /// </summary>
        private void chkAutobackup_CheckedChanged(object sender, EventArgs e)
        {
            this.lblAutobackupInfo.Enabled = this.chkAutobackup.Checked;
            this.lblAutobackup.Enabled = this.lblAutobackupInfo.Enabled;
            this.upAutobackup.Enabled = this.lblAutobackupInfo.Enabled;
            this.txtAutobackupPath.Enabled = this.lblAutobackupInfo.Enabled;
            this.cmdSearchAutobackupPath.Enabled = this.lblAutobackupInfo.Enabled;
        }

        /// <summary>
        /// Removes the user from the deleted list record, from Users and from the list box, then
        /// selects the first remaining item.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            String t = $"Möchten Sie den Benutzer \"{this.lbBenutzer.SelectedItem.ToString()}\" wirklich unwiederbringlich löschen?";
            if (MessageBox.Show(t, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.ListDeletedUsers.Add(this.lbBenutzer.SelectedItem.ToString());
                this.Users.Remove(((MyListboxItem)this.lbBenutzer.SelectedItem).DbResultObject);
                this.lbBenutzer.Items.Remove(this.lbBenutzer.SelectedItem);
                this.lbBenutzer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Address, port and the authentication checkbox are enabled for any proxy type other than
        /// index 0. User and password additionally require authentication to be checked.
        /// </summary>
        private void cmbProxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtIp.Enabled = (this.cmbProxy.SelectedIndex != 0);
            this.numPort.Enabled = (this.cmbProxy.SelectedIndex != 0);
            this.chkAuth.Enabled = (this.cmbProxy.SelectedIndex != 0);
            this.txtProxyUser.Enabled = (this.cmbProxy.SelectedIndex != 0 && this.chkAuth.Checked);
            this.txtProxyKennwort.Enabled = (this.cmbProxy.SelectedIndex != 0 && this.chkAuth.Checked);
        }

        /// <summary>
        /// Delegates to the proxy handler so that both conditions are evaluated in one place.
        /// </summary>
        private void chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbProxy_SelectedIndexChanged(null, EventArgs.Empty);
        }

        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus to the first control of tabs 0 to 3; any other tab index leaves the
            // focus where it is.
            switch (this.tab.SelectedIndex)
            {
                case 0:
                    this.lbBenutzer.Focus();
                    break;

                case 1:
                    this.chkAutobackup.Focus();
                    break;

                case 2:
                    this.chkTerminProgramm.Focus();
                    break;

                case 3:
                    this.cmbProxy.Focus();
                    break;
            }
        }

        private void cmdInfo_Click(object sender, EventArgs e)
        {
            this._infoFensterBack = true;
            MessageBox.Show(this, "Die Informationsfenster werden wieder angezeigt.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void chkTerminComputer_CheckedChanged(object sender, EventArgs e)
        {
            this.chkTerminNoLogin.Enabled = this.chkTerminComputer.Checked;
        }

        /// <summary>
        /// Preselects the current path when the textbox is not empty. A chosen folder equal to the
        /// data path, compared case-insensitively against the data path without its trailing slash,
        /// is rejected and the textbox keeps its old value.
        /// </summary>
        private void cmdSearchAutobackupPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (String.IsNullOrEmpty(this.txtAutobackupPath.Text) == false)
            {
                fbd.SelectedPath = this.txtAutobackupPath.Text;
            }
            fbd.ShowNewFolderButton = true;
            fbd.Description = "Bitte wählen Sie Ihr Verzeichnis für die automatische Datensicherung aus.";
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                if (fbd.SelectedPath.Equals(Sys.getDataPathWithoutSlash(), StringComparison.CurrentCultureIgnoreCase))
                {
                    String t = "Der eingegebene Sicherungspfad ist gleich dem Datenpfad (siehe auch Tabreiter \"Allgemein\")" + Environment.NewLine + Environment.NewLine;
                    t += "Diese müssen aus programmtechnischen Gründen unterschiedlich sein." + Environment.NewLine + Environment.NewLine;
                    t += "Bitte wählen Sie einen anderen Sicherungspfad aus.";
                    MessageBox.Show(this, t, "Bitte anderen Pfad auswählen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fbd.Dispose();
                    return;
                }
                this.txtAutobackupPath.Text = fbd.SelectedPath;
            }
            fbd.Dispose();
            fbd = null;
        }

        /// <summary>
        /// When the field is left empty, it falls back to the default backup folder under the data
        /// path. A path equal to the data path is also reset to that default, after a message
        /// explaining why.
        /// </summary>
        private void txtAutobackupPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtAutobackupPath.Text.Trim()))
            { 
                this.txtAutobackupPath.Text = Path.Combine(Sys.getDataPath(), MyConst.DEFAULT_AUTOBACKUP_PATH);
            }
            if (this.txtAutobackupPath.Text.Equals(Sys.getDataPathWithoutSlash(), StringComparison.CurrentCultureIgnoreCase))
            {
                String t = "Der eingegebene Sicherungspfad ist gleich dem Datenpfad (siehe auch Tabreiter \"Allgemein\")" + Environment.NewLine + Environment.NewLine;
                t += "Diese müssen aus programmtechnischen Gründen unterschiedlich sein." + Environment.NewLine + Environment.NewLine;
                t += "Ihr Sicherungspfad wird daher auf den Standardsicherungspfad zurückgesetzt." + Environment.NewLine + Environment.NewLine;
                t += "Bitte wählen Sie bei Bedarf einen anderen Sicherungspfad aus.";
                MessageBox.Show(this, t, "Bitte anderen Pfad auswählen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtAutobackupPath.Text = Path.Combine(Sys.getDataPath(), MyConst.DEFAULT_AUTOBACKUP_PATH);
            }
        }

        /// <summary>
        /// Requires full file rights in the application directory; otherwise it shows the rights
        /// found and a hint on starting as administrator. With the rights, it reads the current
        /// user from the database and, if that user has the backup right, offers a backup wizard.
        /// The data-path wizard runs afterwards whether or not a backup was made.
        /// </summary>
        private void cmdChangeDatapath_Click(object sender, EventArgs e)
        {
            Sys.FileRights fr = Sys.investigateFileRights(Sys.getApplicationPath());
            if (fr.canAll == false)
            {
                String t = $"Sie haben keine Schreib-/Änderungs- und/oder Löschrechte im Verzeichnis \n\n" +
                           $"'{Sys.getApplicationPath()}'. \n\n";
                t += "Daher kann eine Änderung des Datenpfades leider nicht durchgeführt werden.\n\n";
                t += $"{fr.ToString()}\n\n";
                t += $"Evtl. hilft es TELRENOR Vertragsverwaltung mit Administratorrechten neu zu starten.\n\n";
                t += $"{new TextHelper().getInfoStartAppAsAdmin()}";
                MessageBox.Show(this, t, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                WizzardHandler wzh = null;
                XmlDocument xmldoc = null;
                DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
                DbHandler.DbResultObject dbres = dbh.getUser(MyGlobal.actualUser);
                if (dbres.Document.DocumentElement.SelectSingleNode("./user/rights/backup").InnerTextAsBool())
                {
                    String t = "Vor der Änderung des Datenpfades wird eine Datensicherung empfohlen.\n\n";
                    t += $"Möchten Sie zuvor eine Datensicherung durchführen?";
                    if (MessageBox.Show(this, t, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        wzh = new WizzardHandler();
                        wzh.DicExtraData.Add("bhdl", new BackupHandler());
                        xmldoc = wzh.createAndShowWizzard(WizzardHandler.EnumWizzardType.eBackup, WizzardHandler.EnumWizzardSubType.eNone);
                    }
                }
                wzh = new WizzardHandler();
                xmldoc = wzh.createAndShowWizzard(WizzardHandler.EnumWizzardType.eChageDatapath, WizzardHandler.EnumWizzardSubType.eNone);
                if (xmldoc != null) this.HasChangedDatapath = true;
            }
        }
        #endregion

        /// <summary>
        /// Wraps one user's result object for the list box. Name and Password are read from the XML
        /// once, in the constructor. ToString returns Name, which is the text the list box shows
        /// and the text this form compares through SelectedItem.ToString().
        /// </summary>
        private class MyListboxItem
        {
            public string Name { get; set; }

            public string Password { get; set; }

            public DbHandler.DbResultObject DbResultObject { get; set; }

            public MyListboxItem(DbHandler.DbResultObject obj)
            {
                this.DbResultObject = obj;
                this.Name = obj.Document.DocumentElement.SelectSingleNode("./user/name").InnerText;
                this.Password = obj.Document.DocumentElement.SelectSingleNode("./user/password").InnerText;
            }

            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
