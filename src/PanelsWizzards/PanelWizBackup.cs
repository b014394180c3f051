/*
 * A wizard page for a manual backup into a file the user chooses. It starts with the default file
 * name from the BackupHandler, and the browse button opens a save dialog limited to the backup
 * suffix. plausi checks the name, completes the suffix and runs the backup itself, so a true
 * result means the backup has been written. Any failure shows a message and returns false so the
 * wizard stays on the page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Manuelle Datensicherung in eine Datei, die der Benutzer wählt. Fertigstellen sichert.
    /// </summary>
    public class PanelWizBackup : PanelWizBase
    {
        private BackupHandler _bhdl;
        private TextBox txtFile;

        public PanelWizBackup(BackupHandler bhdl)
            : base("Die Datensicherung speichert alle Vertragsnehmer, Verträge, Benutzer, Einstellungen und Dokumente in einer Datei. " +
                   "Bitte wählen Sie, wo die Datensicherung gespeichert werden soll, z.B. auf einem USB-Stick, und klicken Sie auf \"Fertigstellen\".")
        {
            _bhdl = bhdl;
            txtFile = addInputRow("Sicherungsdatei:", cmdSearch_Click);
            txtFile.Text = _bhdl.getDefaultBackupFilename();
        }

        public string FileName
        {
            get { return txtFile.Text.Trim(); }
            set { txtFile.Text = value; }
        }

        public override bool plausi()
        {
            // Relative names are resolved against the current directory before the directory is
            // checked, and the folder must already exist because no folder is created here.
            if (FileName.Length == 0 || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(FileName))))
            {
                showMessage("Bitte geben Sie eine Sicherungsdatei in einem vorhandenen Verzeichnis an.");
                return false;
            }
            // Appends the suffix when it is missing, ignoring case: "daten" gets "." plus the
            // suffix added, while a name that already ends in it in upper case is left as it is.
            if (!FileName.EndsWith("." + MyConst.FILE_SUFFIX_BACKUP, StringComparison.OrdinalIgnoreCase))
                FileName += "." + MyConst.FILE_SUFFIX_BACKUP;
            try
            {
                // The finally block restores the normal cursor on success and on failure.
                Cursor = Cursors.WaitCursor;
                _bhdl.doBackup(FileName);
                return true;
            }
            catch (Exception exc)
            {
                // Any exception from the backup shows its message and keeps the page open.
                showMessage("Die Datensicherung konnte nicht durchgeführt werden:\n\n" + exc.Message);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Datensicherung (*." + MyConst.FILE_SUFFIX_BACKUP + ")|*." + MyConst.FILE_SUFFIX_BACKUP;
                // The dialog opens with the current name, so the default or typed path is its
                // starting point.
                dlg.FileName = FileName;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    FileName = dlg.FileName;
            }
        }
    }
}
