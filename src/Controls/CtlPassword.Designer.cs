namespace TelreNor.Controls
{
    partial class CtlPassword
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
            this.txt = new System.Windows.Forms.TextBox();
            this.picEyeInTheSky = new System.Windows.Forms.PictureBox();
            this.toolie = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTextbox = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picEyeInTheSky)).BeginInit();
            this.pnlTextbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt.Location = new System.Drawing.Point(0, 0);
            this.txt.Name = "txt";
            this.txt.PasswordChar = '*';
            this.txt.Size = new System.Drawing.Size(668, 15);
            this.txt.TabIndex = 1;
            this.toolie.SetToolTip(this.txt, "Auch Übertragung durch Drag&Drop in das Eingabefeld im Internetbrowser möglich");
            this.txt.Enter += new System.EventHandler(this.txt_Enter);
            this.txt.Leave += new System.EventHandler(this.txt_Leave);
            this.txt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            this.txt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txt_MouseMove);
            // 
            // picEyeInTheSky
            // 
            this.picEyeInTheSky.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEyeInTheSky.Dock = System.Windows.Forms.DockStyle.Right;
            this.picEyeInTheSky.Image = global::TelreNor.Properties.Resources.eye;
            this.picEyeInTheSky.Location = new System.Drawing.Point(673, 3);
            this.picEyeInTheSky.Name = "picEyeInTheSky";
            this.picEyeInTheSky.Size = new System.Drawing.Size(18, 27);
            this.picEyeInTheSky.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picEyeInTheSky.TabIndex = 0;
            this.picEyeInTheSky.TabStop = false;
            this.toolie.SetToolTip(this.picEyeInTheSky, "Passwort in Klarschrift anzeigen");
            this.picEyeInTheSky.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEyeInTheSky_MouseDown);
            this.picEyeInTheSky.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picEyeInTheSky_MouseUp);
            // 
            // pnlTextbox
            // 
            this.pnlTextbox.BackColor = System.Drawing.Color.Transparent;
            this.pnlTextbox.Controls.Add(this.txt);
            this.pnlTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextbox.Location = new System.Drawing.Point(5, 3);
            this.pnlTextbox.Name = "pnlTextbox";
            this.pnlTextbox.Size = new System.Drawing.Size(668, 27);
            this.pnlTextbox.TabIndex = 2;
            // 
            // CtlPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlTextbox);
            this.Controls.Add(this.picEyeInTheSky);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CtlPassword";
            this.Padding = new System.Windows.Forms.Padding(5, 3, 1, 1);
            this.Size = new System.Drawing.Size(692, 31);
            this.Load += new System.EventHandler(this.CtlPassword_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CtlPassword_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picEyeInTheSky)).EndInit();
            this.pnlTextbox.ResumeLayout(false);
            this.pnlTextbox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picEyeInTheSky;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.ToolTip toolie;
        private System.Windows.Forms.Panel pnlTextbox;
    }
}
