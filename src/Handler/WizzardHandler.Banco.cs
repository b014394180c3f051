/*
 * Adds the two pages of the bank import wizard, one for accounts and one for transactions. Both
 * are filled from the BancoHandler stored under "bhdl" in DicExtraData, which must be set before
 * the wizard is built.
 */
using System.Xml;
using TelreNor.Forms;
using TelreNor.PanelsWizzards;

namespace TelreNor.Handler
{
    public partial class WizzardHandler
    {
        /// <summary>
        /// Zwei Seiten: Konten (konten_selection) und Umsätze (umsaetze_selection) aus dem
        /// BancoHandler unter "bhdl", jeweils mit der zugeordneten Vertragsart.
        /// </summary>
        partial void addPagesBancoImport(DlgWizzard.Config conf, EnumWizzardSubType subType)
        {
            BancoHandler bhdl = (BancoHandler)DicExtraData["bhdl"];
            // The sub type name without its "eBanco" part; for example, eBanco8 gives
            // "MIBELIX-BanCo 8".
            string banco = "MIBELIX-BanCo " + subType.ToString().Replace("eBanco", "");
            // The same document is passed to both handler calls.
            XmlDocument doc = new XmlDocument();
            conf.Picture = Properties.Resources.banco7;
            // Each lambda turns a node into one display line, with fields joined by | and the
            // amount followed by €; a missing child element makes it throw.
            conf.LstPanels.Add(new PanelWizBancoSelection(
                "Welche Konten aus " + banco + " möchten Sie als Vertrag übernehmen? Wählen Sie ein Konto aus und ordnen Sie ihm eine Vertragsart zu.",
                "Konten", "konten_selection", bhdl.getKonten(doc),
                n => n["name"].InnerText + "|" + n["kontonummer"].InnerText + "|" + n["bank"].InnerText + "|" + n["saldo"].InnerText + " €"));
            conf.LstPanels.Add(new PanelWizBancoSelection(
                "Welche Umsätze aus " + banco + " möchten Sie als Vertrag übernehmen? Wählen Sie einen Umsatz aus und ordnen Sie ihm eine Vertragsart zu.",
                "Umsätze", "umsaetze_selection", bhdl.getUmsaetze(doc),
                n => n["datum"].InnerText + "|" + n["partner"].InnerText + "|" + n["verwendungszweck"].InnerText + "|" + n["betrag"].InnerText + " €"));
        }
    }
}
