/*
 * Offers the stored user names for selection, preselects one, and on Anmelden compares the typed
 * password with the stored one. On a match it records the user in MyGlobal.actualUser and closes
 * with OK; otherwise it stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Anmeldung mit Benutzername und Kennwort gegen tbl_users. Bei OK steht der Benutzer in
    /// MyGlobal.actualUser.
    /// </summary>
    public class DlgLogin : Form
    {
        private Label lblBenutzer;
        private ComboBox cmbBenutzer;
        private Label lblPasswort;
        private TextBox txtPasswort;
        private Button cmdOk;
        private Button cmdCancel;

        // Beim Benutzerwechsel wird der angemeldete Benutzer nicht vorgeschlagen.
        public bool CameFromChangeUser { get; set; }

        public DlgLogin()
        {
            InitializeComponent();
        }

        private void DlgLogin_Load(object sender, EventArgs e)
        {
            foreach (DbHandler.DbResultObject dro in new DbHandler(MyGlobal.dbFilename).getAllUsers())
                cmbBenutzer.Items.Add(dro.Document.DocumentElement.SelectSingleNode("./user/name").InnerText);

            // Outside a user change the last user is proposed, falling back to Administrator when
            // none is stored. During a change the name box is left empty and the title switches.
            string preselect = CameFromChangeUser ? null : MyGlobal.config.Config.LastUser;
            cmbBenutzer.Text = string.IsNullOrEmpty(preselect) && !CameFromChangeUser ? "Administrator" : preselect;
            if (CameFromChangeUser)
                this.Text = "Benutzer wechseln";
            // Focus goes to the name box when it is empty, otherwise straight to the password.
            this.ActiveControl = string.IsNullOrEmpty(cmbBenutzer.Text) ? (Control)cmbBenutzer : txtPasswort;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            DbHandler.DbResultObject user = new DbHandler(MyGlobal.dbFilename).getUser(cmbBenutzer.Text.Trim());
            // An unknown name yields no user, so pwd stays null and gets the same message as a
            // wrong password.
            XmlNode pwd = user?.Document.DocumentElement.SelectSingleNode("./user/password");
            // The password is compared exactly as typed, untrimmed and case-sensitive, while the
            // name is trimmed.
            if (pwd == null || !pwd.InnerText.Equals(txtPasswort.Text))
            {
                MessageBox.Show(this, "Der Benutzername oder das Kennwort ist falsch.", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPasswort.SelectAll();
                txtPasswort.Focus();
                return;
            }
            MyGlobal.actualUser = cmbBenutzer.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblBenutzer = new Label();
            this.cmbBenutzer = new ComboBox();
            this.lblPasswort = new Label();
            this.txtPasswort = new TextBox();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblBenutzer
            //
            this.lblBenutzer.AutoSize = true;
            this.lblBenutzer.Location = new Point(20, 24);
            this.lblBenutzer.Name = "lblBenutzer";
            this.lblBenutzer.Text = "Benutzer:";
            //
            // cmbBenutzer
            //
            this.cmbBenutzer.Location = new Point(110, 20);
            this.cmbBenutzer.Name = "cmbBenutzer";
            this.cmbBenutzer.Size = new Size(200, 21);
            this.cmbBenutzer.TabIndex = 0;
            //
            // lblPasswort
            //
            this.lblPasswort.AutoSize = true;
            this.lblPasswort.Location = new Point(20, 58);
            this.lblPasswort.Name = "lblPasswort";
            this.lblPasswort.Text = "Kennwort:";
            //
            // txtPasswort
            //
            this.txtPasswort.Location = new Point(110, 54);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.PasswordChar = '*';
            this.txtPasswort.Size = new Size(200, 20);
            this.txtPasswort.TabIndex = 1;
            //
            // cmdOk
            //
            this.cmdOk.Location = new Point(110, 94);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(95, 27);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Anmelden";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(215, 94);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 27);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgLogin
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(334, 140);
            this.Controls.Add(this.lblBenutzer);
            this.Controls.Add(this.cmbBenutzer);
            this.Controls.Add(this.lblPasswort);
            this.Controls.Add(this.txtPasswort);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Anmeldung - " + MyConst.APP_NAME;
            this.Load += new EventHandler(this.DlgLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
