/*
 * Lets the user edit one investment fund entry: the fund name, ISIN, contribution split with its
 * unit (% or EUR), and a remark. On load, the inner XML of the inherited Node is wrapped in a new
 * "investmentfond" element and handed to _xHdl, which fills the controls in pnlFill. On OK, plausi
 * must pass first. The controls are then written into a fresh element, which replaces Node before
 * the dialog closes with OK.
 */
using TelreNor.Misc.Classes4All;
using System;
using TelreNor.Misc.CtlNumentry;
using System.Drawing;
using System.Xml;

namespace TelreNor.Forms
{
    public class DlgInvestmentfonds : DlgBase
    {
        private TelreNor.Misc.CtlPanel.CtlPanel pnlFill;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numAufteilung;
        private System.Windows.Forms.Label lblRente;
        private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBemerkung;
        private TelreNor.Misc.CtlBemerkung.CtlBemerkung txtBemerkungStammdaten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private TelreNor.Misc.CtlTextBox.CtlTextBox ctlTextBox2;
        private TelreNor.Misc.CtlTextBox.CtlTextBox txtInvestmentfond;
        private TelreNor.Misc.CtlComboBox.CtlComboBox cmbAufteilungArt;
        private System.ComponentModel.IContainer components = null;

        public DlgInvestmentfonds()
        {
            this.InitializeComponent();
        }

        #region Init & plausi

