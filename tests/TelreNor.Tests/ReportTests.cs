/*
 * Runs ReportingHandler.createReport over two fixed persons built in memory and reads the header,
 * text and table blocks of the print job it returns. The fixtures set the thread culture to de-DE
 * because amounts and dates are given and expected in German format. Each report kind is checked
 * for the rows it picks, their order and its sums. The filters are a pipe-separated list of
 * contract ids, a running-only flag and a priority. The last test saves the same persons to a new
 * database and fills the two lists of the selection dialog through its private methods.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MibelixPrint;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Handler;
using Xunit;
using static TelreNor.Classes.MyEnums;

namespace TelreNor.Tests
{
    /// <summary>
    /// Reports (ReportingHandler) and the lists of DlgReportingSelection.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The priority goes in the item attribute while the element value stays 0; every
        /// appointment is written as not executed, which reports show as "offen".
        /// </summary>
        private static string termin(string datum, string uhrzeit, string bezeichnung, string prio)
        {
            return "<termin pos=\"1\"><datum>" + datum + "</datum><uhrzeit>" + uhrzeit + "</uhrzeit><bezeichnung>" + bezeichnung + "</bezeichnung><bemerkung />" +
                   "<prioritaet item=\"" + prio + "\">0</prioritaet><datum_reminder>0</datum_reminder><erinnerung item=\"keine\">0</erinnerung><is_executed>false</is_executed></termin>";
        }

        /// <summary>
        /// Builds a power contract whose status value is 0 when running and 1 when ended; the
        /// amount is a German decimal string and may be empty.
        /// </summary>
        private static string vertrag(string id, int pos, string bez, string betrag, string zahlungsweise, string kuendigung, bool laufend, string termine)
        {
            return "<vertrag id=\"" + id + "\" art=\"eStromvertrag\" itemtype=\"" + (int)EnumItemType.eStromvertrag + "\" pos=\"" + pos + "\"><basisdaten>" +
                   "<bezeichnung identifier=\"TagVertragsart\">" + bez + "</bezeichnung><kuendigung_zum>" + kuendigung + "</kuendigung_zum><betrag>" + betrag + "</betrag>" +
                   "<zahlungsweise item=\"" + zahlungsweise + "\">0</zahlungsweise><status identifier=\"eLaufend\" item=\"\">" + (laufend ? 0 : 1) + "</status></basisdaten>" +
                   "<termine><liste>" + termine + "</liste></termine></vertrag>";
        }

        /// <summary>
        /// The person's own appointments go in termine/liste, and the contracts follow the notes.
        /// </summary>
        private static XmlDocument person(string vorname, string vertraege, string termine)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person><basisdaten><art>0</art><anrede item=\"Herr\">1</anrede><titel />" +
                        "<vorname>" + vorname + "</vorname><name>Muster</name><firma /><ort>Berlin</ort></basisdaten><termine><liste>" + termine + "</liste></termine><notizen />" +
                        vertraege + "</person></TELRENORVertragsverwaltung>");
            return doc;
        }

        /// <summary>
        /// Max: Strom 50 monthly, Gas 120 quarterly, an own appointment; Erika: Wasser 300 yearly,
        /// Alt 10 monthly (ended), Info without amount.
        /// </summary>
        private static List<XmlDocument> persons()
        {
            // Setting the culture inside the fixture means every report call parses "50,00" and
            // the dates as German before createReport runs.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            return new List<XmlDocument>()
            {
                person("Max", vertrag("a", 1, "Strom", "50,00", "monatlich", "31.12.2030", true, termin("03.03.2030", "10:00", "Ablesung Strom", "hoch")) +
                              vertrag("b", 2, "Gas", "120,00", "vierteljährlich", "30.06.2030", true, termin("02.03.2030", "", "Ablesung Gas", "mittel")),
                       termin("01.02.2030", "09:00", "Arzt", "mittel")),
                person("Erika", vertrag("c", 1, "Wasser", "300,00", "jährlich", "15.01.2030", true, termin("03.03.2030", "08:00", "Ablesung Wasser", "hoch")) +
                                vertrag("d", 2, "Alt", "10,00", "monatlich", "01.01.2030", false, termin("01.01.2030", "", "Kündigen", "hoch")) +
                                vertrag("e", 3, "Info", "", "monatlich", "", true, ""),
                       "")
            };
        }

        /// <summary>
        /// ids such as "b|d|" restrict the report to those contracts, onlyLaufende drops ended
        /// contracts, and prio keeps only appointments of that priority; a report with nothing left
        /// is null.
        /// </summary>
        private static PrintJob report(EnumAuswertungsart art, string ids = null, bool onlyLaufende = false, string prio = null)
        {
            return new ReportingHandler().createReport(art, persons(), ids, onlyLaufende, prio);
        }

        private static List<string[]> tableRows(PrintJob job)
        {
            // Skip(1) drops each table's header row, and the rows of all tables are joined in
            // block order.
            return job.Blocks.Where(b => b.Kind == PrintJob.BlockKind.Table).SelectMany(b => b.Rows.Skip(1)).ToList();
        }

        private static List<string> texts(PrintJob job, PrintJob.BlockKind kind)
        {
            return job.Blocks.Where(b => b.Kind == kind).Select(b => b.Text).ToList();
        }

        [Fact]
        public void ContractOverviewListsTheContractsPerPerson()
        {
            PrintJob job = report(EnumAuswertungsart.eVertragsuebersicht);
            // One header holds the report title, then one header follows for each person.
            Assert.Equal(new[] { "Vertragsübersicht", "Herr Max Muster", "Herr Erika Muster" }, texts(job, PrintJob.BlockKind.Header));
            List<string[]> rows = tableRows(job);
            Assert.Equal(new[] { "Strom", "Gas", "Wasser", "Alt", "Info" }, rows.Select(r => r[1]));
            // Columns: type, name, amount in EUR, interval, notice date and status; the ended
            // contract shows "beendet".
            Assert.Equal(new[] { "Stromvertrag", "Alt", "10,00 EUR", "monatlich", "01.01.2030", "beendet" }, rows[3]);
            // The count includes the contract without an amount.
            Assert.Contains("Anzahl der Verträge insgesamt: 5", texts(job, PrintJob.BlockKind.Text));
        }

        [Fact]
        public void CostsAreConvertedFromEachPaymentIntervalAndSummed()
        {
            // per year: 12 x 50 + 4 x 120 + 300 + 12 x 10; the contract without amount is left out
            PrintJob job = report(EnumAuswertungsart.eKostenProJahr);
            // 50 × 12 = 600, 120 × 4 = 480, 300 × 1 = 300 and 10 × 12 = 120.
            Assert.Equal(new[] { "600,00 EUR", "480,00 EUR", "300,00 EUR", "120,00 EUR" }, tableRows(job).Select(r => r[4]));
            // The first text is skipped; the person sums are 600 + 480 = 1.080 and 300 + 120 =
            // 420, for a total of 1.500.
            Assert.Equal(new[] { "Summe: 1.080,00 EUR", "Summe: 420,00 EUR", "Gesamtsumme: 1.500,00 EUR" }, texts(job, PrintJob.BlockKind.Text).Skip(1));

            // The yearly 1.500 divided by 12 gives 125; divided by 4 (next line) gives 375, and
            // divided by 2 gives 750.
            Assert.Contains("Gesamtsumme: 125,00 EUR", texts(report(EnumAuswertungsart.eKostenProMonat), PrintJob.BlockKind.Text));
            Assert.Contains("Gesamtsumme: 375,00 EUR", texts(report(EnumAuswertungsart.eKostenProVierteljahr), PrintJob.BlockKind.Text));
            Assert.Contains("Gesamtsumme: 750,00 EUR", texts(report(EnumAuswertungsart.eKostenProHalbjahr), PrintJob.BlockKind.Text));
        }

        [Fact]
        public void RunningFilterAndChosenContractsRestrictTheReport()
        {
            // Running only drops the ended contract's 120: 1.500 − 120 = 1.380.
            Assert.Contains("Gesamtsumme: 1.380,00 EUR", texts(report(EnumAuswertungsart.eKostenProJahr, null, true), PrintJob.BlockKind.Text));

            // d is ended and dropped, leaving only b; Erika has no rows left and gets no header.
            PrintJob job = report(EnumAuswertungsart.eKostenProJahr, "b|d|", true);
            Assert.Equal(new[] { "Gas" }, tableRows(job).Select(r => r[1]));
            Assert.Equal(new[] { "Kostenübersicht pro Jahr", "Herr Max Muster" }, texts(job, PrintJob.BlockKind.Header));

            // with chosen contracts, the person's own appointments are left out
            Assert.Equal(new[] { "Ablesung Gas" }, tableRows(report(EnumAuswertungsart.Terminuebersicht, "b|")).Select(r => r[3]));
        }

        [Fact]
        public void AppointmentOverviewIsSortedByDateAndTimeOverAllPersons()
        {
            List<string[]> rows = tableRows(report(EnumAuswertungsart.Terminuebersicht));
            // By date, then time: 01.01, 01.02, 02.03 (no time), 03.03 08:00, 03.03 10:00; the
            // person's own appointment mixes in with the contract appointments.
            Assert.Equal(new[] { "Kündigen", "Arzt", "Ablesung Gas", "Ablesung Wasser", "Ablesung Strom" }, rows.Select(r => r[3]));
            // Columns: date and time with "Uhr", person, contract type and name, appointment,
            // priority and state.
            Assert.Equal(new[] { "03.03.2030   08:00 Uhr", "Herr Erika Muster", "Stromvertrag Wasser", "Ablesung Wasser", "hoch", "offen" }, rows[3]);
        }

        [Fact]
        public void GroupedAppointmentsKeepOnlyThePriorityPerPerson()
        {
            // Only "hoch" stays: Max keeps the Strom appointment and loses his own Arzt
            // appointment; Erika keeps the ended contract's appointment as well, since the running
            // filter is off.
            PrintJob job = report(EnumAuswertungsart.TerminuebersichtGroupByPerson, null, false, "hoch");
            Assert.Equal(new[] { "Terminübersicht (Gruppiert nach Vertragsnehmern)", "Herr Max Muster", "Herr Erika Muster" }, texts(job, PrintJob.BlockKind.Header));
            List<PrintJob.Block> tables = job.Blocks.Where(b => b.Kind == PrintJob.BlockKind.Table).ToList();
            Assert.Equal(new[] { "Ablesung Strom" }, tables[0].Rows.Skip(1).Select(r => r[2]));
            Assert.Equal(new[] { "Kündigen", "Ablesung Wasser" }, tables[1].Rows.Skip(1).Select(r => r[2]));
        }

        [Fact]
        public void NoticeDatesAreSortedByDateAloneOrPerPerson()
        {
            // Contract e has no notice date and is left out; the ended d is kept without the
            // running filter.
            Assert.Equal(new[] { "01.01.2030", "15.01.2030", "30.06.2030", "31.12.2030" },
                         tableRows(report(EnumAuswertungsart.TerminuebersichtKuendigungen)).Select(r => r[0]));

            // The running filter drops d; within each person the dates are sorted: Gas on 30.06
            // before Strom on 31.12.
            PrintJob job = report(EnumAuswertungsart.TerminuebersichtKuendigungenGroupByPerson, null, true);
            List<PrintJob.Block> tables = job.Blocks.Where(b => b.Kind == PrintJob.BlockKind.Table).ToList();
            Assert.Equal(new[] { "Gas", "Strom" }, tables[0].Rows.Skip(1).Select(r => r[2]));
            Assert.Equal(new[] { "Wasser" }, tables[1].Rows.Skip(1).Select(r => r[2]));
        }

        [Fact]
        public void NothingToReportGivesNoReport()
        {
            // Contract e has no amount, so no costs remain; no appointment has priority "niedrig".
            Assert.Null(report(EnumAuswertungsart.eKostenProMonat, "e|"));
            Assert.Null(report(EnumAuswertungsart.Terminuebersicht, null, false, "niedrig"));
        }

        [Fact]
        public void DialogListsShowPersonsAndTheRunningContractsOfTheChosenOne()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            List<XmlDocument> docs = persons();
            dbh.savePerson(docs[0], null);
            // savePerson returns the new database id, which is used to select the row.
            string idErika = dbh.savePerson(docs[1], null);
            using (DlgReportingSelection dlg = new DlgReportingSelection())
            {
                CtlSpecialList lstPersonen = (CtlSpecialList)dlg.Controls.Find("lstPersonen", true)[0];
                CtlSpecialList lstVertraege = (CtlSpecialList)dlg.Controls.Find("lstVertraege", true)[0];
                // Filling the person list also selects a row.
                typeof(DlgReportingSelection).GetMethod("fillListPersonen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
                Assert.Equal(2, lstPersonen.getRowCount());
                Assert.NotNull(lstPersonen.getSelectedRow());

                lstPersonen.selectRow(idErika, false);
                ((CheckBox)dlg.Controls.Find("chkLaufende", true)[0]).Checked = true;
                // With the running box checked, the chosen person's contracts come without the
                // ended d; each row's Tag holds the contract id.
                typeof(DlgReportingSelection).GetMethod("fillListVertrag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
                Assert.Equal(new[] { "c", "e" }, Enumerable.Range(0, lstVertraege.getRowCount()).Select(i => (string)lstVertraege.getRow(i).Tag));
            }
        }
    }
}
