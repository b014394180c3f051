/*
 * Edits a user's name, password and three rights flags and exposes them through read-only
 * properties for the caller to store after OK. The caller passes all existing users through Users
 * and, when editing, the record through User, which fills the controls from its XML. Without User,
 * a new user is created. On load, the name field is locked for the administrator account, and the
 * rights group is editable only by the logged-in administrator and never for the administrator
 * account itself. OK closes the dialog only when getInputError finds no fault.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Forms
{
    /// <summary>
    /// Neuer Benutzer bzw. Änderung eines Benutzers (Extras - Parameter - Benutzer): Name, Kennwort
    /// und Rechte. Das Kennwort wird so zurückgegeben, wie es in tbl_users steht und DlgLogin es
    /// vergleicht. Der Name des Administrators und seine Rechte bleiben fest; Rechte vergibt nur
    /// der Administrator.
    /// </summary>
    public class DlgUser : Form
    {
        /// <summary>
        /// Compared with both the edited user's stored name and MyGlobal.actualUser using
        /// string.Equals, so the match is case-sensitive.
        /// </summary>
        private const string ADMINISTRATOR = "Administrator";

        private Label lblName;
        private TextBox txtName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblPasswordRepeat;
        private TextBox txtPasswordRepeat;
        private GroupBox grpRights;
        private CheckBox chkBackup;
        private CheckBox chkRestore;
        private CheckBox chkSeeAll;
        private Button cmdOk;
        private Button cmdCancel;

        /// <summary>
        /// The record being edited, or null for a new user; the duplicate-name check also uses it
        /// by reference to skip the user itself.
        /// </summary>
        private DbHandler.DbResultObject _user;

        public DlgUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Alle Benutzer, für die Prüfung auf einen eindeutigen Namen.
        /// </summary>
        public List<DbHandler.DbResultObject> Users { private get; set; } = new List<DbHandler.DbResultObject>();

        /// <summary>
        /// Der zu ändernde Benutzer; ohne ihn wird ein neuer Benutzer angelegt.
        /// </summary>
        public DbHandler.DbResultObject User
        {
            // Must be set before the dialog loads, because DlgUser_Load reads _user to pick the
            // title and locks; the name and password nodes must exist, or reading InnerText
            // throws.
            set
            {
                _user = value;
                XmlNode user = value.Document.DocumentElement.SelectSingleNode("./user");
                txtName.Text = user.SelectSingleNode("./name").InnerText;
                txtPassword.Text = user.SelectSingleNode("./password").InnerText;
                // The repeat field is prefilled so that an unchanged password passes the match
                // check.
                txtPasswordRepeat.Text = txtPassword.Text;
                chkBackup.Checked = user.SelectSingleNode("./rights/backup").InnerTextAsBool();
                chkRestore.Checked = user.SelectSingleNode("./rights/restore").InnerTextAsBool();
                chkSeeAll.Checked = user.SelectSingleNode("./rights/see_all").InnerTextAsBool();
            }
        }

        public string Username
        {
            // Returned trimmed, so validation and the caller see the name without surrounding
            // blanks; the password, by contrast, is returned exactly as typed.
            get { return txtName.Text.Trim(); }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        public bool RightBackup
        {
            get { return chkBackup.Checked; }
        }

        public bool RightRestore
        {
            get { return chkRestore.Checked; }
        }

        public bool RightSeeAll
        {
            get { return chkSeeAll.Checked; }
        }

        private string getOldName()
        {
            // Null for a new user, which makes the administrator comparison in DlgUser_Load false.
            return _user?.Document.DocumentElement.SelectSingleNode("./user/name").InnerText;
        }

        /// <summary>
        /// Fehlertext zur Eingabe oder null, wenn sie gespeichert werden kann.
        /// </summary>
        private string getInputError()
        {
            // Checks run in order and only the first failure is reported; a name of blanks only
            // fails here because Username is trimmed.
            if (String.IsNullOrEmpty(this.Username))
            {
                return "Bitte geben Sie einen Benutzernamen ein.";
            }
            // Names that contain MyConst.DELIMITER are refused.
            if (this.Username.Contains(MyConst.DELIMITER))
            {
                return $"Der Benutzername darf das Zeichen \"{MyConst.DELIMITER}\" nicht enthalten.";
            }
            foreach (DbHandler.DbResultObject dbres in this.Users)
            {
                // This is a reference comparison, so the edited record must be one of the objects
                // in Users, or keeping its own name is reported as a duplicate.
                if (dbres == _user)
                {
                    continue;
                }
                // Case is ignored, so "abc" and "ABC" count as the same name.
                if (dbres.Document.DocumentElement.SelectSingleNode("./user/name").InnerText.Equals(this.Username, StringComparison.OrdinalIgnoreCase))
                {
                    return $"Der Benutzer \"{this.Username}\" ist bereits vorhanden. Bitte wählen Sie einen anderen Benutzernamen.";
                }
            }
            // Compared exactly, including case and blanks.
            if (this.txtPassword.Text.Equals(this.txtPasswordRepeat.Text) == false)
            {
                return "Das Kennwort und die Wiederholung des Kennworts stimmen nicht überein.";
            }
            return null;
        }

        #region ***  Controlevents  ***
        private void DlgUser_Load(object sender, EventArgs e)
        {
            // Uses the stored name of the edited record, not the text field; for a new user
            // getOldName is null and Equals returns false.
            bool isAdministrator = ADMINISTRATOR.Equals(getOldName());
            this.Text = (_user == null) ? "Neuer Benutzer" : "Benutzer ändern";
            this.txtName.Enabled = isAdministrator == false;
            this.grpRights.Enabled = isAdministrator == false && ADMINISTRATOR.Equals(MyGlobal.actualUser);
            // When the name is locked, focus goes to the password instead.
            this.ActiveControl = this.txtName.Enabled ? this.txtName : this.txtPassword;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            string error = this.getInputError();
            if (error != null)
            {
                // On error DialogResult stays unset, so the dialog remains open for correction.
                MessageBox.Show(this, error, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // cmdOk has no DialogResult of its own, so only this line ends ShowDialog with OK, and
            // only after validation passed.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblPasswordRepeat = new Label();
            this.txtPasswordRepeat = new TextBox();
            this.grpRights = new GroupBox();
            this.chkBackup = new CheckBox();
            this.chkRestore = new CheckBox();
            this.chkSeeAll = new CheckBox();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.grpRights.SuspendLayout();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Benutzername:";
            //
            // txtName
            //
            this.txtName.Location = new Point(150, 14);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            this.txtName.TabIndex = 0;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Kennwort:";
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(150, 44);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 20);
            this.txtPassword.TabIndex = 1;
            //
            // lblPasswordRepeat
            //
            this.lblPasswordRepeat.AutoSize = true;
            this.lblPasswordRepeat.Location = new Point(12, 78);
            this.lblPasswordRepeat.Name = "lblPasswordRepeat";
            this.lblPasswordRepeat.Text = "Kennwort wiederholen:";
            //
            // txtPasswordRepeat
            //
            this.txtPasswordRepeat.Location = new Point(150, 74);
            this.txtPasswordRepeat.Name = "txtPasswordRepeat";
            this.txtPasswordRepeat.PasswordChar = '*';
            this.txtPasswordRepeat.Size = new Size(200, 20);
            this.txtPasswordRepeat.TabIndex = 2;
            //
            // grpRights
            //
            this.grpRights.Controls.Add(this.chkBackup);
            this.grpRights.Controls.Add(this.chkRestore);
            this.grpRights.Controls.Add(this.chkSeeAll);
            this.grpRights.Location = new Point(12, 108);
            this.grpRights.Name = "grpRights";
            this.grpRights.Size = new Size(338, 100);
            this.grpRights.TabIndex = 3;
            this.grpRights.TabStop = false;
            this.grpRights.Text = "Rechte";
            //
            // chkBackup
            //
            this.chkBackup.AutoSize = true;
            this.chkBackup.Location = new Point(12, 20);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.TabIndex = 0;
            this.chkBackup.Text = "Datensicherung durchführen";
            //
            // chkRestore
            //
            this.chkRestore.AutoSize = true;
            this.chkRestore.Location = new Point(12, 45);
            this.chkRestore.Name = "chkRestore";
            this.chkRestore.TabIndex = 1;
            this.chkRestore.Text = "Datenwiederherstellung durchführen";
            //
            // chkSeeAll
            //
            this.chkSeeAll.AutoSize = true;
            this.chkSeeAll.Location = new Point(12, 70);
            this.chkSeeAll.Name = "chkSeeAll";
            this.chkSeeAll.TabIndex = 2;
            this.chkSeeAll.Text = "Alle Vertragsnehmer sehen";
            //
            // cmdOk
            //
            this.cmdOk.Location = new Point(154, 222);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(95, 27);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(255, 222);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 27);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgUser
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(364, 262);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPasswordRepeat);
            this.Controls.Add(this.txtPasswordRepeat);
            this.Controls.Add(this.grpRights);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUser";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Benutzer";
            this.Load += new EventHandler(this.DlgUser_Load);
            this.grpRights.ResumeLayout(false);
            this.grpRights.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
