/*
 * Shows the results of a connection check in a read-only, monospaced, non-wrapping text box, with
 * the proxy text in a label above it. The caller builds the dialog, calls fill with the tested
 * connections and then shows it. The one button is both the accept and the cancel button, so Enter
 * and Escape both close with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Misc.InternetConnectionsCheck
{
    /// <summary>
    /// Ergebnis der Verbindungsprüfung: je Adresse Titel, Adresse und Antwort.
    /// </summary>
    public class DlgInternetConnectionsCheck : Form
    {
        private Label lblProxy;
        private TextBox txtResult;
        private Button cmdOk;

        public DlgInternetConnectionsCheck()
        {
            InitializeComponent();
        }

        public void fill(List<InternetConnectionsCheckHandler.ConnectionToTest> connections, string proxyText)
        {
            this.lblProxy.Text = proxyText;
            string text = "";
            foreach (InternetConnectionsCheckHandler.ConnectionToTest c in connections)
            {
                // "[OK]     " and "[FEHLER] " are both nine characters, the same as the indent of
                // the address and answer lines, so in the monospaced font all three lines of an
                // entry start in one column.
                text += (c.Success ? "[OK]     " : "[FEHLER] ") + c.Title + Environment.NewLine;
                text += "         " + c.Url + Environment.NewLine;
                text += "         " + c.Answer + Environment.NewLine + Environment.NewLine;
            }
            this.txtResult.Text = text;
            // Puts the caret at the start without selecting anything, so the text is not shown
            // highlighted.
            this.txtResult.Select(0, 0);
        }

        private void InitializeComponent()
        {
            this.lblProxy = new Label();
            this.txtResult = new TextBox();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lblProxy
            //
            this.lblProxy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblProxy.Location = new Point(12, 12);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.Size = new Size(560, 20);
            //
            // txtResult
            //
            this.txtResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtResult.BackColor = Color.White;
            this.txtResult.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            this.txtResult.Location = new Point(12, 38);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = ScrollBars.Both;
            this.txtResult.Size = new Size(560, 290);
            this.txtResult.TabIndex = 0;
            this.txtResult.WordWrap = false;
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(472, 338);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Schließen";
            //
            // DlgInternetConnectionsCheck
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(584, 377);
            this.Controls.Add(this.lblProxy);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.cmdOk);
            this.MinimizeBox = false;
            this.Name = "DlgInternetConnectionsCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Internetverbindungen prüfen";
            this.ResumeLayout(false);
        }
    }
}
