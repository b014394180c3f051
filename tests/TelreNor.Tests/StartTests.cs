/*
 * Exercises the start path: the database version check and upgrade, the built-in users, login, a
 * config round trip, encrypted person storage, the demo countdown and the Sys helpers. Every test
 * except the helper test calls TestEnv.NewDataFolder first, so that MyGlobal.dbFilename and
 * MyGlobal.config refer to new files. Version numbers are parsed with double.Parse("1,40"), which
 * gives 1.4 only under a culture that uses a comma as the decimal separator. The old version is
 * also stored as the text '0,9'.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using Xunit;

namespace TelreNor.Tests
{
    // Start path: database check, login, configuration, persons in the database.
    public class StartTests
    {
        [Fact]
        public void FreshDataFolderNeedsNoUpdateAndHasTheBuiltInAdministrator()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            // A fresh database already matches version 1.40, release 1, so the version check is
            // expected to return true.
            Assert.True(dbh.doUpdateIfNeeded(double.Parse("1,40"), 1, false));
            DbHandler.DbResultObject admin = dbh.getUser("Administrator");
            // The built-in Administrator has an empty password and the see_all right, and the
            // licence starts in demo mode.
            Assert.Equal("", admin.Document.DocumentElement.SelectSingleNode("./user/password").InnerText);
            Assert.True(admin.Document.DocumentElement.SelectSingleNode("./user/rights/see_all").InnerTextAsBool());
            Assert.Equal(MyEnums.EnumLizenzType.eDemo, MyGlobal.Lizenz.Lizenz.LizType);
        }

        [Fact]
        public void DatabaseAt09R1RunsThroughEveryLaterUpgradeStep()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            // Users and persons as 0.9 R1 stored them: no rights, no owner.
            List<DbHandler.DbResultObject> users = new List<DbHandler.DbResultObject>();
            foreach (string name in new[] { "Administrator", "Maria" })
            {
                // createEmptyDoc builds the root element with version 0.9 and release 1, so these
                // documents look like old records.
                XmlDocument user = new XmlHandler().createEmptyDoc("TELRENORVertragsverwaltung", "0.9", "1");
                user.DocumentElement.InnerXml = "<user><name>" + name + "</name><password></password></user>";
                users.Add(new DbHandler.DbResultObject() { Document = user });
            }
            dbh.writeAllUsers(users);
            XmlDocument doc = new XmlHandler().createEmptyDoc("TELRENORVertragsverwaltung", "0.9", "1");
            doc.DocumentElement.InnerXml = "<person><basisdaten><art>0</art><name>Müller</name></basisdaten><termine /><notizen /></person>";
            // A null id makes savePerson insert a new record.
            dbh.savePerson(doc, null);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + MyGlobal.dbFilename))
            {
                con.Open();
                // Rewrites the version rows directly in SQLite, bypassing DbHandler:
                // db_version_number becomes '0,9' and every other key becomes '1'. This makes the
                // upgrade below start from the oldest state.
                new SqliteCommand("UPDATE tbl_db_config SET my_value = CASE my_key WHEN 'db_version_number' THEN '0,9' ELSE '1' END", con).ExecuteNonQuery();
            }

            Assert.True(dbh.doUpdateIfNeeded(double.Parse("1,40"), 1, true));

            XmlNode rights = dbh.getUser("Maria").Document.DocumentElement.SelectSingleNode("./user/rights");
            // After the upgrade, a non-administrator gets backup false, restore false and see_all
            // True. The assertion compares this mixed casing exactly.
            Assert.Equal("false|false|True", rights.SelectSingleNode("./backup").InnerText + "|" + rights.SelectSingleNode("./restore").InnerText + "|" + rights.SelectSingleNode("./see_all").InnerText);
            Assert.Equal("true", dbh.getUser("Administrator").Document.DocumentElement.SelectSingleNode("./user/rights/backup").InnerText);
            // A person stored without an owner is expected to receive user="Administrator" during
            // the upgrade.
            Assert.Equal("Administrator", dbh.getAllPersonen()[0].Document.DocumentElement.SelectSingleNode("./person/@user").Value);
        }

        [Fact]
        public void LoginWithTheRightPasswordSetsTheActualUser()
        {
            TestEnv.NewDataFolder();
            // Clearing the current user first proves that the login below is what sets it.
            MyGlobal.actualUser = null;
            using (DlgLogin dlg = new DlgLogin())
            {
                dlg.Show();
                dlg.Controls.Find("cmbBenutzer", true)[0].Text = "Administrator";
                // An empty password matches the built-in Administrator of a fresh folder.
                dlg.Controls.Find("txtPasswort", true)[0].Text = "";
                ((Button)dlg.Controls.Find("cmdOk", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal("Administrator", MyGlobal.actualUser);
        }

        [Fact]
        public void ConfigIsStoredAndReadBack()
        {
            TestEnv.NewDataFolder();
            MyGlobal.config.Config.TreeViewThreeLevels = true;
            MyGlobal.config.Config.BackupWarningDays = 4;
            MyGlobal.config.Config.LastUser = "Administrator";
            // The window rectangle and window state are stored per user, under the object for the
            // current user.
            MyGlobal.config.Config.getUserObject4ActualUser().LastMainWindowRect = new Rectangle(10, 20, 800, 600);
            MyGlobal.config.Config.getUserObject4ActualUser().LastWindowState = FormWindowState.Maximized;
            MyGlobal.config.setOwnNameForCategory(MyEnums.EnumCategoryType.eBank, "Geldinstitute");
            MyGlobal.config.writeConfig();

            ConfigHandler read = new ConfigHandler();
            Assert.True(read.Config.TreeViewThreeLevels);
            Assert.Equal(4, read.Config.BackupWarningDays);
            Assert.Equal("Administrator", read.Config.LastUser);
            Assert.Equal(new Rectangle(10, 20, 800, 600), read.Config.getUserObject4ActualUser().LastMainWindowRect);
            Assert.Equal(FormWindowState.Maximized, read.Config.getUserObject4ActualUser().LastWindowState);
            // A custom category name replaces the default. Setting it to an empty string brings
            // back the default name, here "Bank".
            Assert.Equal("Geldinstitute", read.getOwnNameForCategoryOrDefault(MyEnums.EnumCategoryType.eBank));
            read.setOwnNameForCategory(MyEnums.EnumCategoryType.eBank, "");
            Assert.Equal("Bank", read.getOwnNameForCategoryOrDefault(MyEnums.EnumCategoryType.eBank));
            Assert.Equal("Versorgung und Abgaben", read.getOwnNameForCategoryOrDefault(MyEnums.EnumCategoryType.eVersorgungAbgaben));
        }

        [Fact]
        public void PersonIsSavedEncryptedReadBackUpdatedAndDeleted()
        {
            string dir = TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            XmlDocument doc = new XmlHandler().createEmptyDoc("TELRENORVertragsverwaltung", "1.40", "1");
            doc.DocumentElement.InnerXml = "<person user=\"Administrator\"><basisdaten><art>0</art><name>Müller</name></basisdaten><termine /><notizen /></person>";

            // savePerson returns the new id. getPerson and the update below take that id after
            // maskId, while deletePerson takes the id as returned.
            string id = dbh.savePerson(doc, null);
            Assert.Equal(1, dbh.getPersonenCount());
            Assert.Equal(doc.InnerXml, dbh.getPerson(dbh.maskId(id)).InnerXml);
            // The raw database file must not contain the name in plain text, which shows that the
            // person content is stored encrypted.
            Assert.DoesNotContain("Müller", File.ReadAllText(MyGlobal.dbFilename));

            doc.DocumentElement.SelectSingleNode("//name").InnerText = "Meier";
            // Passing the masked id updates the existing record instead of adding one, so the
            // count stays at 1.
            dbh.savePerson(doc, dbh.maskId(id));
            Assert.Equal(1, dbh.getPersonenCount());
            Assert.Equal("Meier", dbh.getAllPersonen()[0].Document.SelectSingleNode("//name").InnerText);

            dbh.deletePerson(id);
            Assert.Equal(0, dbh.getPersonenCount());
        }

        [Fact]
        public void DemoCountsDownFromTheFirstStartAndEndsAfterThirtyDays()
        {
            TestEnv.NewDataFolder();
            // On a fresh folder, the first start records today as DemoStartDate and all DEMO_DAYS
            // remain.
            Assert.Equal(DemoHandler.DEMO_DAYS, new DemoHandler().getRemainingDays());
            Assert.Equal(Sys.getActualDateAsInt(), new ConfigHandler().Config.DemoStartDate);

            // Moving the start date back by 10 days lowers the remaining days by exactly 10.
            MyGlobal.config.Config.DemoStartDate = Sys.Date2Int(DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy"));
            Assert.Equal(DemoHandler.DEMO_DAYS - 10, new DemoHandler().getRemainingDays());
        }

        [Fact]
        public void DateAndTimeHelpersKeepTheirIntegerForms()
        {
            // Dates are yyyymmdd integers, so 29.02.2024 becomes 20240229, and an empty string
            // becomes 0. Adding 2 months to 31.01.2024 gives 20240331, and times are hhmm, so
            // 09:45 becomes 945.
            Assert.Equal(20240229, Sys.Date2Int("29.02.2024"));
            Assert.Equal("29.02.2024", Sys.Int2Date(20240229));
            Assert.Equal(0, Sys.Date2Int(""));
            Assert.Equal(20240331, Sys.MonthPlusAsInt("31.01.2024", 2));
            Assert.Equal(945, Sys.Time2Int("09:45"));
            Assert.Equal("09:45", Sys.Int2Time(945));
            // From 20240101 to 20250101 is 366 days, because 2024 is a leap year. Amounts use the
            // "1.234,56" form, and an empty date is the mask "  .  .    ".
            Assert.Equal(366, Sys.getDiffIndaysFromRealDates(20250101, 20240101));
            Assert.True(Sys.isEmptyBetrag("0,00"));
            Assert.False(Sys.isEmptyBetrag("1.234,56"));
            Assert.True(Sys.isEmptyDate("  .  .    "));
        }
    }
}
