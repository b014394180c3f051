/*
 * A wizard page that moves the data directory. plausi does the work: it rejects an empty path or
 * the current one, and copies the database and the files of the document folder only when the new
 * folder has no database yet; a database already there is used as it is. It then saves the new
 * path in the datapath file next to the application and sets MyGlobal.dbFilename. Any exception
 * shows a message and returns false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Neuer Datenpfad. Enthält der neue Ordner noch keine Datenbank, werden Datenbank und
    /// Dokumentenspeicher dorthin kopiert; danach nennt datapath.xml den neuen Ordner.
    /// </summary>
    public class PanelWizDatapath : PanelWizBase
    {
        private TextBox txtPath;

        public PanelWizDatapath()
            : base("Bitte wählen Sie den neuen Datenpfad und klicken Sie auf \"Fertigstellen\". " +
                   "Enthält der Ordner noch keine Daten, werden die aktuellen Daten dorthin kopiert; sonst werden die dort vorhandenen Daten verwendet.")
        {
            txtPath = addInputRow("Neuer Datenpfad:", cmdSearch_Click);
            txtPath.Text = Sys.getDataPath();
        }

        public string DataPath
        {
            get { return txtPath.Text.Trim(); }
            set { txtPath.Text = value; }
        }

        public override bool plausi()
        {
            // A trailing separator on the input is removed before the case-insensitive comparison,
            // so "C:\Daten\" counts the same as "C:\Daten".
            if (DataPath.Length == 0 || string.Equals(Path.GetFullPath(DataPath).TrimEnd(Path.DirectorySeparatorChar), Sys.getDataPath(), StringComparison.OrdinalIgnoreCase))
            {
                showMessage("Bitte wählen Sie einen anderen als den aktuellen Datenpfad.");
                return false;
            }
            try
            {
                string oldPath = Sys.getDataPath();
                string newDb = Path.Combine(DataPath, MyConst.DB_FILE);
                // An existing database file means the folder already holds data, so nothing is
                // copied and that data is used.
                if (!File.Exists(newDb))
                {
                    // Creates the new folder and any missing parent folders.
                    Directory.CreateDirectory(Path.GetDirectoryName(newDb));
                    File.Copy(Path.Combine(oldPath, MyConst.DB_FILE), newDb);
                    string docs = Path.Combine(oldPath, MyConst.DOCUMENTS_PATH);
                    string newDocs = Path.Combine(DataPath, MyConst.DOCUMENTS_PATH);
                    Directory.CreateDirectory(newDocs);
                    if (Directory.Exists(docs))
                    {
                        // Copies only the files directly inside the document folder, overwriting
                        // same-named files in the target; subfolders are not copied.
                        foreach (string f in Directory.GetFiles(docs))
                            File.Copy(f, Path.Combine(newDocs, Path.GetFileName(f)), true);
                    }
                }
                XmlDocument doc = new XmlDocument();
                // Saves the path as entered after trimming, not the full path, so a relative entry
                // is stored as relative.
                doc.AppendChild(doc.CreateElement("datapath")).InnerText = DataPath;
                doc.Save(Path.Combine(Sys.getApplicationPath(), MyConst.DATAPATH_FILE));
                // Later database access in this process uses the new file.
                MyGlobal.dbFilename = newDb;
                return true;
            }
            catch (Exception exc)
            {
                showMessage("Der Datenpfad konnte nicht geändert werden:\n\n" + exc.Message);
                return false;
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = DataPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    DataPath = dlg.SelectedPath;
            }
        }
    }
}
