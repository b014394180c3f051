/*
 * Dialog that fills a two-column list of system facts when it loads, from properties the caller
 * sets beforehand plus values read from the runtime. The Load handler picks the loaded assembly
 * whose name matches AssemblyName and falls back to the entry or executing assembly. It then adds
 * one row per fact through addRow. InitializeComponent builds the layout; its button closes the
 * dialog with DialogResult.OK through both Enter and Escape.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelreNor.Misc.DlgSysInfo
{
    /// <summary>
    /// Systeminformationen: Programm- und Datenpfad, Assembly, Laufzeitumgebung und Betriebssystem.
    /// </summary>
    public class DlgSysInfo : Form
    {
        public enum EnumAppType
        {
            eClient
        }

        private PictureBox picIcon;
        private Label lblTitle;
        private ListView lvInfo;
        private ColumnHeader colName;
        private ColumnHeader colValue;
        private Button cmdOk;

        /// <summary>
        /// Set these before the dialog is shown, because they are read only in the Load handler.
        /// </summary>
        public string ApplicationPath { get; set; } = "";
        public string DataPath { get; set; } = "";
        public string AssemblyName { get; set; } = "";
        public Icon MyIcon { get; set; }
        public EnumAppType AppType { get; set; }

        public DlgSysInfo()
        {
            InitializeComponent();
        }

        private void DlgSysInfo_Load(object sender, EventArgs e)
        {
            if (MyIcon != null)
            {
                this.Icon = MyIcon;
                this.picIcon.Image = MyIcon.ToBitmap();
            }
            this.lblTitle.Text = AssemblyName;

            // GetEntryAssembly can return null in some hosts, hence the fallback to the executing
            // assembly.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The match ignores case. If several loaded assemblies match, the last one in the
                // list wins.
                if (a.GetName().Name.Equals(AssemblyName, StringComparison.OrdinalIgnoreCase))
                    asm = a;
            }

            addRow("Programmpfad", ApplicationPath);
            addRow("Datenpfad", DataPath);
            addRow("Assembly", asm.GetName().Name);
            addRow("Assemblyversion", asm.GetName().Version.ToString());
            addRow("Programmdatei", asm.Location);
            addRow("Dateidatum", File.GetLastWriteTime(asm.Location).ToString());
            // AppType has a single member. A value cast in from outside the enum shows as its
            // number through ToString.
            addRow("Anwendungstyp", AppType == EnumAppType.eClient ? "Client" : AppType.ToString());
            // Mono is detected by whether the type Mono.Runtime can be found.
            addRow("Laufzeitumgebung", Environment.Version.ToString() + (Type.GetType("Mono.Runtime") != null ? " (Mono)" : ""));
            // The bitness shown is that of the operating system, not of the running process.
            addRow("Betriebssystem", Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " (64 Bit)" : " (32 Bit)"));
            addRow("Computer", Environment.MachineName);
            addRow("Windows-Benutzer", Environment.UserName);
            addRow("Sprache/Kultur", System.Globalization.CultureInfo.CurrentCulture.Name);
        }

        private void addRow(string name, string value)
        {
            this.lvInfo.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblTitle = new Label();
            this.lvInfo = new ListView();
            this.colName = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.cmdOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            //
            // picIcon
            //
            this.picIcon.Location = new Point(16, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            //
            // lblTitle
            //
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(60, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(500, 24);
            //
            // lvInfo
            //
            this.lvInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvInfo.Columns.AddRange(new ColumnHeader[] { this.colName, this.colValue });
            this.lvInfo.FullRowSelect = true;
            this.lvInfo.Location = new Point(16, 54);
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.Size = new Size(568, 280);
            this.lvInfo.TabIndex = 0;
            this.lvInfo.View = View.Details;
            this.colName.Text = "Angabe";
            this.colName.Width = 140;
            this.colValue.Text = "Wert";
            this.colValue.Width = 420;
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(484, 344);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Schließen";
            //
            // DlgSysInfo
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(600, 384);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lvInfo);
            this.Controls.Add(this.cmdOk);
            this.MinimizeBox = false;
            this.Name = "DlgSysInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Systeminformationen";
            this.Load += new EventHandler(this.DlgSysInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
