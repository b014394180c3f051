using System;
using System.IO;
using System.Linq;
using TelreNor.Classes;

namespace TelreNor.Handler
{
    /// <summary>
    /// Automatische Datensicherung beim Programmstart: eine Generation je Tag
    /// (autobackup_yyyyMMdd.vw1, ein weiterer Start am selben Tag ersetzt sie) im Zielordner; es
    /// bleiben die neuesten Config.AutobackupCount Generationen.
    /// </summary>
    public class AutobackupHandler
    {
        private const string PREFIX = "autobackup_";

        private string _targetPath;

        public AutobackupHandler(string targetPath)
        {
            _targetPath = targetPath;
        }

        public void doAutobackup()
        {
            try
            {
                Directory.CreateDirectory(_targetPath);
                string file = Path.Combine(_targetPath, PREFIX + DateTime.Now.ToString("yyyyMMdd") + "." + MyConst.FILE_SUFFIX_BACKUP);
                new BackupHandler().writeBackupFile(file);

                // Der Name enthält das Datum, also sind die ersten nach absteigender Sortierung die neuesten.
                foreach (string old in Directory.GetFiles(_targetPath, PREFIX + "*." + MyConst.FILE_SUFFIX_BACKUP)
                    .OrderByDescending(f => Path.GetFileName(f), StringComparer.Ordinal).Skip(MyGlobal.config.Config.AutobackupCount))
                {
                    File.Delete(old);
                }
            }
            catch (Exception exc)
            {
                // Ein misslungenes automatisches Backup hält den Programmstart nicht auf.
                LogHandler.getInstance().doLog("AutobackupHandler - " + exc.Message);
            }
        }
    }
}
