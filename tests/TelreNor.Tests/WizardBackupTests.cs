/*
 * xUnit tests that drive the copy, assign, assign-user, backup and restore wizards the way a user
 * would, then check the returned result document and the stored data. savePerson writes a person
 * with contracts through DbHandler, handler fills a WizzardHandler's extra data with the
 * preselection, and run steps a non-modal DlgWizzard through every panel and returns its document.
 * Each test calls TestEnv.NewDataFolder before it builds a DbHandler on MyGlobal.dbFilename.
 * Autobackup and the extern login are called directly without a wizard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using TelreNor.PanelsWizzards;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Wizards: copy, move, persons to users, backup, restore, autobackup.
    /// </summary>
    public class WizardBackupTests
    {
        /// <summary>
        /// Builds a person document whose vertrag elements get pos 1, 2, … in argument order, so
        /// ids "v1","v2" give v1 pos 1 and v2 pos 2. It saves the document with a null id and
        /// returns the string that the tests then use as the person's database id.
        /// </summary>
        private static string savePerson(DbHandler dbh, string name, string user, params string[] vertragIds)
        {
            // Stays empty when no ids are passed, so the person has no contracts.
            string vertraege = "";
            for (int i = 0; i < vertragIds.Length; i++)
                vertraege += "<vertrag id=\"" + vertragIds[i] + "\" art=\"eStromvertrag\" itemtype=\"" + (int)MyEnums.EnumItemType.eStromvertrag +
                             "\" pos=\"" + (i + 1) + "\"><basisdaten /></vertrag>";
            XmlDocument doc = new XmlDocument();
            // The user attribute records the person's owner, which the assign-user test later
            // rewrites and filters on.
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person user=\"" + user + "\"><basisdaten><art>0</art>" +
                        "<anrede item=\"Herr\">1</anrede><titel /><vorname>Max</vorname><name>" + name + "</name><firma /></basisdaten>" +
                        "<termine><liste /></termine><notizen />" + vertraege + "</person></TELRENORVertragsverwaltung>");
            return dbh.savePerson(doc, null);
        }

        /// <summary>
        /// Person and contract may be null; the backup and restore tests pass null for both, and
        /// the assign-user test passes null for the contract.
        /// </summary>
        private static WizzardHandler handler(string person, string vertrag)
        {
            WizzardHandler whdl = new WizzardHandler();
            whdl.DicExtraData.Add("preselected_person", person);
            whdl.DicExtraData.Add("preselected_person_name", "Max A");
            whdl.DicExtraData.Add("preselected_vertrag", vertrag);
            // Every config built from this handler gets a BackupHandler under "bhdl", whichever
            // wizard type is created.
            whdl.DicExtraData.Add("bhdl", new BackupHandler());
            return whdl;
        }

        /// <summary>
        /// Steps through the wizard as the user does (not modal): fill(page) on every page, then Next,
        /// and Finish on the last page. Returns the result document (null when a check refused).
        /// </summary>
        private static XmlDocument run(DlgWizzard.Config conf, Action<PanelWizBase> fill)
        {
            using (DlgWizzard dlg = new DlgWizzard(conf))
            {
                dlg.Show();
                // fill runs once per panel in order, and pages change only between panels. With
                // three steps, fill runs three times and doPageChange(true) twice, and the last
                // page is finished by doCloseDialog.
                for (int i = 0; i < conf.Steps; i++)
                {
                    fill(conf.LstPanels[i]);
                    if (i < conf.Steps - 1)
                        dlg.doPageChange(true);
                }
                dlg.doCloseDialog();
                // Doc is read inside the using block, before the dialog is disposed.
                return dlg.Doc;
            }
        }

        private static int personCount()
        {
            // Counts with a new DbHandler, so the count reflects what is stored, with the final
            // argument false.
            return new DbHandler(MyGlobal.dbFilename).getAllPersonen(null, null, null, null, false).Count;
        }

        [Fact]
        public void CopyWizardGivesTheContractAndEitherAnotherPersonOrNone()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            string a = savePerson(dbh, "A", "Administrator", "v1", "v2");
            string b = savePerson(dbh, "B", "Administrator");
            WizzardHandler whdl = handler(a, "v2");

            // The source person a is preselected, so the selection page refuses it and accepts b.
            XmlDocument doc = run(whdl.createConfig(WizzardHandler.EnumWizzardType.eCopy, WizzardHandler.EnumWizzardSubType.eNone), p =>
            {
                if (p is PanelWizPersonSelection)
                {
                    Assert.False(((PanelWizPersonSelection)p).selectPerson(a));
                    Assert.True(((PanelWizPersonSelection)p).selectPerson(b));
                }
            });
            Assert.Equal("v2", doc.DocumentElement.SelectSingleNode("./values/selected_vertrag/vertrag").Attributes["id"].InnerText);
            Assert.Equal(b, doc.DocumentElement.SelectSingleNode("./values/selected_person/database_id").InnerText);

            // the first choice keeps the copy with the same person: no target id
            doc = run(whdl.createConfig(WizzardHandler.EnumWizzardType.eCopy, WizzardHandler.EnumWizzardSubType.eNone), p => { });
            // With no person chosen, the result still names the contract but has no target
            // database_id.
            Assert.Equal("v2", doc.DocumentElement.SelectSingleNode("./values/selected_vertrag/vertrag").Attributes["id"].InnerText);
            Assert.Null(doc.DocumentElement.SelectSingleNode("./values/selected_person/database_id"));
        }

        [Fact]
        public void AssignWizardMovesTheContractToTheEndOfTheTargetPerson()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            string a = savePerson(dbh, "A", "Administrator", "v1", "v2");
            string b = savePerson(dbh, "B", "Administrator", "w1");

            // conf is kept so the lambda can tell the third panel, the target selection, from the
            // others.
            DlgWizzard.Config conf = handler(a, "v1").createConfig(WizzardHandler.EnumWizzardType.eAssign, WizzardHandler.EnumWizzardSubType.eNone);
            // the target page no longer offers the source person
            XmlDocument doc = run(conf, p => Assert.True(p != conf.LstPanels[2] || !((PanelWizPersonSelection)p).selectPerson(a)));
            string src = doc.DocumentElement.SelectSingleNode("./values/selected_source_person/database_id").InnerText;
            string tgt = doc.DocumentElement.SelectSingleNode("./values/selected_target_person/database_id").InnerText;
            string v = doc.DocumentElement.SelectSingleNode("./values/selected_vertrag/vertrag").GetAttributeValueAsString("id");
            // Source, target and contract come out of the result document as a, b and "v1".
            Assert.Equal(new[] { a, b, "v1" }, new[] { src, tgt, v });

            // Performs the move that the wizard result describes.
            new AssignHandler().doChangeAssign(src, tgt, v);
            Assert.Equal(new[] { "v2" }, dbh.getPerson(a).SelectNodes("//vertrag/@id").Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("1", dbh.getPerson(a).SelectSingleNode("//vertrag/@pos").Value);
            XmlNode moved = dbh.getPerson(b).SelectSingleNode("//vertrag[@id='v1']");
            // b already had w1 at pos 1, so the moved contract is appended at pos 2.
            Assert.Equal("2", moved.Attributes["pos"].Value);
        }

        [Fact]
        public void AssignUserWizardGivesRowsAndTheUserThenSeesOnlyHisPersons()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            // Reads the stored user list, appends Hans with every right False, and writes the
            // whole list back.
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            XmlDocument hans = new XmlDocument();
            hans.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><user><name>Hans</name><password /><rights>" +
                         "<backup>False</backup><restore>False</restore><see_all>False</see_all></rights></user></TELRENORVertragsverwaltung>");
            users.Add(new DbHandler.DbResultObject() { Document = hans });
            dbh.writeAllUsers(users);
            string a = savePerson(dbh, "A", "Administrator");
            string b = savePerson(dbh, "B", "Administrator");

            // The lambda casts every panel to PanelWizAssignUser, and it gives person b to Hans.
            XmlDocument doc = run(handler(a, null).createConfig(WizzardHandler.EnumWizzardType.eAssignUser, WizzardHandler.EnumWizzardSubType.eNone),
                p => ((PanelWizAssignUser)p).assignUser(b, "Hans"));

            // as FrmMain.doAssignUser stores the result
            foreach (XmlNode row in doc.DocumentElement.SelectNodes("./values/rows/row"))
            {
                string id = row.SelectSingleNode("./person_database_id").InnerText;
                XmlDocument person = dbh.getPerson(id);
                // Copies the row's user into the person's user attribute, and saving with the
                // existing id stores the change under the same database id.
                person.DocumentElement.SelectSingleNode("./person").Attributes["user"].Value = row.SelectSingleNode("./user").InnerText;
                dbh.savePerson(person, id);
            }
            // A static setting; the listing with true as last argument then returns only persons
            // owned by Hans, which is just b.
            MyGlobal.actualUser = "Hans";
            Assert.Equal(new[] { b }, dbh.getAllPersonen(null, null, null, null, true).Select(x => x.DatabaseId));
        }

        [Fact]
        public void BackupThenRestoreBringsBackDatabaseAndDocuments()
        {
            string data = TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            savePerson(dbh, "A", "Administrator");
            Directory.CreateDirectory(Path.Combine(data, "documentstore"));
            File.WriteAllText(Path.Combine(data, "documentstore", "doc1.txt"), "Inhalt");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            XmlDocument doc = run(handler(null, null).createConfig(WizzardHandler.EnumWizzardType.eBackup, WizzardHandler.EnumWizzardSubType.eNone),
                p => ((PanelWizBackup)p).FileName = file);
            Assert.NotNull(doc);
            Assert.True(File.Exists(file + ".vw1"));
            // A successful backup also stores today's date, as Sys.getActualDateAsInt gives it, in
            // the config, read back through a new ConfigHandler.
            Assert.Equal(Sys.getActualDateAsInt(), new ConfigHandler().Config.BackupLastDate);

            // Changes made after the backup (a second person, doc1 replaced by doc2) must vanish
            // on restore.
            savePerson(dbh, "B", "Administrator");
            File.Delete(Path.Combine(data, "documentstore", "doc1.txt"));
            File.WriteAllText(Path.Combine(data, "documentstore", "doc2.txt"), "neu");
            Assert.Equal(2, personCount());

            doc = run(handler(null, null).createConfig(WizzardHandler.EnumWizzardType.eRestore, WizzardHandler.EnumWizzardSubType.eNone),
                p => ((PanelWizRestore)p).FileName = file + ".vw1");
            Assert.NotNull(doc);
            // Back to one person, and only doc1.txt remains, so restore replaces the database and
            // the documentstore folder instead of merging them.
            Assert.Equal(1, personCount());
            Assert.Equal(new[] { "doc1.txt" }, Directory.GetFiles(Path.Combine(data, "documentstore")).Select(Path.GetFileName));
        }

        [Fact]
        public void RestoreOfAFileThatIsNoBackupChangesNothing()
        {
            TestEnv.NewDataFolder();
            savePerson(new DbHandler(MyGlobal.dbFilename), "A", "Administrator");
            // Plain text with no backup content; doRestore has to throw and leave the single
            // person in place.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "keine Sicherung");
            Assert.ThrowsAny<Exception>(() => new BackupHandler().doRestore(file));
            Assert.Equal(1, personCount());
        }

        [Fact]
        public void AutobackupLeavesTodaysGenerationAndKeepsOnlyTheConfiguredCount()
        {
            TestEnv.NewDataFolder();
            // A unique folder keeps other runs' files out of the count.
            string dir = Path.Combine(Path.GetTempPath(), "autobackup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Three older generations, named by yyyyMMdd date.
            foreach (string d in new[] { "20200101", "20200102", "20200103" })
                File.WriteAllText(Path.Combine(dir, "autobackup_" + d + ".vw1"), "alt");
            // After today's backup there are four files; with a count of 2 the two oldest,
            // 20200101 and 20200102, must go.
            MyGlobal.config.Config.AutobackupCount = 2;

            new AutobackupHandler(dir).doAutobackup();

            string today = "autobackup_" + DateTime.Now.ToString("yyyyMMdd") + ".vw1";
            // Sorted by name; the dated names sort by date, so 20200103 comes before today's.
            Assert.Equal(new[] { "autobackup_20200103.vw1", today }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
            // Today's generation must have content, unlike a placeholder.
            Assert.True(new FileInfo(Path.Combine(dir, today)).Length > 0);
        }

        [Fact]
        public void ExternLoginNeedsTheRightPasswordAndTheRestoreRight()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            XmlDocument hans = new XmlDocument();
            // Hans has the right password "geheim" but no restore right.
            hans.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><user><name>Hans</name><password>geheim</password><rights>" +
                         "<backup>True</backup><restore>False</restore><see_all>True</see_all></rights></user></TELRENORVertragsverwaltung>");
            users.Add(new DbHandler.DbResultObject() { Document = hans });
            dbh.writeAllUsers(users);
            RestoreFromExternHandler rh = new RestoreFromExternHandler();
            // The extern users file is written before any extern login is checked.
            rh.createExternUsersFile();

            // null means the login is accepted, here Administrator with an empty password.
            Assert.Null(rh.checkExternLogin("Administrator", ""));
            // A correct password is still refused when the user lacks the restore right.
            Assert.Contains("nicht das Recht", rh.checkExternLogin("Hans", "geheim"));
            Assert.Contains("Kennwort ist falsch", rh.checkExternLogin("Administrator", "falsch"));
        }
    }
}
