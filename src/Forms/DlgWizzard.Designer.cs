namespace TelreNor.Forms
{
    partial class DlgWizzard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblSteps = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.cmdPrevious = new System.Windows.Forms.Button();
            this.lblSpacer2 = new System.Windows.Forms.Label();
            this.cmdNext = new System.Windows.Forms.Button();
            this.lblSpacer1 = new System.Windows.Forms.Label();
            this.cmdFinish = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlFill = new TelreNor.Misc.CtlPanel.CtlPanel(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(110)))), ((int)(((byte)(190)))));
            this.pnlTop.Controls.Add(this.lblHeading);
            this.pnlTop.Controls.Add(this.lblSteps);
            this.pnlTop.Controls.Add(this.picImage);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(854, 80);
            this.pnlTop.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.White;
            this.lblHeading.Location = new System.Drawing.Point(79, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(613, 80);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "MIBELIX-BanCo Import Assistent";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSteps
            // 
            this.lblSteps.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.Color.White;
            this.lblSteps.Location = new System.Drawing.Point(692, 0);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblSteps.Size = new System.Drawing.Size(162, 80);
            this.lblSteps.TabIndex = 2;
            this.lblSteps.Text = "Schritt 1 von 5";
            this.lblSteps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.picImage.Image = global::TelreNor.Properties.Resources.banco7;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(79, 80);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBottom.Controls.Add(this.cmdPrevious);
            this.pnlBottom.Controls.Add(this.lblSpacer2);
            this.pnlBottom.Controls.Add(this.cmdNext);
            this.pnlBottom.Controls.Add(this.lblSpacer1);
            this.pnlBottom.Controls.Add(this.cmdFinish);
            this.pnlBottom.Controls.Add(this.cmdCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 412);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(0, 12, 11, 2);
            this.pnlBottom.Size = new System.Drawing.Size(854, 40);
            this.pnlBottom.TabIndex = 1;
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdPrevious.Location = new System.Drawing.Point(333, 12);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.Size = new System.Drawing.Size(124, 26);
            this.cmdPrevious.TabIndex = 100;
            this.cmdPrevious.Text = "Zurück";
            this.cmdPrevious.UseVisualStyleBackColor = true;
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // lblSpacer2
            // 
            this.lblSpacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpacer2.Location = new System.Drawing.Point(457, 12);
            this.lblSpacer2.Name = "lblSpacer2";
            this.lblSpacer2.Size = new System.Drawing.Size(7, 26);
            this.lblSpacer2.TabIndex = 25;
            // 
            // cmdNext
            // 
            this.cmdNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNext.Location = new System.Drawing.Point(464, 12);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(124, 26);
            this.cmdNext.TabIndex = 101;
            this.cmdNext.Text = "Weiter";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // lblSpacer1
            // 
            this.lblSpacer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpacer1.Location = new System.Drawing.Point(588, 12);
            this.lblSpacer1.Name = "lblSpacer1";
            this.lblSpacer1.Size = new System.Drawing.Size(7, 26);
            this.lblSpacer1.TabIndex = 24;
            // 
            // cmdFinish
            // 
            this.cmdFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdFinish.Location = new System.Drawing.Point(595, 12);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(124, 26);
            this.cmdFinish.TabIndex = 102;
            this.cmdFinish.Text = "Fertigstellen";
            this.cmdFinish.UseVisualStyleBackColor = true;
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancel.Location = new System.Drawing.Point(719, 12);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(124, 26);
            this.cmdCancel.TabIndex = 103;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 80);
            this.pnlFill.MasterfillComponent = null;
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.noResize = false;
            this.pnlFill.Size = new System.Drawing.Size(854, 332);
            this.pnlFill.TabIndex = 0;
            this.pnlFill.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.eNone;
            this.pnlFill.XmlTag = null;
            // 
            // DlgWizzard
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(854, 462);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(870, 501);
            this.Name = "DlgWizzard";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistent";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgWizzard_FormClosing);
            this.Load += new System.EventHandler(this.DlgWizzard_Load);
            this.ResizeEnd += new System.EventHandler(this.DlgWizzard_ResizeEnd);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblSteps;
        internal System.Windows.Forms.Button cmdNext;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.Button cmdPrevious;
        private TelreNor.Misc.CtlPanel.CtlPanel pnlFill;
        internal System.Windows.Forms.Button cmdFinish;
        private System.Windows.Forms.Label lblSpacer1;
        private System.Windows.Forms.Label lblSpacer2;
    }
}
