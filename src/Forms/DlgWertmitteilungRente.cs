/*
 * A modal form for entering the annual value statement of a pension contract. On Load it reads
 * stored values from the inherited Node into the controls, using the XmlTag of each control. It
 * then hides the Riester, fund-cost and death-benefit rows according to TransferData and moves the
 * sections below them upward. Leaving any input field of the capital section recomputes the new
 * total capital. On OK the form writes every control into a fresh node, replaces Node with it and
 * closes with DialogResult.OK.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Misc.Classes4All;
using static TelreNor.Misc.CtlMiscThings.Enums;
using TelreNor.Misc.CtlNumentry;

#endregion

namespace TelreNor.Forms
{
    public class DlgWertmitteilungRente : DlgBase
    {
        #region local consts

        /// <summary>
        /// Vertical distance between two rows in the capital and bottom sections (Top 34, 62, 90 …
        /// in tpKapital). It is also the amount a section shrinks for each row that gets hidden.
        /// </summary>
        private const int SPACE_BETWEEN_CONTOLS = 28;

        #endregion

        #region local classes

        /// <summary>
        /// Input from the caller. The flags decide which rows stay visible and which terms
        /// doCalcKapitalNeu adds or subtracts; lastKapital can prefill the old capital.
        /// </summary>
        public class TransferData
        {
            #region public auto properties

            public bool isRiester
            {
                get;
                set;
            }

            public bool isFondsgebunden
            {
                get;
                set;
            }

            public bool isLeistungBeiTod
            {
                get;
                set;
            }

            /// <summary>
            /// Applied in init only when it is greater than zero and the loaded old capital is
            /// exactly 0, so a stored value is never overwritten.
            /// </summary>
            public double lastKapital
            {
                get;
                set;
            }

            #endregion
        }

        #endregion

        #region controls

        private TelreNor.Misc.CtlPanel.CtlPanel pnlFill;
        private System.Windows.Forms.Label lblInhaber;
        private System.Windows.Forms.Label lblNummer;
        private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBemerkung;
        private TelreNor.Misc.CtlBemerkung.CtlBemerkung txtBemerkung;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private TelreNor.Misc.CtlDateEntry.CtlDateEntry dateAm;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry ctlNumEntry2;
        private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpTop;
        private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpKapital;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numBeitraege;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numKapitalAlt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBezRente;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numKapitalNeu;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numBeteiligungen;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numZinsen;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numErtraege;
        private System.Windows.Forms.Label lblInvestmentfondsPlusMinus;
        private System.Windows.Forms.Label lblInvestmentfondsBez;
        private System.Windows.Forms.Label lblInvestmentfonds;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numInvestmentfonds;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numVerwaltungskosten;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numVertriebskosten;
        private System.Windows.Forms.Label lblRiesterPlusMinus;
        private System.Windows.Forms.Label lblRiesterBez;
        private System.Windows.Forms.Label lblRiester;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numRiester;
        private System.Windows.Forms.Label label5;
        private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBottom;
        private System.Windows.Forms.Label lblGarantieleistungBez;
        private System.Windows.Forms.Label lblLeistungBeiTodBez;
        private System.Windows.Forms.Label lblGarantieleistung;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numLeistungBeiTod;
        private System.Windows.Forms.Label lblLeistungBeiTod;
        private System.Windows.Forms.Label label33;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry numGarantieleistung;
        private TelreNor.Misc.CtlNumentry.CtlNumEntry ctlNumEntry1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region local data
        
        /// <summary>
        /// Set only by the public constructor and dereferenced without a null check in init,
        /// adaptControls and doCalcKapitalNeu, so it must be non-null before the form loads.
        /// </summary>
        private TransferData _transferData = null;

        #endregion

        #region ctor

        /// <summary>
        /// Only builds the controls; the public constructor chains to it so that _transferData is
        /// also set.
        /// </summary>
        private DlgWertmitteilungRente()
        {
            this.InitializeComponent();
        }

        public DlgWertmitteilungRente(TransferData transferData)
            : this()
        {
            _transferData = transferData;
        }

        #endregion

        #region private Methods

        /// <summary>
        /// Layout is adapted before the data is read, and the lastKapital prefill comes last so
        /// that it can see whether the XML supplied an old capital. The stored inner XML is wrapped
        /// in a new element named like pnlFill's XmlTag, so readDataFromXml finds the same
        /// structure that cmdOk_Click writes.
        /// </summary>
        private void init()
        {
            this.registerEventHandler();
            this.adaptControls();

            if (this.Node != null)
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.CreateXmlNodeEx("wertmitteilung", this.Node.InnerXml, true);
                this._xHdl.readDataFromXml(doc, node, this.pnlFill);
            }

            if ((_transferData.lastKapital > 0d) && (this.numKapitalAlt.ValueAsDouble == 0d))
            {
                this.numKapitalAlt.ValueAsDouble = _transferData.lastKapital;
            }
        }

        /// <summary>
        /// Works in two passes. The height removed from tpKapital moves both tpBottom and
        /// tpBemerkung; the height removed from tpBottom moves only tpBemerkung. Example: no
        /// Riester, no funds, no death benefit gives 56 in the first pass, so tpBottom goes from
        /// 451 to 395 and tpBemerkung from 568 to 512. The second pass then moves tpBemerkung to
        /// 484, and the form loses 84 pixels in all.
        /// </summary>
        private void adaptControls()
        {
            //move up bottom sections if no Riester or Investmentfonds
            int moveValue = 0;

            if (!this._transferData.isRiester)
            {
                moveValue += this.doUnvisibleAndReorderControls(this.tpKapital,
                    new List<Control>()
                    {
                        this.lblRiester, this.lblRiesterBez, this.lblRiesterPlusMinus, this.numRiester
                    });
            }

            if (!this._transferData.isFondsgebunden)
            {
                moveValue += this.doUnvisibleAndReorderControls(this.tpKapital,
                    new List<Control>()
                    {
                        this.lblInvestmentfonds, this.lblInvestmentfondsBez, this.lblInvestmentfondsPlusMinus, this.numInvestmentfonds
                    });
            }

            this.tpBottom.Top -= moveValue;
            this.tpBemerkung.Top -= moveValue;
            this.Height -= moveValue;

            //move up bottom sections if no Leistung bei Tod
            moveValue = 0;

            if (!this._transferData.isLeistungBeiTod)
            {
                moveValue += this.doUnvisibleAndReorderControls(this.tpBottom,
                    new List<Control>()
                    {
                        this.lblLeistungBeiTod, this.lblLeistungBeiTodBez, this.numLeistungBeiTod
                    });
            }

            this.tpBemerkung.Top -= moveValue;
            this.Height -= moveValue;
        }

        /// <summary>
        /// Wires every addend field but not numKapitalNeu itself, so a total typed in by hand stays
        /// until another addend field is left. Each call adds a further set of handlers.
        /// </summary>
        private void registerEventHandler()
        {
            this.numKapitalAlt.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numBeitraege.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numRiester.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numVertriebskosten.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numVerwaltungskosten.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numInvestmentfonds.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numErtraege.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numZinsen.Leave += (sender, e) => this.doCalcKapitalNeu();
            this.numBeteiligungen.Leave += (sender, e) => this.doCalcKapitalNeu();
        }

        /// <summary>
        /// New capital = old capital + contributions (+ Riester bonus) − distribution costs −
        /// administration costs (− fund costs) + returns + interest + participation. The bracketed
        /// terms count only when their flag is set, even if a value for them was loaded from the
        /// XML. Example with isRiester true and no funds: 10000 + 1200 + 175 − 300 − 50 + 400 + 100
        /// + 25 = 11550.
        /// </summary>
        private void doCalcKapitalNeu()
        {
            double value = this.numKapitalAlt.ValueAsDouble;

            value += this.numBeitraege.ValueAsDouble;

            if (this._transferData.isRiester)
            {
                value += this.numRiester.ValueAsDouble;
            }

            value -= this.numVertriebskosten.ValueAsDouble;
            value -= this.numVerwaltungskosten.ValueAsDouble;

            if (this._transferData.isFondsgebunden)
            {
                value -= this.numInvestmentfonds.ValueAsDouble;
            }

            value += this.numErtraege.ValueAsDouble;
            value += this.numZinsen.ValueAsDouble;
            value += this.numBeteiligungen.ValueAsDouble;

            // A sum of exactly 0 leaves the field as it was, so an earlier result or a loaded
            // value stays visible.
            if (value != 0d)
            {
                this.numKapitalNeu.ValueAsDouble = value;
            }
        }

        /// <summary>
        /// Hides one row and closes the gap it leaves. The list must not be empty, because its
        /// first control supplies the row's Top. Every control in the parent lying strictly below
        /// that Top moves up. The hidden controls share that Top and so stay where they are.
        /// </summary>
        private int doUnvisibleAndReorderControls(TelreNor.Misc.CtlTitledPanel.CtlTitledPanel parent,
            List<Control> lstUnvisible)
        {
            //calculate the height to reducing
            int height = lstUnvisible[0].Height + (SPACE_BETWEEN_CONTOLS - lstUnvisible[0].Height);
            // This is the current position, so hiding a second row works after a first one has
            // moved. Example: after the Riester row at 90 is hidden, the fund row has moved from
            // 174 to 146. Hiding it then shifts the rows below by another 28 and shrinks tpKapital
            // from 311 to 283.
            int beforeTop = lstUnvisible[0].Top;

            //don´t visible the controls
            foreach (Control control in lstUnvisible)
            {
                control.Visible = false;
            }

            //move up the controls
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                var rControl = parent.Controls[i];
                
                if (rControl.Top > beforeTop)
                {
                    rControl.Top -= height;
                }
            }

            parent.Height -= height;

            return height;
        }

        /// <summary>
        /// Refuses to save only when the strings from all four sections together are null or empty.
        /// A single filled section is enough to pass.
        /// </summary>
        private bool plausi()
        {
            string inputText = this.getInput(this.tpTop);
            inputText += this.getInput(this.tpKapital);
            inputText += this.getInput(this.tpBottom);
            inputText += this.getInput(this.tpBemerkung);

            if (string.IsNullOrEmpty(inputText))
            {
                MessageBox.Show("Es wurden keine Daten eingegeben.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return false;
            }

            return true;
        }

        #endregion

        #region Event-Handler

        #region Form

        private void DlgWertmitteilung_Load(object sender, EventArgs e)
        {
            this.init();
        }
        #endregion

        #region Ok/Abbrechen

        /// <summary>
        /// When the check fails, the form stays open and Node is left untouched. Otherwise Node is
        /// replaced by a new node built only from the current control values, so hidden rows are
        /// written with whatever they hold.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // read values
            if (this.plausi())
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.CreateXmlNodeEx("wertmitteilung", "", false);

                this._xHdl.writeDataToXml(doc, node, this.pnlFill);
                this.Node = node;

                // modaler Loop
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// cmdCancel also carries DialogResult.Cancel in the designer settings and is the form's
        /// CancelButton, so Escape gives the same result.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #endregion

        #region Dispose

        /// <summary>
        /// Releases the container that holds the entry controls created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout that adaptControls relies on. Each optional row is made of a label, a
        /// unit label, a sign label and an entry field that share one Top, with rows spaced
        /// SPACE_BETWEEN_CONTOLS apart. The XmlTag values name the elements that readDataFromXml
        /// and writeDataToXml map to each control. Only numKapitalNeu and numErtraege allow
        /// negative values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlFill = new TelreNor.Misc.CtlPanel.CtlPanel(this.components);
            this.tpBottom = new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
            this.numGarantieleistung = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblGarantieleistungBez = new System.Windows.Forms.Label();
            this.lblLeistungBeiTodBez = new System.Windows.Forms.Label();
            this.lblGarantieleistung = new System.Windows.Forms.Label();
            this.numLeistungBeiTod = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblLeistungBeiTod = new System.Windows.Forms.Label();
            this.tpTop = new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
            this.lblBezRente = new System.Windows.Forms.Label();
            this.lblInhaber = new System.Windows.Forms.Label();
            this.ctlNumEntry2 = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblNummer = new System.Windows.Forms.Label();
            this.dateAm = new TelreNor.Misc.CtlDateEntry.CtlDateEntry();
            this.tpKapital = new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
            this.label33 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.numKapitalNeu = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.numBeteiligungen = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.numZinsen = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.numErtraege = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblInvestmentfondsPlusMinus = new System.Windows.Forms.Label();
            this.lblInvestmentfondsBez = new System.Windows.Forms.Label();
            this.lblInvestmentfonds = new System.Windows.Forms.Label();
            this.numInvestmentfonds = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numVerwaltungskosten = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numVertriebskosten = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.lblRiesterPlusMinus = new System.Windows.Forms.Label();
            this.lblRiesterBez = new System.Windows.Forms.Label();
            this.lblRiester = new System.Windows.Forms.Label();
            this.numRiester = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numBeitraege = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.numKapitalAlt = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.tpBemerkung = new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
            this.txtBemerkung = new TelreNor.Misc.CtlBemerkung.CtlBemerkung();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.ctlNumEntry1 = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlFill.SuspendLayout();
            this.tpBottom.SuspendLayout();
            this.tpTop.SuspendLayout();
            this.tpKapital.SuspendLayout();
            this.tpBemerkung.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.tpBottom);
            this.pnlFill.Controls.Add(this.tpTop);
            this.pnlFill.Controls.Add(this.tpKapital);
            this.pnlFill.Controls.Add(this.tpBemerkung);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.MasterfillComponent = null;
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.noResize = false;
            this.pnlFill.Size = new System.Drawing.Size(706, 669);
            this.pnlFill.TabIndex = 79;
            this.pnlFill.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.pnlFill.XmlTag = "wertmitteilung";
            // 
            // tpBottom
            // 
            this.tpBottom.BackColor = System.Drawing.Color.White;
            this.tpBottom.BorderColor = System.Drawing.Color.DarkGray;
            this.tpBottom.Controls.Add(this.ctlNumEntry1);
            this.tpBottom.Controls.Add(this.label6);
            this.tpBottom.Controls.Add(this.label7);
            this.tpBottom.Controls.Add(this.numGarantieleistung);
            this.tpBottom.Controls.Add(this.lblGarantieleistungBez);
            this.tpBottom.Controls.Add(this.lblLeistungBeiTodBez);
            this.tpBottom.Controls.Add(this.lblGarantieleistung);
            this.tpBottom.Controls.Add(this.numLeistungBeiTod);
            this.tpBottom.Controls.Add(this.lblLeistungBeiTod);
            this.tpBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBottom.Location = new System.Drawing.Point(15, 451);
            this.tpBottom.Margin = new System.Windows.Forms.Padding(5);
            this.tpBottom.Name = "tpBottom";
            this.tpBottom.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpBottom.Size = new System.Drawing.Size(677, 107);
            this.tpBottom.TabIndex = 14;
            this.tpBottom.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpBottom.XmlTag = null;
            // 
            // numGarantieleistung
            // 
            this.numGarantieleistung.AllowNegative = false;
            this.numGarantieleistung.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numGarantieleistung.Location = new System.Drawing.Point(495, 15);
            this.numGarantieleistung.MaxEntry = 999999999.99D;
            this.numGarantieleistung.Name = "numGarantieleistung";
            this.numGarantieleistung.NoFormat = false;
            this.numGarantieleistung.NoSelectAll = false;
            this.numGarantieleistung.NullToEmpty = false;
            this.numGarantieleistung.ShowErrorMsg = false;
            this.numGarantieleistung.Size = new System.Drawing.Size(167, 22);
            this.numGarantieleistung.TabIndex = 15;
            this.numGarantieleistung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGarantieleistung.TooltipForEntry = null;
            this.numGarantieleistung.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numGarantieleistung.ValueAsDouble = 0D;
            this.numGarantieleistung.ValueAsInteger = 0;
            this.numGarantieleistung.ValueAsShort = ((short)(0));
            this.numGarantieleistung.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numGarantieleistung.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numGarantieleistung.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numGarantieleistung.XmlTag = "garantieleistung";
            // 
            // lblGarantieleistungBez
            // 
            this.lblGarantieleistungBez.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblGarantieleistungBez.Location = new System.Drawing.Point(425, 15);
            this.lblGarantieleistungBez.Name = "lblGarantieleistungBez";
            this.lblGarantieleistungBez.Size = new System.Drawing.Size(47, 22);
            this.lblGarantieleistungBez.TabIndex = 198;
            this.lblGarantieleistungBez.Text = "EUR";
            this.lblGarantieleistungBez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLeistungBeiTodBez
            // 
            this.lblLeistungBeiTodBez.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblLeistungBeiTodBez.Location = new System.Drawing.Point(425, 71);
            this.lblLeistungBeiTodBez.Name = "lblLeistungBeiTodBez";
            this.lblLeistungBeiTodBez.Size = new System.Drawing.Size(47, 22);
            this.lblLeistungBeiTodBez.TabIndex = 197;
            this.lblLeistungBeiTodBez.Text = "EUR";
            this.lblLeistungBeiTodBez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGarantieleistung
            // 
            this.lblGarantieleistung.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblGarantieleistung.Location = new System.Drawing.Point(12, 15);
            this.lblGarantieleistung.Name = "lblGarantieleistung";
            this.lblGarantieleistung.Size = new System.Drawing.Size(460, 22);
            this.lblGarantieleistung.TabIndex = 78;
            this.lblGarantieleistung.Text = "Garantieleistung zum Ende der Ansparphase";
            this.lblGarantieleistung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLeistungBeiTod
            // 
            this.numLeistungBeiTod.AllowNegative = false;
            this.numLeistungBeiTod.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numLeistungBeiTod.Location = new System.Drawing.Point(495, 71);
            this.numLeistungBeiTod.MaxEntry = 999999999.99D;
            this.numLeistungBeiTod.Name = "numLeistungBeiTod";
            this.numLeistungBeiTod.NoFormat = false;
            this.numLeistungBeiTod.NoSelectAll = false;
            this.numLeistungBeiTod.NullToEmpty = false;
            this.numLeistungBeiTod.ShowErrorMsg = false;
            this.numLeistungBeiTod.Size = new System.Drawing.Size(167, 22);
            this.numLeistungBeiTod.TabIndex = 17;
            this.numLeistungBeiTod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLeistungBeiTod.TooltipForEntry = null;
            this.numLeistungBeiTod.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numLeistungBeiTod.ValueAsDouble = 0D;
            this.numLeistungBeiTod.ValueAsInteger = 0;
            this.numLeistungBeiTod.ValueAsShort = ((short)(0));
            this.numLeistungBeiTod.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numLeistungBeiTod.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numLeistungBeiTod.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numLeistungBeiTod.XmlTag = "leistung_bei_tod";
            // 
            // lblLeistungBeiTod
            // 
            this.lblLeistungBeiTod.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblLeistungBeiTod.Location = new System.Drawing.Point(12, 71);
            this.lblLeistungBeiTod.Name = "lblLeistungBeiTod";
            this.lblLeistungBeiTod.Size = new System.Drawing.Size(460, 22);
            this.lblLeistungBeiTod.TabIndex = 73;
            this.lblLeistungBeiTod.Text = "Leistung bei Tod";
            this.lblLeistungBeiTod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpTop
            // 
            this.tpTop.BackColor = System.Drawing.Color.White;
            this.tpTop.BorderColor = System.Drawing.Color.DarkGray;
            this.tpTop.Controls.Add(this.lblBezRente);
            this.tpTop.Controls.Add(this.lblInhaber);
            this.tpTop.Controls.Add(this.ctlNumEntry2);
            this.tpTop.Controls.Add(this.lblNummer);
            this.tpTop.Controls.Add(this.dateAm);
            this.tpTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpTop.Location = new System.Drawing.Point(15, 14);
            this.tpTop.Margin = new System.Windows.Forms.Padding(5);
            this.tpTop.Name = "tpTop";
            this.tpTop.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpTop.Size = new System.Drawing.Size(677, 78);
            this.tpTop.TabIndex = 0;
            this.tpTop.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpTop.XmlTag = "";
            // 
            // lblBezRente
            // 
            this.lblBezRente.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblBezRente.Location = new System.Drawing.Point(425, 43);
            this.lblBezRente.Name = "lblBezRente";
            this.lblBezRente.Size = new System.Drawing.Size(47, 22);
            this.lblBezRente.TabIndex = 197;
            this.lblBezRente.Text = "EUR";
            this.lblBezRente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInhaber
            // 
            this.lblInhaber.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblInhaber.Location = new System.Drawing.Point(12, 15);
            this.lblInhaber.Name = "lblInhaber";
            this.lblInhaber.Size = new System.Drawing.Size(460, 22);
            this.lblInhaber.TabIndex = 78;
            this.lblInhaber.Text = "Berechnungstermin";
            this.lblInhaber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlNumEntry2
            // 
            this.ctlNumEntry2.AllowNegative = false;
            this.ctlNumEntry2.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.ctlNumEntry2.Location = new System.Drawing.Point(495, 43);
            this.ctlNumEntry2.MaxEntry = 999999999.99D;
            this.ctlNumEntry2.Name = "ctlNumEntry2";
            this.ctlNumEntry2.NoFormat = false;
            this.ctlNumEntry2.NoSelectAll = false;
            this.ctlNumEntry2.NullToEmpty = false;
            this.ctlNumEntry2.ShowErrorMsg = false;
            this.ctlNumEntry2.Size = new System.Drawing.Size(167, 22);
            this.ctlNumEntry2.TabIndex = 2;
            this.ctlNumEntry2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlNumEntry2.TooltipForEntry = null;
            this.ctlNumEntry2.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.ctlNumEntry2.ValueAsDouble = 0D;
            this.ctlNumEntry2.ValueAsInteger = 0;
            this.ctlNumEntry2.ValueAsShort = ((short)(0));
            this.ctlNumEntry2.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.ctlNumEntry2.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.ctlNumEntry2.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.ctlNumEntry2.XmlTag = "summe_beitraege_bisher";
            // 
            // lblNummer
            // 
            this.lblNummer.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblNummer.Location = new System.Drawing.Point(12, 43);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Size = new System.Drawing.Size(460, 22);
            this.lblNummer.TabIndex = 73;
            this.lblNummer.Text = "Summe der bisher gezahlten Beiträge";
            this.lblNummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateAm
            // 
            this.dateAm.BorderStyle = TelreNor.Misc.CtlDateEntry.CtlDateEntry.EnumBorderStyle.FixedSingle;
            this.dateAm.CanBeEmpty = true;
            this.dateAm.Day = 0;
            this.dateAm.InitWithNow = false;
            this.dateAm.KontoFuehrung360 = false;
            this.dateAm.Location = new System.Drawing.Point(495, 15);
            this.dateAm.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateAm.Month = 0;
            this.dateAm.Name = "dateAm";
            this.dateAm.SelectionStart = 0;
            this.dateAm.ShowCalendar = true;
            this.dateAm.ShowUpDown = true;
            this.dateAm.Size = new System.Drawing.Size(167, 22);
            this.dateAm.TabIndex = 1;
            this.dateAm.Type = TelreNor.Misc.CtlDateEntry.CtlDateEntry.EnumDateEntryType.Day;
            this.dateAm.ValueAsInteger = 0;
            this.dateAm.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.dateAm.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.dateAm.XmlTag = "berechnung_datum";
            this.dateAm.Year = 0;
            // 
            // tpKapital
            // 
            this.tpKapital.BackColor = System.Drawing.Color.White;
            this.tpKapital.BorderColor = System.Drawing.Color.DarkGray;
            this.tpKapital.Controls.Add(this.label33);
            this.tpKapital.Controls.Add(this.label28);
            this.tpKapital.Controls.Add(this.label29);
            this.tpKapital.Controls.Add(this.numKapitalNeu);
            this.tpKapital.Controls.Add(this.label24);
            this.tpKapital.Controls.Add(this.label25);
            this.tpKapital.Controls.Add(this.label26);
            this.tpKapital.Controls.Add(this.numBeteiligungen);
            this.tpKapital.Controls.Add(this.label21);
            this.tpKapital.Controls.Add(this.label22);
            this.tpKapital.Controls.Add(this.label23);
            this.tpKapital.Controls.Add(this.numZinsen);
            this.tpKapital.Controls.Add(this.label18);
            this.tpKapital.Controls.Add(this.label19);
            this.tpKapital.Controls.Add(this.label20);
            this.tpKapital.Controls.Add(this.numErtraege);
            this.tpKapital.Controls.Add(this.lblInvestmentfondsPlusMinus);
            this.tpKapital.Controls.Add(this.lblInvestmentfondsBez);
            this.tpKapital.Controls.Add(this.lblInvestmentfonds);
            this.tpKapital.Controls.Add(this.numInvestmentfonds);
            this.tpKapital.Controls.Add(this.label12);
            this.tpKapital.Controls.Add(this.label13);
            this.tpKapital.Controls.Add(this.label14);
            this.tpKapital.Controls.Add(this.numVerwaltungskosten);
            this.tpKapital.Controls.Add(this.label9);
            this.tpKapital.Controls.Add(this.label10);
            this.tpKapital.Controls.Add(this.label11);
            this.tpKapital.Controls.Add(this.numVertriebskosten);
            this.tpKapital.Controls.Add(this.lblRiesterPlusMinus);
            this.tpKapital.Controls.Add(this.lblRiesterBez);
            this.tpKapital.Controls.Add(this.lblRiester);
            this.tpKapital.Controls.Add(this.numRiester);
            this.tpKapital.Controls.Add(this.label5);
            this.tpKapital.Controls.Add(this.label4);
            this.tpKapital.Controls.Add(this.label3);
            this.tpKapital.Controls.Add(this.label1);
            this.tpKapital.Controls.Add(this.label2);
            this.tpKapital.Controls.Add(this.numBeitraege);
            this.tpKapital.Controls.Add(this.numKapitalAlt);
            this.tpKapital.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpKapital.Location = new System.Drawing.Point(15, 102);
            this.tpKapital.Margin = new System.Windows.Forms.Padding(5);
            this.tpKapital.Name = "tpKapital";
            this.tpKapital.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpKapital.Size = new System.Drawing.Size(677, 339);
            this.tpKapital.TabIndex = 3;
            this.tpKapital.Title = "Ermittlung des Kapitals";
            this.tpKapital.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpKapital.XmlTag = null;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(471, 302);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(23, 22);
            this.label33.TabIndex = 232;
            this.label33.Text = "=";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label28.Location = new System.Drawing.Point(425, 302);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 22);
            this.label28.TabIndex = 231;
            this.label28.Text = "EUR";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label29.Location = new System.Drawing.Point(12, 302);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(460, 22);
            this.label29.TabIndex = 230;
            this.label29.Text = "Gesamtkapital neu";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numKapitalNeu
            // 
            this.numKapitalNeu.AllowNegative = true;
            this.numKapitalNeu.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numKapitalNeu.Location = new System.Drawing.Point(495, 302);
            this.numKapitalNeu.MaxEntry = 999999999.99D;
            this.numKapitalNeu.Name = "numKapitalNeu";
            this.numKapitalNeu.NoFormat = false;
            this.numKapitalNeu.NoSelectAll = false;
            this.numKapitalNeu.NullToEmpty = false;
            this.numKapitalNeu.ShowErrorMsg = false;
            this.numKapitalNeu.Size = new System.Drawing.Size(167, 22);
            this.numKapitalNeu.TabIndex = 13;
            this.numKapitalNeu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKapitalNeu.TooltipForEntry = null;
            this.numKapitalNeu.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numKapitalNeu.ValueAsDouble = 0D;
            this.numKapitalNeu.ValueAsInteger = 0;
            this.numKapitalNeu.ValueAsShort = ((short)(0));
            this.numKapitalNeu.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numKapitalNeu.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numKapitalNeu.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numKapitalNeu.XmlTag = "kapital_neu";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(471, 258);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 22);
            this.label24.TabIndex = 228;
            this.label24.Text = "+";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label25.Location = new System.Drawing.Point(425, 258);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 22);
            this.label25.TabIndex = 227;
            this.label25.Text = "EUR";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label26.Location = new System.Drawing.Point(12, 258);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(460, 22);
            this.label26.TabIndex = 226;
            this.label26.Text = "Nicht garantierte Beteiligung an Bewertungsreserven";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBeteiligungen
            // 
            this.numBeteiligungen.AllowNegative = false;
            this.numBeteiligungen.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numBeteiligungen.Location = new System.Drawing.Point(495, 258);
            this.numBeteiligungen.MaxEntry = 999999999.99D;
            this.numBeteiligungen.Name = "numBeteiligungen";
            this.numBeteiligungen.NoFormat = false;
            this.numBeteiligungen.NoSelectAll = false;
            this.numBeteiligungen.NullToEmpty = false;
            this.numBeteiligungen.ShowErrorMsg = false;
            this.numBeteiligungen.Size = new System.Drawing.Size(167, 22);
            this.numBeteiligungen.TabIndex = 12;
            this.numBeteiligungen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBeteiligungen.TooltipForEntry = null;
            this.numBeteiligungen.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numBeteiligungen.ValueAsDouble = 0D;
            this.numBeteiligungen.ValueAsInteger = 0;
            this.numBeteiligungen.ValueAsShort = ((short)(0));
            this.numBeteiligungen.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numBeteiligungen.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numBeteiligungen.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numBeteiligungen.XmlTag = "beteiligung";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(471, 230);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 22);
            this.label21.TabIndex = 224;
            this.label21.Text = "+";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label22.Location = new System.Drawing.Point(425, 230);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 22);
            this.label22.TabIndex = 223;
            this.label22.Text = "EUR";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label23.Location = new System.Drawing.Point(12, 230);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(460, 22);
            this.label23.TabIndex = 222;
            this.label23.Text = "Rechnungsmäßige Zinsen auf Garantiekapital";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numZinsen
            // 
            this.numZinsen.AllowNegative = false;
            this.numZinsen.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numZinsen.Location = new System.Drawing.Point(495, 230);
            this.numZinsen.MaxEntry = 999999999.99D;
            this.numZinsen.Name = "numZinsen";
            this.numZinsen.NoFormat = false;
            this.numZinsen.NoSelectAll = false;
            this.numZinsen.NullToEmpty = false;
            this.numZinsen.ShowErrorMsg = false;
            this.numZinsen.Size = new System.Drawing.Size(167, 22);
            this.numZinsen.TabIndex = 11;
            this.numZinsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numZinsen.TooltipForEntry = null;
            this.numZinsen.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numZinsen.ValueAsDouble = 0D;
            this.numZinsen.ValueAsInteger = 0;
            this.numZinsen.ValueAsShort = ((short)(0));
            this.numZinsen.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numZinsen.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numZinsen.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numZinsen.XmlTag = "zinsen";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(471, 202);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 22);
            this.label18.TabIndex = 220;
            this.label18.Text = "+";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label19.Location = new System.Drawing.Point(425, 202);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 22);
            this.label19.TabIndex = 219;
            this.label19.Text = "EUR";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label20.Location = new System.Drawing.Point(12, 202);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(460, 22);
            this.label20.TabIndex = 218;
            this.label20.Text = "Erwirtschaftete Erträge";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numErtraege
            // 
            this.numErtraege.AllowNegative = true;
            this.numErtraege.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numErtraege.Location = new System.Drawing.Point(495, 202);
            this.numErtraege.MaxEntry = 999999999.99D;
            this.numErtraege.Name = "numErtraege";
            this.numErtraege.NoFormat = false;
            this.numErtraege.NoSelectAll = false;
            this.numErtraege.NullToEmpty = false;
            this.numErtraege.ShowErrorMsg = false;
            this.numErtraege.Size = new System.Drawing.Size(167, 22);
            this.numErtraege.TabIndex = 10;
            this.numErtraege.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numErtraege.TooltipForEntry = null;
            this.numErtraege.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numErtraege.ValueAsDouble = 0D;
            this.numErtraege.ValueAsInteger = 0;
            this.numErtraege.ValueAsShort = ((short)(0));
            this.numErtraege.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numErtraege.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numErtraege.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numErtraege.XmlTag = "ertraege";
            // 
            // lblInvestmentfondsPlusMinus
            // 
            this.lblInvestmentfondsPlusMinus.BackColor = System.Drawing.Color.Transparent;
            this.lblInvestmentfondsPlusMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvestmentfondsPlusMinus.Location = new System.Drawing.Point(471, 174);
            this.lblInvestmentfondsPlusMinus.Name = "lblInvestmentfondsPlusMinus";
            this.lblInvestmentfondsPlusMinus.Size = new System.Drawing.Size(23, 22);
            this.lblInvestmentfondsPlusMinus.TabIndex = 216;
            this.lblInvestmentfondsPlusMinus.Text = "-";
            this.lblInvestmentfondsPlusMinus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblInvestmentfondsBez
            // 
            this.lblInvestmentfondsBez.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblInvestmentfondsBez.Location = new System.Drawing.Point(425, 174);
            this.lblInvestmentfondsBez.Name = "lblInvestmentfondsBez";
            this.lblInvestmentfondsBez.Size = new System.Drawing.Size(47, 22);
            this.lblInvestmentfondsBez.TabIndex = 215;
            this.lblInvestmentfondsBez.Text = "EUR";
            this.lblInvestmentfondsBez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInvestmentfonds
            // 
            this.lblInvestmentfonds.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblInvestmentfonds.Location = new System.Drawing.Point(12, 174);
            this.lblInvestmentfonds.Name = "lblInvestmentfonds";
            this.lblInvestmentfonds.Size = new System.Drawing.Size(460, 22);
            this.lblInvestmentfonds.TabIndex = 214;
            this.lblInvestmentfonds.Text = "Kosten der Investmentfonds im letzten Jahr";
            this.lblInvestmentfonds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numInvestmentfonds
            // 
            this.numInvestmentfonds.AllowNegative = false;
            this.numInvestmentfonds.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numInvestmentfonds.Location = new System.Drawing.Point(495, 174);
            this.numInvestmentfonds.MaxEntry = 999999999.99D;
            this.numInvestmentfonds.Name = "numInvestmentfonds";
            this.numInvestmentfonds.NoFormat = false;
            this.numInvestmentfonds.NoSelectAll = false;
            this.numInvestmentfonds.NullToEmpty = false;
            this.numInvestmentfonds.ShowErrorMsg = false;
            this.numInvestmentfonds.Size = new System.Drawing.Size(167, 22);
            this.numInvestmentfonds.TabIndex = 9;
            this.numInvestmentfonds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numInvestmentfonds.TooltipForEntry = null;
            this.numInvestmentfonds.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numInvestmentfonds.ValueAsDouble = 0D;
            this.numInvestmentfonds.ValueAsInteger = 0;
            this.numInvestmentfonds.ValueAsShort = ((short)(0));
            this.numInvestmentfonds.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numInvestmentfonds.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numInvestmentfonds.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numInvestmentfonds.XmlTag = "kosten_investmentfonds";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(471, 146);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 22);
            this.label12.TabIndex = 212;
            this.label12.Text = "-";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label13.Location = new System.Drawing.Point(425, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 22);
            this.label13.TabIndex = 211;
            this.label13.Text = "EUR";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label14.Location = new System.Drawing.Point(12, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(460, 22);
            this.label14.TabIndex = 210;
            this.label14.Text = "Verwaltungskosten im letzten Jahr";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numVerwaltungskosten
            // 
            this.numVerwaltungskosten.AllowNegative = false;
            this.numVerwaltungskosten.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numVerwaltungskosten.Location = new System.Drawing.Point(495, 146);
            this.numVerwaltungskosten.MaxEntry = 999999999.99D;
            this.numVerwaltungskosten.Name = "numVerwaltungskosten";
            this.numVerwaltungskosten.NoFormat = false;
            this.numVerwaltungskosten.NoSelectAll = false;
            this.numVerwaltungskosten.NullToEmpty = false;
            this.numVerwaltungskosten.ShowErrorMsg = false;
            this.numVerwaltungskosten.Size = new System.Drawing.Size(167, 22);
            this.numVerwaltungskosten.TabIndex = 8;
            this.numVerwaltungskosten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numVerwaltungskosten.TooltipForEntry = null;
            this.numVerwaltungskosten.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numVerwaltungskosten.ValueAsDouble = 0D;
            this.numVerwaltungskosten.ValueAsInteger = 0;
            this.numVerwaltungskosten.ValueAsShort = ((short)(0));
            this.numVerwaltungskosten.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numVerwaltungskosten.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numVerwaltungskosten.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numVerwaltungskosten.XmlTag = "verwaltungskosten";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(471, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 22);
            this.label9.TabIndex = 208;
            this.label9.Text = "-";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label10.Location = new System.Drawing.Point(425, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 22);
            this.label10.TabIndex = 207;
            this.label10.Text = "EUR";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label11.Location = new System.Drawing.Point(12, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(460, 22);
            this.label11.TabIndex = 206;
            this.label11.Text = "Abschluss- und Vertriebskosten im letzten Jahr";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numVertriebskosten
            // 
            this.numVertriebskosten.AllowNegative = false;
            this.numVertriebskosten.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numVertriebskosten.Location = new System.Drawing.Point(495, 118);
            this.numVertriebskosten.MaxEntry = 999999999.99D;
            this.numVertriebskosten.Name = "numVertriebskosten";
            this.numVertriebskosten.NoFormat = false;
            this.numVertriebskosten.NoSelectAll = false;
            this.numVertriebskosten.NullToEmpty = false;
            this.numVertriebskosten.ShowErrorMsg = false;
            this.numVertriebskosten.Size = new System.Drawing.Size(167, 22);
            this.numVertriebskosten.TabIndex = 7;
            this.numVertriebskosten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numVertriebskosten.TooltipForEntry = null;
            this.numVertriebskosten.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numVertriebskosten.ValueAsDouble = 0D;
            this.numVertriebskosten.ValueAsInteger = 0;
            this.numVertriebskosten.ValueAsShort = ((short)(0));
            this.numVertriebskosten.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numVertriebskosten.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numVertriebskosten.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numVertriebskosten.XmlTag = "vertriebskosten";
            // 
            // lblRiesterPlusMinus
            // 
            this.lblRiesterPlusMinus.BackColor = System.Drawing.Color.Transparent;
            this.lblRiesterPlusMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRiesterPlusMinus.Location = new System.Drawing.Point(471, 90);
            this.lblRiesterPlusMinus.Name = "lblRiesterPlusMinus";
            this.lblRiesterPlusMinus.Size = new System.Drawing.Size(23, 22);
            this.lblRiesterPlusMinus.TabIndex = 204;
            this.lblRiesterPlusMinus.Text = "+";
            this.lblRiesterPlusMinus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRiesterBez
            // 
            this.lblRiesterBez.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblRiesterBez.Location = new System.Drawing.Point(425, 90);
            this.lblRiesterBez.Name = "lblRiesterBez";
            this.lblRiesterBez.Size = new System.Drawing.Size(47, 22);
            this.lblRiesterBez.TabIndex = 203;
            this.lblRiesterBez.Text = "EUR";
            this.lblRiesterBez.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRiester
            // 
            this.lblRiester.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.lblRiester.Location = new System.Drawing.Point(12, 90);
            this.lblRiester.Name = "lblRiester";
            this.lblRiester.Size = new System.Drawing.Size(460, 22);
            this.lblRiester.TabIndex = 202;
            this.lblRiester.Text = "Riesterzulage";
            this.lblRiester.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numRiester
            // 
            this.numRiester.AllowNegative = false;
            this.numRiester.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numRiester.Location = new System.Drawing.Point(495, 90);
            this.numRiester.MaxEntry = 999999999.99D;
            this.numRiester.Name = "numRiester";
            this.numRiester.NoFormat = false;
            this.numRiester.NoSelectAll = false;
            this.numRiester.NullToEmpty = false;
            this.numRiester.ShowErrorMsg = false;
            this.numRiester.Size = new System.Drawing.Size(167, 22);
            this.numRiester.TabIndex = 6;
            this.numRiester.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRiester.TooltipForEntry = null;
            this.numRiester.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numRiester.ValueAsDouble = 0D;
            this.numRiester.ValueAsInteger = 0;
            this.numRiester.ValueAsShort = ((short)(0));
            this.numRiester.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numRiester.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numRiester.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numRiester.XmlTag = "riester";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(471, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 22);
            this.label5.TabIndex = 200;
            this.label5.Text = "+";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label4.Location = new System.Drawing.Point(425, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 22);
            this.label4.TabIndex = 199;
            this.label4.Text = "EUR";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label3.Location = new System.Drawing.Point(425, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 22);
            this.label3.TabIndex = 198;
            this.label3.Text = "EUR";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(460, 22);
            this.label1.TabIndex = 85;
            this.label1.Text = "Kapital der letzten Wertmitteilung";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(460, 22);
            this.label2.TabIndex = 84;
            this.label2.Text = "Beiträge im letzten Jahr";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBeitraege
            // 
            this.numBeitraege.AllowNegative = false;
            this.numBeitraege.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numBeitraege.Location = new System.Drawing.Point(495, 62);
            this.numBeitraege.MaxEntry = 999999999.99D;
            this.numBeitraege.Name = "numBeitraege";
            this.numBeitraege.NoFormat = false;
            this.numBeitraege.NoSelectAll = false;
            this.numBeitraege.NullToEmpty = false;
            this.numBeitraege.ShowErrorMsg = false;
            this.numBeitraege.Size = new System.Drawing.Size(167, 22);
            this.numBeitraege.TabIndex = 5;
            this.numBeitraege.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBeitraege.TooltipForEntry = null;
            this.numBeitraege.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numBeitraege.ValueAsDouble = 0D;
            this.numBeitraege.ValueAsInteger = 0;
            this.numBeitraege.ValueAsShort = ((short)(0));
            this.numBeitraege.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numBeitraege.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numBeitraege.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numBeitraege.XmlTag = "beitraege";
            // 
            // numKapitalAlt
            // 
            this.numKapitalAlt.AllowNegative = false;
            this.numKapitalAlt.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.numKapitalAlt.Location = new System.Drawing.Point(495, 34);
            this.numKapitalAlt.MaxEntry = 999999999.99D;
            this.numKapitalAlt.Name = "numKapitalAlt";
            this.numKapitalAlt.NoFormat = false;
            this.numKapitalAlt.NoSelectAll = false;
            this.numKapitalAlt.NullToEmpty = false;
            this.numKapitalAlt.ShowErrorMsg = false;
            this.numKapitalAlt.Size = new System.Drawing.Size(167, 22);
            this.numKapitalAlt.TabIndex = 4;
            this.numKapitalAlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKapitalAlt.TooltipForEntry = null;
            this.numKapitalAlt.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.numKapitalAlt.ValueAsDouble = 0D;
            this.numKapitalAlt.ValueAsInteger = 0;
            this.numKapitalAlt.ValueAsShort = ((short)(0));
            this.numKapitalAlt.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.numKapitalAlt.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.numKapitalAlt.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.numKapitalAlt.XmlTag = "kapital_alt";
            // 
            // tpBemerkung
            // 
            this.tpBemerkung.BackColor = System.Drawing.Color.White;
            this.tpBemerkung.BorderColor = System.Drawing.Color.DarkGray;
            this.tpBemerkung.Controls.Add(this.txtBemerkung);
            this.tpBemerkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBemerkung.Location = new System.Drawing.Point(15, 568);
            this.tpBemerkung.Margin = new System.Windows.Forms.Padding(5);
            this.tpBemerkung.Name = "tpBemerkung";
            this.tpBemerkung.Padding = new System.Windows.Forms.Padding(15, 31, 15, 12);
            this.tpBemerkung.Size = new System.Drawing.Size(677, 91);
            this.tpBemerkung.TabIndex = 18;
            this.tpBemerkung.Title = "Zusätzliche Informationen";
            this.tpBemerkung.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.tpBemerkung.XmlTag = null;
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBemerkung.Location = new System.Drawing.Point(15, 31);
            this.txtBemerkung.Margin = new System.Windows.Forms.Padding(16, 2, 16, 2);
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.Size = new System.Drawing.Size(647, 48);
            this.txtBemerkung.TabIndex = 19;
            this.txtBemerkung.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.txtBemerkung.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.txtBemerkung.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.txtBemerkung.XmlTag = "bemerkung";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdOk);
            this.pnlBottom.Controls.Add(this.cmdCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 669);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(706, 42);
            this.pnlBottom.TabIndex = 80;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(90, 6);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(235, 26);
            this.cmdOk.TabIndex = 20;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(367, 6);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(235, 26);
            this.cmdCancel.TabIndex = 21;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // ctlNumEntry1
            // 
            this.ctlNumEntry1.AllowNegative = false;
            this.ctlNumEntry1.CurrencyType = TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.None;
            this.ctlNumEntry1.Location = new System.Drawing.Point(495, 43);
            this.ctlNumEntry1.MaxEntry = 999999999.99D;
            this.ctlNumEntry1.Name = "ctlNumEntry1";
            this.ctlNumEntry1.NoFormat = false;
            this.ctlNumEntry1.NoSelectAll = false;
            this.ctlNumEntry1.NullToEmpty = false;
            this.ctlNumEntry1.ShowErrorMsg = false;
            this.ctlNumEntry1.Size = new System.Drawing.Size(167, 22);
            this.ctlNumEntry1.TabIndex = 16;
            this.ctlNumEntry1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlNumEntry1.TooltipForEntry = null;
            this.ctlNumEntry1.Type = TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.Double;
            this.ctlNumEntry1.ValueAsDouble = 0D;
            this.ctlNumEntry1.ValueAsInteger = 0;
            this.ctlNumEntry1.ValueAsShort = ((short)(0));
            this.ctlNumEntry1.XmlClipboardAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.Default;
            this.ctlNumEntry1.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.Default;
            this.ctlNumEntry1.XmlIdentifierAttributeType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.Default;
            this.ctlNumEntry1.XmlTag = "garantierte_rente";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label6.Location = new System.Drawing.Point(425, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 22);
            this.label6.TabIndex = 201;
            this.label6.Text = "EUR";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.label7.Location = new System.Drawing.Point(12, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(460, 22);
            this.label7.TabIndex = 200;
            this.label7.Text = "Garantierte monatliche Rente";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DlgWertmitteilungRente
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(706, 711);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgWertmitteilungRente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wertmitteilung";
            this.Load += new System.EventHandler(this.DlgWertmitteilung_Load);
            this.pnlFill.ResumeLayout(false);
            this.tpBottom.ResumeLayout(false);
            this.tpBottom.PerformLayout();
            this.tpTop.ResumeLayout(false);
            this.tpTop.PerformLayout();
            this.tpKapital.ResumeLayout(false);
            this.tpKapital.PerformLayout();
            this.tpBemerkung.ResumeLayout(false);
            this.tpBemerkung.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
