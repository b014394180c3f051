/*
 * Lets the user pick a backup file and restores it when the page is confirmed. The restore itself
 * runs inside plausi, so confirming both checks the file and replaces the data through the
 * BackupHandler. Any failure is shown and keeps the wizard on this page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Wiederherstellung aus einer Sicherungsdatei. Fertigstellen ersetzt die aktuellen Daten.
    /// </summary>
    public class PanelWizRestore : PanelWizBase
    {
        private BackupHandler _bhdl;
        private TextBox txtFile;

        public PanelWizRestore(BackupHandler bhdl)
            : base("Bitte wählen Sie die Sicherungsdatei (*." + MyConst.FILE_SUFFIX_BACKUP + ") und klicken Sie auf \"Fertigstellen\".\n\n" +
                   "Achtung: Alle aktuellen Daten werden durch die Daten der Datensicherung ersetzt.")
        {
            _bhdl = bhdl;
            // Taller label so both paragraphs of the info text fit.
            LblInfo.Height = 80;
            txtFile = addInputRow("Sicherungsdatei:", cmdSearch_Click);
        }

        public string FileName
        {
            // Trimmed, so stray spaces around a typed path do not make File.Exists fail.
            get { return txtFile.Text.Trim(); }
            set { txtFile.Text = value; }
        }

        public override bool plausi()
        {
            if (!File.Exists(FileName))
            {
                showMessage("Bitte wählen Sie eine vorhandene Sicherungsdatei aus.");
                return false;
            }
            try
            {
                // The finally block restores the cursor whether doRestore succeeds or throws.
                Cursor = Cursors.WaitCursor;
                _bhdl.doRestore(FileName);
                return true;
            }
            catch (Exception exc)
            {
                // Returning false keeps the user on the page to choose another file.
                showMessage("Die Datenwiederherstellung konnte nicht durchgeführt werden:\n\n" + exc.Message);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Datensicherung (*." + MyConst.FILE_SUFFIX_BACKUP + ")|*." + MyConst.FILE_SUFFIX_BACKUP;
                // Cancelling the dialog leaves the typed path unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    FileName = dlg.FileName;
            }
        }
    }
}
