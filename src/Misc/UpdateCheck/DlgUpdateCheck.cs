/*
 * Shows an update-check notice whose title, heading, text, download address, checkbox caption,
 * background colour and font size all come from the constructor. An empty address hides the link,
 * and an empty caption hides the checkbox. Clicking the link passes its text to Sys.openUrl. After
 * the dialog closes, the caller reads NeverMore.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Misc.UpdateCheck
{
    /// <summary>
    /// Hinweis der Updateprüfung: neue Version (mit Downloadadresse) oder Server nicht erreichbar,
    /// jeweils mit der Wahl "nicht mehr anzeigen".
    /// </summary>
    public class DlgUpdateCheck : Form
    {
        private Label lblHeading;
        private TextBox txtInfo;
        private LinkLabel lnkUrl;
        private CheckBox chkNeverMore;
        private Button cmdOk;

        public DlgUpdateCheck(string title, string heading, string info, string url, string neverMoreText, Color backColor, float fontSize)
        {
            InitializeComponent();
            // The font is replaced after InitializeComponent, and the bold heading font is derived
            // from this new font so that it also takes fontSize.
            this.Font = new Font(this.Font.FontFamily, fontSize);
            this.lblHeading.Font = new Font(this.Font, FontStyle.Bold);
            this.BackColor = backColor;
            this.txtInfo.BackColor = backColor;
            this.Text = title;
            this.lblHeading.Text = heading;
            this.txtInfo.Text = info;
            this.lnkUrl.Text = url;
            this.lnkUrl.Visible = !string.IsNullOrEmpty(url);
            this.chkNeverMore.Text = neverMoreText;
            this.chkNeverMore.Visible = !string.IsNullOrEmpty(neverMoreText);
        }

        public bool NeverMore
        {
            // Reads the checkbox directly; a hidden checkbox cannot be ticked, so it stays false.
            get { return this.chkNeverMore.Checked; }
        }

        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Sys.openUrl(this, this.lnkUrl.Text);
        }

        private void InitializeComponent()
        {
            this.lblHeading = new Label();
            this.txtInfo = new TextBox();
            this.lnkUrl = new LinkLabel();
            this.chkNeverMore = new CheckBox();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lblHeading
            //
            this.lblHeading.Location = new Point(16, 14);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(448, 22);
            //
            // txtInfo
            //
            this.txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInfo.BorderStyle = BorderStyle.None;
            this.txtInfo.Location = new Point(16, 44);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size(448, 150);
            this.txtInfo.TabStop = false;
            //
            // lnkUrl
            //
            this.lnkUrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lnkUrl.Location = new Point(16, 202);
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.Size = new Size(448, 20);
            this.lnkUrl.TabIndex = 0;
            this.lnkUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUrl_LinkClicked);
            //
            // chkNeverMore
            //
            this.chkNeverMore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkNeverMore.Location = new Point(16, 232);
            this.chkNeverMore.Name = "chkNeverMore";
            this.chkNeverMore.Size = new Size(330, 22);
            this.chkNeverMore.TabIndex = 1;
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(364, 229);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Schließen";
            //
            // DlgUpdateCheck
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(480, 270);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.lnkUrl);
            this.Controls.Add(this.chkNeverMore);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUpdateCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
