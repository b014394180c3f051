/*
 * Shows the demo notice with four links that open shop pages through Sys.openUrl, plus a close
 * button that serves as both accept and cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Forms
{
    /// <summary>
    /// Angebot der Vollversion aus der Demoversion heraus, mit den Links in den Shop.
    /// </summary>
    public class DlgDemoWantsFullVersion : Form
    {
        private Label lblText;
        private LinkLabel lnkPrivat;
        private LinkLabel lnkFamily;
        private LinkLabel lnkMandant;
        private LinkLabel lnkShop;
        private Label lblFreischaltung;
        private Button cmdOk;

        public DlgDemoWantsFullVersion()
        {
            InitializeComponent();
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Sys.openUrl(this, (string)((LinkLabel)sender).Tag);
        }

        /// <summary>
        /// Each link keeps its target URL in Tag and shares lnk_LinkClicked, which reads Tag back,
        /// so a new link needs only another call here.
        /// </summary>
        private LinkLabel createLink(string name, string text, string url, int top, int tabIndex)
        {
            LinkLabel lnk = new LinkLabel();
            lnk.AutoSize = true;
            lnk.Location = new Point(24, top);
            lnk.Name = name;
            lnk.TabIndex = tabIndex;
            lnk.Tag = url;
            lnk.Text = text;
            lnk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            return lnk;
        }

        /// <summary>
        /// The links get fixed tops of 96, 120, 144 and 176. Tab index 0 is the close button, and
        /// the links follow as 1 to 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.lnkPrivat = createLink("lnkPrivat", "Private-Version (1 Person)", MyConst.URL_VVW_DIRECTLINK_PRIVAT, 96, 1);
            this.lnkFamily = createLink("lnkFamily", "Family-Version (bis zu 6 Personen)", MyConst.URL_VVW_DIRECTLINK_FAMILY, 120, 2);
            this.lnkMandant = createLink("lnkMandant", "Mandant-Version (beliebig viele Personen, mehrere Benutzer)", MyConst.URL_VVW_DIRECTLINK_MANDANT, 144, 3);
            this.lnkShop = createLink("lnkShop", "Zum Shop", MyConst.URL_VVW_SHOP, 176, 4);
            this.lblFreischaltung = new Label();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lblText
            //
            this.lblText.Location = new Point(20, 16);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(440, 70);
            this.lblText.Text = "Sie arbeiten mit der Demoversion von " + MyConst.APP_NAME + ".\n\n"
                + "Die Vollversion erhalten Sie in unserem Shop. Wählen Sie die passende Version:";
            //
            // lblFreischaltung
            //
            this.lblFreischaltung.Location = new Point(20, 206);
            this.lblFreischaltung.Name = "lblFreischaltung";
            this.lblFreischaltung.Size = new Size(440, 34);
            this.lblFreischaltung.Text = "Den Lizenzschlüssel, den Sie nach dem Kauf erhalten, tragen Sie unter \"Extras - Freischaltung\" ein. Ihre Daten bleiben erhalten.";
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(360, 248);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Schließen";
            //
            // DlgDemoWantsFullVersion
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(480, 290);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lnkPrivat);
            this.Controls.Add(this.lnkFamily);
            this.Controls.Add(this.lnkMandant);
            this.Controls.Add(this.lnkShop);
            this.Controls.Add(this.lblFreischaltung);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDemoWantsFullVersion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Vollversion - " + MyConst.APP_NAME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
