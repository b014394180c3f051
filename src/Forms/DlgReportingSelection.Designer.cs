namespace TelreNor.Forms
{
  partial class DlgReportingSelection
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReportingSelection));
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.pnlTop = new System.Windows.Forms.Panel();
      this.lblTop = new System.Windows.Forms.Label();
      this.pnlFill = new System.Windows.Forms.Panel();
      this.chkEinschraenkungen = new TelreNor.Misc.CtlCheckBox.CtlCheckBox();
      this.pnlEinschraenkungen = new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.lstVertraege = new TelreNor.Controls.CtlSpecialList();
      this.lstPersonen = new TelreNor.Controls.CtlSpecialList();
      this.pnlWorkTop = new System.Windows.Forms.Panel();
      this.cmbPriorität = new System.Windows.Forms.ComboBox();
      this.chkPrioritaet = new System.Windows.Forms.CheckBox();
      this.chkLaufende = new System.Windows.Forms.CheckBox();
      this.cmbAuswertung = new System.Windows.Forms.ComboBox();
      this.lblAuswertung = new System.Windows.Forms.Label();
      this.pnlBottom.SuspendLayout();
      this.pnlTop.SuspendLayout();
      this.pnlFill.SuspendLayout();
      this.pnlEinschraenkungen.SuspendLayout();
      this.pnlWorkTop.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBottom
      // 
      this.pnlBottom.BackColor = System.Drawing.Color.White;
      this.pnlBottom.Controls.Add(this.cmdCancel);
      this.pnlBottom.Controls.Add(this.cmdOk);
      this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location = new System.Drawing.Point(10, 497);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new System.Drawing.Size(695, 36);
      this.pnlBottom.TabIndex = 25;
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Location = new System.Drawing.Point(382, 10);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(243, 26);
      this.cmdCancel.TabIndex = 7;
      this.cmdCancel.Text = "Abbrechen";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.Location = new System.Drawing.Point(56, 10);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(243, 26);
      this.cmdOk.TabIndex = 6;
      this.cmdOk.Text = "Ok";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // pnlTop
      // 
      this.pnlTop.Controls.Add(this.lblTop);
      this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlTop.Location = new System.Drawing.Point(10, 10);
      this.pnlTop.Name = "pnlTop";
      this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.pnlTop.Size = new System.Drawing.Size(695, 40);
      this.pnlTop.TabIndex = 26;
      // 
      // lblTop
      // 
      this.lblTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTop.Location = new System.Drawing.Point(0, 10);
      this.lblTop.Name = "lblTop";
      this.lblTop.Size = new System.Drawing.Size(695, 30);
      this.lblTop.TabIndex = 1;
      this.lblTop.Text = "Bitte wählen Sie die gewünschte Auswertung aus.";
      // 
      // pnlFill
      // 
      this.pnlFill.BackColor = System.Drawing.Color.White;
      this.pnlFill.Controls.Add(this.chkEinschraenkungen);
      this.pnlFill.Controls.Add(this.pnlEinschraenkungen);
      this.pnlFill.Controls.Add(this.pnlWorkTop);
      this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlFill.Location = new System.Drawing.Point(10, 50);
      this.pnlFill.Name = "pnlFill";
      this.pnlFill.Size = new System.Drawing.Size(695, 447);
      this.pnlFill.TabIndex = 27;
      // 
      // chkEinschraenkungen
      // 
      this.chkEinschraenkungen.AutoSize = true;
      this.chkEinschraenkungen.Location = new System.Drawing.Point(30, 95);
      this.chkEinschraenkungen.Name = "chkEinschraenkungen";
      this.chkEinschraenkungen.noResize = false;
      this.chkEinschraenkungen.Size = new System.Drawing.Size(130, 20);
      this.chkEinschraenkungen.TabIndex = 2;
      this.chkEinschraenkungen.Text = "Einschränkungen";
      this.chkEinschraenkungen.UseVisualStyleBackColor = true;
      this.chkEinschraenkungen.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.eNone;
      this.chkEinschraenkungen.XmlTag = null;
      this.chkEinschraenkungen.CheckedChanged += new System.EventHandler(this.chkEinschränkungen_CheckedChanged);
      // 
      // pnlEinschraenkungen
      // 
      this.pnlEinschraenkungen.BackColor = System.Drawing.Color.White;
      this.pnlEinschraenkungen.BorderColor = System.Drawing.Color.DarkGray;
      this.pnlEinschraenkungen.Controls.Add(this.lstVertraege);
      this.pnlEinschraenkungen.Controls.Add(this.lstPersonen);
      this.pnlEinschraenkungen.Location = new System.Drawing.Point(9, 100);
      this.pnlEinschraenkungen.Name = "pnlEinschraenkungen";
      this.pnlEinschraenkungen.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
      this.pnlEinschraenkungen.Size = new System.Drawing.Size(670, 305);
      this.pnlEinschraenkungen.TabIndex = 1;
      this.pnlEinschraenkungen.Title = "                 ";
      this.pnlEinschraenkungen.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.eNone;
      this.pnlEinschraenkungen.XmlTag = null;
      // 
      // lstVertraege
      // 
      this.lstVertraege.AllowDrop = true;
      this.lstVertraege.BackColor = System.Drawing.Color.Transparent;
      this.lstVertraege.CanDuplicate = true;
      this.lstVertraege.ExplicitNoManuallySorting = true;
      this.lstVertraege.ListType = TelreNor.Controls.CtlSpecialList.EnumListType.eReportingVertraege;
      this.lstVertraege.Location = new System.Drawing.Point(13, 169);
      this.lstVertraege.Name = "lstVertraege";
      this.lstVertraege.Padding = new System.Windows.Forms.Padding(2);
      this.lstVertraege.Size = new System.Drawing.Size(644, 124);
      this.lstVertraege.TabIndex = 3;
      this.lstVertraege.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.eNone;
      this.lstVertraege.XmlTag = "vertraege";
      // 
      // lstPersonen
      // 
      this.lstPersonen.AllowDrop = true;
      this.lstPersonen.BackColor = System.Drawing.Color.Transparent;
      this.lstPersonen.CanDuplicate = true;
      this.lstPersonen.ExplicitNoManuallySorting = true;
      this.lstPersonen.ListType = TelreNor.Controls.CtlSpecialList.EnumListType.eReportingPersonen;
      this.lstPersonen.Location = new System.Drawing.Point(13, 23);
      this.lstPersonen.Name = "lstPersonen";
      this.lstPersonen.Padding = new System.Windows.Forms.Padding(2);
      this.lstPersonen.Size = new System.Drawing.Size(644, 124);
      this.lstPersonen.TabIndex = 2;
      this.lstPersonen.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.eNone;
      this.lstPersonen.XmlTag = "personen";
      this.lstPersonen.RowClicked += new System.EventHandler<TelreNor.Controls.CtlSpecialList.CtlSpecialListEventArgs>(this.lstPersonen_RowClicked);
      // 
      // pnlWorkTop
      // 
      this.pnlWorkTop.BackColor = System.Drawing.Color.White;
      this.pnlWorkTop.Controls.Add(this.cmbPriorität);
      this.pnlWorkTop.Controls.Add(this.chkPrioritaet);
      this.pnlWorkTop.Controls.Add(this.chkLaufende);
      this.pnlWorkTop.Controls.Add(this.cmbAuswertung);
      this.pnlWorkTop.Controls.Add(this.lblAuswertung);
      this.pnlWorkTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlWorkTop.Location = new System.Drawing.Point(0, 0);
      this.pnlWorkTop.Name = "pnlWorkTop";
      this.pnlWorkTop.Size = new System.Drawing.Size(695, 94);
      this.pnlWorkTop.TabIndex = 0;
      this.pnlWorkTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWorkTop_Paint);
      // 
      // cmbPriorität
      // 
      this.cmbPriorität.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbPriorität.FormattingEnabled = true;
      this.cmbPriorität.Location = new System.Drawing.Point(372, 51);
      this.cmbPriorität.Name = "cmbPriorität";
      this.cmbPriorität.Size = new System.Drawing.Size(136, 24);
      this.cmbPriorität.TabIndex = 3;
      // 
      // chkPrioritaet
      // 
      this.chkPrioritaet.AutoSize = true;
      this.chkPrioritaet.Location = new System.Drawing.Point(174, 55);
      this.chkPrioritaet.Name = "chkPrioritaet";
      this.chkPrioritaet.Size = new System.Drawing.Size(451, 20);
      this.chkPrioritaet.TabIndex = 2;
      this.chkPrioritaet.Text = "Nur Termine mit der Priorität                                                       berücksichtigen";
      this.chkPrioritaet.UseVisualStyleBackColor = true;
      // 
      // chkLaufende
      // 
      this.chkLaufende.AutoSize = true;
      this.chkLaufende.Location = new System.Drawing.Point(174, 30);
      this.chkLaufende.Name = "chkLaufende";
      this.chkLaufende.Size = new System.Drawing.Size(255, 20);
      this.chkLaufende.TabIndex = 1;
      this.chkLaufende.Text = "Nur laufende Verträge berücksichtigen";
      this.chkLaufende.UseVisualStyleBackColor = true;
      this.chkLaufende.CheckedChanged += new System.EventHandler(this.chkLaufende_CheckedChanged);
      // 
      // cmbAuswertung
      // 
      this.cmbAuswertung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbAuswertung.FormattingEnabled = true;
      this.cmbAuswertung.Location = new System.Drawing.Point(174, 0);
      this.cmbAuswertung.Name = "cmbAuswertung";
      this.cmbAuswertung.Size = new System.Drawing.Size(505, 24);
      this.cmbAuswertung.TabIndex = 0;
      this.cmbAuswertung.SelectedIndexChanged += new System.EventHandler(this.CmbAuswertung_SelectedIndexChanged);
      // 
      // lblAuswertung
      // 
      this.lblAuswertung.Location = new System.Drawing.Point(0, 0);
      this.lblAuswertung.Name = "lblAuswertung";
      this.lblAuswertung.Size = new System.Drawing.Size(168, 24);
      this.lblAuswertung.TabIndex = 0;
      this.lblAuswertung.Text = "Gewünschte Auswertung:";
      this.lblAuswertung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // DlgReportingSelection
      // 
      this.AcceptButton = this.cmdOk;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.cmdCancel;
      this.ClientSize = new System.Drawing.Size(715, 543);
      this.Controls.Add(this.pnlFill);
      this.Controls.Add(this.pnlTop);
      this.Controls.Add(this.pnlBottom);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(731, 582);
      this.Name = "DlgReportingSelection";
      this.Padding = new System.Windows.Forms.Padding(10);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Auswertung";
      this.Load += new System.EventHandler(this.DlgReportingSelection_Load);
      this.ResizeEnd += new System.EventHandler(this.DlgReportingSelection_ResizeEnd);
      this.pnlBottom.ResumeLayout(false);
      this.pnlTop.ResumeLayout(false);
      this.pnlFill.ResumeLayout(false);
      this.pnlFill.PerformLayout();
      this.pnlEinschraenkungen.ResumeLayout(false);
      this.pnlEinschraenkungen.PerformLayout();
      this.pnlWorkTop.ResumeLayout(false);
      this.pnlWorkTop.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlBottom;
    internal System.Windows.Forms.Button cmdCancel;
    internal System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Panel pnlTop;
    private System.Windows.Forms.Label lblTop;
    private System.Windows.Forms.Panel pnlFill;
    private System.Windows.Forms.Panel pnlWorkTop;
    private System.Windows.Forms.CheckBox chkLaufende;
    private System.Windows.Forms.ComboBox cmbAuswertung;
    private System.Windows.Forms.Label lblAuswertung;
    private TelreNor.Misc.CtlCheckBox.CtlCheckBox chkEinschraenkungen;
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel pnlEinschraenkungen;
    private TelreNor.Controls.CtlSpecialList lstPersonen;
    private TelreNor.Controls.CtlSpecialList lstVertraege;
    private System.Windows.Forms.ComboBox cmbPriorität;
    private System.Windows.Forms.CheckBox chkPrioritaet;
  }
}
