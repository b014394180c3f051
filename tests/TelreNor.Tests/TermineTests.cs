/*
 * Tests appointment handling in the entry dialog, the list on a person panel, the reminder dialog
 * and the overview dialog. The helpers write termin XML for a person and one contract straight
 * into the database, so the dialogs created afterwards find the appointments. Dates inside the XML
 * are dd.MM.yyyy strings, while datum_reminder and the reminder checks use yyyymmdd integers. The
 * today and dayPlus helpers produce those integers relative to the current day, so the reminder
 * tests do not depend on the calendar date. Sorting and filtering are checked only through the
 * counts and the order the dialogs return.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Panels;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Appointments on the panels, the overview and the reminders.
    /// </summary>
    public class TermineTests
    {
        /// <summary>
        /// Builds one termin element with priority and reminder choice fixed. The reminder date is
        /// written as given, and 0 means no reminder date. Text is concatenated without escaping.
        /// </summary>
        private static string termin(int pos, string datum, string uhrzeit, string bez, int reminder, bool done)
        {
            return "<termin pos=\"" + pos + "\"><datum>" + datum + "</datum><uhrzeit>" + uhrzeit + "</uhrzeit><bezeichnung>" + bez +
                   "</bezeichnung><bemerkung /><prioritaet item=\"hoch\">2</prioritaet><erinnerung item=\"1 Tag vorher\">2</erinnerung>" +
                   "<is_executed>" + (done ? "true" : "false") + "</is_executed><datum_reminder>" + reminder + "</datum_reminder></termin>";
        }

        /// <summary>
        /// Puts personTermine into the person's own list and vertragTermine into a single power
        /// contract with a new Guid id. Returns the id that DbHandler assigns.
        /// </summary>
        private static string savePerson(string name, string personTermine, string vertragTermine)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person user=\"Administrator\">" +
                        "<basisdaten><art>0</art><anrede item=\"Herr\">1</anrede><titel /><vorname>Max</vorname><name>" + name + "</name><firma />" +
                        "<ort>Berlin</ort></basisdaten><termine><liste>" + personTermine + "</liste></termine><notizen />" +
                        "<vertrag id=\"" + System.Guid.NewGuid() + "\" art=\"eStromvertrag\" itemtype=\"" + (int)MyEnums.EnumItemType.eStromvertrag +
                        "\" pos=\"1\"><basisdaten /><termine><liste>" + vertragTermine + "</liste></termine></vertrag></person></TELRENORVertragsverwaltung>");
            return new DbHandler(MyGlobal.dbFilename).savePerson(doc, null);
        }

        private static int today { get { return Sys.getActualDateAsInt(); } }

        /// <summary>
        /// Builds the yyyymmdd form of today plus the given days. For example, 5 days after
        /// 28.12.2026 gives 2027*10000 + 1*100 + 2 = 20270102, because AddDays crosses the month
        /// and year.
        /// </summary>
        private static int dayPlus(int days)
        {
            System.DateTime d = System.DateTime.Today.AddDays(days);
            return d.Year * 10000 + d.Month * 100 + d.Day;
        }

        [Fact]
        public void ReminderDateFollowsDateAndChoice()
        {
            // Choice 1 keeps the date, choice 2 goes back one day, choice 5 back seven days, and
            // the last ERINNERUNGEN entry back one month. The day before 01.03.2026 gives
            // 20260228, and choice 0 or an empty date gives 0.
            Assert.Equal(20261220, DlgTermin.computeReminderDate("20.12.2026", 1));
            Assert.Equal(20261219, DlgTermin.computeReminderDate("20.12.2026", 2));
            Assert.Equal(20261213, DlgTermin.computeReminderDate("20.12.2026", 5));
            Assert.Equal(20261120, DlgTermin.computeReminderDate("20.12.2026", DlgTermin.ERINNERUNGEN.Length - 1));
            Assert.Equal(20260228, DlgTermin.computeReminderDate("01.03.2026", 2));
            Assert.Equal(0, DlgTermin.computeReminderDate("20.12.2026", 0));
            Assert.Equal(0, DlgTermin.computeReminderDate("  .  .    ", 3));
        }

        [Fact]
        public void EntryDialogWritesEveryTerminChild()
        {
            XmlDocument doc = new XmlDocument();
            // The input has reminder date 0 and the empty time mask, and the reminder choice is
            // swapped to 5. This shows that the dialog recomputes datum_reminder itself.
            doc.LoadXml(termin(1, "20.12.2026", "  :  ", "Arzt", 0, true).Replace("<erinnerung item=\"1 Tag vorher\">2</erinnerung>", "<erinnerung item=\"1 Woche vorher\">5</erinnerung>"));
            using (DlgTermin dlg = new DlgTermin())
            {
                dlg.Node = doc.DocumentElement;
                // Reading Node back writes the dialog's values into the node. The empty time mask
                // comes back as "", and datum_reminder as 20261213.
                XmlNode n = dlg.Node;
                foreach (string child in new[] { "datum", "uhrzeit", "bezeichnung", "bemerkung", "prioritaet", "datum_reminder", "erinnerung", "is_executed" })
                {
                    Assert.NotNull(n.SelectSingleNode("./" + child));
                }
                Assert.Equal("20.12.2026", n["datum"].InnerText);
                Assert.Equal("", n["uhrzeit"].InnerText);
                Assert.Equal("hoch", n["prioritaet"].GetAttribute("item"));
                Assert.Equal("1 Woche vorher", n["erinnerung"].GetAttribute("item"));
                Assert.Equal("20261213", n["datum_reminder"].InnerText);
                Assert.Equal("true", n["is_executed"].InnerText);
            }
        }

        [Fact]
        public void PanelListAddsSortsMarksDoneAndDeletes()
        {
            TestEnv.NewDataFolder();
            PanelPerson panel = new PanelPerson();
            // Uses the first CtlSpecialList that findControlsByType finds on the panel.
            CtlSpecialList lst = (CtlSpecialList)Sys.findControlsByType(panel, new List<System.Windows.Forms.Control>(), typeof(CtlSpecialList))[0];
            TerminListHandler hdl = new TerminListHandler(panel, lst);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(termin(0, "05.01.2027", "14:30", "Spät", 0, false));
            hdl.addTermin(doc.DocumentElement);
            doc.LoadXml(termin(0, "05.01.2027", "09:00", "Früh", 0, false));
            // Both entries fall on the same date, so the later-added 09:00 entry is expected to
            // sort ahead of 14:30.
            hdl.addTermin(doc.DocumentElement);

            Assert.Equal(2, lst.getRowCount());
            Assert.Equal("Früh", ((XmlNode)lst.getRow(0).Tag)["bezeichnung"].InnerText);

            // toggleExecuted flips is_executed in the row's XML and sets column 3 to "erledigt". A
            // second call sets it back to "false".
            hdl.toggleExecuted(lst.getRow(0));
            XmlDocument saved = new XmlDocument();
            saved.LoadXml(lst.getXmlValue());
            Assert.Equal("true", saved.SelectSingleNode("//termin[bezeichnung='Früh']/is_executed").InnerText);
            Assert.Equal("erledigt", lst.getRow(0).getColumnText(3));
            hdl.toggleExecuted(lst.getRow(0));
            saved.LoadXml(lst.getXmlValue());
            Assert.Equal("false", saved.SelectSingleNode("//termin[bezeichnung='Früh']/is_executed").InnerText);

            lst.selectLastRow();
            // The last row is the 14:30 entry, so only the 09:00 entry remains.
            panel.DeleteInList(lst, false);
            Assert.Equal(1, lst.getRowCount());
            Assert.Equal("Früh", ((XmlNode)lst.getRow(0).Tag)["bezeichnung"].InnerText);
        }

        [Fact]
        public void ReminderFiltersSkipDoneAndFollowTheDate()
        {
            TestEnv.NewDataFolder();
            // Of the five entries, the done one and the one with reminder 0 are expected never to
            // be counted. The reminder count is 2, and the three filters give 1, 2 and 3.
            savePerson("A",
                termin(1, "01.01.2020", "10:00", "Vergangen", dayPlus(-3), false) +
                termin(2, "01.01.2020", "11:00", "Erledigt", dayPlus(-1), true) +
                termin(3, "01.01.2020", "12:00", "Ohne", 0, false),
                termin(1, "01.01.2030", "08:00", "Heute", today, false) +
                termin(2, "01.01.2030", "09:00", "Zukunft", dayPlus(5), false));

            DlgTerminReminder dlg = new DlgTerminReminder(true);
            Assert.Equal(2, dlg.getCountForReminder());
            string[] f = DlgTerminReminder.FILTER;
            dlg.fillList(f[1]);
            Assert.Equal(1, dlg.getCount());
            dlg.fillList(f[2]);
            Assert.Equal(2, dlg.getCount());
            dlg.fillList(f[3]);
            Assert.Equal(3, dlg.getCount());
            dlg.Dispose();
        }

        [Fact]
        public void MarkingDoneInTheReminderIsStored()
        {
            TestEnv.NewDataFolder();
            string id = savePerson("A", termin(1, "01.01.2020", "10:00", "Fällig", today, false), "");
            DlgTerminReminder dlg = new DlgTerminReminder();
            Assert.Equal(1, dlg.getCountForReminder());

            // Fetches the due appointments from the database and marks them done through the
            // dialog. The change must reach the stored person, and the dialog's list becomes
            // empty.
            List<DbHandler.TerminObject> due = new DbHandler(MyGlobal.dbFilename).getAllTermine(DbHandler.EnumTermine.eReminderDateReached, true);
            dlg.setExecuted(due);

            Assert.Equal(0, dlg.getCount());
            Assert.Equal("true", new DbHandler(MyGlobal.dbFilename).getPerson(id).SelectSingleNode("//termin/is_executed").InnerText);
            dlg.Dispose();
        }

        [Fact]
        public void OverviewListsAllPersonsByDateAndTime()
        {
            TestEnv.NewDataFolder();
            // The overview mixes appointments of all persons and of contracts, sorted by date and
            // then time. A blank time sorts before timed entries on the same day (B2 before B3),
            // and a done entry (A3) is still listed.
            savePerson("A", termin(1, "03.02.2027", "15:00", "A3", 0, true) + termin(2, "20.01.2041", "08:00", "A4", 0, false), termin(1, "01.02.2027", "10:00", "AV1", 0, false));
            savePerson("B", termin(1, "03.02.2027", "09:30", "B3", 0, false) + termin(2, "03.02.2027", "", "B2", 0, false) + termin(3, "05.03.1995", "10:00", "B1", 0, false), "");

            using (DlgTerminUebersicht dlg = new DlgTerminUebersicht())
            {
                Assert.Equal(new[] { "B1", "AV1", "B2", "B3", "A3", "A4" }, dlg.Termine.Select(t => t.Bezeichnung));
                DbHandler.TerminObject v = dlg.Termine[1];
                Assert.Equal(MyEnums.EnumItemType.eStromvertrag, v.ItemType);
                // The contract appointment carries the contract's item type and gets a non-empty
                // contract text, while a person's own appointment gets "". With no time,
                // composeDatumUhrzeit returns the date alone.
                Assert.NotEqual("", DlgTerminUebersicht.composeVertrag(v));
                Assert.Equal("", DlgTerminUebersicht.composeVertrag(dlg.Termine[2]));
                Assert.Equal("03.02.2027", new TextComposer().composeDatumUhrzeit(dlg.Termine[2]));
            }
        }
    }
}
