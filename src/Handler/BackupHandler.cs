using System;
using System.IO;
using System.IO.Compression;
using TelreNor.Classes;

namespace TelreNor.Handler
{
    /// <summary>
    /// Datensicherung: die Datenbank (datenbk\telrenor.mdb) und der Dokumentenspeicher
    /// (documentstore) des Datenpfades in einer Datei *.vw1 (ZIP-Archiv), und deren Wiederherstellung.
    /// </summary>
    public class BackupHandler
    {
        private const string ENTRY_DB = "datenbk/telrenor.mdb";
        private const string ENTRY_DOCUMENTS = "documentstore/";

        /// <summary>
        /// Vorschlag für den Dateinamen einer manuellen Datensicherung.
        /// </summary>
        public string getDefaultBackupFilename()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                "TELRENOR_Datensicherung_" + DateTime.Now.ToString("yyyyMMdd") + "." + MyConst.FILE_SUFFIX_BACKUP);
        }

        /// <summary>
        /// Manuelle Datensicherung nach targetFile; das Datum wird als letzte Datensicherung vermerkt.
        /// </summary>
        public void doBackup(string targetFile)
        {
            writeBackupFile(targetFile);
            MyGlobal.config.Config.BackupLastDate = Sys.getActualDateAsInt();
            MyGlobal.config.writeConfig();
        }

        /// <summary>
        /// Schreibt die Sicherungsdatei; eine vorhandene Datei wird erst am Ende ersetzt.
        /// </summary>
        public void writeBackupFile(string targetFile)
        {
            string dataPath = Sys.getDataPath();
            string tmp = targetFile + ".tmp";
            if (File.Exists(tmp))
                File.Delete(tmp);
            using (ZipArchive zip = ZipFile.Open(tmp, ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(Path.Combine(dataPath, MyConst.DB_FILE), ENTRY_DB);
                string docs = Path.Combine(dataPath, MyConst.DOCUMENTS_PATH);
                if (Directory.Exists(docs))
                {
                    foreach (string f in Directory.GetFiles(docs))
                        zip.CreateEntryFromFile(f, ENTRY_DOCUMENTS + Path.GetFileName(f));
                }
            }
            if (File.Exists(targetFile))
                File.Delete(targetFile);
            File.Move(tmp, targetFile);
        }

        /// <summary>
        /// Ersetzt Datenbank und Dokumentenspeicher des Datenpfades durch den Inhalt von backupFile.
        /// Eine Datei, die keine Datensicherung ist, ändert nichts und löst eine InvalidDataException aus.
        /// </summary>
        public void doRestore(string backupFile)
        {
            string dataPath = Sys.getDataPath();
            using (ZipArchive zip = ZipFile.OpenRead(backupFile))
            {
                ZipArchiveEntry db = zip.GetEntry(ENTRY_DB);
                if (db == null)
                    throw new InvalidDataException("Die Datei \"" + backupFile + "\" ist keine Datensicherung von TELRENOR Vertragsverwaltung.");

                string dbFile = Path.Combine(dataPath, MyConst.DB_FILE);
                Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
                db.ExtractToFile(dbFile + ".restore", true);
                if (File.Exists(dbFile))
                    File.Delete(dbFile);
                File.Move(dbFile + ".restore", dbFile);

                string docs = Path.Combine(dataPath, MyConst.DOCUMENTS_PATH);
                if (Directory.Exists(docs))
                    Directory.Delete(docs, true);
                Directory.CreateDirectory(docs);
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.StartsWith(ENTRY_DOCUMENTS) && e.Name.Length > 0)
                        e.ExtractToFile(Path.Combine(docs, e.Name), true);
                }
            }
        }
    }
}
