/*
 * Shows an About dialog. InitializeComponent lays out a bold title, an info label, a link and a
 * close button. The Load handler fills the info label from version constants, the program file's
 * timestamp and the license in MyGlobal.Lizenz, adding each optional line only when it has a
 * value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Produktinformation: Programm, Version und die geladene Lizenz.
    /// </summary>
    public class DlgProduktInfo : Form
    {
        private Label lblProdukt;
        private Label lblInfo;
        private LinkLabel lnkHomepage;
        private Button cmdOk;

        public DlgProduktInfo()
        {
            InitializeComponent();
        }

        private void DlgProduktInfo_Load(object sender, EventArgs e)
        {
            LizenzHandler.LizenzObject liz = MyGlobal.Lizenz.Lizenz;
            string info = "Version " + MyConst.APP_VERSION + ", Release " + MyConst.APP_RELEASE + MyConst.APP_NAME_EXTENTION.TrimEnd() + Environment.NewLine;
            // The last write time of the running assembly file, in the user's short date format.
            info += "Programmdatei vom " + File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToShortDateString() + Environment.NewLine + Environment.NewLine;
            info += "Lizenz: " + liz.ToString() + Environment.NewLine;
            // An empty or null name skips the line.
            if (!string.IsNullOrEmpty(MyGlobal.Lizenz.composeFullName()))
                info += "Lizenznehmer: " + MyGlobal.Lizenz.composeFullName() + Environment.NewLine;
            if (!string.IsNullOrEmpty(liz.Email))
                info += "E-Mail: " + liz.Email + Environment.NewLine;
            if (!string.IsNullOrEmpty(liz.LizKey))
                info += "Lizenzschlüssel: " + liz.LizKey + Environment.NewLine;
            // DateTime.MinValue marks an unset registration date.
            if (liz.DateRegistered != DateTime.MinValue)
                info += "Registriert am: " + liz.DateRegistered.ToShortDateString() + Environment.NewLine;
            this.lblInfo.Text = info;
        }

        private void lnkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Sys.openUrl(this, MyConst.URL_TELRENOR);
        }

        /// <summary>
        /// cmdOk is both the accept and the cancel button, so Enter and Escape both close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProdukt = new Label();
            this.lblInfo = new Label();
            this.lnkHomepage = new LinkLabel();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lblProdukt
            //
            this.lblProdukt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblProdukt.Location = new Point(20, 16);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new Size(400, 24);
            this.lblProdukt.Text = MyConst.APP_NAME;
            //
            // lblInfo
            //
            this.lblInfo.Location = new Point(20, 50);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(400, 140);
            //
            // lnkHomepage
            //
            this.lnkHomepage.AutoSize = true;
            this.lnkHomepage.Location = new Point(20, 196);
            this.lnkHomepage.Name = "lnkHomepage";
            this.lnkHomepage.TabIndex = 1;
            this.lnkHomepage.Text = MyConst.URL_TELRENOR;
            this.lnkHomepage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHomepage_LinkClicked);
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(320, 226);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Schließen";
            //
            // DlgProduktInfo
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(440, 268);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lnkHomepage);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgProduktInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Produktinformation";
            this.Load += new EventHandler(this.DlgProduktInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
