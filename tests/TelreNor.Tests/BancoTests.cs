/*
 * Tests the bank import end to end against an XML store file written at BancoApi.StorePath. They
 * cover the two-page import wizard, turning the chosen rows into contracts saved in the database,
 * picking up export files from the data folder, detecting the installed versions and the round
 * trip of contract type names. The store holds two accounts with three turnovers in all. Tests
 * that write the store delete it in finally, so later tests find no installation. Results are
 * checked by reading the person back from the database with storedVertrag, not from the open
 * panels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using TelreNor.Banco;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.PanelsWizzards;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Import from MIBELIX-BanCo: the wizard, export files at start, versions, type names.
    /// </summary>
    public class BancoTests
    {
        /// <summary>
        /// The first account has two turnovers and the second has one. Amounts use a decimal point,
        /// which the wizard turns into German form: 1250.4 shows as 1.250,40.
        /// </summary>
        private const string KONTEN =
            "<konto><name>Girokonto</name><kontonummer>DE12 3456</kontonummer><bank>Sparkasse</bank><saldo>1250.4</saldo>" +
            "<umsatz><datum>2024-05-02</datum><partner>Stadtwerke</partner><verwendungszweck>Abschlag Strom</verwendungszweck><betrag>-84.00</betrag></umsatz>" +
            "<umsatz><datum>2024-05-03</datum><partner>Funk AG</partner><verwendungszweck>Mobilfunk</verwendungszweck><betrag>-19.99</betrag></umsatz></konto>" +
            "<konto><name>Tagesgeld</name><kontonummer>DE98 7654</kontonummer><bank>Direktbank</bank><saldo>5000</saldo>" +
            "<umsatz><datum>2024-05-01</datum><partner>Direktbank</partner><verwendungszweck>Zinsen</verwendungszweck><betrag>3.12</betrag></umsatz></konto>";

        /// <summary>
        /// Each call replaces the whole store: the installation elements come first, then the fixed
        /// accounts, all inside one banco root.
        /// </summary>
        private static void writeBanco(string installations)
        {
            File.WriteAllText(BancoApi.StorePath, "<banco>" + installations + KONTEN + "</banco>");
        }

        /// <summary>
        /// Main window with a new person loaded in the tree; the tree's handle lets a selected
        /// node load its panel, as in the shown window.
        /// </summary>
        private static FrmMain mainWithPerson()
        {
            FrmMain frm = new FrmMain();
            IntPtr h = ((System.Windows.Forms.TreeView)frm.Controls.Find("treeView", true)[0]).Handle;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person><basisdaten><art>0</art><anrede item=\"Herr\">1</anrede>" +
                        "<titel /><vorname>Max</vorname><name>Muster</name><firma /></basisdaten><termine><liste /></termine><notizen /></person></TELRENORVertragsverwaltung>");
            frm.loadPersonFromXml(doc, null, true);
            return frm;
        }

        private static XmlNode storedVertrag(FrmMain frm, MyEnums.EnumItemType t)
        {
            // Reads the saved person back through a new DbHandler by the selected person's
            // DatabaseId, so the check covers what savePerson wrote to the file. The XPath takes
            // the first contract whose itemtype attribute equals the enum's integer value and
            // returns its basisdaten, or null if there is none.
            XmlDocument doc = new DbHandler(MyGlobal.dbFilename).getPerson(frm.TreeHandler.getSelectedPerson().DatabaseId);
            return doc.SelectSingleNode("//vertrag[@itemtype='" + (int)t + "']/basisdaten");
        }

        [Fact]
        public void ImportWizardListsAccountsAndTurnoversAndTheChosenOnesBecomeFilledContracts()
        {
            TestEnv.NewDataFolder();
            // A single version 9 installation is written for the eBanco9 handler below.
            writeBanco("<installation version=\"9\" usb=\"false\" />");
            try
            {
                BancoHandler bhdl = new BancoHandler(BancoHandler.EnumModus.eBanco9);
                bhdl.setApiKey();
                WizzardHandler whdl = new WizzardHandler();
                whdl.DicExtraData.Add("bhdl", bhdl);
                DlgWizzard.Config conf = whdl.createConfig(WizzardHandler.EnumWizzardType.eBancoImport, WizzardHandler.EnumWizzardSubType.eBanco9);
                XmlDocument doc;
                using (DlgWizzard dlg = new DlgWizzard(conf))
                {
                    // The wizard is shown non-modally so the test can drive its pages and then
                    // read the result.
                    dlg.Show();
                    PanelWizBancoSelection konten = (PanelWizBancoSelection)conf.LstPanels[0];
                    // The account page lists both accounts of the store.
                    Assert.Equal(2, ((Controls.CtlSpecialList)Sys.findCtlListSpecial(konten)[0]).getRowCount());
                    // setVertragsart matches rows through a predicate on the row's XML node and
                    // gives them a contract type name. Each call here is expected to return true.
                    Assert.True(konten.setVertragsart(n => n["name"].InnerText == "Girokonto", "Girokonto"));
                    dlg.doPageChange(true);
                    PanelWizBancoSelection umsaetze = (PanelWizBancoSelection)conf.LstPanels[1];
                    // Three rows means every turnover of both accounts is listed, not only the two
                    // belonging to the account chosen on the first page.
                    Assert.Equal(3, ((Controls.CtlSpecialList)Sys.findCtlListSpecial(umsaetze)[0]).getRowCount());
                    Assert.True(umsaetze.setVertragsart(n => n["partner"].InnerText == "Funk AG", "Mobilvertrag"));
                    Assert.True(umsaetze.setVertragsart(n => n["partner"].InnerText == "Stadtwerke", "Stromvertrag"));
                    // taken back: not imported
                    Assert.True(umsaetze.setVertragsart(n => n["partner"].InnerText == "Funk AG", ""));
                    // dlg.Doc is read after doCloseDialog and before the using block disposes the
                    // dialog.
                    dlg.doCloseDialog();
                    doc = dlg.Doc;
                }
                bhdl.close();

                XmlNode konto = doc.DocumentElement.SelectSingleNode("./values/konten_selection/liste/konto");
                XmlNode umsatz = doc.DocumentElement.SelectSingleNode("./values/umsaetze_selection/liste/umsatz");
                // Single on both lists shows that the unassigned account and turnovers and the
                // cleared mobile choice were left out. Of the three turnovers, only the one set to
                // Stromvertrag remains.
                Assert.Single(doc.DocumentElement.SelectNodes("./values/konten_selection/liste/konto"));
                Assert.Single(doc.DocumentElement.SelectNodes("./values/umsaetze_selection/liste/umsatz"));
                // The account gets pos 1, and its balance 1250.4 is written in German form with a
                // thousands dot and a decimal comma.
                Assert.Equal(new[] { "Girokonto", "1", "1.250,40" }, new[] { konto["vertragsart"].InnerText, konto.Attributes["pos"].Value, konto["saldo"].InnerText });
                // At this stage the turnover keeps its minus sign. Its ISO date becomes
                // day.month.year, and konto names the account it came from.
                Assert.Equal(new[] { "Stromvertrag", "02.05.2024", "-84,00", "Girokonto" },
                             new[] { umsatz["vertragsart"].InnerText, umsatz["datum"].InnerText, umsatz["betrag"].InnerText, umsatz["konto"].InnerText });

                // the import as handleXmlBancoImport joins it (without its closing message)
                using (FrmMain frm = mainWithPerson())
                {
                    MapHelper mh = new MapHelper();
                    foreach (XmlNode node in new[] { konto, umsatz })
                    {
                        // The contract type name chosen in the wizard is mapped back to its item
                        // type, and the new contract goes under that type's category.
                        MyEnums.EnumItemType eIt = mh.mapStringToItemType(node.SelectSingleNode("./vertragsart").InnerText);
                        MyTreeNode nodeNew = frm.addVertrag(eIt, null, true, frm.getOrInsertCategory(eIt));
                        ((IBancoImport)nodeNew.Uc).fillWithBancoData(node);
                    }
                    // savePerson has to run before storedVertrag, which reads from the database
                    // file rather than from the panels.
                    frm.savePerson();
                    XmlNode giro = storedVertrag(frm, MyEnums.EnumItemType.eGirokonto);
                    Assert.Equal(new[] { "Girokonto", "Sparkasse", "DE12 3456" },
                                 new[] { giro["bezeichnung"].InnerText, giro["gesellschaft"].InnerText, giro["vertragsnummer"].InnerText });
                    XmlNode strom = storedVertrag(frm, MyEnums.EnumItemType.eStromvertrag);
                    // For the electricity contract, the purpose text becomes the designation and
                    // the partner becomes the company. The amount -84.00 is stored without its
                    // sign, as 84,00.
                    Assert.Equal(new[] { "Abschlag Strom", "Stadtwerke", "84,00" },
                                 new[] { strom["bezeichnung"].InnerText, strom["gesellschaft"].InnerText, strom["betrag"].InnerText });
                }
            }
            finally
            {
                File.Delete(BancoApi.StorePath);
            }
        }

        [Fact]
        public void ExportFilesAreImportedIntoTheLoadedPersonAtStartAndRemoved()
        {
            string dir = TestEnv.NewDataFolder();
            BancoFileImportHandler ibfh = new BancoFileImportHandler();
            // The fresh data folder holds no export file yet.
            Assert.False(ibfh.isExportAvailable());
            // The export's account and turnover already carry their contract type names, so no
            // wizard takes part.
            File.WriteAllText(Path.Combine(dir, "banco_export_1.xml"),
                "<banco_export><konto><name>Giro</name><kontonummer>DE55</kontonummer><bank>Volksbank</bank><saldo>10</saldo><vertragsart>Girokonto</vertragsart></konto>" +
                "<umsatz><datum>2024-04-30</datum><partner>Gaswerk</partner><verwendungszweck>Gas</verwendungszweck><betrag>-60.5</betrag><vertragsart>Gasvertrag</vertragsart></umsatz></banco_export>");
            Assert.True(ibfh.isExportAvailable());
            using (FrmMain frm = mainWithPerson())
            {
                ibfh.doImportFromFiles(frm);
                // After the import the export no longer counts as available. The turnover amount
                // -60.5 is stored as 60,50.
                Assert.False(ibfh.isExportAvailable());
                Assert.Equal("Volksbank", storedVertrag(frm, MyEnums.EnumItemType.eGirokonto)["gesellschaft"].InnerText);
                Assert.Equal("60,50", storedVertrag(frm, MyEnums.EnumItemType.eGasvertrag)["betrag"].InnerText);
            }
        }

        [Fact]
        public void NotInstalledWithoutBancoXmlAndTheNewestVersionIsFoundFirst()
        {
            TestEnv.NewDataFolder();
            File.Delete(BancoApi.StorePath);
            // With no store file, every modus fails when the handler is constructed.
            foreach (BancoHandler.EnumModus m in Enum.GetValues(typeof(BancoHandler.EnumModus)))
                Assert.ThrowsAny<Exception>(() => new BancoHandler(m));

            // the ribbon button shows the icon of the newest installed version (init probes hasBanco*)
            FieldInfo button = typeof(FrmMain).GetField("rbExtrasCmdImportBanco", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // Each case pairs the store's installations with the expected image index: a
                // highest version of 9 gives 31, a highest of 8 gives 19, and version 7 alone
                // gives 17.
                foreach (var c in new[] { Tuple.Create("<installation version=\"8\" usb=\"false\" /><installation version=\"9\" usb=\"true\" />", 31),
                                          Tuple.Create("<installation version=\"7\" usb=\"false\" /><installation version=\"8\" usb=\"true\" />", 19),
                                          Tuple.Create("<installation version=\"7\" usb=\"false\" />", 17) })
                {
                    writeBanco(c.Item1);
                    using (FrmMain frm = new FrmMain())
                        Assert.Equal(c.Item2, ((DevExpress.XtraBars.BarButtonItem)button.GetValue(frm)).LargeImageIndex);
                }
            }
            finally
            {
                File.Delete(BancoApi.StorePath);
            }
        }

        [Fact]
        public void EveryOfferedContractTypeNameMapsBackToItsType()
        {
            MapHelper mh = new MapHelper();
            // Counts the item types that belong to some category. The wizard must offer exactly
            // that many distinct names, and each name must map to a type and back to the same
            // text.
            int count = Enum.GetValues(typeof(MyEnums.EnumItemType)).Cast<MyEnums.EnumItemType>()
                            .Count(t => new CategoryHelper().getCategory4Item(t) != MyEnums.EnumCategoryType.eNone);
            Assert.Equal(count, PanelWizBancoSelection.getVertragsarten().Distinct().Count());
            foreach (string name in PanelWizBancoSelection.getVertragsarten())
                Assert.Equal(name, mh.mapItemTypeToString(mh.mapStringToItemType(name)));
            // The person type and one category name are checked for the same round trip.
            Assert.Equal(MyEnums.EnumItemType.ePerson, mh.mapStringToItemType(mh.mapItemTypeToString(MyEnums.EnumItemType.ePerson)));
            Assert.Equal(MyEnums.EnumCategoryType.eVersorgungAbgaben, mh.mapStringToCategory(mh.mapCategoryToString(MyEnums.EnumCategoryType.eVersorgungAbgaben)));
        }
    }
}
