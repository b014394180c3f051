/*
 * Writes tab-separated log lines to files in the data path through a lazily created single
 * instance. On creation, a control XML file decides whether logging is on and at which level; if
 * the file is missing, a command-line switch can turn on level eAll. doLog writes to the log file
 * only when logging is on and the given level equals the configured one. doLogError writes to both
 * the log and the error file, whatever the settings. createControlFile and deleteControlFile
 * change only the file; the settings are read once, when the instance is created.
 */
using TelreNor.Misc.Classes4All;
using System;
using System.IO;
using System.Linq;
using System.Xml;

using TelreNor.Classes;

namespace TelreNor.Handler
{
    public class LogHandler
    {
        public const string FILENAME_LOG = "log.txt";
        public const string FILENAME_ERROR = "error.txt";
        public const string FILENAME_CONTROL = "logsActivated.xml";

        private static LogHandler _this;
        
        
        public bool IsLogAvailable { get; set; } = false;
        public string LogFilename { get; set; } = null;
        private string ErrorFilename { get; set; } = null;
        public EnumLogLevel LogLevel { get; set; } = EnumLogLevel.eNone;

        /// <summary>
        /// One GUID per instance ties together the lines written during one run of the process.
        /// </summary>
        private Guid LogGuid { get; set; } = Guid.NewGuid();


        private LogHandler()
        {
            init();
        }

        public static LogHandler getInstance()
        {
            if (_this == null)
            {
                _this = new LogHandler();
            }

            return _this;
        }

        private void init()
        {

            LogFilename = Path.Combine(Classes.Sys.getDataPath(), FILENAME_LOG);
            ErrorFilename = Path.Combine(Classes.Sys.getDataPath(), FILENAME_ERROR);

            string logFullName = Path.Combine(Classes.Sys.getDataPath(), FILENAME_CONTROL);
            if (File.Exists(logFullName))
            {
                XmlDocument doc = new XmlDocument();

                doc.Load(logFullName);

                // The root name is compared case-insensitively, but the version must be exactly
                // "1.00".
                if (!doc.DocumentElement.Name.ToLower().Equals("mibelix"))
                {
                    throw new Exception(
                           "Die Datei " + logFullName + " gehört nicht zu TELRENOR Vertragsverwaltung");
                }

                if (!doc.DocumentElement.Attributes["version"].Value.Equals("1.00"))
                {
                    throw new Exception(
                           "Falsche Versionsnummer in " + logFullName);
                }

                IsLogAvailable = doc.DocumentElement.SelectSingleNode("./activated").InnerTextAsBool(); ;
                // The stored integer is cast straight to EnumLogLevel, e.g. "2" gives eError.
                LogLevel = (EnumLogLevel)doc.DocumentElement.SelectSingleNode("./loglevel").InnerTextAsInt();

            }
            else
            {
                if (Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_LOGGING))
                {
                    IsLogAvailable = true;
                    LogLevel = EnumLogLevel.eAll;
                }
            }

        }

        public void doLog(string message)
        {
            doLog(message, EnumLogLevel.eAll);
        }

        /// <summary>
        /// Levels are matched exactly, not ranked: with LogLevel eError, doLog(message), which
        /// passes eAll, writes nothing.
        /// </summary>
        public void doLog(string message, EnumLogLevel level)
        {
            if (!IsLogAvailable || level == EnumLogLevel.eNone)
            {
                return;
            }

            //write only if actual LogLevel is equal to provided one
            if (level == LogLevel)
            {
                doLogIntern(message, LogFilename);
            }
        }

        /// <summary>
        /// Bypasses the IsLogAvailable and level checks, so errors are always recorded.
        /// </summary>
        public void doLogError(Exception ex)
        {
            doLogIntern(ex.Message + " StackTrace: " + ex.StackTrace, LogFilename);
            doLogIntern(ex.Message + " StackTrace: " + ex.StackTrace, ErrorFilename);
        }

        private void doLogIntern(string message, string filename)
        {
            try
            {
                string logString = Classes.Sys.getActualDateAsText() + "\t";
                logString += Classes.Sys.getActualTimeAsText() + "\t";
                // Both branches end with a tab, so the columns stay aligned when there is no
                // current user.
                logString += String.IsNullOrEmpty(MyGlobal.actualUser) ? "NULL" + "\t" : MyGlobal.actualUser + "\t";
                logString += Environment.MachineName + "\t";
                logString += LogGuid.ToString() + "\t";
                logString += String.IsNullOrEmpty(message) ? "NULL" : message;

                // AppendText creates the file if it does not exist yet.
                using (StreamWriter w = File.AppendText(filename))
                {
                    w.WriteLine(logString);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception)
            { }

        }

        public void createControlFile(bool activated, EnumLogLevel level)
        {
            if (!activated)
            {
                deleteControlFile();
            }

            XmlDocument doc = new XmlDocument();

            XmlNode docRoot = doc.CreateXmlNodeEx("mibelix", "");

            doc.AppendChild(docRoot);
            docRoot.Attributes.Append(doc.CreateAttributeEx("version", "1.00"));
            // bool.ToString writes "True" or "False"; the level is stored as its integer value.
            docRoot.AppendChild(doc.CreateXmlNodeEx("activated", activated.ToString()));
            docRoot.AppendChild(doc.CreateXmlNodeEx("loglevel", ((int)level).ToString()));

            // Any existing control file is removed before the new one is saved.
            deleteControlFile();

            doc.Save(Path.Combine(Classes.Sys.getDataPath(), FILENAME_CONTROL));
        }

        public void deleteControlFile()
        {
            if (File.Exists(Path.Combine(Classes.Sys.getDataPath(), FILENAME_CONTROL)))
            {
                File.Delete(Path.Combine(Classes.Sys.getDataPath(), FILENAME_CONTROL));
            }
        }



        /// <summary>
        /// The numbers are persisted in the control file, so existing values must keep their
        /// numbers.
        /// </summary>
        public enum EnumLogLevel
        {
            eNone = 0,
            eAll = 1,
            eError = 2,
            eSpecialBancoImport = 3
        }
    }
}
