/*
 * A modal dialog for entering a Nachtrag. On load, the inner XML of the inherited Node is wrapped
 * into a "nachtrag" element and passed with pnlFill to _xHdl.readDataFromXml, and then the
 * checkbox handlers set which controls are enabled. On OK, plausi rejects an empty entry;
 * otherwise pnlFill is passed to _xHdl.writeDataToXml with a fresh "nachtrag" node, which replaces
 * Node before DialogResult is set. The chkBuz and chkRente handlers share one rule: the rente
 * fields are enabled only when both boxes are checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlTextBox;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using static TelreNor.Misc.CtlMiscThings.Enums;
using TelreNor.Misc;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlPanel;
using TelreNor.Misc.CtlNumentry;
using TelreNor.Misc.CtlBemerkung;
using TelreNor.Misc.CtlTitledPanel;
using TelreNor.Misc.CtlCheckBox;

namespace TelreNor.Forms
{
    public class DlgNachtraegeLv: DlgBase
    {
        private CtlPanel pnlFill;
        private CtlTitledPanel tpBemerkung;
        private CtlBemerkung txtBemerkungStammdaten;
        private Panel pnlBottom;
        private Button cmdOk;
        private Button cmdCancel;
        private Label label3;
        private CtlNumEntry ctlNumEntry1;
        private Label label6;
        private Label label4;
        private Label label13;
        private CtlNumEntry numTransaktionskosten;
        private Label label8;
        private CtlNumEntry ctlNumEntry3;
        private Label label7;
        private Label label5;
        private Label label10;
        private CtlNumEntry numErlebensfall;
        private Label label1;
        private CtlNumEntry numRente;
        private Label lblRenteCaption;
        private Label lblRente;
        private CtlCheckBox chkRente;
        private CtlCheckBox chkBeitragsfrei;
        private Label lblFreistellung;
        private Label lblZahlungRente;
        private Label lblBuz;
        private CtlCheckBox chkBuz;
        private CtlDateEntry dateAm;
        /// <summary>
        /// Container for the components created with it in InitializeComponent; Dispose releases it
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DlgNachtraegeLv()
        {
            this.InitializeComponent();
        }
        
        private void init()
        {
            // With no Node, the controls keep their designer defaults and only the enabled state
            // below is applied.
            if (Node != null)
            {
                XmlDocument doc = new XmlDocument();                
                XmlNode node = doc.CreateXmlNodeEx("nachtrag", Node.InnerXml, true);
               _xHdl.readDataFromXml(doc,node,pnlFill);
            }

            // Runs after loading so the enabled state matches the loaded checkbox values;
            // chkBuz_CheckedChanged also re-runs chkRente_CheckedChanged.
            chkRente_CheckedChanged(null, EventArgs.Empty);
            chkBuz_CheckedChanged(null, EventArgs.Empty);
        }

        private bool plausi()
        {
            string inputText = getInput(pnlFill);
            inputText += getInput(tpBemerkung);
            
            // An empty concatenation means both pnlFill and tpBemerkung returned no input, so OK
            // is refused and the dialog stays open.
            if (string.IsNullOrEmpty(inputText))
            {
                MessageBox.Show("Es wurden keine Daten eingegeben.",
                    "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private void DlgNachtraege_Load(object sender, EventArgs e)
        {
           this.init();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (this.plausi())
            {
                XmlDocument doc = new XmlDocument();                
                XmlNode node= doc.CreateXmlNodeEx("nachtrag","", false);
                _xHdl.writeDataToXml(doc, node,pnlFill);
                // Node is replaced only after plausi passes, so a cancelled or rejected dialog
                // leaves the caller's Node unchanged.
                Node = node;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void chkBuz_CheckedChanged(object sender, EventArgs e)
        {
            chkBeitragsfrei.Enabled = chkBuz.Checked;
            lblFreistellung.Enabled = chkBuz.Checked;
            chkRente.Enabled = chkBuz.Checked;
            lblZahlungRente.Enabled = chkBuz.Checked;
            // Re-evaluated here because the rente controls depend on chkBuz as well as on
            // chkRente.
            chkRente_CheckedChanged(null, EventArgs.Empty);
        }

        private void chkRente_CheckedChanged(object sender, EventArgs e)
        {
            // Example: chkBuz unchecked and chkRente checked gives false, so numRente stays
            // disabled even though its box is ticked.
            numRente.Enabled = chkBuz.Checked && chkRente.Checked;
            lblRente.Enabled = chkBuz.Checked && chkRente.Checked;
            lblRenteCaption.Enabled = chkBuz.Checked && chkRente.Checked;
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the events: Load calls init, CheckedChanged on chkBuz and
        /// chkRente runs their handlers, and the two buttons' Click events run cmdOk_Click and
        /// cmdCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFill = new CtlPanel(this.components);
            this.dateAm = new CtlDateEntry();
            this.label1 = new System.Windows.Forms.Label();
            this.numRente = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblRenteCaption = new System.Windows.Forms.Label();
            this.lblRente = new System.Windows.Forms.Label();
            this.chkRente = new CtlCheckBox();
            this.chkBeitragsfrei = new CtlCheckBox();
            this.lblFreistellung = new System.Windows.Forms.Label();
            this.lblZahlungRente = new System.Windows.Forms.Label();
            this.lblBuz = new System.Windows.Forms.Label();
            this.chkBuz = new CtlCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tpBemerkung = new CtlTitledPanel();
            this.txtBemerkungStammdaten = new CtlBemerkung();
            this.ctlNumEntry1 = new CtlNumEntry(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numTransaktionskosten = new CtlNumEntry(this.components);
            this.ctlNumEntry3 = new CtlNumEntry(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numErlebensfall = new CtlNumEntry(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            this.pnlFill.Controls.Add(this.dateAm);
            this.pnlFill.Controls.Add(this.label1);
            this.pnlFill.Controls.Add(this.numRente);
            this.pnlFill.Controls.Add(this.lblRenteCaption);
            this.pnlFill.Controls.Add(this.lblRente);
            this.pnlFill.Controls.Add(this.chkRente);
            this.pnlFill.Controls.Add(this.chkBeitragsfrei);
            this.pnlFill.Controls.Add(this.lblFreistellung);
            this.pnlFill.Controls.Add(this.lblZahlungRente);
            this.pnlFill.Controls.Add(this.lblBuz);
            this.pnlFill.Controls.Add(this.chkBuz);
            this.pnlFill.Controls.Add(this.label3);
            this.pnlFill.Controls.Add(this.tpBemerkung);
            this.pnlFill.Controls.Add(this.ctlNumEntry1);
            this.pnlFill.Controls.Add(this.label6);
            this.pnlFill.Controls.Add(this.label4);
            this.pnlFill.Controls.Add(this.label13);
            this.pnlFill.Controls.Add(this.numTransaktionskosten);
            this.pnlFill.Controls.Add(this.ctlNumEntry3);
            this.pnlFill.Controls.Add(this.label5);
            this.pnlFill.Controls.Add(this.label10);
            this.pnlFill.Controls.Add(this.numErlebensfall);
            this.pnlFill.Controls.Add(this.label8);
            this.pnlFill.Controls.Add(this.label7);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.MasterfillComponent = null;
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.noResize = false;
            this.pnlFill.Size = new System.Drawing.Size(1120, 387);
            this.pnlFill.TabIndex = 8;
            this.pnlFill.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.pnlFill.XmlTag = "nachtrag";
            // 
            // dateAm
            // 
            this.dateAm.BorderStyle = CtlDateEntry.EnumBorderStyle.Single;
            this.dateAm.CanBeEmpty = true;
            this.dateAm.Day = 0;
            this.dateAm.InitWithNow = false;
            this.dateAm.KontoFuehrung360 = false;
            this.dateAm.Location = new System.Drawing.Point(369, 26);
            this.dateAm.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateAm.Month = 0;
            this.dateAm.Name = "dateAm";
            this.dateAm.SelectionStart = 0;
            this.dateAm.ShowCalendar = true;
            this.dateAm.ShowUpDown = true;
            this.dateAm.Size = new System.Drawing.Size(180, 22);
            this.dateAm.TabIndex = 0;
            this.dateAm.Type = TelreNor.Misc.CtlDateEntry.CtlDateEntry.EnumDateEntryType.Day;
            this.dateAm.ValueAsInteger = 0;
            this.dateAm.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.dateAm.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.dateAm.XmlTag = "aenderung_am";
            this.dateAm.Year = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 22);
            this.label1.TabIndex = 215;
            this.label1.Text = "Änderungstermin";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numRente
            // 
            this.numRente.AllowNegative = false;
            this.numRente.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numRente.Location = new System.Drawing.Point(923, 160);
            this.numRente.MaxEntry = 999999999.99d;
            this.numRente.Name = "numRente";
            this.numRente.NoFormat = false;
            this.numRente.NoSelectAll = false;
            this.numRente.NullToEmpty = false;
            this.numRente.ShowErrorMsg = false;
            this.numRente.Size = new System.Drawing.Size(180, 22);
            this.numRente.TabIndex = 8;
            this.numRente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRente.TooltipForEntry = null;
            this.numRente.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Decimal;
            this.numRente.ValueAsDouble = 0;
            this.numRente.ValueAsInteger = 0;
            this.numRente.ValueAsShort = ((short)(0));
            this.numRente.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numRente.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numRente.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numRente.XmlTag = "rente_monatlich";
            // 
            // lblRenteCaption
            // 
            this.lblRenteCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblRenteCaption.Location = new System.Drawing.Point(856, 159);
            this.lblRenteCaption.Name = "lblRenteCaption";
            this.lblRenteCaption.Size = new System.Drawing.Size(56, 22);
            this.lblRenteCaption.TabIndex = 214;
            this.lblRenteCaption.Text = "EUR";
            this.lblRenteCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRente
            // 
            this.lblRente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblRente.Location = new System.Drawing.Point(572, 159);
            this.lblRente.Name = "lblRente";
            this.lblRente.Size = new System.Drawing.Size(340, 22);
            this.lblRente.TabIndex = 213;
            this.lblRente.Text = "     monatlich in Höhe von";
            this.lblRente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRente
            // 
            this.chkRente.AutoSize = true;
            this.chkRente.Location = new System.Drawing.Point(923, 136);
            this.chkRente.Name = "chkRente";
            this.chkRente.noResize = false;
            this.chkRente.Size = new System.Drawing.Size(15, 14);
            this.chkRente.TabIndex = 7;
            this.chkRente.UseVisualStyleBackColor = true;
            this.chkRente.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.chkRente.XmlTag = "rente";
            this.chkRente.CheckedChanged += new System.EventHandler(this.chkRente_CheckedChanged);
            // 
            // chkBeitragsfrei
            // 
            this.chkBeitragsfrei.AutoSize = true;
            this.chkBeitragsfrei.Location = new System.Drawing.Point(923, 108);
            this.chkBeitragsfrei.Name = "chkBeitragsfrei";
            this.chkBeitragsfrei.noResize = false;
            this.chkBeitragsfrei.Size = new System.Drawing.Size(15, 14);
            this.chkBeitragsfrei.TabIndex = 6;
            this.chkBeitragsfrei.UseVisualStyleBackColor = true;
            this.chkBeitragsfrei.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.chkBeitragsfrei.XmlTag = "beitragsfrei";
            // 
            // lblFreistellung
            // 
            this.lblFreistellung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblFreistellung.Location = new System.Drawing.Point(572, 103);
            this.lblFreistellung.Name = "lblFreistellung";
            this.lblFreistellung.Size = new System.Drawing.Size(340, 22);
            this.lblFreistellung.TabIndex = 212;
            this.lblFreistellung.Text = "     Beitragsfreistellung";
            this.lblFreistellung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZahlungRente
            // 
            this.lblZahlungRente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblZahlungRente.Location = new System.Drawing.Point(572, 131);
            this.lblZahlungRente.Name = "lblZahlungRente";
            this.lblZahlungRente.Size = new System.Drawing.Size(340, 22);
            this.lblZahlungRente.TabIndex = 210;
            this.lblZahlungRente.Text = "     Zahlung einer Rente";
            this.lblZahlungRente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuz
            // 
            this.lblBuz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.lblBuz.Location = new System.Drawing.Point(572, 75);
            this.lblBuz.Name = "lblBuz";
            this.lblBuz.Size = new System.Drawing.Size(340, 22);
            this.lblBuz.TabIndex = 211;
            this.lblBuz.Text = "Berufsunfähigkeitzusatzversicherung";
            this.lblBuz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBuz
            // 
            this.chkBuz.AutoSize = true;
            this.chkBuz.Location = new System.Drawing.Point(923, 80);
            this.chkBuz.Name = "chkBuz";
            this.chkBuz.noResize = false;
            this.chkBuz.Size = new System.Drawing.Size(15, 14);
            this.chkBuz.TabIndex = 5;
            this.chkBuz.UseVisualStyleBackColor = true;
            this.chkBuz.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.chkBuz.XmlTag = "buz";
            this.chkBuz.CheckedChanged += new System.EventHandler(this.chkBuz_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label3.Location = new System.Drawing.Point(327, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 22);
            this.label3.TabIndex = 205;
            this.label3.Text = "%";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpBemerkung
            // 
            this.tpBemerkung.BackColor = System.Drawing.Color.White;
            this.tpBemerkung.BorderColor = System.Drawing.Color.DarkGray;
            this.tpBemerkung.Controls.Add(this.txtBemerkungStammdaten);
            this.tpBemerkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBemerkung.Location = new System.Drawing.Point(18, 205);
            this.tpBemerkung.Margin = new System.Windows.Forms.Padding(5);
            this.tpBemerkung.Name = "tpBemerkung";
            this.tpBemerkung.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpBemerkung.Size = new System.Drawing.Size(1085, 172);
            this.tpBemerkung.TabIndex = 9;
            this.tpBemerkung.Title = "Zusätzliche Informationen";
            this.tpBemerkung.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpBemerkung.XmlTag = null;
            // 
            // txtBemerkungStammdaten
            // 
            this.txtBemerkungStammdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBemerkungStammdaten.Location = new System.Drawing.Point(15, 31);
            this.txtBemerkungStammdaten.Margin = new System.Windows.Forms.Padding(16, 2, 16, 2);
            this.txtBemerkungStammdaten.Name = "txtBemerkungStammdaten";
            this.txtBemerkungStammdaten.Size = new System.Drawing.Size(1055, 129);
            this.txtBemerkungStammdaten.TabIndex = 10;
            this.txtBemerkungStammdaten.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.txtBemerkungStammdaten.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.txtBemerkungStammdaten.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.txtBemerkungStammdaten.XmlTag = "bemerkung";
            // 
            // ctlNumEntry1
            // 
            this.ctlNumEntry1.AllowNegative = false;
            this.ctlNumEntry1.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.ctlNumEntry1.Location = new System.Drawing.Point(369, 159);
            this.ctlNumEntry1.MaxEntry = 100;
            this.ctlNumEntry1.Name = "ctlNumEntry1";
            this.ctlNumEntry1.NoFormat = false;
            this.ctlNumEntry1.NoSelectAll = false;
            this.ctlNumEntry1.NullToEmpty = false;
            this.ctlNumEntry1.ShowErrorMsg = false;
            this.ctlNumEntry1.Size = new System.Drawing.Size(180, 22);
            this.ctlNumEntry1.TabIndex = 4;
            this.ctlNumEntry1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlNumEntry1.TooltipForEntry = null;
            this.ctlNumEntry1.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.TwoDigits;
            this.ctlNumEntry1.ValueAsDouble = 0;
            this.ctlNumEntry1.ValueAsInteger = 0;
            this.ctlNumEntry1.ValueAsShort = ((short)(0));
            this.ctlNumEntry1.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.ctlNumEntry1.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.ctlNumEntry1.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.ctlNumEntry1.XmlTag = "dynamik";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label6.Location = new System.Drawing.Point(302, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 22);
            this.label6.TabIndex = 202;
            this.label6.Text = "EUR";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label4.Location = new System.Drawing.Point(18, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(340, 22);
            this.label4.TabIndex = 204;
            this.label4.Text = "Beitragsdynamik";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label13.Location = new System.Drawing.Point(18, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(340, 22);
            this.label13.TabIndex = 201;
            this.label13.Text = "Versicherungssumme im Erlebensfall";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTransaktionskosten
            // 
            this.numTransaktionskosten.AllowNegative = false;
            this.numTransaktionskosten.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numTransaktionskosten.Location = new System.Drawing.Point(369, 103);
            this.numTransaktionskosten.MaxEntry = 999999999.99d;
            this.numTransaktionskosten.Name = "numTransaktionskosten";
            this.numTransaktionskosten.NoFormat = false;
            this.numTransaktionskosten.NoSelectAll = false;
            this.numTransaktionskosten.NullToEmpty = false;
            this.numTransaktionskosten.ShowErrorMsg = false;
            this.numTransaktionskosten.Size = new System.Drawing.Size(180, 22);
            this.numTransaktionskosten.TabIndex = 2;
            this.numTransaktionskosten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTransaktionskosten.TooltipForEntry = null;
            this.numTransaktionskosten.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Decimal;
            this.numTransaktionskosten.ValueAsDouble = 0;
            this.numTransaktionskosten.ValueAsInteger = 0;
            this.numTransaktionskosten.ValueAsShort = ((short)(0));
            this.numTransaktionskosten.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numTransaktionskosten.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numTransaktionskosten.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numTransaktionskosten.XmlTag = "todesfall";
            // 
            // ctlNumEntry3
            // 
            this.ctlNumEntry3.AllowNegative = false;
            this.ctlNumEntry3.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.ctlNumEntry3.Location = new System.Drawing.Point(369, 131);
            this.ctlNumEntry3.MaxEntry = 999999999.99d;
            this.ctlNumEntry3.Name = "ctlNumEntry3";
            this.ctlNumEntry3.NoFormat = false;
            this.ctlNumEntry3.NoSelectAll = false;
            this.ctlNumEntry3.NullToEmpty = false;
            this.ctlNumEntry3.ShowErrorMsg = false;
            this.ctlNumEntry3.Size = new System.Drawing.Size(180, 22);
            this.ctlNumEntry3.TabIndex = 3;
            this.ctlNumEntry3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlNumEntry3.TooltipForEntry = null;
            this.ctlNumEntry3.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Decimal;
            this.ctlNumEntry3.ValueAsDouble = 0;
            this.ctlNumEntry3.ValueAsInteger = 0;
            this.ctlNumEntry3.ValueAsShort = ((short)(0));
            this.ctlNumEntry3.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.ctlNumEntry3.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.ctlNumEntry3.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.ctlNumEntry3.XmlTag = "todesfall_summe";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label5.Location = new System.Drawing.Point(302, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 22);
            this.label5.TabIndex = 203;
            this.label5.Text = "EUR";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label10.Location = new System.Drawing.Point(302, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 22);
            this.label10.TabIndex = 200;
            this.label10.Text = "EUR";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numErlebensfall
            // 
            this.numErlebensfall.AllowNegative = false;
            this.numErlebensfall.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numErlebensfall.Location = new System.Drawing.Point(369, 75);
            this.numErlebensfall.MaxEntry = 999999999.99d;
            this.numErlebensfall.Name = "numErlebensfall";
            this.numErlebensfall.NoFormat = false;
            this.numErlebensfall.NoSelectAll = false;
            this.numErlebensfall.NullToEmpty = false;
            this.numErlebensfall.ShowErrorMsg = false;
            this.numErlebensfall.Size = new System.Drawing.Size(180, 22);
            this.numErlebensfall.TabIndex = 1;
            this.numErlebensfall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numErlebensfall.TooltipForEntry = null;
            this.numErlebensfall.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Decimal;
            this.numErlebensfall.ValueAsDouble = 0;
            this.numErlebensfall.ValueAsInteger = 0;
            this.numErlebensfall.ValueAsShort = ((short)(0));
            this.numErlebensfall.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numErlebensfall.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numErlebensfall.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numErlebensfall.XmlTag = "erlebensfall";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label8.Location = new System.Drawing.Point(18, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(340, 22);
            this.label8.TabIndex = 199;
            this.label8.Text = "Versicherungssumme im Todesfall";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label7.Location = new System.Drawing.Point(18, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(340, 22);
            this.label7.TabIndex = 198;
            this.label7.Text = "Zusätzliche Todesfallsumme";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdOk);
            this.pnlBottom.Controls.Add(this.cmdCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 387);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1120, 42);
            this.pnlBottom.TabIndex = 9;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(273, 8);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(235, 26);
            this.cmdOk.TabIndex = 11;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(550, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(235, 26);
            this.cmdCancel.TabIndex = 12;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DlgNachtraegeLv
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(1120, 429);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgNachtraegeLv";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nachtrag";
            this.Load += new System.EventHandler(this.DlgNachtraege_Load);
            this.pnlFill.ResumeLayout(false);
            this.pnlFill.PerformLayout();
            this.tpBemerkung.ResumeLayout(false);
            this.tpBemerkung.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
