/*
 * Lets the user pick a report type and optional filters, then hands the choice back to the caller
 * through read-only properties after OK. On Load, init fills the report combo according to the
 * license type, restores the last choices from the current user's config object, applies the
 * license-dependent layout and, outside the short layout, loads the person list and the saved
 * window bounds. There are three layouts. The short one hides the restriction panel, the middle
 * one shows only the person list, and the full one also lists the selected person's contracts.
 * That contract list is refilled when the person, the restriction checkbox or the
 * running-contracts checkbox changes.
 */
#region using

using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TelreNor.Forms
{
  public partial class DlgReportingSelection : DlgBase, TelreNor.Classes.Interfaces.ILargeFontsAdjust
  {

    #region private const

    /// <summary>
    /// Layout margins used by doHandleResizeDialog to size the controls from the current panel
    /// sizes.
    /// </summary>
    const int PADDING_LEFT_CMB = 22;
    const int PADDING_LEFT_PNLEIN = 9;
    const int PADDING_BOTTOM_PNLEIN = 30;
    const int PADDING_TOP_PNLEIN = 90;

    const int PADDING_LEFT_LST = 13;
    /// <summary>
    /// Evaluates to 23, which is the top of lstPersonen inside the restriction panel; 23 is also
    /// the gap added between and below the lists.
    /// </summary>
    const int PADDING_TOP_LST = 46 - 23;

    #endregion

    #region private property

    /// <summary>
    /// True for the three license types listed; these get the short layout without restriction
    /// panel, and most sizing and list filling is skipped for them.
    /// </summary>
    private bool ShortMode
    {
      get
      {
        if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.ePrivate || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eZalnetia2021 || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eBriteTro2021)
        {
          return true;
        }

        return false;

      }
    }

    /// <summary>
    /// True only for the family license, which gets the middle layout with the person list but no
    /// contract list.
    /// </summary>
    private bool MiddleMode
    {
      get
      {
        return (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eFamily);
      }
    }

    #endregion

    #region public vars

    /// <summary>
    /// One handler on the global database file per dialog instance; it supplies both the person
    /// list and the single person document for the contract list.
    /// </summary>
    private DbHandler _dbhdl = new DbHandler(MyGlobal.dbFilename);

    /// <summary>
    /// Set by the caller before showing the dialog; fillListPersonen selects the person row with
    /// this database id when it is not empty.
    /// </summary>
    public string PreselectionDatabaseId
    {
      private get;
      set;
    }

    #endregion

    #region public propertiy

    /// <summary>
    /// Stays null unless the restrictions were checked on OK; all Selected and Only properties are
    /// filled only by cmdOk_Click.
    /// </summary>
    public string SelectedPersonId
    {
      get;
      private set;
    }

    /// <summary>
    /// Concatenated checked contract ids, each followed by "|", e.g. ids 12 and 34 give "12|34|".
    /// </summary>
    public string SelectedVertaegeIds
    {
      get;
      private set;
    }

    /// <summary>
    /// Only set when the priority controls were visible on OK, i.e. for the two appointment
    /// overview types.
    /// </summary>
    public string SelectedPrioritaet
    {
      get;
      private set;
    }

    public MyEnums.EnumAuswertungsart SelectedAuswertung
    {
      get;
      private set;
    }


    public bool OnlyLaufendeVertraege
    {
      get;
      private set;
    }

    public bool OnlyPrioritaet
    {
      get;
      private set;
    }

    #endregion

    #region Constructor

    public DlgReportingSelection()
    {
      InitializeComponent();
    }

    #endregion

    #region Interface ILargeFontsAdjust

    /// <summary>
    /// Widens the label for large fonts and realigns the two checkboxes under the combo. The
    /// priority text loses its padding spaces, which in the designer reserve room for cmbPriorität
    /// inside the sentence, so the combo is placed 3 pixels after the shortened auto-sized checkbox
    /// instead.
    /// </summary>
    public void doLargeFontsAdjustments(Misc.CtlMiscThings.LargeFontsChecker.LargeFontsObject obj, Helper.LargeFontsAdaptHelper hlp)
    {
      hlp.doAdaptLabelWidth(lblAuswertung, obj, cmbAuswertung);

      chkLaufende.Left = cmbAuswertung.Left;

      // das muss reichen für die Ansichtsfähigkeit, andernfalls kommen Positionierungsprobleme
      this.chkPrioritaet.Left = this.cmbAuswertung.Left;
      this.chkPrioritaet.AutoSize = true;
      this.chkPrioritaet.Text = "Nur Termine mit der Priorität";
      this.cmbPriorität.Left = this.chkPrioritaet.Left + this.chkPrioritaet.Width + 3;      
    }

    #endregion

    #region private Method

    /// <summary>
    /// The priority controls are hidden before the report is selected, because selecting an item
    /// fires CmbAuswertung_SelectedIndexChanged, which then sets their final visibility.
    /// </summary>
    private void init()
    {
      cmbAuswertung.Items.Clear();
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Vertragsübersicht", type = Classes.MyEnums.EnumAuswertungsart.eVertragsuebersicht });
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Kostenübersicht pro Monat", type = Classes.MyEnums.EnumAuswertungsart.eKostenProMonat });
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Kostenübersicht pro Vierteljahr", type = Classes.MyEnums.EnumAuswertungsart.eKostenProVierteljahr });
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Kostenübersicht pro Halbjahr", type = Classes.MyEnums.EnumAuswertungsart.eKostenProHalbjahr });
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Kostenübersicht pro Jahr", type = Classes.MyEnums.EnumAuswertungsart.eKostenProJahr });
      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Terminübersicht", type = Classes.MyEnums.EnumAuswertungsart.Terminuebersicht });

      // The two entries grouped by contract holder exist only for the family, Mandant and demo
      // license types, so the saved report may not be found for other types.
      if ((MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eFamily || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant) || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo)
      {
        cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Terminübersicht (Gruppiert nach Vertragsnehmern)", type = Classes.MyEnums.EnumAuswertungsart.TerminuebersichtGroupByPerson });
      }

      cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Übersicht der Kündigungstermine", type = Classes.MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungen });

      if ((MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eFamily || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant) || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo)
      {
        cmbAuswertung.Items.Add(new MyComboBoxItem() { Text = "Übersicht der Kündigungstermine (Gruppiert nach Vertragsnehmern)", type = Classes.MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungenGroupByPerson });
      }

      cmbPriorität.Items.Clear();
      cmbPriorität.Items.Add("niedrig");
      cmbPriorität.Items.Add("mittel");
      cmbPriorität.Items.Add("hoch");
      cmbPriorität.SelectedIndex = 0;
      cmbPriorität.Visible = false;
      chkPrioritaet.Visible = false;
      

      ConfigHandler.ConfigUserObject cnf = MyGlobal.config.Config.getUserObject4ActualUser();

      // LastReporting holds the item's display text written by cmdOk_Click; when no item matches,
      // the first report is selected.
      MyComboBoxItem itemTemp = (MyComboBoxItem)cmbAuswertung.FindItem(cnf.LastReporting);
      if (itemTemp != null)
      {
        cmbAuswertung.SelectedItem = itemTemp;
      }
      else
      {
        cmbAuswertung.SelectedIndex = 0;
      }
      chkLaufende.Checked = cnf.LastReportingOnlyLaufende;
      chkPrioritaet.Checked = cnf.LastReportingOnlyPrioritaet;
      if (!String.IsNullOrEmpty(cnf.LastReportingPrioritaet))
      {
        cmbPriorität.SelectedItem = cnf.LastReportingPrioritaet;
      }

      // Must run before the window bounds are restored, since the middle layout shrinks the form
      // and its minimum size relative to the current height.
      this.handleLayout();

      if (!this.ShortMode)
      {
        this.fillListPersonen();

        // Called directly to apply the enabled state of the restriction panel and lists to the
        // current checkbox value, filling the contracts if it is checked.
        this.chkEinschränkungen_CheckedChanged(null, new EventArgs());
        // Bounds are only restored when a non-empty rectangle with positive width was saved;
        // doHandleResizeDialog then fits the inner controls to the restored size.
        if (cnf.LastReportingWindowRect != Rectangle.Empty && cnf.LastReportingWindowRect.Width > 0)
        {
          this.Width = cnf.LastReportingWindowRect.Width;
          this.Height = cnf.LastReportingWindowRect.Height;
          this.Left = cnf.LastReportingWindowRect.X;
          this.Top = cnf.LastReportingWindowRect.Y;
          doHandleResizeDialog();
        }
      }
      if (MiddleMode || ShortMode)
      {
        if (this.Owner != null)
        {
          // Centers the shorter dialog vertically over its owner, since the form height was
          // changed after the start position was set.
          this.Top = this.Owner.Location.Y + ((this.Owner.Height - this.Height) / 2);
        }
      }
      else
      {
        this.chkEinschränkungen_CheckedChanged(null, new EventArgs());
      }
    }

    /// <summary>
    /// Builds a personen XML with one person element per database row, holding vorname, name, ort
    /// and database_id, and loads it into lstPersonen. An art of 0 takes first and last name; any
    /// other art puts the company into name and leaves vorname empty. A non-numeric art makes
    /// int.Parse throw.
    /// </summary>
    private void fillListPersonen()
    {
      this.Cursor = Cursors.WaitCursor;
      List<DbHandler.DbResultObject> lstPersonen = _dbhdl.getAllPersonenSorted(true);

      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      System.Xml.XmlNode n = doc.CreateElement("personen");
      doc.AppendChild(n);

      foreach (DbHandler.DbResultObject o in lstPersonen)
      {
        string personname = "";
        string personnameVorname = "";
        string ort = "";

        int iArt = int.Parse(o.Document.DocumentElement.SelectSingleNode("./person/basisdaten/art").InnerText);
        if (iArt == 0)
        {
          personnameVorname = o.Document.DocumentElement.SelectSingleNode("./person/basisdaten/vorname").InnerText;
          personname = o.Document.DocumentElement.SelectSingleNode("./person/basisdaten/name").InnerText;
        }
        else
        {
          personname = o.Document.DocumentElement.SelectSingleNode("./person/basisdaten/firma").InnerText;
        }
        ort = o.Document.DocumentElement.SelectSingleNode("./person/basisdaten/ort").InnerText;

        System.Xml.XmlNode elePerson = doc.CreateElement("person");
        n.AppendChild(elePerson);

        elePerson.AppendChild(doc.CreateXmlNodeEx("vorname", personnameVorname, false));
        elePerson.AppendChild(doc.CreateXmlNodeEx("name", personname, false));
        elePerson.AppendChild(doc.CreateXmlNodeEx("ort", ort, false));
        elePerson.AppendChild(doc.CreateXmlNodeEx("database_id", o.DatabaseId, false));
      }

      // Passes only the person elements, without the enclosing personen element.
      this.lstPersonen.setXmlValue(n.InnerXml);
      if (!String.IsNullOrEmpty(this.PreselectionDatabaseId))
      {
        this.lstPersonen.selectRow(this.PreselectionDatabaseId, false);
      }
      // fillListVertrag braucht eine markierte Person.
      if (this.lstPersonen.getSelectedRow() == null)
      {
        this.lstPersonen.selectFirstRow();
      }
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Loads the contracts of the person in the selected row, whose Tag holds the person's database
    /// id, into lstVertraege.
    /// </summary>
    private void fillListVertrag()
    {
      string personid = (string)this.lstPersonen.getSelectedRow().Tag;
      System.Xml.XmlDocument doc = this._dbhdl.getPerson(personid);
      ((RowBuilderReportingVertraege)this.lstVertraege.RowBuilder).onlyLaufendeVertraege = this.chkLaufende.Checked;
      this.lstVertraege.setXmlValue(doc.DocumentElement.SelectSingleNode("./person").InnerXml);
      this.lstVertraege.scrollToFirstRow();
      this.lstVertraege.selectFirstRow();

    }

    /// <summary>
    /// Short layout: the client height becomes top, work and bottom panels plus padding, with
    /// designer values 40 + 94 + 36 + 10 + 10 = 190. Middle layout: the restriction panel is cut to
    /// end below the person list, 124 + 23 + 20 = 167 instead of 305, and form and minimum size
    /// shrink by the 138 pixels saved.
    /// </summary>
    private void handleLayout()
    {
      if (this.ShortMode)
      {
        this.pnlEinschraenkungen.Visible = false;
        this.chkEinschraenkungen.Visible = false;
        this.MinimumSize = new Size(0, 0);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.ClientSize = new Size(this.ClientSize.Width, this.pnlTop.Height + this.pnlWorkTop.Height + this.pnlBottom.Height + this.Padding.Top + this.Padding.Bottom);
        return;
      }
      else
      {
        if (this.MiddleMode)
        {
          this.lstVertraege.Visible = false;
          int rest = this.pnlEinschraenkungen.Height;
          this.pnlEinschraenkungen.Height = (this.lstPersonen.Height + this.lstPersonen.Top + this.pnlEinschraenkungen.Padding.Top);
          rest = rest - this.pnlEinschraenkungen.Height;
          this.MinimumSize = new Size(this.Width, this.Height - rest);
          this.Height = this.Height - rest;
        }
      }


    }

    /// <summary>
    /// Fits the controls to the current form size. With designer sizes the combo gets 695 - 174 -
    /// 22 = 499 wide, and the panel 677 by 447 - 120 = 297. Each list in the full layout then gets
    /// (297 - 23 - 46) / 2 = 114, and lstVertraege starts at 114 + 46 = 160. The middle layout
    /// gives the single list 297 - 46 = 251.
    /// </summary>
    private void doHandleResizeDialog()
    {
      if (this.ShortMode)
      {
        return;
      }

      this.cmbAuswertung.Width = this.pnlWorkTop.Width - this.cmbAuswertung.Left - PADDING_LEFT_CMB;
      Sys.centerButtons(new List<Button>() { this.cmdOk, this.cmdCancel });
      this.pnlWorkTop.Invalidate();

      this.pnlEinschraenkungen.Width = this.pnlFill.Width - PADDING_LEFT_PNLEIN - PADDING_LEFT_PNLEIN;
      this.pnlEinschraenkungen.Height = this.pnlFill.Height - PADDING_TOP_PNLEIN - PADDING_BOTTOM_PNLEIN;

      int listHeight = 0;

      if (this.MiddleMode)
      {
        listHeight = this.pnlEinschraenkungen.Height - PADDING_TOP_LST - 23;
      }
      else
      {
        listHeight = (this.pnlEinschraenkungen.Height - PADDING_TOP_LST - 46) / 2;
      }

      this.lstPersonen.Width = this.pnlEinschraenkungen.Width - PADDING_LEFT_LST - PADDING_LEFT_LST;
      this.lstPersonen.Height = listHeight;
      this.lstPersonen.doResizeColumns();
      this.lstPersonen.Invalidate();

      if (!this.ShortMode && !this.MiddleMode)
      {
        this.lstVertraege.Top = listHeight + PADDING_TOP_LST + 23;
        this.lstVertraege.Height = listHeight;
        this.lstVertraege.Width = this.pnlEinschraenkungen.Width - PADDING_LEFT_LST - PADDING_LEFT_LST;
        this.lstVertraege.doResizeColumns();
        this.lstVertraege.Invalidate();
      }

      this.pnlEinschraenkungen.Invalidate();
    }

    #endregion

    #region Handler

    private void DlgReportingSelection_Load(object sender, EventArgs e)
    {
      this.init();
    }

    /// <summary>
    /// cmdOk has no DialogResult of its own, so a validation return keeps the dialog open and only
    /// the last line closes it.
    /// </summary>
    private void cmdOk_Click(object sender, EventArgs e)
    {
      this.OnlyLaufendeVertraege = this.chkLaufende.Checked;

      // Visibility reflects the selected report type, so priority results and config are only
      // updated for the two appointment overviews.
      if (this.chkPrioritaet.Visible)
      {
        this.OnlyPrioritaet = this.chkPrioritaet.Checked;

        this.SelectedPrioritaet = this.cmbPriorität.SelectedItem.ToString();
      }

      ConfigHandler.ConfigUserObject cnf = MyGlobal.config.Config.getUserObject4ActualUser();

      if (!ShortMode)
      {
        if (this.chkEinschraenkungen.Checked)
        {
          // With restrictions on, a person must be selected; the full layout also needs at least
          // one checked contract.
          if (this.lstPersonen.getSelectedRow() == null)
          {
            MessageBox.Show("Bitte wählen Sie zuerst eine Person in der Liste aus.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }
          else if (!this.MiddleMode)
          {
            List<CtlRow> selectedVertraege = this.lstVertraege.getCheckedRows();
            if (selectedVertraege == null || !(selectedVertraege.Count > 0))
            {
              MessageBox.Show("Bitte setzen Sie Sie mindestens bei einem einen Vertrag das Häkchen .", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }

            foreach (CtlRow o in selectedVertraege)
            {
              this.SelectedVertaegeIds += o.Tag + "|";
            }
          }
          this.SelectedPersonId = (string)this.lstPersonen.getSelectedRow().Tag;
        }

        Rectangle rect = new Rectangle();
        // Negative positions, e.g. from a window partly off screen to the left, are stored as 0.
        rect.X = this.Location.X < 0 ? 0 : this.Location.X;
        rect.Y = this.Location.Y < 0 ? 0 : this.Location.Y;
        rect.Width = this.Width;
        rect.Height = this.Height;

        cnf.LastReportingWindowRect = rect;
      }
      this.SelectedAuswertung = ((MyComboBoxItem)this.cmbAuswertung.SelectedItem).type;

      // The display text, not the enum value, is stored and later looked up by init.
      cnf.LastReporting = this.cmbAuswertung.SelectedItem.ToString();
      cnf.LastReportingOnlyLaufende = this.chkLaufende.Checked;
      if (this.chkPrioritaet.Visible)
      {
        cnf.LastReportingOnlyPrioritaet = this.chkPrioritaet.Checked;
        cnf.LastReportingPrioritaet = this.cmbPriorität.SelectedItem.ToString();
      }

      this.DialogResult = DialogResult.OK;
    }


    private void cmdCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    // ReSharper disable once InconsistentNaming
    private void CmbAuswertung_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only the two appointment overviews offer the priority filter.
      bool enablePrio = (((MyComboBoxItem)this.cmbAuswertung.SelectedItem).type == Classes.MyEnums.EnumAuswertungsart.TerminuebersichtGroupByPerson) ||
                        (((MyComboBoxItem)this.cmbAuswertung.SelectedItem).type == Classes.MyEnums.EnumAuswertungsart.Terminuebersicht);
      this.chkPrioritaet.Visible = enablePrio;
      this.cmbPriorität.Visible = enablePrio;
    }

    private void pnlWorkTop_Paint(object sender, PaintEventArgs e)
    {
      using (Pen p = new Pen(Brushes.LightGray, 2.0f))
      {
        // Draws a 2-pixel light gray separator 5 pixels above the bottom of the work panel; the
        // end point uses the bottom panel's width, which matches since both span the form width.
        e.Graphics.DrawLine(p, 5, this.pnlWorkTop.Height - 5, this.pnlBottom.Width - 5, this.pnlWorkTop.Height - 5);
      }
    }

    /// <summary>
    /// Only the full layout has a contract list to refresh for the clicked person.
    /// </summary>
    private void lstPersonen_RowClicked(object sender, CtlSpecialList.CtlSpecialListEventArgs e)
    {
      if (!this.ShortMode && !this.MiddleMode)
      {
        this.fillListVertrag();
      }
    }

    /// <summary>
    /// Enables or disables the restriction controls together; init calls this directly with a null
    /// sender.
    /// </summary>
    private void chkEinschränkungen_CheckedChanged(object sender, EventArgs e)
    {
      this.pnlEinschraenkungen.Enabled = this.chkEinschraenkungen.Checked;
      this.lstPersonen.Enabled = this.chkEinschraenkungen.Checked;
      if (!this.ShortMode && !this.MiddleMode)
      {
        this.lstVertraege.Enabled = this.chkEinschraenkungen.Checked;
        if (this.chkEinschraenkungen.Checked)
        {
          this.fillListVertrag();
        }
      }
    }

    /// <summary>
    /// The running-contracts filter is applied when rows are built, so a visible contract list is
    /// rebuilt on each change.
    /// </summary>
    private void chkLaufende_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.ShortMode && !this.MiddleMode)
      {
        if (this.chkEinschraenkungen.Checked)
        {
          this.fillListVertrag();
        }
      }
    }

    #endregion

    /// <summary>
    /// Layout is recomputed once when the user finishes resizing, not on every intermediate size.
    /// </summary>
    private void DlgReportingSelection_ResizeEnd(object sender, EventArgs e)
    {
      this.doHandleResizeDialog();
    }

    #region private class

    /// <summary>
    /// Combo entry pairing a report type with its label; ToString returns the label, which the
    /// combo displays and the config stores.
    /// </summary>
    private class MyComboBoxItem
    {
      public string Text
      {
        get;
        set;
      }

      public MyEnums.EnumAuswertungsart type
      {
        get;
        set;
      }

      public override string ToString()
      {
        return Text;
      }
    }

    #endregion
  }
}
