/*
 * Small dialog for entering an own name for a contract or category. The caller sets OwnName before
 * showing it and reads the name back, trimmed, after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Forms
{
    /// <summary>
    /// Eigene Bezeichnung für einen Vertrag oder eine Kategorie. Wird die Standardbezeichnung
    /// eingegeben, gilt wieder die Standardbezeichnung.
    /// </summary>
    public class DlgOwnName : Form
    {
        private Label lblOwnName;
        private TextBox txtOwnName;
        private Button cmdOk;
        private Button cmdCancel;

        public string OwnName
        {
            // Trimmed here, so leading and trailing spaces are never returned.
            get { return txtOwnName.Text.Trim(); }
            set { txtOwnName.Text = value; }
        }

        public DlgOwnName(bool isCategory)
        {
            InitializeComponent();
            lblOwnName.Text = isCategory ? "Eigene Bezeichnung für die Kategorie:" : "Eigene Bezeichnung für den Vertrag:";
        }

        private void DlgOwnName_Shown(object sender, EventArgs e)
        {
            // Selecting all the text on show lets typing replace the preset name at once.
            txtOwnName.SelectAll();
            txtOwnName.Focus();
        }

        private void InitializeComponent()
        {
            this.lblOwnName = new Label();
            this.txtOwnName = new TextBox();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblOwnName
            //
            this.lblOwnName.AutoSize = true;
            this.lblOwnName.Location = new Point(12, 14);
            this.lblOwnName.Name = "lblOwnName";
            //
            // txtOwnName
            //
            this.txtOwnName.Location = new Point(12, 36);
            this.txtOwnName.MaxLength = 100;
            this.txtOwnName.Name = "txtOwnName";
            this.txtOwnName.Size = new Size(310, 20);
            this.txtOwnName.TabIndex = 0;
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(126, 70);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(95, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "OK";
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(227, 70);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 27);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgOwnName
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(334, 110);
            this.Controls.Add(this.lblOwnName);
            this.Controls.Add(this.txtOwnName);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOwnName";
            this.ShowInTaskbar = false;
            // Die Position setzt der Aufrufer (an der Maus).
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Eigene Bezeichnung";
            this.Shown += new EventHandler(this.DlgOwnName_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
