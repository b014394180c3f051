/*
 * Tests the entry lists of several contract panels, and the document store, by driving the panels'
 * own edit dialogs in code. The helpers find controls by their XML tag, open a list's edit dialog,
 * fill it, press OK through reflection and pass the dialog's node back to the panel with takeRow.
 * write then serialises every tab page into a vertrag element, so stored values can be checked in
 * their text form. The cases cover carried balances, starting capital, meter consumption, row
 * replacement, amounts in German format, document copies with their reorganisation, and which list
 * the list keys reach.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Creators;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using IXmlTag = TelreNor.Misc.CtlMiscThings.IXmlTag;
using Sys = TelreNor.Classes.Sys;
using TelreNor.Misc.CtlNumentry;
using TelreNor.Panels;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Lists of the contract types with their entry dialogs, and documents. The dialogs are shown
    /// non-modally and confirmed through their own OK handler; the panel takes the node as after
    /// ShowDialog.
    /// </summary>
    public class ExtrasTests
    {
        /// <summary>
        /// The consumption texts contain a line break, and the expected strings build it from
        /// Environment.NewLine.
        /// </summary>
        private static string NL = Environment.NewLine;

        private static PanelVertragBase panel(MyEnums.EnumItemType t)
        {
            return (PanelVertragBase)new PanelCreator().createPanel(t);
        }

        private static Control field(Control root, string xmlTag)
        {
            // Searches every control under root for the first one that implements IXmlTag with the
            // given tag. First throws if there is none, which fails the test.
            return Sys.findControlsByType(root, new List<Control>(), typeof(Control)).First(c => c is IXmlTag && ((IXmlTag)c).XmlTag == xmlTag);
        }

        private static void amount(Control root, string xmlTag, double d)
        {
            ((CtlNumEntry)field(root, xmlTag)).ValueAsDouble = d;
        }

        /// <summary>
        /// New row (row null) or change of row through the panel's dialog; returns the dialog's node.
        /// </summary>
        private static XmlNode enter(PanelVertragBase p, string list, CtlRow row, Action<DlgBase> fill)
        {
            // The list is found by its tag, and the panel creates the dialog either for a new row
            // (row null) or for the given row.
            CtlSpecialList lst = (CtlSpecialList)field(p, list);
            using (DlgBase dlg = p.createEditDialog(lst, row))
            {
                dlg.Show();
                fill(dlg);
                Type t = dlg.GetType();
                // Reflection with NonPublic does not return private methods declared in base
                // classes, so the loop climbs from the dialog's own type to the class that
                // declares cmdOk_Click. If no class declares it, t becomes null and the lookup
                // fails.
                while (t.GetMethod("cmdOk_Click", BindingFlags.NonPublic | BindingFlags.Instance) == null)
                    t = t.BaseType;
                // The handler is invoked with a null sender, as if OK were clicked. The next line
                // expects it to have set DialogResult to OK.
                t.GetMethod("cmdOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                XmlNode n = dlg.Node;
                // takeRow adds the node as a new row when row is null and replaces row otherwise,
                // as the unchanged count in the meter test shows.
                p.takeRow(lst, row, n);
                dlg.Close();
                return n;
            }
        }

        private static XmlElement write(PanelVertragBase p)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement("vertrag");
            doc.AppendChild(el);
            // The panel's first control is taken to be the TabControl. The tagged controls of
            // every page are written into the same element.
            foreach (TabPage page in ((TabControl)p.Controls[0]).TabPages)
                new XmlHandler().writeDataToXml(doc, el, page);
            // The attributes imitate a stored contract, with pos fixed at 1.
            el.SetAttribute("id", Guid.NewGuid().ToString());
            el.SetAttribute("art", p.ItemType.ToString());
            el.SetAttribute("itemtype", ((int)p.ItemType).ToString());
            el.SetAttribute("pos", "1");
            return el;
        }

        private static string[] column(PanelVertragBase p, string list, int col)
        {
            CtlSpecialList lst = (CtlSpecialList)field(p, list);
            // Reads column col of every row, by row index.
            return Enumerable.Range(0, lst.getRowCount()).Select(i => lst.getRow(i).getColumnText(col)).ToArray();
        }

        [Fact]
        public void LifeInsurance_StatementsCarryTheBalanceFromTheContractsFlags_AmendmentsAreStored()
        {
            TestEnv.NewDataFolder();
            PanelVertragBase p = panel(MyEnums.EnumItemType.eLebensversicherung);
            ((CheckBox)field(p, "kapital_lv")).Checked = true;

            // With Kapital-LV set, the first statement's new balance of 1200 becomes the old
            // balance offered in the next dialog. It is stored in the second statement as
            // 1.200,00.
            enter(p, "wertmitteilungen", null, d => { field(d, "berechnung_datum").Text = "31.12.2022"; amount(d, "beitraege", 1200); amount(d, "guthaben_neu", 1200); });
            enter(p, "wertmitteilungen", null, d =>
            {
                Assert.Equal(1200, ((CtlNumEntry)field(d, "guthaben_alt")).ValueAsDouble);
                field(d, "berechnung_datum").Text = "31.12.2023";
                amount(d, "guthaben_neu", 2500);
            });
            enter(p, "nachtraege", null, d => { field(d, "aenderung_am").Text = "01.07.2023"; amount(d, "dynamik", 3); });

            XmlElement stored = write(p);
            Assert.Equal("1.200,00", stored.SelectSingleNode("./wertmitteilungen/liste/wertmitteilung[@pos='2']/guthaben_alt").InnerText);
            Assert.Equal("01.07.2023", stored.SelectSingleNode("./nachtraege/liste/nachtrag[@pos='1']/aenderung_am").InnerText);

            // without Kapital-LV the balance section is hidden and nothing is carried
            ((CheckBox)field(p, "kapital_lv")).Checked = false;
            // With Kapital-LV cleared, a new statement gets an old balance of 0,00, although the
            // previous statement ended at 2500.
            XmlNode n = enter(p, "wertmitteilungen", null, d => field(d, "berechnung_datum").Text = "31.12.2024");
            Assert.Equal("0,00", n.SelectSingleNode("./guthaben_alt").InnerText);
        }

        [Fact]
        public void Pension_LatestStatementByDateGivesTheStartingCapital_FundsOnTheSameContract()
        {
            TestEnv.NewDataFolder();
            PanelVertragBase p = panel(MyEnums.EnumItemType.eRentenversicherungFondsgebunden);
            // The later-dated statement is entered first with 5000. The earlier one, entered
            // second, ends at 3000.
            enter(p, "wertmitteilungen", null, d => { field(d, "berechnung_datum").Text = "31.12.2023"; amount(d, "kapital_neu", 5000); });
            enter(p, "wertmitteilungen", null, d => { field(d, "berechnung_datum").Text = "31.12.2022"; amount(d, "kapital_alt", 1000); amount(d, "kapital_neu", 3000); });
            enter(p, "wertmitteilungen", null, d =>
            {
                // The third dialog still offers 5000, so the starting capital comes from the
                // latest statement by date, not the last one entered.
                Assert.Equal(5000, ((CtlNumEntry)field(d, "kapital_alt")).ValueAsDouble);
                field(d, "berechnung_datum").Text = "31.12.2024";
            });
            // The first row's second column shows the total capital of 5000 in German format with
            // its currency.
            Assert.Equal("Gesamtkapital 5.000,00 EUR", column(p, "wertmitteilungen", 1)[0]);

            // A fund entered on the same contract is stored with its ISIN in the investmentfonds
            // list.
            enter(p, "investmentfonds", null, d => { field(d, "investmentfond").Text = "Weltfonds"; field(d, "isin").Text = "DE0001234567"; });
            Assert.Equal("DE0001234567", write(p).SelectSingleNode("./investmentfonds/liste/investmentfond/isin").InnerText);
        }

        [Fact]
        public void Electricity_ReadingsShowConsumption_ChangeReplacesTheRow()
        {
            TestEnv.NewDataFolder();
            PanelVertragBase p = panel(MyEnums.EnumItemType.eStromvertrag);
            // Readings of 1000, 1300 and 1450, with gaps of 30 days each. The first row has no
            // consumption, and the next two show 1300 - 1000 = 300 and 1450 - 1300 = 150 kWh.
            foreach (var r in new[] { Tuple.Create("01.01.2024", 1000), Tuple.Create("31.01.2024", 1300), Tuple.Create("01.03.2024", 1450) })
                enter(p, "zaehlerstaende", null, d => { field(d, "ablesedatum").Text = r.Item1; ((CtlNumEntry)field(d, "zaehlerstand")).ValueAsInteger = r.Item2; field(d, "zaehlernummer").Text = "Z1"; });

            Assert.Equal(new[] { "", "Verbrauch: 300 kWh" + NL + "innerhalb von 30 Tagen.", "Verbrauch: 150 kWh" + NL + "innerhalb von 30 Tagen." }, column(p, "zaehlerstaende", 2));
            // Each reading is stored with kWh as the item attribute of its unity element.
            Assert.Equal("kWh", write(p).SelectSingleNode("./zaehlerstaende/liste/zaehlerstand[@pos='1']/unity/@item").Value);

            // double-click path: the dialog opens with the row and its result replaces it
            CtlSpecialList lst = (CtlSpecialList)field(p, "zaehlerstaende");
            // The dialog shows the reading with a thousands dot. Changing 1300 to 1200 replaces
            // row 1, so the count stays 3 and its consumption becomes 1200 - 1000 = 200.
            enter(p, "zaehlerstaende", lst.getRow(1), d => { Assert.Equal("1.300", field(d, "zaehlerstand").Text); ((CtlNumEntry)field(d, "zaehlerstand")).ValueAsInteger = 1200; });
            Assert.Equal(3, lst.getRowCount());
            Assert.Equal("Verbrauch: 200 kWh" + NL + "innerhalb von 30 Tagen.", column(p, "zaehlerstaende", 2)[1]);
        }

        [Fact]
        public void TravelHealthBenefitsFeesAndAdditionalBenefits_AreStoredInTheirContracts()
        {
            TestEnv.NewDataFolder();
            PanelVertragBase akv = panel(MyEnums.EnumItemType.eKrankenversicherungAusland);
            // Index 2 of the benefit combo puts the inpatient hospital text in the first column.
            enter(akv, "leistungen", null, d => ((ComboBox)field(d, "leistung")).SelectedIndex = 2);
            Assert.Equal("Stationäre Behandlung im Krankenhaus", column(akv, "leistungen", 0)[0]);

            PanelVertragBase giro = panel(MyEnums.EnumItemType.eGirokonto);
            // A fee of 1.5 shows as 1,50 EUR in the second column.
            enter(giro, "zusatzgebuehren", null, d => { field(d, "gebuehr").Text = "Kontoauszug"; amount(d, "gebuehr_betrag", 1.5); });
            Assert.Equal("1,50 EUR", column(giro, "zusatzgebuehren", 1)[0]);

            PanelVertragBase zahn = panel(MyEnums.EnumItemType.eZahnzusatzversicherung);
            // A maximum of 2000 is stored as 2.000,00.
            enter(zahn, "zusatzleistungen", null, d => { field(d, "leistung").Text = "Implantate"; amount(d, "hoechstgrenze", 2000); });
            Assert.Equal("2.000,00", write(zahn).SelectSingleNode("./zusatzleistungen/liste/zusatzleistung/hoechstgrenze").InnerText);
        }

        [Fact]
        public void Documents_AttachedCopyIsListed_ReorganisationDeletesOnlyUnreferencedFiles()
        {
            string dir = TestEnv.NewDataFolder();
            MyGlobal.frmMain = null; // no main window from an earlier test owns the progress dialog
            string original = Path.Combine(dir, "Police 2024.pdf");
            File.WriteAllText(original, "Inhalt");
            PanelVertragBase p = panel(MyEnums.EnumItemType.eKfzVersicherung);
            // addDokument copies the file into the data path's documentstore folder, and the list
            // shows only the file name.
            p.addDokument((CtlSpecialList)field(p, "dokumente"), original);

            Assert.Equal(new[] { "Police 2024.pdf" }, column(p, "dokumente", 0));
            // A copy that fails closes the progress dialog and reports its error; no row is added.
            Assert.ThrowsAny<IOException>(() => p.addDokument((CtlSpecialList)field(p, "dokumente"), Path.Combine(dir, "fehlt.pdf")));
            Assert.Equal(new[] { "Police 2024.pdf" }, column(p, "dokumente", 0));
            XmlElement vertrag = write(p);
            string store = Path.Combine(Sys.getDataPath(), "documentstore");
            // file_document_store holds a name relative to the store folder, while file_original
            // holds the full path of the source.
            string copy = Path.Combine(store, vertrag.SelectSingleNode("./dokumente/liste/dokument/file_document_store").InnerText);
            Assert.Equal("Inhalt", File.ReadAllText(copy));
            Assert.Equal(original, vertrag.SelectSingleNode("./dokumente/liste/dokument/file_original").InnerText);

            XmlDocument person = new XmlDocument();
            person.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person user=\"Administrator\"><basisdaten><art>0</art><vorname>Max</vorname>" +
                           "<name>Muster</name><firma /></basisdaten><termine><liste /></termine><notizen /></person></TELRENORVertragsverwaltung>");
            // The contract is placed under the person element and saved, so the reorganisation
            // finds the copy referenced in the database.
            person.DocumentElement.FirstChild.AppendChild(person.ImportNode(vertrag, true));
            new DbHandler(MyGlobal.dbFilename).savePerson(person, null);
            // A file in the store that no saved contract names.
            string orphan = Path.Combine(store, Guid.NewGuid() + ".pdf");
            File.WriteAllText(orphan, "alt");

            // The reorganisation keeps the referenced copy and deletes the orphan.
            new DokumentHandler().doReorg();
            Assert.True(File.Exists(copy));
            Assert.False(File.Exists(orphan));
        }

        [Fact]
        public void ListKeysGoToTheListOfTheSelectedPage()
        {
            TestEnv.NewDataFolder();
            PanelVertragBase p = panel(MyEnums.EnumItemType.eLebensversicherung);
            TabControl tab = (TabControl)p.Controls[0];
            // findCtlListSpecial sees only the lists of the selected tab page. The first page has
            // none, and once the amendments page is selected it finds exactly that one list.
            Assert.Empty(Sys.findCtlListSpecial(p));
            tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(t => t.Text == "Nachträge");
            Assert.Equal("nachtraege", ((CtlSpecialList)Sys.findCtlListSpecial(p).Single()).XmlTag);
        }
    }
}
