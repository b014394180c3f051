/*
 * Asks for user name and password. plausi hands them to checkExternLogin, which returns null when
 * they are accepted and otherwise an error text that is shown to the user.
 */
using System.Windows.Forms;
using TelreNor.Handler;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Anmeldung für die Wiederherstellung beim Programmstart (RESTORE), gegen die Benutzerdatei.
    /// </summary>
    public class PanelWizRestoreLogin : PanelWizBase
    {
        private RestoreFromExternHandler _rhdl;
        private TextBox txtUser;
        private TextBox txtPassword;

        public PanelWizRestoreLogin(RestoreFromExternHandler rhdl)
            : base("Bitte melden Sie sich als Benutzer mit dem Recht zur Datenwiederherstellung an.")
        {
            _rhdl = rhdl;
            txtUser = addInputRow("Benutzer:");
            txtUser.Text = "Administrator";
            txtPassword = addInputRow("Kennwort:");
            txtPassword.PasswordChar = '*';
        }

        public string User
        {
            // Only the user name is trimmed. Spaces in the password are kept as typed.
            get { return txtUser.Text.Trim(); }
            set { txtUser.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public override bool plausi()
        {
            string err = _rhdl.checkExternLogin(User, Password);
            if (err != null)
                showMessage(err);
            return err == null;
        }
    }
}
