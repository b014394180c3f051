/*
 * Collects static helpers for the program. They resolve the data directory from an XML file next
 * to the executable, probe a directory's file rights with a temporary file, and detect terminal
 * sessions. They also convert dates and times between text, DateTime and packed integers, and find
 * and arrange WinForms controls. Date text passes through tryParseDate and DateTime2Int to become
 * a yyyyMMdd number, and Int2DateTime turns that number back. findCtlListSpecial runs the
 * recursive findControlsByType first and then keeps only the controls that isOnSelectedPage finds
 * on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Controls;

namespace TelreNor.Classes
{
    /// <summary>
    /// Systemnahe Hilfsfunktionen: Pfade, Rechte, Umgebung, Datum und Uhrzeit, Steuerelemente.
    /// Datumswerte als int haben die Form yyyyMMdd, Uhrzeiten die Form HHmm; Datum 0 bzw. Uhrzeit -1 bedeutet leer.
    /// </summary>
    public static partial class Sys
    {
        /// <summary>
        /// Used for parsing and formatting with the invariant culture, so results do not depend on
        /// the user's regional settings.
        /// </summary>
        private const string DATE_FORMAT = "dd.MM.yyyy";

        #region Pfade

        public static string getApplicationPath()
        {
            // Location is the full path of the running assembly file; its directory is the base
            // for getDataPath.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Der Datenpfad steht in der Datei datapath.xml im Programmverzeichnis; ein relativer Pfad
        /// gilt ab dem Programmverzeichnis. Ohne Datei ist es das Programmverzeichnis selbst.
        /// </summary>
        public static string getDataPath()
        {
            string file = Path.Combine(getApplicationPath(), MyConst.DATAPATH_FILE);
            string path = "";
            // Without the file, path stays empty, and the combine below yields the program
            // directory itself.
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                // Only the root element's text counts, with surrounding whitespace and line breaks
                // removed. Malformed XML makes Load throw, and nothing here catches it.
                path = doc.DocumentElement.InnerText.Trim();
            }
            // Path.Combine returns the second part unchanged when it is rooted, so an absolute
            // path replaces the program directory. GetFullPath resolves parts such as "..".
            // Trailing separators are trimmed so callers add exactly one: "daten\" under C:\App
            // gives C:\App\daten.
            return Path.GetFullPath(Path.Combine(getApplicationPath(), path)).TrimEnd(Path.DirectorySeparatorChar, '\\');
        }

        public static string getDataPathWithSlash()
        {
            return getDataPathWithoutSlash() + Path.DirectorySeparatorChar;
        }

        public static string getDataPathWithoutSlash()
        {
            return getDataPath();
        }

        #endregion

        #region Rechte und Umgebung

        /// <summary>
        /// Result of investigateFileRights; canAll is true only when all three checks succeeded.
        /// </summary>
        public class FileRights
        {
            public bool canRead;
            public bool canWrite;
            public bool canDelete;
            public bool canAll { get { return canRead && canWrite && canDelete; } }

            public override string ToString()
            {
                return "Lesen: " + (canRead ? "ja" : "nein") + ", Schreiben: " + (canWrite ? "ja" : "nein") + ", Löschen: " + (canDelete ? "ja" : "nein");
            }
        }

        /// <summary>
        /// Prüft durch Anlegen, Lesen und Löschen einer Probedatei, welche Rechte im Verzeichnis bestehen.
        /// </summary>
        public static FileRights investigateFileRights(string path)
        {
            FileRights fr = new FileRights();
            // The "N" format gives 32 hex digits without hyphens; the random name keeps the probe
            // from hitting an existing file.
            string probe = Path.Combine(path, "~rights_" + Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                // Each flag is set only if the steps before it did not throw, so a failed write
                // leaves all three false.
                File.WriteAllText(probe, "probe");
                fr.canWrite = true;
                // Reading counts only if the written content comes back unchanged.
                fr.canRead = File.ReadAllText(probe) == "probe";
                File.Delete(probe);
                // The file's absence confirms the delete took effect.
                fr.canDelete = !File.Exists(probe);
            }
            catch (Exception)
            {
                // After a failure, an existing directory is taken as readable, and a read already
                // confirmed stays true.
                fr.canRead = fr.canRead || Directory.Exists(path);
            }
            return fr;
        }

        // Eine Citrix-Sitzung meldet sich mit einem Sitzungsnamen, der mit ICA beginnt.
        public static bool isCitrixSystem()
        {
            // GetEnvironmentVariable returns null when the variable is not set, which yields
            // false.
            string session = Environment.GetEnvironmentVariable("SESSIONNAME");
            return session != null && session.StartsWith("ICA", StringComparison.OrdinalIgnoreCase);
        }

        public static bool isWin2003Terminal()
        {
            // True for any Remote Desktop / terminal server client session.
            return SystemInformation.TerminalServerSession;
        }

        #endregion

        #region Datum und Uhrzeit

        public static int getActualDateAsInt()
        {
            return DateTime2Int(DateTime.Today);
        }

        public static string getActualDateAsText()
        {
            return DateTime.Today.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        public static string getActualTimeAsText()
        {
            // Includes seconds, unlike the HHmm integers that Time2Int produces.
            return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static int Date2Int(string date)
        {
            DateTime dt;
            if (!tryParseDate(date, out dt))
                return 0;
            // Null, blank or unparseable text yields 0, the same value that means an empty date.
            return DateTime2Int(dt);
        }

        public static int Time2Int(string time)
        {
            DateTime dt;
            // Hours may have one or two digits, and seconds are optional and then dropped, so
            // "9:05:30" gives 9*100+5 = 905. A failure gives -1 rather than 0, because 0 is
            // midnight.
            if (string.IsNullOrEmpty(time) || !DateTime.TryParseExact(time.Trim(), new[] { "HH:mm", "H:mm", "HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return -1;
            return dt.Hour * 100 + dt.Minute;
        }

        public static string Int2Date(int date)
        {
            // Zero and negatives are empty. A positive number that is no valid date makes
            // Int2DateTime throw.
            if (date <= 0)
                return "";
            return Int2DateTime(date).ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        public static string Int2Time(int time)
        {
            if (time < 0)
                return "";
            // 905 splits into 9 and 5 and gives "09:05"; the parts are not range-checked.
            return (time / 100).ToString("00") + ":" + (time % 100).ToString("00");
        }

        public static int MonthPlusAsInt(string date, int months)
        {
            DateTime dt;
            if (!tryParseDate(date, out dt))
                return 0;
            // AddMonths clamps the day to the target month, so the 31st plus one month into a
            // 30-day month gives the 30th.
            return DateTime2Int(dt.AddMonths(months));
        }

        /// <summary>
        /// Anzahl der Tage vom zweiten bis zum ersten Datum (beide als int yyyyMMdd).
        /// </summary>
        public static int getDiffIndaysFromRealDates(int date1, int date2)
        {
            // Positive when date1 is later. An empty date (0) becomes DateTime.MinValue, which
            // gives a very large difference.
            return (int)(Int2DateTime(date1) - Int2DateTime(date2)).TotalDays;
        }

        public static bool isEmptyDate(string date)
        {
            DateTime dt;
            // Any text that is not a valid date in the accepted formats counts as empty, not only
            // blank text.
            return !tryParseDate(date, out dt);
        }

        public static bool isEmptyBetrag(string betrag)
        {
            if (string.IsNullOrEmpty(betrag) || betrag.Trim().Length == 0)
                return true;
            double d;
            // Currency and percent signs are stripped, and the text is parsed with German
            // separators, so "1.234,50 EUR" gives 1234.5. Text that still does not parse counts as
            // a non-empty amount.
            if (double.TryParse(betrag.Replace("EUR", "").Replace("%", "").Trim(), NumberStyles.Number, CultureInfo.GetCultureInfo("de-DE"), out d))
                return d == 0;
            return false;
        }

        private static bool tryParseDate(string date, out DateTime dt)
        {
            dt = DateTime.MinValue;
            // Accepts dd.MM.yyyy and d.M.yyyy, so leading zeros are optional. dt is valid only
            // when true is returned.
            return !string.IsNullOrEmpty(date) && DateTime.TryParseExact(date.Trim(), new[] { DATE_FORMAT, "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }

        internal static int DateTime2Int(DateTime dt)
        {
            // Year*10000 + Month*100 + Day, so the numbers sort and compare in date order.
            return dt.Year * 10000 + dt.Month * 100 + dt.Day;
        }

        internal static DateTime Int2DateTime(int date)
        {
            if (date <= 0)
                return DateTime.MinValue;
            // Integer division by 10000 gives the year, the middle two digits the month and the
            // last two the day. An impossible combination makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(date / 10000, (date / 100) % 100, date % 100);
        }

        #endregion

        #region Steuerelemente

        public static List<Control> findControlsByType(Control root, List<Control> found, Type type)
        {
            // Depth-first over the whole subtree, descending into matches too. Matches are
            // appended in visiting order, parents before children, and the same list is returned.
            foreach (Control ctl in root.Controls)
            {
                if (type.IsInstanceOfType(ctl))
                    found.Add(ctl);
                findControlsByType(ctl, found, type);
            }
            return found;
        }

        // Nur die Listen der gewählten Seiten des vordersten Panels: die Tasten des Hauptfensters gelten der Liste, die man sieht.
        public static List<Control> findCtlListSpecial(Control root)
        {
            return findControlsByType(root, new List<Control>(), typeof(CtlSpecialList)).FindAll(c => isOnSelectedPage(c, root));
        }

        private static bool isOnSelectedPage(Control ctl, Control root)
        {
            // Walks up from the control and stops at root, so containers above root are ignored.
            for (Control c = ctl; c != null && c != root; c = c.Parent)
            {
                TabControl tab = c.Parent as TabControl;
                // A page that is not the selected tab of its TabControl hides everything on it.
                if (c is TabPage && tab != null && tab.SelectedTab != c)
                    return false;
                // Gestapelte Panels (Dock Fill, wie im Arbeitsbereich): nur das vorderste ist zu sehen.
                if (c.Dock == DockStyle.Fill && c.Parent.Controls[0] != c && c.Parent.Controls[0].Dock == DockStyle.Fill)
                    return false;
            }
            return true;
        }

        // Verteilt die Schaltflächen mittig nebeneinander in ihrem Container.
        public static void centerButtons(List<Button> buttons)
        {
            // Nothing to do without buttons, or when the first button has no container to measure.
            if (buttons.Count == 0 || buttons[0].Parent == null)
                return;
            const int GAP = 10;
            // Starting at -GAP gives n buttons n-1 gaps: widths 100 and 80 total 100+10+80+10-10 =
            // 190.
            int width = -GAP;
            foreach (Button b in buttons)
                width += b.Width + GAP;
            // Centers in the first button's parent: a client width of 400 and a total of 190 give
            // left = 105.
            int left = (buttons[0].Parent.ClientSize.Width - width) / 2;
            foreach (Button b in buttons)
            {
                b.Left = left;
                left += b.Width + GAP;
            }
        }

        #endregion
    }
}
