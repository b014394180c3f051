/*
 * Shows the current licence, takes a key and registers it through the global licence object. The
 * dialog closes with OK only after a successful registration. Every other outcome is reported in a
 * message box and leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Freischaltung: der eingegebene Lizenzschlüssel wird über LizenzHandler.doRegister beim
    /// Lizenzserver geprüft; nur eine gefundene Lizenz ersetzt die geladene.
    /// </summary>
    public class DlgFreischaltung : Form
    {
        private Label lblLizenz;
        private Label lblKey;
        private TextBox txtKey;
        private LinkLabel lnkShop;
        private Button cmdOk;
        private Button cmdCancel;

        public DlgFreischaltung()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The holder's name is appended in brackets only when composeFullName returns a non-empty
        /// string.
        /// </summary>
        private void DlgFreischaltung_Load(object sender, EventArgs e)
        {
            string s = "Aktuelle Lizenz: " + MyGlobal.Lizenz.Lizenz.ToString();
            if (!string.IsNullOrEmpty(MyGlobal.Lizenz.composeFullName()))
                s += " (" + MyGlobal.Lizenz.composeFullName() + ")";
            this.lblLizenz.Text = s;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The key is trimmed first, so input made only of spaces counts as empty and never
            // reaches doRegister.
            string key = this.txtKey.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                MessageBox.Show(this, "Bitte geben Sie Ihren Lizenzschlüssel ein.", "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtKey.Focus();
                return;
            }

            LizenzHandler.RegisterReturnObject ret;
            // The wait cursor is reset in finally, so it is restored both after a result and after
            // an exception.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ret = MyGlobal.Lizenz.doRegister(key);
            }
            catch (Exception ex)
            {
                // Any exception from doRegister is reported with a hint to check the connection
                // and proxy settings, and the dialog stays open.
                string msg = "Die Freischaltung konnte nicht durchgeführt werden." + Environment.NewLine + Environment.NewLine;
                msg += ex.Message + Environment.NewLine + Environment.NewLine;
                msg += "Bitte prüfen Sie Ihre Internetverbindung und gegebenenfalls die Proxyeinstellungen unter \"Extras - Parameter\".";
                MessageBox.Show(this, msg, "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Only eWrittenToDb closes the dialog; a return type without a case here shows no
            // message and leaves the dialog open.
            switch (ret.returnType)
            {
                case LizenzHandler.EnumReturnType.eWrittenToDb:
                    // MyGlobal.Lizenz.Lizenz is read after doRegister has run, so it reflects
                    // whatever state doRegister left.
                    MessageBox.Show(this, "Ihr Lizenzschlüssel wurde erfolgreich freigeschaltet." + Environment.NewLine + Environment.NewLine + "Lizenz: " + MyGlobal.Lizenz.Lizenz.ToString(),
                        "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case LizenzHandler.EnumReturnType.eNotFound:
                    MessageBox.Show(this, "Der eingegebene Lizenzschlüssel wurde nicht gefunden." + Environment.NewLine + Environment.NewLine + "Bitte prüfen Sie Ihre Eingabe.",
                        "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case LizenzHandler.EnumReturnType.eWrongProgramVersion:
                    // MajorNumberFromServer is read after doRegister, so the text shows the major
                    // version returned by the server next to this program's APP_VERSION.
                    MessageBox.Show(this, "Ihr Lizenzschlüssel gilt für die Version " + MyGlobal.Lizenz.MajorNumberFromServer + ".x und nicht für diese Version " + MyConst.APP_VERSION + " von " + MyConst.APP_NAME + ".",
                        "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case LizenzHandler.EnumReturnType.eNotValidForUSB:
                    // extraData is appended unchanged below the message.
                    MessageBox.Show(this, "Ihr Lizenzschlüssel ist für die USB-Version nicht gültig." + Environment.NewLine + Environment.NewLine + ret.extraData,
                        "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void lnkShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Sys.openUrl(this, MyConst.URL_VVW_SHOP);
        }

        /// <summary>
        /// Freischalten has no DialogResult, so a click closes the dialog only through cmdOk_Click.
        /// The key field accepts at most 100 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLizenz = new Label();
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.lnkShop = new LinkLabel();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblLizenz
            //
            this.lblLizenz.Location = new Point(20, 18);
            this.lblLizenz.Name = "lblLizenz";
            this.lblLizenz.Size = new Size(400, 20);
            //
            // lblKey
            //
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(20, 54);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "Lizenzschlüssel:";
            //
            // txtKey
            //
            this.txtKey.Location = new Point(130, 50);
            this.txtKey.MaxLength = 100;
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(290, 20);
            this.txtKey.TabIndex = 0;
            //
            // lnkShop
            //
            this.lnkShop.AutoSize = true;
            this.lnkShop.Location = new Point(127, 80);
            this.lnkShop.Name = "lnkShop";
            this.lnkShop.TabIndex = 3;
            this.lnkShop.Text = "Noch keinen Lizenzschlüssel? Zum Shop";
            this.lnkShop.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkShop_LinkClicked);
            //
            // cmdOk
            //
            this.cmdOk.Location = new Point(214, 112);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Freischalten";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(320, 112);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(100, 27);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Schließen";
            //
            // DlgFreischaltung
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(444, 156);
            this.Controls.Add(this.lblLizenz);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lnkShop);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFreischaltung";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Freischaltung - " + MyConst.APP_NAME;
            this.Load += new EventHandler(this.DlgFreischaltung_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
