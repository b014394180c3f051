/*
 * Lists further products in a three-column table, with one row per entry of PRODUKTE: a name, an
 * information link, and a demo or partner link. Every link opens its URL through Sys.openUrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Forms
{
    /// <summary>
    /// Weitere Programme des Herstellers mit ihren Informations- und Demoseiten.
    /// </summary>
    public class DlgInfoPortfolio : Form
    {
        // Programm, Informationsseite, Demoseite (oder Partnerprogramm)
        private static readonly string[,] PRODUKTE = new string[,]
        {
            { "EFZ - Darlehensablösung", MyConst.URL_EFZ_INFOS, MyConst.URL_EFZ_DEMO },
            { "OPTIFI - Baufinanzierung", MyConst.URL_OPTIFI_INFOS, MyConst.URL_OPTIFI_DEMO },
            { "OPTIFI mobil - App", MyConst.URL_OPTIFI_MOBILE_INFOS, MyConst.URL_OPTIFI_MOBILE_DEMO },
            { "FORDER - Forderungsverwaltung", MyConst.URL_FORDER_INFOS, MyConst.URL_FORDER_DEMO },
            { "BAS - Kontenabstimmung", MyConst.URL_BAS_INFOS, MyConst.URL_BAS_DEMO },
            { "ORGA - Aufbauorganisation", MyConst.URL_ORGA_INFOS, MyConst.URL_ORGA_DEMO },
            { "ZVT - Zahlungsverkehrstool", MyConst.URL_ZVT_INFOS, MyConst.URL_ZVT_DEMO },
            { "MIBELIX-BanCo - Homebanking", MyConst.URL_BANCO_INFOS, MyConst.URL_BANCO_PARTNER },
            { "LVWI - Widerruf von Lebensversicherungen", MyConst.URL_LVWI_INFOS, MyConst.URL_LVWI_DEMO }
        };

        private Label lblText;
        private TableLayoutPanel tblProdukte;
        private Button cmdOk;

        public DlgInfoPortfolio()
        {
            InitializeComponent();
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Sys.openUrl(this, (string)((LinkLabel)sender).Tag);
        }

        /// <summary>
        /// Each link carries its URL in Tag and shares lnk_LinkClicked, which reads it back. The
        /// top margin of 5 matches the name labels, so each row lines up.
        /// </summary>
        private LinkLabel createLink(string text, string url)
        {
            LinkLabel lnk = new LinkLabel() { AutoSize = true, Text = text, Tag = url, Margin = new Padding(3, 5, 3, 3) };
            lnk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            return lnk;
        }

        /// <summary>
        /// The loop places cells by column and row: row i gets the name in column 0, the
        /// information link in column 1 and the third link in column 2. The third link is labelled
        /// Partnerprogramm only when its URL equals URL_BANCO_PARTNER, otherwise Demoversion.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.tblProdukte = new TableLayoutPanel();
            this.cmdOk = new Button();
            this.tblProdukte.SuspendLayout();
            this.SuspendLayout();
            //
            // lblText
            //
            this.lblText.Location = new Point(16, 14);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(500, 20);
            this.lblText.Text = "Weitere Software aus unserem Haus:";
            //
            // tblProdukte
            //
            this.tblProdukte.ColumnCount = 3;
            this.tblProdukte.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 290F));
            this.tblProdukte.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tblProdukte.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tblProdukte.Location = new Point(16, 40);
            this.tblProdukte.Name = "tblProdukte";
            this.tblProdukte.Size = new Size(510, 250);
            for (int i = 0; i < PRODUKTE.GetLength(0); i++)
            {
                this.tblProdukte.Controls.Add(new Label() { AutoSize = true, Text = PRODUKTE[i, 0], Margin = new Padding(3, 5, 3, 3) }, 0, i);
                this.tblProdukte.Controls.Add(createLink("Informationen", PRODUKTE[i, 1]), 1, i);
                this.tblProdukte.Controls.Add(createLink(PRODUKTE[i, 2] == MyConst.URL_BANCO_PARTNER ? "Partnerprogramm" : "Demoversion", PRODUKTE[i, 2]), 2, i);
            }
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(426, 300);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Schließen";
            //
            // DlgInfoPortfolio
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(544, 342);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.tblProdukte);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgInfoPortfolio";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Software-Portfolio";
            this.tblProdukte.ResumeLayout(false);
            this.tblProdukte.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