        /// <summary>
        /// Page Load der Dialogbox. 
        /// </summary>
        private void init()
        {
            this.cmbAufteilungArt.SelectedIndex = 0;

            // Without a Node, the fields keep their designer defaults and the unit stays "%".
            if (Node != null)
            {
                XmlDocument tmp_doc = new XmlDocument();
                XmlNode node = tmp_doc.CreateXmlNodeEx("investmentfond", Node.InnerXml, true);
                this._xHdl.readDataFromXml(tmp_doc, node, this.pnlFill);
            }

            // Setting SelectedIndex to the value it already has raises no event. The direct call
            // keeps numAufteilung's type in step with the combo whatever the loaded data selected.
            this.cmbAufteilungArt_SelectedIndexChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Plausiprüfung vor dem Speichern.
        /// </summary>
        /// <returns>boolean, true wenn Daten OK</returns>
        private bool plausi()
        {
            // tpBemerkung is also a child of pnlFill, so its text may be counted twice. This only
            // matters for the emptiness test below.
            string inputText = this.getInput(this.pnlFill);
            inputText += this.getInput(this.tpBemerkung);

            if (string.IsNullOrEmpty(inputText))
            {
                System.Windows.Forms.MessageBox.Show("Es wurden keine Daten eingegeben.", "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            else
                return true;
        }
        #endregion

        #region Events

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (this.plausi())
            {
                XmlDocument tmp_doc = new XmlDocument();
                XmlNode saveNode = tmp_doc.CreateXmlNodeEx("investmentfond", "", false);

                //! Haupt Node

                this._xHdl.writeDataToXml(tmp_doc, saveNode, this.pnlFill);
                // Node is replaced only after a successful check, so a rejected or cancelled
                // dialog leaves the caller's data unchanged.
                this.Node = saveNode;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void cmbAufteilungArt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 ("EUR") gives a decimal amount. Index 0 ("%"), or anything else, gives a
            // percentage.
            this.numAufteilung.Type = (this.cmbAufteilungArt.SelectedIndex == 1 ? CtlNumEntry.NumEntryType.DoubleType : CtlNumEntry.NumEntryType.PercentType);
        }

        private void DlgInvestmentfonds_Load(object sender, EventArgs e)
        {
            this.init();
        }

        private void DlgInvestmentfonds_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load because the controls are not yet visible
            // during Load.
            this.txtInvestmentfond.Focus();
        }
        #endregion

        #region Designer Stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Each control's XmlTag names the XML element that _xHdl reads and writes for it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFill = new Misc.CtlPanel.CtlPanel(this.components);
            this.ctlTextBox2 = new Misc.CtlTextBox.CtlTextBox();
            this.txtInvestmentfond = new Misc.CtlTextBox.CtlTextBox();
            this.cmbAufteilungArt = new Misc.CtlComboBox.CtlComboBox(this.components);
            this.numAufteilung = new Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblRente = new System.Windows.Forms.Label();
            this.tpBemerkung = new Misc.CtlTitledPanel.CtlTitledPanel();
            this.txtBemerkungStammdaten = new Misc.CtlBemerkung.CtlBemerkung();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlFill.SuspendLayout();
            this.tpBemerkung.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.ctlTextBox2);
            this.pnlFill.Controls.Add(this.txtInvestmentfond);
            this.pnlFill.Controls.Add(this.cmbAufteilungArt);
            this.pnlFill.Controls.Add(this.numAufteilung);
            this.pnlFill.Controls.Add(this.lblRente);
            this.pnlFill.Controls.Add(this.tpBemerkung);
            this.pnlFill.Controls.Add(this.label1);
            this.pnlFill.Controls.Add(this.label16);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.MasterfillComponent = null;
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.noResize = false;
            this.pnlFill.Size = new System.Drawing.Size(914, 280);
            this.pnlFill.TabIndex = 8;
            this.pnlFill.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.pnlFill.XmlTag = "nachtrag";
            // 
            // ctlTextBox2
            // 
            this.ctlTextBox2.Location = new System.Drawing.Point(262, 47);
            this.ctlTextBox2.MaxLength = 12;
            this.ctlTextBox2.Name = "ctlTextBox2";
            this.ctlTextBox2.NoSelectAll = false;
            this.ctlTextBox2.Size = new System.Drawing.Size(176, 22);
            this.ctlTextBox2.TabIndex = 1;
            this.ctlTextBox2.TooltipForEntry = null;
            this.ctlTextBox2.XmlClipboardAttributeType = Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.ctlTextBox2.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.ctlTextBox2.XmlIdentifierAttributeType = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.ctlTextBox2.XmlTag = "isin";
            // 
            // txtInvestmentfond
            // 
            this.txtInvestmentfond.Location = new System.Drawing.Point(262, 19);
            this.txtInvestmentfond.Name = "txtInvestmentfond";
            this.txtInvestmentfond.NoSelectAll = false;
            this.txtInvestmentfond.Size = new System.Drawing.Size(634, 22);
            this.txtInvestmentfond.TabIndex = 0;
            this.txtInvestmentfond.TooltipForEntry = null;
            this.txtInvestmentfond.XmlClipboardAttributeType = Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.txtInvestmentfond.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.txtInvestmentfond.XmlIdentifierAttributeType = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.txtInvestmentfond.XmlTag = "investmentfond";
            // 
            // cmbAufteilungArt
            // 
            this.cmbAufteilungArt.DisableSelectionEvents = false;
            this.cmbAufteilungArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAufteilungArt.FormattingEnabled = true;
            this.cmbAufteilungArt.Items.AddRange(new object[] {
            "%",
            "EUR"});
            this.cmbAufteilungArt.Location = new System.Drawing.Point(651, 46);
            this.cmbAufteilungArt.Name = "cmbAufteilungArt";
            this.cmbAufteilungArt.Size = new System.Drawing.Size(57, 24);
            this.cmbAufteilungArt.TabIndex = 2;
            this.cmbAufteilungArt.XmlClipboardAttributeType = Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.cmbAufteilungArt.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.cmbAufteilungArt.XmlIdentifierAttributeType = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.cmbAufteilungArt.XmlTag = "beitragsaufteilung_art";
            this.cmbAufteilungArt.SelectedIndexChanged += new System.EventHandler(this.cmbAufteilungArt_SelectedIndexChanged);
            // 
            // numAufteilung
            // 
            this.numAufteilung.AllowNegative = false;
            this.numAufteilung.CurrencyType = Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numAufteilung.Location = new System.Drawing.Point(720, 47);
            this.numAufteilung.MaxEntry = 999999999.99D;
            this.numAufteilung.Name = "numAufteilung";
            this.numAufteilung.NoFormat = false;
            this.numAufteilung.NoSelectAll = false;
            this.numAufteilung.NullToEmpty = false;
            this.numAufteilung.ShowErrorMsg = false;
            this.numAufteilung.Size = new System.Drawing.Size(176, 22);
            this.numAufteilung.TabIndex = 3;
            this.numAufteilung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAufteilung.TooltipForEntry = null;
            this.numAufteilung.Type = Misc.CtlNumentry.CtlNumEntry.NumEntryType.DoubleType;
            this.numAufteilung.ValueAsDouble = 0D;
            this.numAufteilung.ValueAsInteger = 0;
            this.numAufteilung.ValueAsShort = ((short)(0));
            this.numAufteilung.XmlClipboardAttributeType = Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numAufteilung.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numAufteilung.XmlIdentifierAttributeType = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numAufteilung.XmlTag = "beitragsaufteilung";
            // 
            // lblRente
            // 
            this.lblRente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblRente.Location = new System.Drawing.Point(473, 47);
            this.lblRente.Name = "lblRente";
            this.lblRente.Size = new System.Drawing.Size(172, 22);
            this.lblRente.TabIndex = 198;
            this.lblRente.Text = "Beitragsaufteilung";
            this.lblRente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpBemerkung
            // 
            this.tpBemerkung.BackColor = System.Drawing.Color.White;
            this.tpBemerkung.BorderColor = System.Drawing.Color.DarkGray;
            this.tpBemerkung.Controls.Add(this.txtBemerkungStammdaten);
            this.tpBemerkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBemerkung.Location = new System.Drawing.Point(20, 90);
            this.tpBemerkung.Margin = new System.Windows.Forms.Padding(5);
            this.tpBemerkung.Name = "tpBemerkung";
            this.tpBemerkung.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpBemerkung.Size = new System.Drawing.Size(876, 172);
            this.tpBemerkung.TabIndex = 4;
            this.tpBemerkung.Title = "Zusätzliche Informationen";
            this.tpBemerkung.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpBemerkung.XmlTag = null;
            // 
            // txtBemerkungStammdaten
            // 
            this.txtBemerkungStammdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBemerkungStammdaten.Location = new System.Drawing.Point(15, 31);
            this.txtBemerkungStammdaten.Margin = new System.Windows.Forms.Padding(16, 2, 16, 2);
            this.txtBemerkungStammdaten.Name = "txtBemerkungStammdaten";
            this.txtBemerkungStammdaten.Size = new System.Drawing.Size(846, 129);
            this.txtBemerkungStammdaten.TabIndex = 5;
            this.txtBemerkungStammdaten.XmlClipboardAttributeType = Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.txtBemerkungStammdaten.XmlElementType = Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.txtBemerkungStammdaten.XmlIdentifierAttributeType = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.txtBemerkungStammdaten.XmlTag = "bemerkung";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label1.Location = new System.Drawing.Point(17, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(235, 22);
            this.label1.TabIndex = 31;
            this.label1.Text = "Name des Investmentfonds";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label16.Location = new System.Drawing.Point(17, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(235, 22);
            this.label16.TabIndex = 29;
            this.label16.Text = "ISIN";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdOk);
            this.pnlBottom.Controls.Add(this.cmdCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 280);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(914, 42);
            this.pnlBottom.TabIndex = 9;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(200, 8);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(235, 26);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(477, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(235, 26);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DlgInvestmentfonds
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(914, 322);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgInvestmentfonds";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Investmentfond";
            this.Load += new System.EventHandler(this.DlgInvestmentfonds_Load);
            this.Shown += new System.EventHandler(this.DlgInvestmentfonds_Shown);
            this.pnlFill.ResumeLayout(false);
            this.pnlFill.PerformLayout();
            this.tpBemerkung.ResumeLayout(false);
            this.tpBemerkung.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
