/*
 * Drives the settings, user and login dialogs and the config and log handlers against a fresh data
 * folder, then checks what ended up in storage. Each test first calls TestEnv.NewDataFolder, so
 * MyGlobal.dbFilename and MyGlobal.config refer to new files. Several tests assign
 * MyGlobal.actualUser, which the dialogs and getUserObject4ActualUser read, so the order of those
 * assignments inside a test matters. Dialogs are shown, filled through their named child controls
 * and confirmed with PerformClick on the OK button. One test calls a private validation method
 * through reflection instead. Results are checked by reading back through a new ConfigHandler or
 * DbHandler rather than the shared objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Settings, users, change of user and logging.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Searches the whole control tree of the form, because searchAllChildren is true, so
        /// controls inside tab pages and group boxes are found too. Taking [0] means an unknown
        /// name throws IndexOutOfRangeException and a wrong type throws InvalidCastException, so
        /// the test fails at that line.
        /// </summary>
        private static T find<T>(Form dlg, string name) where T : Control
        {
            return (T)dlg.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Builds a user document in the root/user/rights shape that the tests read back. The bool
        /// is concatenated into the text, so true is stored as "True"; restore and see_all are
        /// fixed to False. Name and password are inserted without escaping, so they must not
        /// contain XML markup characters.
        /// </summary>
        private static XmlDocument userDoc(string name, string password, bool backup)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><user><name>" + name + "</name><password>" + password + "</password>" +
                        "<rights><backup>" + backup + "</backup><restore>False</restore><see_all>False</see_all></rights></user></TELRENORVertragsverwaltung>");
            return doc;
        }

        /// <summary>
        /// writeAllUsers takes the complete list, so the new user is appended to everything already
        /// stored, and the whole list is written back. The added user always gets the backup right.
        /// </summary>
        private static void addUser(string name, string password)
        {
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            users.Add(new DbHandler.DbResultObject() { Document = userDoc(name, password, true) });
            dbh.writeAllUsers(users);
        }

        [Fact]
        public void SettingsOfEachTabAreStoredOnOk()
        {
            TestEnv.NewDataFolder();
            using (DlgParameter dlg = new DlgParameter() { Users = new DbHandler(MyGlobal.dbFilename).getAllUsers() })
            {
                dlg.Show();
                find<CheckBox>(dlg, "chkAutobackup").Checked = true;
                find<NumericUpDown>(dlg, "upAutobackup").Value = 5;
                find<ComboBox>(dlg, "cmbBackupWarning").SelectedIndex = 4;
                find<CheckBox>(dlg, "chkTerminProgramm").Checked = false;
                find<ComboBox>(dlg, "cmbProxy").SelectedIndex = 1;
                find<TextBox>(dlg, "txtIp").Text = "localhost";
                find<TextBox>(dlg, "numPort").Text = "8080";
                find<CheckBox>(dlg, "chkTabPageSymbols").Checked = false;
                find<ComboBox>(dlg, "cmbTreeViewLevels").SelectedIndex = 1;
                // Clicking OK moves the edited values into MyGlobal.config. The assertions further
                // down only pass because the values are written to disk afterwards and read back.
                find<Button>(dlg, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // Writes the shared config to its file, so that the new ConfigHandler below reads the
            // values from storage and not from memory.
            MyGlobal.config.writeConfig();

            ConfigHandler read = new ConfigHandler();
            Assert.True(read.Config.AutobackupActivated);
            Assert.Equal(5, read.Config.AutobackupCount);
            Assert.Equal(4, read.Config.BackupWarningDays);
            Assert.False(read.Config.TerminerinnerungProgrammstart);
            // Proxy combo index 1, together with the host and port text boxes, is expected to
            // produce a proxy whose ToString is "host:port", here "localhost:8080".
            Assert.Equal("localhost:8080", read.createProxyConfig().ToString());
            Assert.False(read.Config.TabPageSymbols);
            // Index 1 in the levels combo is what turns TreeViewThreeLevels on. Index 4 in the
            // warning combo above is stored as 4 days.
            Assert.True(read.Config.TreeViewThreeLevels);
        }

        [Fact]
        public void NewUserFromTheUserDialogIsStoredAndCanLogIn()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            using (DlgUser dlg = new DlgUser() { Users = users })
            {
                dlg.Show();
                find<TextBox>(dlg, "txtName").Text = "Hans";
                find<TextBox>(dlg, "txtPassword").Text = "geheim";
                find<TextBox>(dlg, "txtPasswordRepeat").Text = "geheim";
                find<CheckBox>(dlg, "chkBackup").Checked = true;
                find<Button>(dlg, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // The dialog only hands back the entered values. The test builds the user document
                // from Username, Password and RightBackup itself and writes the list after the
                // dialog is disposed.
                users.Add(new DbHandler.DbResultObject() { Document = userDoc(dlg.Username, dlg.Password, dlg.RightBackup) });
                Assert.False(dlg.RightRestore);
                Assert.False(dlg.RightSeeAll);
            }
            dbh.writeAllUsers(users);

            // CameFromChangeUser puts the login dialog into change-user mode, whose window title
            // is checked next. The login can only succeed because the new user was written to the
            // database beforehand.
            using (DlgLogin login = new DlgLogin() { CameFromChangeUser = true })
            {
                login.Show();
                Assert.Equal("Benutzer wechseln", login.Text);
                find<ComboBox>(login, "cmbBenutzer").Text = "Hans";
                find<TextBox>(login, "txtPasswort").Text = "geheim";
                find<Button>(login, "cmdOk").PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // A successful login sets the global current user to the chosen name.
            Assert.Equal("Hans", MyGlobal.actualUser);
            // Reads the stored user back and checks that the backup right ticked in the dialog
            // survived as a boolean.
            Assert.True(dbh.getUser("Hans").Document.DocumentElement.SelectSingleNode("./user/rights/backup").InnerTextAsBool());
        }

        [Fact]
        public void UserDialogRefusesADuplicateNameAndADifferentRepeat()
        {
            TestEnv.NewDataFolder();
            addUser("Hans", "");
            List<DbHandler.DbResultObject> users = new DbHandler(MyGlobal.dbFilename).getAllUsers();
            // getInputError is private, so reflection is used to reach it. It returns an error
            // text, or null when the input is valid, which lets these checks run without showing
            // the dialog.
            MethodInfo check = typeof(DlgUser).GetMethod("getInputError", BindingFlags.NonPublic | BindingFlags.Instance);
            using (DlgUser dlg = new DlgUser() { Users = users })
            {
                // A lower-case spelling of the stored name is still reported as a duplicate, so
                // the comparison ignores case.
                find<TextBox>(dlg, "txtName").Text = "hans";
                Assert.Contains("bereits vorhanden", (string)check.Invoke(dlg, null));
                find<TextBox>(dlg, "txtName").Text = "Maria";
                // A password is set while the repeat field stays empty, so the mismatch message is
                // expected.
                find<TextBox>(dlg, "txtPassword").Text = "a";
                Assert.Contains("Wiederholung", (string)check.Invoke(dlg, null));
            }
            // Changing a user keeps his own name without counting it as a duplicate.
            using (DlgUser dlg = new DlgUser() { Users = users, User = users.Find(u => u.Document.InnerXml.Contains("Hans")) })
            {
                // With User set to the entry being edited, the check must return null even though
                // that name already exists in the list.
                Assert.Null(check.Invoke(dlg, null));
            }
        }

        [Fact]
        public void OnlyAdministratorManagesUsersAndOthersChangeOnlyThemselves()
        {
            TestEnv.NewDataFolder();
            addUser("Hans", "");
            List<DbHandler.DbResultObject> users = new DbHandler(MyGlobal.dbFilename).getAllUsers();
            using (DlgParameter dlg = new DlgParameter() { Users = users })
            {
                dlg.Show();
                ListBox lb = find<ListBox>(dlg, "lbBenutzer");
                // With the default current user, the list opens on Administrator. New is enabled,
                // while Delete stays disabled for Administrator and becomes enabled once another
                // user is selected.
                Assert.Equal("Administrator", lb.SelectedItem.ToString());
                Assert.True(find<Button>(dlg, "cmdNew").Enabled);
                Assert.False(find<Button>(dlg, "cmdDelete").Enabled);
                lb.SelectedIndex = lb.FindStringExact("Hans");
                Assert.True(find<Button>(dlg, "cmdDelete").Enabled);
            }

            // Changing the global user before building the second dialog is what makes it enable
            // fewer buttons.
            MyGlobal.actualUser = "Hans";
            using (DlgParameter dlg = new DlgParameter() { Users = users })
            {
                dlg.Show();
                ListBox lb = find<ListBox>(dlg, "lbBenutzer");
                Assert.False(find<Button>(dlg, "cmdNew").Enabled);
                Assert.False(find<Button>(dlg, "cmdDelete").Enabled);
                Assert.True(find<Button>(dlg, "cmdChange").Enabled);
                // For a non-administrator, Change is enabled on his own entry and disabled as soon
                // as another entry is selected.
                lb.SelectedIndex = lb.FindStringExact("Administrator");
                Assert.False(find<Button>(dlg, "cmdChange").Enabled);
            }
            // A user may change his name and password, but not his rights.
            using (DlgUser dlg = new DlgUser() { Users = users, User = users.Find(u => u.Document.InnerXml.Contains("Hans")) })
            {
                dlg.Show();
                Assert.True(find<TextBox>(dlg, "txtName").Enabled);
                Assert.False(find<GroupBox>(dlg, "grpRights").Enabled);
            }
            // The Administrator keeps his name.
            MyGlobal.actualUser = "Administrator";
            using (DlgUser dlg = new DlgUser() { Users = users, User = users.Find(u => u.Document.InnerXml.Contains("Administrator")) })
            {
                dlg.Show();
                Assert.False(find<TextBox>(dlg, "txtName").Enabled);
            }
        }

        [Fact]
        public void RenamedAndDeletedUsersAreCarriedIntoTheConfig()
        {
            TestEnv.NewDataFolder();
            // getUserObject4ActualUser keys the per-user settings by MyGlobal.actualUser, so the
            // global user must be set before each call to store the value under the right name.
            MyGlobal.actualUser = "Hans";
            MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson = "hans-person";
            MyGlobal.actualUser = "Maria";
            MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson = "maria-person";
            // Renames are passed as "old|new" strings and deletions as plain names. Both only
            // change the in-memory config until writeConfig runs.
            MyGlobal.config.changeChangedUsersConfig(new List<string>() { "Hans|Hansi" });
            MyGlobal.config.deleteDeletedUsersConfig(new List<string>() { "Maria" });
            MyGlobal.config.writeConfig();

            ConfigHandler read = new ConfigHandler();
            // After the rename, the stored value is found under the new name.
            MyGlobal.actualUser = "Hansi";
            Assert.Equal("hans-person", read.Config.getUserObject4ActualUser().LastSelectedPerson);
            MyGlobal.actualUser = "Maria";
            // The deleted user's settings are gone, so a lookup returns an object whose
            // LastSelectedPerson is null.
            Assert.Null(read.Config.getUserObject4ActualUser().LastSelectedPerson);
        }

        [Fact]
        public void LoggingControlFileIsWrittenAndRemoved()
        {
            string dir = TestEnv.NewDataFolder();
            // The control file is expected directly in the data folder that NewDataFolder
            // returned.
            string control = Path.Combine(dir, LogHandler.FILENAME_CONTROL);
            LogHandler lhdl = LogHandler.getInstance();
            // Writes the activation flag and the log level. The level is stored as the integer
            // value of the enum, which is what the assertion below compares.
            lhdl.createControlFile(true, LogHandler.EnumLogLevel.eAll);
            XmlDocument doc = new XmlDocument();
            doc.Load(control);
            Assert.True(doc.DocumentElement.SelectSingleNode("./activated").InnerTextAsBool());
            Assert.Equal((int)LogHandler.EnumLogLevel.eAll, doc.DocumentElement.SelectSingleNode("./loglevel").InnerTextAsInt());
            lhdl.deleteControlFile();
            // deleteControlFile removes the file from disk, not just its content.
            Assert.False(File.Exists(control));
        }
    }
}
