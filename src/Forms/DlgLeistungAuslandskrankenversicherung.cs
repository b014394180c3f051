/*
 * Edits one benefit entry held as XML in Node. On load the combo is filled and any existing Node
 * content is read into the panel's controls. OK checks that something was entered, writes the
 * controls into a fresh leistung node and stores it in Node.
 */
using System;
using System.Windows.Forms;
using TelreNor.Misc.Classes4All;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using static TelreNor.Misc.CtlMiscThings.LargeFontsChecker;
using TelreNor.Helper;

namespace TelreNor.Forms
{
  public partial class DlgLeistungAuslandskrankenversicherung : DlgBase, ILargeFontsAdjust
  {
    public DlgLeistungAuslandskrankenversicherung()
    {
      InitializeComponent();
    }
    
    public void doLargeFontsAdjustments(LargeFontsObject obj, LargeFontsAdaptHelper hlp)
    {
      hlp.doAdaptLabelWidth(lblLeistung, obj, cmbLeistung);
      hlp.doAdaptLabelWidth(lblBezeichnung, obj, txtBezeichnung);
      hlp.doAdaptLabelWidth(label1, obj, ctlNumEntry1);
      hlp.doAdaptLabelWidth(label2, obj, ctlNumEntry4);
      // Aligns the currency label's right edge with the widened label2: with the designer values,
      // 17 + 249 - 56 gives 210.
      label35.Left = label2.Left + label2.Width - label35.Width;
    }
    
    private void init()
    {
      _chlp.fillAsLeistungAuslandskrankenversicherung(cmbLeistung);

      if (Node != null)
      {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        // Wraps the stored inner XML in a leistung element, the same shape cmdOk_Click writes.
        System.Xml.XmlNode node = doc.CreateXmlNodeEx("leistung", Node.InnerXml, true);
        _xHdl.readDataFromXml(doc, node, pnlFill);
      }
    }
    
    private bool plausi()
    {
      string inputText = getInput(pnlFill);
      inputText += getInput(tpBemerkung);

      if (String.IsNullOrEmpty(inputText))
      {
        MessageBox.Show("Es wurden keine Daten eingegeben.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      return true;
    }
    
    private void DlgLeistungAuslandskrankenversicherung_Load(object sender, EventArgs e)
    {
      init();
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
      if (plausi())
      {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        System.Xml.XmlNode node = doc.CreateXmlNodeEx("leistung", "", false);
        _xHdl.writeDataToXml(doc, node, pnlFill);
        // Node changes only after a passing check; Cancel leaves it as it was.
        Node = node;
        DialogResult = DialogResult.OK;
      }
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }
  }
}
