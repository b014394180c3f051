/*
 * Dialog for entering a value statement of a life insurance contract. On Load it fills the
 * controls under pnlFill from the inherited Node through _xHdl, and on Ok it writes them into a
 * freshly built "wertmitteilung" node that replaces Node. The TransferData passed to the public
 * constructor decides which of the capital, BUZ and risk panels stay visible. Hidden panels are
 * zeroed, the panels below them move up and the form shrinks. Leaving any of the four capital
 * inputs recomputes the new balance, and the monthly pension entry is enabled only while its
 * checkbox is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Forms
{
	/// <summary>
	/// Zusammenfassung für DlgWertmitteilungLv.
	/// </summary>
  public class DlgWertmitteilungLv : TelreNor.Forms.DlgBase
	{
		#region member
    /// <summary>
    /// Pixel gap between stacked titled panels; each hidden panel frees its own height plus this
    /// gap.
    /// </summary>
    private const int SPACE_BETWEEN_TITLEDPANELS = 10;
    #endregion
    #region UI-referenzen
    private TelreNor.Misc.CtlPanel.CtlPanel pnlFill;
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBottom;
    private System.Windows.Forms.Label lblLeistungBeiTodBez;
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numLeistungBeiTod;
    private System.Windows.Forms.Label lblLeistungBeiTod;
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpTop;
    private System.Windows.Forms.Label lblInhaber;
    private TelreNor.Misc.CtlDateEntry.CtlDateEntry dateAm;
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpGuthaben;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    /// <summary>
    /// Filled by doCalcKapitalNeu; unlike the four inputs it feeds from, it allows negative values.
    /// </summary>
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numGuthabenNeu;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numZinsen;
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numKosten;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numBeitraege;
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numGuthabenAlt;
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBemerkung;
    private TelreNor.Misc.CtlBemerkung.CtlBemerkung txtBemerkung;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdCancel;
    #endregion
    #region UI-referenzen BUZ
    private TelreNor.Misc.CtlTitledPanel.CtlTitledPanel tpBuz;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label lblRenteCaption;
    /// <summary>
    /// Enabled together with its two labels only while chkRente is checked.
    /// </summary>
    private TelreNor.Misc.CtlNumentry.CtlNumEntry numRente;
    private System.Windows.Forms.Label lblRente;
    private System.Windows.Forms.Label label15;
    private TelreNor.Misc.CtlCheckBox.CtlCheckBox chkRente;
    private TelreNor.Misc.CtlCheckBox.CtlCheckBox chkBeitragsfrei;
    #endregion

    /// <summary>
    /// Set only by the public constructor. init and adaptControls read its members without a null
    /// check, so a non-null instance must be supplied before Load.
    /// </summary>
    private TransferData _transferData = null;

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    #region constructors
    /// <summary>
    /// Konstruktor
    /// </summary>
    private DlgWertmitteilungLv()
    {
      // Builds every control first, so the chained public constructor assigns its data only after
      // the controls exist.
      InitializeComponent();
    }

    /// <summary>
    /// Konstruktor mit Parameter.
    /// </summary>
    /// <param name="transferData">Die zu übergebenen Parameter.</param>
    public DlgWertmitteilungLv(TransferData transferData)
      : this()
    {
      _transferData = transferData;
    }
    #endregion

    #region init
    /// <summary>
    /// initialisiert das Fenster
    /// </summary>
    private void init()
      {
      registerEventHandler();

      // Daten des Knoten Holen
      if (Node != null)
        {
        System.Xml.XmlDocument myXmlDoc = new System.Xml.XmlDocument();
        // The node's inner XML is wrapped in a new element named like pnlFill's XmlTag, in a
        // separate document, before the controls are filled from it.
        System.Xml.XmlNode newNode = myXmlDoc.CreateXmlNodeEx("wertmitteilung", Node.InnerXml, true);
        _xHdl.readDataFromXml(myXmlDoc, newNode, pnlFill);
        }

      // The old balance is prefilled from the previous statement only when that value is positive
      // and the loaded data left the field at 0, so a nonzero stored value is kept.
      if ((_transferData.lastGuthaben > 0)&&(numGuthabenAlt.ValueAsDouble==0))
        numGuthabenAlt.ValueAsDouble = _transferData.lastGuthaben;
      
      // Runs after reading, so values loaded into panels that get hidden are reset to 0.
      adaptControls();
      // Brings the pension entry's enabled state in line with the loaded checkbox, even if the
      // checkbox value never changed.
      chkRente_CheckedChanged(null, EventArgs.Empty);
      }
    /// <summary>
    /// sorgt dafür, das nur bestimmte Controls sichtbar sind
    /// </summary>
    private void adaptControls()
      {
      // Three passes, one per optional panel; each computes its own shift and moves only the
      // panels that sit below that panel.
      int height = 0;
      // Example: without capital life insurance the shift is 208 + 10 = 218. tpBuz moves from 293
      // to 75, tpBottom from 427 to 209, tpBemerkung from 498 to 280, and the form loses 218
      // pixels.
      if (!_transferData.isKapitalLv)
        {
        //verschiebungswert berechnen
        height += tpGuthaben.Height;
        height += SPACE_BETWEEN_TITLEDPANELS;

        //controls ausblenden
        tpGuthaben.Visible = false;
        foreach (Control ctrl in tpGuthaben.Controls)
          {
          if (ctrl is TelreNor.Misc.CtlNumentry.CtlNumEntry)
            ((TelreNor.Misc.CtlNumentry.CtlNumEntry)ctrl).ValueAsDouble = 0;
          }
        }
      //controls verschieben
      tpBuz.Top -= height;
      tpBottom.Top -= height;
      tpBemerkung.Top -= height;
      //form höhe ändern
      Height -= height;
      // Half the removed height moves the top edge down (109 in the example, integer division),
      // which keeps the dialog's vertical centre in place.
      Top += height / 2;


      height = 0;
      // Same pass for the BUZ panel (124 + 10 = 134). It also unchecks both checkboxes, which
      // disables the pension row through chkRente_CheckedChanged.
      if (!_transferData.isBuz)
        {
        //verschiebungswert berechnen
        height += tpBuz.Height;
        height += SPACE_BETWEEN_TITLEDPANELS;

        //controls ausblenden
        tpBuz.Visible = false;
        foreach (Control ctrl in tpBuz.Controls)
          {
          if (ctrl is TelreNor.Misc.CtlNumentry.CtlNumEntry)
            ((TelreNor.Misc.CtlNumentry.CtlNumEntry)ctrl).ValueAsDouble = 0;
          else if(ctrl is TelreNor.Misc.CtlCheckBox.CtlCheckBox)
            ((TelreNor.Misc.CtlCheckBox.CtlCheckBox)ctrl).Checked=false;
          }
        }
      //controls verschieben
      tpBottom.Top -= height;
      tpBemerkung.Top -= height;
      //form höhe ändern
      Height -= height;
      Top += height / 2;


      height = 0;
      // Last pass, for the risk panel; only tpBemerkung sits below it.
      if (!_transferData.isRisikoZusatz)
        {
        //verschiebungswert berechnen
        height += tpBottom.Height;
        height += SPACE_BETWEEN_TITLEDPANELS;

        //controls ausblenden
        tpBottom.Visible = false;
        foreach (Control ctrl in tpBottom.Controls)
          {
          if (ctrl is TelreNor.Misc.CtlNumentry.CtlNumEntry)
            ((TelreNor.Misc.CtlNumentry.CtlNumEntry)ctrl).ValueAsDouble = 0;
          }
        }
      //controls verschieben
      tpBemerkung.Top -= height;
      //form höhe ändern
      Height -= height;
      Top += height / 2;
      }
    /// <summary>
    /// enthält alle EventHandlerRegistrierungen
    /// </summary>
    private void registerEventHandler()
      {
      // Recalculation runs on Leave, not on every keystroke, so numGuthabenNeu changes only after
      // focus leaves one of the four inputs.
      numGuthabenAlt.Leave += new EventHandler((sender, e) => doCalcKapitalNeu());
      numBeitraege.Leave   += new EventHandler((sender, e) => doCalcKapitalNeu());
      numKosten.Leave      += new EventHandler((sender, e) => doCalcKapitalNeu());
      numZinsen.Leave      += new EventHandler((sender, e) => doCalcKapitalNeu());
      }
    /// <summary>
    /// sorgt für die Berechnung und übertragung des neuen Kapitals
    /// </summary>
    private void doCalcKapitalNeu()
      {
      // Example: 1000 old balance + 200 contributions − 50 costs + 30 interest gives 1180. A
      // result of exactly 0 leaves numGuthabenNeu at its previous value.
      double newKap = numGuthabenAlt.ValueAsDouble;
      newKap += numBeitraege.ValueAsDouble;
      newKap -= numKosten.ValueAsDouble;
      newKap += numZinsen.ValueAsDouble;
      //keine weiteren Prüfungen, da es immer vorkommen kann, das ein Wert
      //addiert wird und die Gegenseite zufällig 0 ergibt
      if (newKap != 0)
        numGuthabenNeu.ValueAsDouble = newKap;
      }
    /// <summary>
    /// kontrolliert die eingegeben Daten auf Plausibilität
    /// </summary>
    /// <returns>True wenn OK</returns>
    bool plausi()
      {
      // getInput is asked for every panel, hidden ones included, and the results are concatenated.
      // Only an entirely empty concatenation counts as missing input.
      string inputText = getInput(tpTop);
      inputText += getInput(tpGuthaben);
      inputText += getInput(tpBuz);
      inputText += getInput(tpBottom);
      inputText += getInput(tpBemerkung);

      if (string.IsNullOrEmpty(inputText))
        {
        // The error is shown and false is returned; cmdOk_Click then keeps the dialog open and
        // leaves Node unchanged.
        MessageBox.Show("Es wurden keine Daten eingegeben.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
        }
      return true;
      }
    #endregion

    #region EventMethoden

    private void DlgWertmitteilung_Load(object sender, System.EventArgs e)
    {
      // Layout changes happen here, after InitializeComponent has placed all panels at their
      // designer positions.
      init();
    }

    private void cmdOk_Click(object sender, System.EventArgs e)
    {
      if(plausi())
      {
        System.Xml.XmlDocument myXmlDoc = new System.Xml.XmlDocument();
        // An empty element named like pnlFill's XmlTag receives all control values. Node is
        // replaced only after plausi succeeds, and setting DialogResult then closes the modal
        // dialog.
        System.Xml.XmlNode     newNode  = myXmlDoc.CreateXmlNodeEx("wertmitteilung","",false);
        _xHdl.writeDataToXml(myXmlDoc,newNode,pnlFill);
        Node = newNode;
        DialogResult = DialogResult.OK;
      }
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
      // cmdCancel also has DialogResult.Cancel set in the designer, so the button ends the dialog
      // with Cancel either way.
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// <para>EventHandling:                   Ausfuehren wenn sich der Checked-Zustand von chkRente aendert.</para>
    /// <para>Beschreibung / Vorraussetzungen: sorgt dafür, das die monatliche Rente nur eingegeben werden kann,</para>
    /// <para>                                 wenn die Zahlung einer Rente ausgewählt ist.</para>
    /// </summary>
    private void chkRente_CheckedChanged(object sender, System.EventArgs e)
      {
      // The label and the currency caption follow the entry, so the whole pension row appears
      // disabled together.
      numRente.Enabled = chkRente.Checked;
      lblRente.Enabled = chkRente.Checked;
      lblRenteCaption.Enabled = chkRente.Checked;
      }
    #endregion

    /// <summary>
    /// Die verwendeten Resourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Components held by the container are released only when disposing is true; base.Dispose
      // runs in both cases.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components=new System.ComponentModel.Container();
      this.pnlFill=new TelreNor.Misc.CtlPanel.CtlPanel(this.components);
      this.chkRente = new TelreNor.Misc.CtlCheckBox.CtlCheckBox();
      this.chkBeitragsfrei = new TelreNor.Misc.CtlCheckBox.CtlCheckBox();
      this.tpBuz=new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.lblRenteCaption = new System.Windows.Forms.Label();
      this.numRente = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.lblRente = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.tpBottom=new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.lblLeistungBeiTodBez = new System.Windows.Forms.Label();
      this.numLeistungBeiTod = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.lblLeistungBeiTod = new System.Windows.Forms.Label();
      this.tpTop=new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.lblInhaber = new System.Windows.Forms.Label();
      this.dateAm = new TelreNor.Misc.CtlDateEntry.CtlDateEntry();
      this.tpGuthaben=new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.label33 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.numGuthabenNeu = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.label12 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.numZinsen = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.numKosten = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.numBeitraege = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.numGuthabenAlt = new TelreNor.Misc.CtlNumentry.CtlNumEntry(this.components);
      this.tpBemerkung=new TelreNor.Misc.CtlTitledPanel.CtlTitledPanel();
      this.txtBemerkung=new TelreNor.Misc.CtlBemerkung.CtlBemerkung();
      this.pnlBottom=new System.Windows.Forms.Panel();
      this.cmdOk=new System.Windows.Forms.Button();
      this.cmdCancel=new System.Windows.Forms.Button();
      this.pnlFill.SuspendLayout();
      this.tpBuz.SuspendLayout();
      this.tpBottom.SuspendLayout();
      this.tpTop.SuspendLayout();
      this.tpGuthaben.SuspendLayout();
      this.tpBemerkung.SuspendLayout();
      this.pnlBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlFill
      // 
      this.pnlFill.Controls.Add(this.tpBuz);
      this.pnlFill.Controls.Add(this.tpBottom);
      this.pnlFill.Controls.Add(this.tpTop);
      this.pnlFill.Controls.Add(this.tpGuthaben);
      this.pnlFill.Controls.Add(this.tpBemerkung);
      this.pnlFill.Dock=System.Windows.Forms.DockStyle.Fill;
      this.pnlFill.Location=new System.Drawing.Point(0,0);
      this.pnlFill.MasterfillComponent=null;
      this.pnlFill.Name="pnlFill";
      this.pnlFill.noResize=false;
      this.pnlFill.Size=new System.Drawing.Size(693,618);
      this.pnlFill.TabIndex=81;
      this.pnlFill.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.pnlFill.XmlTag="wertmitteilung";
      // 
      // tpBuz
      // 
      this.tpBuz.BackColor=System.Drawing.Color.White;
      this.tpBuz.BorderColor=System.Drawing.Color.DarkGray;
      this.tpBuz.Controls.Add(this.chkRente);
      this.tpBuz.Controls.Add(this.chkBeitragsfrei);
      this.tpBuz.Controls.Add(this.lblRenteCaption);
      this.tpBuz.Controls.Add(this.numRente);
      this.tpBuz.Controls.Add(this.lblRente);
      this.tpBuz.Controls.Add(this.label15);
      this.tpBuz.Controls.Add(this.label7);
      this.tpBuz.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.tpBuz.Location=new System.Drawing.Point(15,293);
      this.tpBuz.Margin=new System.Windows.Forms.Padding(5);
      this.tpBuz.Name="tpBuz";
      this.tpBuz.Padding=new System.Windows.Forms.Padding(15,31,15,12);
      this.tpBuz.Size=new System.Drawing.Size(661,124);
      this.tpBuz.TabIndex=8;
      this.tpBuz.Title="Berufsunfähigkeitzusatzversicherung";
      this.tpBuz.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.noXml;
      this.tpBuz.XmlTag=null;
      // 
      // chkRente
      // 
      this.chkRente.AutoSize = true;
      this.chkRente.Location = new System.Drawing.Point(479,66);
      this.chkRente.Name = "chkRente";
      this.chkRente.noResize = false;
      this.chkRente.Size = new System.Drawing.Size(15,14);
      this.chkRente.TabIndex = 10;
      this.chkRente.UseVisualStyleBackColor = true;
      this.chkRente.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.chkRente.XmlTag = "rente";
      this.chkRente.CheckedChanged += new System.EventHandler(this.chkRente_CheckedChanged);

      this.chkBeitragsfrei.AutoSize = true;
      this.chkBeitragsfrei.Location = new System.Drawing.Point(479, 38);
      this.chkBeitragsfrei.Name = "chkBeitragsfrei";
      this.chkBeitragsfrei.noResize = false;
      this.chkBeitragsfrei.Size = new System.Drawing.Size(15,14);
      this.chkBeitragsfrei.TabIndex = 9;
      this.chkBeitragsfrei.UseVisualStyleBackColor = true;
      this.chkBeitragsfrei.XmlElementType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.chkBeitragsfrei.XmlTag = "beitragsfrei";
      // 
      // lblRenteCaption
      // 
      this.lblRenteCaption.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.lblRenteCaption.Location=new System.Drawing.Point(408,90);
      this.lblRenteCaption.Name="lblRenteCaption";
      this.lblRenteCaption.Size=new System.Drawing.Size(47,22);
      this.lblRenteCaption.TabIndex=203;
      this.lblRenteCaption.Text="EUR";
      this.lblRenteCaption.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // numRente
      // 
      this.numRente.AllowNegative=false;
      this.numRente.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numRente.Location=new System.Drawing.Point(479,90);
      this.numRente.MaxEntry=999999999.99;
      this.numRente.Name="numRente";
      this.numRente.NoFormat=false;
      this.numRente.NoSelectAll=false;
      this.numRente.NullToEmpty=false;
      this.numRente.ShowErrorMsg=false;
      this.numRente.Size=new System.Drawing.Size(167,22);
      this.numRente.TabIndex=11;
      this.numRente.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numRente.TooltipForEntry=null;
      this.numRente.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numRente.ValueAsDouble=0;
      this.numRente.ValueAsInteger=0;
      this.numRente.ValueAsShort=((short)(0));
      this.numRente.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numRente.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numRente.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numRente.XmlTag="rente_monatlich";
      // 
      // lblRente
      // 
      this.lblRente.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.lblRente.Location=new System.Drawing.Point(12,90);
      this.lblRente.Name="lblRente";
      this.lblRente.Size=new System.Drawing.Size(443,22);
      this.lblRente.TabIndex=202;
      this.lblRente.Text="Rente monatlich in Höhe von";
      this.lblRente.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label15
      // 
      this.label15.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label15.Location=new System.Drawing.Point(12,62);
      this.label15.Name="label15";
      this.label15.Size=new System.Drawing.Size(443,22);
      this.label15.TabIndex=199;
      this.label15.Text="Zahlung einer Rente";
      this.label15.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label7
      // 
      this.label7.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label7.Location=new System.Drawing.Point(12,34);
      this.label7.Name="label7";
      this.label7.Size=new System.Drawing.Size(443,22);
      this.label7.TabIndex=73;
      this.label7.Text="Beitragsfreistellung";
      this.label7.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tpBottom
      // 
      this.tpBottom.BackColor=System.Drawing.Color.White;
      this.tpBottom.BorderColor=System.Drawing.Color.DarkGray;
      this.tpBottom.Controls.Add(this.lblLeistungBeiTodBez);
      this.tpBottom.Controls.Add(this.numLeistungBeiTod);
      this.tpBottom.Controls.Add(this.lblLeistungBeiTod);
      this.tpBottom.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.tpBottom.Location=new System.Drawing.Point(15,427);
      this.tpBottom.Margin=new System.Windows.Forms.Padding(5);
      this.tpBottom.Name="tpBottom";
      this.tpBottom.Padding=new System.Windows.Forms.Padding(15,31,15,12);
      this.tpBottom.Size=new System.Drawing.Size(661,61);
      this.tpBottom.TabIndex=12;
      this.tpBottom.Title="Risikozusatzversicherung";
      this.tpBottom.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.noXml;
      this.tpBottom.XmlTag=null;
      // 
      // lblLeistungBeiTodBez
      // 
      this.lblLeistungBeiTodBez.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.lblLeistungBeiTodBez.Location=new System.Drawing.Point(408,25);
      this.lblLeistungBeiTodBez.Name="lblLeistungBeiTodBez";
      this.lblLeistungBeiTodBez.Size=new System.Drawing.Size(47,22);
      this.lblLeistungBeiTodBez.TabIndex=197;
      this.lblLeistungBeiTodBez.Text="EUR";
      this.lblLeistungBeiTodBez.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // numLeistungBeiTod
      // 
      this.numLeistungBeiTod.AllowNegative=false;
      this.numLeistungBeiTod.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numLeistungBeiTod.Location=new System.Drawing.Point(479,25);
      this.numLeistungBeiTod.MaxEntry=999999999.99;
      this.numLeistungBeiTod.Name="numLeistungBeiTod";
      this.numLeistungBeiTod.NoFormat=false;
      this.numLeistungBeiTod.NoSelectAll=false;
      this.numLeistungBeiTod.NullToEmpty=false;
      this.numLeistungBeiTod.ShowErrorMsg=false;
      this.numLeistungBeiTod.Size=new System.Drawing.Size(167,22);
      this.numLeistungBeiTod.TabIndex=13;
      this.numLeistungBeiTod.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numLeistungBeiTod.TooltipForEntry=null;
      this.numLeistungBeiTod.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numLeistungBeiTod.ValueAsDouble=0;
      this.numLeistungBeiTod.ValueAsInteger=0;
      this.numLeistungBeiTod.ValueAsShort=((short)(0));
      this.numLeistungBeiTod.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numLeistungBeiTod.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numLeistungBeiTod.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numLeistungBeiTod.XmlTag="leistung_bei_tod";
      // 
      // lblLeistungBeiTod
      // 
      this.lblLeistungBeiTod.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.lblLeistungBeiTod.Location=new System.Drawing.Point(12,25);
      this.lblLeistungBeiTod.Name="lblLeistungBeiTod";
      this.lblLeistungBeiTod.Size=new System.Drawing.Size(443,22);
      this.lblLeistungBeiTod.TabIndex=73;
      this.lblLeistungBeiTod.Text="Leistung bei Tod";
      this.lblLeistungBeiTod.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tpTop
      // 
      this.tpTop.BackColor=System.Drawing.Color.White;
      this.tpTop.BorderColor=System.Drawing.Color.DarkGray;
      this.tpTop.Controls.Add(this.lblInhaber);
      this.tpTop.Controls.Add(this.dateAm);
      this.tpTop.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.tpTop.Location=new System.Drawing.Point(15,14);
      this.tpTop.Margin=new System.Windows.Forms.Padding(5);
      this.tpTop.Name="tpTop";
      this.tpTop.Padding=new System.Windows.Forms.Padding(15,31,15,12);
      this.tpTop.Size=new System.Drawing.Size(661,51);
      this.tpTop.TabIndex=0;
      this.tpTop.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.noXml;
      this.tpTop.XmlTag="";
      // 
      // lblInhaber
      // 
      this.lblInhaber.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.lblInhaber.Location=new System.Drawing.Point(12,15);
      this.lblInhaber.Name="lblInhaber";
      this.lblInhaber.Size=new System.Drawing.Size(443,22);
      this.lblInhaber.TabIndex=78;
      this.lblInhaber.Text="Berechnungstermin";
      this.lblInhaber.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dateAm
      // 
      this.dateAm.BorderStyle=TelreNor.Misc.CtlDateEntry.CtlDateEntry.EnumBorderStyle.isSingle;
      this.dateAm.CanBeEmpty=true;
      this.dateAm.Day=0;
      this.dateAm.InitWithNow=false;
      this.dateAm.KontoFuehrung360=false;
      this.dateAm.Location=new System.Drawing.Point(479,15);
      this.dateAm.Margin=new System.Windows.Forms.Padding(7,6,7,6);
      this.dateAm.Month=0;
      this.dateAm.Name="dateAm";
      this.dateAm.SelectionStart=0;
      this.dateAm.ShowCalendar=true;
      this.dateAm.ShowUpDown=true;
      this.dateAm.Size=new System.Drawing.Size(167,22);
      this.dateAm.TabIndex=1;
      this.dateAm.Type=TelreNor.Misc.CtlDateEntry.CtlDateEntry.EnumDateEntryType.dtGermanWithOutRangeCheck;
      this.dateAm.ValueAsInteger=0;
      this.dateAm.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.dateAm.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.dateAm.XmlTag="berechnung_datum";
      this.dateAm.Year=0;
      // 
      // tpGuthaben
      // 
      this.tpGuthaben.BackColor=System.Drawing.Color.White;
      this.tpGuthaben.BorderColor=System.Drawing.Color.DarkGray;
      this.tpGuthaben.Controls.Add(this.label33);
      this.tpGuthaben.Controls.Add(this.label28);
      this.tpGuthaben.Controls.Add(this.label29);
      this.tpGuthaben.Controls.Add(this.numGuthabenNeu);
      this.tpGuthaben.Controls.Add(this.label12);
      this.tpGuthaben.Controls.Add(this.label13);
      this.tpGuthaben.Controls.Add(this.label14);
      this.tpGuthaben.Controls.Add(this.label9);
      this.tpGuthaben.Controls.Add(this.label10);
      this.tpGuthaben.Controls.Add(this.label11);
      this.tpGuthaben.Controls.Add(this.numZinsen);
      this.tpGuthaben.Controls.Add(this.numKosten);
      this.tpGuthaben.Controls.Add(this.label5);
      this.tpGuthaben.Controls.Add(this.label4);
      this.tpGuthaben.Controls.Add(this.label3);
      this.tpGuthaben.Controls.Add(this.label1);
      this.tpGuthaben.Controls.Add(this.label2);
      this.tpGuthaben.Controls.Add(this.numBeitraege);
      this.tpGuthaben.Controls.Add(this.numGuthabenAlt);
      this.tpGuthaben.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.tpGuthaben.Location=new System.Drawing.Point(15,75);
      this.tpGuthaben.Margin=new System.Windows.Forms.Padding(5);
      this.tpGuthaben.Name="tpGuthaben";
      this.tpGuthaben.Padding=new System.Windows.Forms.Padding(15,31,15,12);
      this.tpGuthaben.Size=new System.Drawing.Size(661,208);
      this.tpGuthaben.TabIndex=2;
      this.tpGuthaben.Title="Ermittlung des Kapitals";
      this.tpGuthaben.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.noXml;
      this.tpGuthaben.XmlTag=null;
      // 
      // label33
      // 
      this.label33.BackColor=System.Drawing.Color.Transparent;
      this.label33.Font=new System.Drawing.Font("Microsoft Sans Serif",14.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.label33.Location=new System.Drawing.Point(455,169);
      this.label33.Name="label33";
      this.label33.Size=new System.Drawing.Size(23,22);
      this.label33.TabIndex=232;
      this.label33.Text="=";
      this.label33.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label28
      // 
      this.label28.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label28.Location=new System.Drawing.Point(408,169);
      this.label28.Name="label28";
      this.label28.Size=new System.Drawing.Size(47,22);
      this.label28.TabIndex=231;
      this.label28.Text="EUR";
      this.label28.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label29
      // 
      this.label29.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label29.Location=new System.Drawing.Point(12,169);
      this.label29.Name="label29";
      this.label29.Size=new System.Drawing.Size(443,22);
      this.label29.TabIndex=230;
      this.label29.Text="Versicherungsguthaben neu";
      this.label29.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numGuthabenNeu
      // 
      this.numGuthabenNeu.AllowNegative=true;
      this.numGuthabenNeu.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numGuthabenNeu.Location=new System.Drawing.Point(479,169);
      this.numGuthabenNeu.MaxEntry=999999999.99;
      this.numGuthabenNeu.Name="numGuthabenNeu";
      this.numGuthabenNeu.NoFormat=false;
      this.numGuthabenNeu.NoSelectAll=false;
      this.numGuthabenNeu.NullToEmpty=false;
      this.numGuthabenNeu.ShowErrorMsg=false;
      this.numGuthabenNeu.Size=new System.Drawing.Size(167,22);
      this.numGuthabenNeu.TabIndex=7;
      this.numGuthabenNeu.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numGuthabenNeu.TooltipForEntry=null;
      this.numGuthabenNeu.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numGuthabenNeu.ValueAsDouble=0;
      this.numGuthabenNeu.ValueAsInteger=0;
      this.numGuthabenNeu.ValueAsShort=((short)(0));
      this.numGuthabenNeu.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numGuthabenNeu.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numGuthabenNeu.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numGuthabenNeu.XmlTag="guthaben_neu";
      // 
      // label12
      // 
      this.label12.BackColor=System.Drawing.Color.Transparent;
      this.label12.Font=new System.Drawing.Font("Microsoft Sans Serif",14.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.label12.Location=new System.Drawing.Point(455,118);
      this.label12.Name="label12";
      this.label12.Size=new System.Drawing.Size(23,22);
      this.label12.TabIndex=212;
      this.label12.Text="+";
      this.label12.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label13
      // 
      this.label13.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label13.Location=new System.Drawing.Point(408,118);
      this.label13.Name="label13";
      this.label13.Size=new System.Drawing.Size(47,22);
      this.label13.TabIndex=211;
      this.label13.Text="EUR";
      this.label13.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label14
      // 
      this.label14.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label14.Location=new System.Drawing.Point(12,118);
      this.label14.Name="label14";
      this.label14.Size=new System.Drawing.Size(443,22);
      this.label14.TabIndex=210;
      this.label14.Text="Zinsen";
      this.label14.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label9
      // 
      this.label9.BackColor=System.Drawing.Color.Transparent;
      this.label9.Font=new System.Drawing.Font("Microsoft Sans Serif",14.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.label9.Location=new System.Drawing.Point(455,90);
      this.label9.Name="label9";
      this.label9.Size=new System.Drawing.Size(23,22);
      this.label9.TabIndex=208;
      this.label9.Text="-";
      this.label9.TextAlign=System.Drawing.ContentAlignment.TopCenter;
      // 
      // label10
      // 
      this.label10.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label10.Location=new System.Drawing.Point(408,90);
      this.label10.Name="label10";
      this.label10.Size=new System.Drawing.Size(47,22);
      this.label10.TabIndex=207;
      this.label10.Text="EUR";
      this.label10.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label11
      // 
      this.label11.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label11.Location=new System.Drawing.Point(12,90);
      this.label11.Name="label11";
      this.label11.Size=new System.Drawing.Size(443,22);
      this.label11.TabIndex=206;
      this.label11.Text="Todesfallschutz und jährlich anfallende Kosten";
      this.label11.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numZinsen
      // 
      this.numZinsen.AllowNegative=false;
      this.numZinsen.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numZinsen.Location=new System.Drawing.Point(479,118);
      this.numZinsen.MaxEntry=999999999.99;
      this.numZinsen.Name="numZinsen";
      this.numZinsen.NoFormat=false;
      this.numZinsen.NoSelectAll=false;
      this.numZinsen.NullToEmpty=false;
      this.numZinsen.ShowErrorMsg=false;
      this.numZinsen.Size=new System.Drawing.Size(167,22);
      this.numZinsen.TabIndex=6;
      this.numZinsen.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numZinsen.TooltipForEntry=null;
      this.numZinsen.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numZinsen.ValueAsDouble=0;
      this.numZinsen.ValueAsInteger=0;
      this.numZinsen.ValueAsShort=((short)(0));
      this.numZinsen.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numZinsen.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numZinsen.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numZinsen.XmlTag="zinsen";
      // 
      // numKosten
      // 
      this.numKosten.AllowNegative=false;
      this.numKosten.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numKosten.Location=new System.Drawing.Point(479,90);
      this.numKosten.MaxEntry=999999999.99;
      this.numKosten.Name="numKosten";
      this.numKosten.NoFormat=false;
      this.numKosten.NoSelectAll=false;
      this.numKosten.NullToEmpty=false;
      this.numKosten.ShowErrorMsg=false;
      this.numKosten.Size=new System.Drawing.Size(167,22);
      this.numKosten.TabIndex=5;
      this.numKosten.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numKosten.TooltipForEntry=null;
      this.numKosten.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numKosten.ValueAsDouble=0;
      this.numKosten.ValueAsInteger=0;
      this.numKosten.ValueAsShort=((short)(0));
      this.numKosten.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numKosten.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numKosten.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numKosten.XmlTag="kosten";
      // 
      // label5
      // 
      this.label5.BackColor=System.Drawing.Color.Transparent;
      this.label5.Font=new System.Drawing.Font("Microsoft Sans Serif",14.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.label5.Location=new System.Drawing.Point(455,62);
      this.label5.Name="label5";
      this.label5.Size=new System.Drawing.Size(23,22);
      this.label5.TabIndex=200;
      this.label5.Text="+";
      this.label5.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label4
      // 
      this.label4.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label4.Location=new System.Drawing.Point(408,62);
      this.label4.Name="label4";
      this.label4.Size=new System.Drawing.Size(47,22);
      this.label4.TabIndex=199;
      this.label4.Text="EUR";
      this.label4.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label3
      // 
      this.label3.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label3.Location=new System.Drawing.Point(408,34);
      this.label3.Name="label3";
      this.label3.Size=new System.Drawing.Size(47,22);
      this.label3.TabIndex=198;
      this.label3.Text="EUR";
      this.label3.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label1
      // 
      this.label1.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label1.Location=new System.Drawing.Point(12,34);
      this.label1.Name="label1";
      this.label1.Size=new System.Drawing.Size(443,22);
      this.label1.TabIndex=85;
      this.label1.Text="Versicherungsguthaben der letzten Wertmitteilung";
      this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.BackColor=System.Drawing.Color.FromArgb(((System.Byte)(232)),((System.Byte)(232)),((System.Byte)(232)));
      this.label2.Location=new System.Drawing.Point(12,62);
      this.label2.Name="label2";
      this.label2.Size=new System.Drawing.Size(443,22);
      this.label2.TabIndex=84;
      this.label2.Text="Beiträge im letzten Jahr";
      this.label2.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numBeitraege
      // 
      this.numBeitraege.AllowNegative=false;
      this.numBeitraege.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numBeitraege.Location=new System.Drawing.Point(479,62);
      this.numBeitraege.MaxEntry=999999999.99;
      this.numBeitraege.Name="numBeitraege";
      this.numBeitraege.NoFormat=false;
      this.numBeitraege.NoSelectAll=false;
      this.numBeitraege.NullToEmpty=false;
      this.numBeitraege.ShowErrorMsg=false;
      this.numBeitraege.Size=new System.Drawing.Size(167,22);
      this.numBeitraege.TabIndex=4;
      this.numBeitraege.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numBeitraege.TooltipForEntry=null;
      this.numBeitraege.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numBeitraege.ValueAsDouble=0;
      this.numBeitraege.ValueAsInteger=0;
      this.numBeitraege.ValueAsShort=((short)(0));
      this.numBeitraege.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numBeitraege.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numBeitraege.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numBeitraege.XmlTag="beitraege";
      // 
      // numGuthabenAlt
      // 
      this.numGuthabenAlt.AllowNegative=false;
      this.numGuthabenAlt.CurrencyType=TelreNor.Misc.CtlMiscThings.Enums.EnumCurrencyType.cEUR;
      this.numGuthabenAlt.Location=new System.Drawing.Point(479,34);
      this.numGuthabenAlt.MaxEntry=999999999.99;
      this.numGuthabenAlt.Name="numGuthabenAlt";
      this.numGuthabenAlt.NoFormat=false;
      this.numGuthabenAlt.NoSelectAll=false;
      this.numGuthabenAlt.NullToEmpty=false;
      this.numGuthabenAlt.ShowErrorMsg=false;
      this.numGuthabenAlt.Size=new System.Drawing.Size(167,22);
      this.numGuthabenAlt.TabIndex=3;
      this.numGuthabenAlt.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
      this.numGuthabenAlt.TooltipForEntry=null;
      this.numGuthabenAlt.Type=TelreNor.Misc.CtlNumentry.CtlNumEntry.NumEntryType.ntDouble;
      this.numGuthabenAlt.ValueAsDouble=0;
      this.numGuthabenAlt.ValueAsInteger=0;
      this.numGuthabenAlt.ValueAsShort=((short)(0));
      this.numGuthabenAlt.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.numGuthabenAlt.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.numGuthabenAlt.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.numGuthabenAlt.XmlTag="guthaben_alt";
      // 
      // tpBemerkung
      // 
      this.tpBemerkung.BackColor=System.Drawing.Color.White;
      this.tpBemerkung.BorderColor=System.Drawing.Color.DarkGray;
      this.tpBemerkung.Controls.Add(this.txtBemerkung);
      this.tpBemerkung.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.tpBemerkung.Location=new System.Drawing.Point(15,498);
      this.tpBemerkung.Margin=new System.Windows.Forms.Padding(5);
      this.tpBemerkung.Name="tpBemerkung";
      this.tpBemerkung.Padding=new System.Windows.Forms.Padding(15,31,15,12);
      this.tpBemerkung.Size=new System.Drawing.Size(661,110);
      this.tpBemerkung.TabIndex=14;
      this.tpBemerkung.Title="Zusätzliche Informationen";
      this.tpBemerkung.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.noXml;
      this.tpBemerkung.XmlTag=null;
      // 
      // txtBemerkung
      // 
      this.txtBemerkung.Dock=System.Windows.Forms.DockStyle.Fill;
      this.txtBemerkung.Location=new System.Drawing.Point(15,31);
      this.txtBemerkung.Margin=new System.Windows.Forms.Padding(16,2,16,2);
      this.txtBemerkung.Name="txtBemerkung";
      this.txtBemerkung.Size=new System.Drawing.Size(631,67);
      this.txtBemerkung.TabIndex=15;
      this.txtBemerkung.XmlClipboardAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLClipboardAttributeType.isUid;
      this.txtBemerkung.XmlElementType=TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType.isAttribute;
      this.txtBemerkung.XmlIdentifierAttributeType=TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.isUid;
      this.txtBemerkung.XmlTag="bemerkung";
      // 
      // pnlBottom
      // 
      this.pnlBottom.Controls.Add(this.cmdOk);
      this.pnlBottom.Controls.Add(this.cmdCancel);
      this.pnlBottom.Dock=System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location=new System.Drawing.Point(0,618);
      this.pnlBottom.Name="pnlBottom";
      this.pnlBottom.Size=new System.Drawing.Size(693,42);
      this.pnlBottom.TabIndex=82;
      // 
      // cmdOk
      // 
      this.cmdOk.Location=new System.Drawing.Point(99,6);
      this.cmdOk.Name="cmdOk";
      this.cmdOk.Size=new System.Drawing.Size(235,26);
      this.cmdOk.TabIndex=16;
      this.cmdOk.Text="Ok";
      this.cmdOk.UseVisualStyleBackColor=true;
      this.cmdOk.Click+=new System.EventHandler(this.cmdOk_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Location=new System.Drawing.Point(376,6);
      this.cmdCancel.Name="cmdCancel";
      this.cmdCancel.Size=new System.Drawing.Size(235,26);
      this.cmdCancel.TabIndex=17;
      this.cmdCancel.Text="Abbrechen";
      this.cmdCancel.UseVisualStyleBackColor=true;
      this.cmdCancel.Click+=new System.EventHandler(this.cmdCancel_Click);
      // 
      // DlgWertmitteilungLv
      // 
      this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
      this.BackColor=System.Drawing.Color.White;
      this.ClientSize=new System.Drawing.Size(693,660);
      this.Controls.Add(this.pnlFill);
      this.Controls.Add(this.pnlBottom);
      this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox=false;
      this.MinimizeBox=false;
      this.Name="DlgWertmitteilungLv";
      this.ShowInTaskbar=false;
      this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text="Wertmitteilungen";
      this.Load+=new System.EventHandler(this.DlgWertmitteilung_Load);
      this.pnlFill.ResumeLayout(false);
      this.tpBuz.ResumeLayout(false);
      this.tpBuz.PerformLayout();
      this.tpBottom.ResumeLayout(false);
      this.tpBottom.PerformLayout();
      this.tpTop.ResumeLayout(false);
      this.tpTop.PerformLayout();
      this.tpGuthaben.ResumeLayout(false);
      this.tpGuthaben.PerformLayout();
      this.tpBemerkung.ResumeLayout(false);
      this.tpBemerkung.PerformLayout();
      this.pnlBottom.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region public Klassen
    /// <summary>
    /// Diese Klasse enthält die an den Dialog zu übergebenen Parameter.<para/>
    /// </summary>
    public class TransferData
    {
      #region Properties
      /// <summary>
      /// Gibt an ob dieser Dialog für einen Kapitallebensversicherungsvertrag erstellt wird.
      /// </summary>
      public bool isKapitalLv { get; set; }
      /// <summary>
      /// Gibt an ob dieser Dialog für einen RiskomixZusatzversicherungsvertrag erstellt wird.
      /// </summary>
      public bool isRisikoZusatz { get; set; }
      /// <summary>
      /// Gibt an ob dieser Dialog für einen BuzZusatzversicherungsvertrag erstellt wird.
      /// </summary>
      public bool isBuz { get; set; }
      /// <summary>
      /// Das Versicherungsguthaben der letzten Wertmitteilung.
      /// </summary>
      public double lastGuthaben { get; set; }
      #endregion
    }
    #endregion
    }
  }
