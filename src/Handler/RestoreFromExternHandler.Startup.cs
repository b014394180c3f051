/*
 * Runs a data restore at program start without the database. The user file must exist first; then
 * a wizard shows a login page followed by a restore page. The login page gets this handler, whose
 * checkExternLogin decrypts the whole user file on every call. It scans the file line by line, and
 * the first line whose name and password match decides the answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.PanelsWizzards;

namespace TelreNor.Handler
{
    public partial class RestoreFromExternHandler
    {
        /// <summary>
        /// Startargument RESTORE: Anmeldung gegen externUsers.txt (nur Benutzer mit dem Recht zur
        /// Wiederherstellung), Wahl der Sicherungsdatei, Wiederherstellung. true, wenn sie gelang.
        /// </summary>
        public bool doRestoreFromStartup()
        {
            // Without the user file no login is possible, so the wizard is never opened and the
            // caller gets false.
            if (!doExternUsersFileExist())
            {
                MessageBox.Show("Die Benutzerdatei \"" + getExternUsersFilename() + "\" wurde nicht gefunden.\n\n" +
                    "Eine Datenwiederherstellung beim Programmstart ist daher nicht möglich.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The login page comes first in the list and receives this handler; the restore page
            // gets its own new BackupHandler.
            DlgWizzard.Config conf = new DlgWizzard.Config()
            {
                WindowTitle = "TELRENOR Vertragsverwaltung - Assistent",
                Heading = "Datenwiederherstellung",
                LstPanels = new List<PanelWizBase>() { new PanelWizRestoreLogin(this), new PanelWizRestore(new BackupHandler()) },
                Size = Size.Empty,
                BorderStyle = FormBorderStyle.SizableToolWindow
            };
            using (DlgWizzard dlg = new DlgWizzard(conf))
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                // Only an OK result counts as success; closing or cancelling the dialog returns
                // false.
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Prüft die Anmeldung gegen die Benutzerdatei: null, wenn der Benutzer mit diesem Kennwort
        /// existiert und wiederherstellen darf, sonst der Grund.
        /// </summary>
        public string checkExternLogin(string name, string password)
        {
            // The file is read and decrypted anew on every call; a missing file makes
            // File.ReadAllText throw, so doExternUsersFileExist has to be checked first.
            string text = new CryptHandler().doDecrypt(File.ReadAllText(getExternUsersFilename()));
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Fields are split on the first character of MyConst.DELIMITER, the separator
                // createExternUsersFile writes. Lines with fewer than three fields are skipped,
                // and name and password are compared case-sensitively.
                string[] parts = line.Split(MyConst.DELIMITER[0]);
                if (parts.Length >= 3 && parts[0].Equals(name) && parts[1].Equals(password))
                {
                    // Example: a line with fields name, secret and " True " grants the login. Any
                    // other third field refuses it with the rights message, and no later line is
                    // looked at.
                    if (parts[2].Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
                        return null;
                    return "Sie haben leider nicht das Recht eine Datenwiederherstellung durchzuführen.";
                }
            }
            // Also reached for an empty file or when no line matches both name and password.
            return "Der Benutzername oder das Kennwort ist falsch.";
        }
    }
}
