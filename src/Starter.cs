/*
 * Boots the desktop application. Main creates a Starter, keeps it in MyGlobal.starter and calls
 * startProgram. That method registers a skin assembly and hooks both unhandled-exception events,
 * then runs a chain of checks: runtime version, data path, write rights, database file, number and
 * date formats, single instance and licence. A failed check calls endProgram and returns.
 * Command-line switches divert the run into restore, reminder, missing-update or licence-entry
 * modes, which also finish through endProgram. Shared state in MyGlobal is filled step by step
 * (database file name, licence, config, current user, main form), so later steps rely on the order
 * of earlier ones.
 */
using System;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using TelreNor.Classes;
using TelreNor.Misc.DotNetVersionHandler;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Globals;
using TelreNor.Misc.Authentication.Classes;
using DevExpress.UserSkins;

namespace TelreNor
{

    /// <summary>
    /// Process entry point; it only creates the Starter and hands control to it.
    /// </summary>
    static class MyStarter
    {

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs, the clipboard and other
        /// COM-based UI services.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The Starter is kept in a global so it stays reachable after Main hands over control.
            MyGlobal.starter = new Starter();
            MyGlobal.starter.startProgram();
        }
    }

    public class Starter
    {
        /// <summary>
        /// Failure paths call endProgram and then return explicitly, because Application.Exit does
        /// not stop this method from running on into the next checks.
        /// </summary>
        public void startProgram()
        {
            // Default Skin must be registered first
#pragma warning disable CS0618
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.TelreNorSkin).Assembly);
#pragma warning restore CS0618

            // These two calls must come before any window or message box is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Registered before the first dialog so that exceptions raised on the UI thread by the
            // startup dialogs are also logged and shown.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);


            // SetUnhandledExceptionMode throws once a window exists; the exception is swallowed so
            // startup continues with the default mode.
            try
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            }
            catch (Exception)
            { }          
            // Covers exceptions on non-UI threads, which never reach the ThreadException handler
            // above.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;


			// The reminder flag later suppresses the autobackup and changes the login flow; the
			// missing-updates flag turns the run into a one-dialog session after the database
			// update.
			bool isReminderStart = (Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_REMINDER));
            bool isCheckForMissingUpdates = (Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_CHECK_FOR_MISSING_UPDATES));

            // Testen, ob mindestens .NET 4.0 vorhanden ist
            if (!new DotNetVersionHandler().checkRightDotNetVersion(MyConst.DOT_NET_MAJOR_NUMBER, MyConst.DOT_NET_MINOR_NUMBER, MyConst.APP_NAME))
            {
                // At this point MyGlobal.config is still null, so endProgram neither writes the
                // config nor compacts the database.
                endProgram();
                return;
            }

            // Testen, ob DataPah existiert
            if (!Directory.Exists(Sys.getDataPath()))
            {
                // The message names the file in the application directory that supplies the data
                // path, so the user knows where to correct it.
                string text = "Der in der Datei \"" + Path.Combine(Sys.getApplicationPath(), MyConst.DATAPATH_FILE) + "\" angegebene Datenpfad \n";
                text += "\"" + Sys.getDataPath() + "\" existiert nicht.\n";
                text += "Das Programm kann nicht ausgeführt werden und wird beendet.";
                MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                endProgram();
                return;

            }


            // Testen, ob Rechte im DataPath OK sind
            if (!checkRightsInDataPath())
            {
                // Both delete and write rights are required; checkRightsInDataPath passes only
                // when every right reported by investigateFileRights is granted.
                string text = "Es bestehen keine Lösch-/Schreibrechte im Verzeichnis \"" + Sys.getDataPath() + "\".\n"; 
                text += "Bitte passen Sie die Zugriffsrechte an.\n"; 
                text += "Das Programm kann nicht ausgeführt werden und wird beendet.\n";
                MessageBox.Show(text, MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

                endProgram();
                return;
            }

            LogHandler.getInstance().doLog("Starter - after reading DataPath");

            // Restore mode runs before the database-file check, so a restore can proceed even when
            // the database file does not exist yet. Every outcome of this branch ends the program.
            if (Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_RESTORE))
            {
                // externes Restoring
                if (new RestoreFromExternHandler().doRestoreFromStartup())
                {
                    // Programm automatisch starten

                    if (MessageBox.Show("Möchten Sie TELRENOR Vertragsverwaltung gleich starten?", MyConst.APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // On a successful restore the user can start a new instance through a
                        // helper executable, which receives this executable's path and a delay of
                        // 1000; this process exits right afterwards.
                        System.Diagnostics.Process.Start(Path.Combine(Sys.getApplicationPath(), MyConst.FILENAME_DELAYED_STARTER), "exe=" + Application.ExecutablePath + " delay=1000");
                    }
                }
                endProgram();
                return;
            }

            // Testen, ob DB im DataPath gefunden wird
            MyGlobal.dbFilename = Path.Combine(Sys.getDataPath(), MyConst.DB_FILE);
            // MyGlobal.dbFilename is set before the check, so every later endProgram call can
            // compact this database once the config is loaded.
            if (!File.Exists(MyGlobal.dbFilename))
            {
                string text = "Die Datenbankdatei \"" + MyGlobal.dbFilename + "\" kann nicht gefunden werden.\n";
                text += "Das Programm wird beendet.";
                MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                endProgram();
                return;
            }

            // Testen, ob die Anzahl der Nachkommastellen OK sind
            checkNumberFormats();


            // Number formats are checked first because checkNumberFormats may replace the process
            // culture, and later parsing such as the version conversion below relies on a comma
            // decimal separator. checkDateFormat only warns and never stops startup.
            checkDateFormat();


            // Lizenz laden
            MyGlobal.Lizenz = new LizenzHandler();

            // Wurde dieses schon mal gestartet ??
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).GetUpperBound(0) > 0)
            {

                // GetUpperBound(0) > 0 means the array holds at least two processes with this
                // name, this one and another. Mandant and demo licences on terminal-server systems
                // may run several instances, so the block is skipped for them.
                bool doItReally = true;
                if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant
                    || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo)
                {
                    if (Sys.isCitrixSystem() || Sys.isWin2003Terminal())
                    {
                        doItReally = false;
                    }
                }

                if (doItReally)
                {
                    MessageBox.Show("TELRENOR Vertragsverwaltung wird bereits auf diesem Rechner ausgeführt. Bitte wechseln Sie zum bereits gestarteten Programm.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    endProgram();
                    return;
                }
            }


            // The config is loaded only after the single-instance check. From here on, every
            // endProgram call increments the compaction counter and writes the config.
            MyGlobal.config = new ConfigHandler();

            // Reminder starts skip the autobackup. Otherwise a backup runs only when it is
            // activated and its count is above zero.
            if (!isReminderStart)
                if (MyGlobal.config.Config.AutobackupActivated && MyGlobal.config.Config.AutobackupCount > 0)
                {
                    new AutobackupHandler(Path.Combine(Sys.getApplicationPath(), MyConst.DEFAULT_AUTOBACKUP_PATH)).doAutobackup();
                }

            // Set only when the reminder branch has already logged a user in, so the normal login
            // dialog further down is not shown a second time.
            bool alreadyLoggedInFromReminderstart = false;
            // In reminder mode every path ends the program except a Retry result from the reminder
            // dialog, which continues into the normal startup.
            if (isReminderStart)
            {
                // Nun ist das Reminderfenster anzuzeigen ??
                LogHandler.getInstance().doLog("Starter - isReminderStart");
                if (MyGlobal.config.Config.TerminerinnerungComputerstart)
                {
                    DlgTerminReminder dlg = new DlgTerminReminder(true);

                    // With no reminders due, the program exits silently without showing any
                    // window.
                    if (dlg.getCountForReminder() > 0)
                    {

                        // By default the user must log in before seeing reminders; the config can
                        // allow showing them without a login.
                        if (!MyGlobal.config.Config.TerminerinnerungComputerstartWithoutLogin)
                        {
                            // Vorher einloggen
                            LogHandler.getInstance().doLog("Starter - isReminderStart - before dlgLogin");
                            DlgLogin login = new DlgLogin();
                            if (login.ShowDialog() == DialogResult.OK)
                            {
                                // The user set by the login dialog is stored as LastUser and
                                // written to the config at once, before the reminder dialog can
                                // end the program.
                                MyGlobal.config.Config.LastUser = MyGlobal.actualUser;
                                MyGlobal.config.writeConfig();

                                // Nach Login erst das Reminderfenster anzeigen !!
                                if (dlg.ShowDialog() != DialogResult.Retry)
                                {
                                    endProgram();
                                    return;
                                }
                                // The without-login path leaves this flag false, so a user who
                                // chooses Retry there still has to pass the normal login dialog.
                                alreadyLoggedInFromReminderstart = true;
                            }
                            else
                            {
                                endProgram();
                                return;
                            }
                        }
                        else
                        {
                            // ohne Login direkt anzeigen
                            if (dlg.ShowDialog() != DialogResult.Retry)
                            {
                                endProgram();
                                return;
                            }

                        }
                    }
                    else
                    {
                        endProgram();
                        return;
                    }

                }
                else
                {
                    endProgram();
                    return;

                }

            }


            // The dotted version text is turned into comma form for parsing under a comma-decimal
            // culture; for example "4.2" becomes "4,2", which parses to 4.2. A false result from
            // the update ends the program before any data is opened.
            if (!new DbHandler(MyGlobal.dbFilename).doUpdateIfNeeded(double.Parse(MyConst.APP_VERSION.Replace('.', ',')), int.Parse(MyConst.APP_RELEASE), false))
            {
                endProgram();
                return;
            }


            
            // Missing-updates mode runs only after the database update has succeeded, shows its
            // dialog once, and then exits.
            if (isCheckForMissingUpdates)
            {
                // Altbestände, welche nicht fakturiert wurden, gegen Karenzzeit prüfen
                DlgCheckForMissingUpdates dlgMU = new DlgCheckForMissingUpdates();
                dlgMU.ShowDialog();

                endProgram();
                return;

            }

            // The licence types listed here may not run on terminal-server systems unless the
            // override switch is passed on the command line.
            if ((MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.ePrivate)
                    || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eFamily)
                    || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eComputerbild2021)
                    || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.ePCWelt2021)
                    )

            {
                if (Sys.isCitrixSystem() || Sys.isWin2003Terminal())
                {

                    if (!Environment.GetCommandLineArgs().Contains("NOCITRIXCHECK"))
                    {
                        string text = "Ihre Version von TELRENOR Vertragsverwaltung kann nicht auf einem Citrix- ";
                        text += "oder Windowsterminalserver betrieben werden. Auch ist keine Remotedesktopverbindung möglich.\n\n";
                        text += "Dies ist nur mit der Mandant-Version von TELRENOR Vertragsverwaltung möglich. Haben Sie bereits ";
                        text += "einen entsprechenden Lizenzschlüssel und möchten zur Freischaltung weitergeleitet werden? \n\n";
                        text += "Bei Anwahl von \"Nein\" wird das Programm beendet.";
                        if (MessageBox.Show(text, "Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            // The dialog is modal and disposed right after it closes. The check
                            // below reads MyGlobal.Lizenz again, so startup continues only if the
                            // dialog changed the licence held there to mandant.
                            DlgFreischaltung dlgFS = new DlgFreischaltung();
                            dlgFS.StartPosition = FormStartPosition.CenterScreen;
                            dlgFS.ShowInTaskbar = true;
                            dlgFS.ShowDialog();
                            dlgFS.Dispose();
                            dlgFS = null;

                            // Haben wir eine Mandantversion ???
                            if (!(MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant))
                            {
                                // Nein - also endProgram
                                text = "Immer noch keine Mandant-Version.\n\n";
                                text += "Programm wird beendet.";
                                MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                endProgram();
                                return;
                            }
                        }
                        else
                        {
                            endProgram();
                            return;
                        }
                    }

                }
            }


            // Prüfen, ob Zugangscode für Lizenzschlüsseleingabe kommt
            if (Environment.GetCommandLineArgs().Contains("ENTER_LIZKEY"))
            {
                // Licence-entry mode shows only the activation dialog and then exits. No return is
                // needed because the normal startup lives in the else branch.
                DlgFreischaltung dlgFS = new DlgFreischaltung();
                dlgFS.StartPosition = FormStartPosition.CenterScreen;
                dlgFS.ShowInTaskbar = true;
                dlgFS.ShowDialog();
                dlgFS.Dispose();
                dlgFS = null;

                MessageBox.Show(MyGlobal.frmMain, "TELRENOR Vertragsverwaltung wird beendet.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                endProgram();
            }
            else
            {


                // A whitelisted licence key skips every online licence check below.
                if (!IsInWhiteList())
                {
                    if ((MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.ePrivate)
                            || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eFamily)
                            || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant)
                            || (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eComputerbild2021)
                            )
                    {
                        // Authentication is passed the program id, the licence hash and the data
                        // path with a trailing separator. On failure the user may enter a new key,
                        // but both answers end the program; a new key only takes effect after a
                        // restart.
                        Authenticate auth = new Authenticate(true);
                        if (!auth.doAuthenticate(Programme.VVW, MyGlobal.Lizenz.Lizenz.HashValue, Sys.getDataPathWithSlash(), null))
                        {
                            string text = "Ohne eine Authentifizierung kann TELRENOR Vertragsverwaltung nicht ausgeführt werden." + Environment.NewLine + Environment.NewLine;
                            text += "Alternativ können Sie, wenn vorhanden, einen neuen Lizenzschlüssel eingeben? \n\n";
                            text += "Möchten Sie einen neuen Lizenzschlüssel eingeben?\n\n";
                            text += "Bei Anwahl von \"Nein\" wird das Programm beendet.";
                            if (MessageBox.Show(text, "Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                DlgFreischaltung dlgFS = new DlgFreischaltung();
                                dlgFS.StartPosition = FormStartPosition.CenterScreen;
                                dlgFS.ShowInTaskbar = true;
                                dlgFS.ShowDialog();
                                dlgFS.Dispose();
                                dlgFS = null;

                                text = "Bitte starten Sie das Programm neu.\n\n";
                                MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                endProgram();
                                return;
                            }
                            else
                            {
                                endProgram();
                                return;
                            }
                        }
                    }
                    else if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant)
                    {
                        try
                        {
                            // Comparing the stored text with today's date text limits the online
                            // hash check to one per calendar day. Because exceptions are
                            // swallowed, a failed check does not block startup, but an exception
                            // before the assignment below skips it, so the next start checks
                            // again.
                            if (!MyGlobal.config.Config.LastLizenzCheck.Equals(Sys.getActualDateAsText()))
                            {
                                if (!MyGlobal.Lizenz.isValidHashCode())
                                {
                                    string text = "Ihr Lizenzschlüssel konnte auf unserem System nicht gefunden werden." + Environment.NewLine + Environment.NewLine;
                                    text += "Bitte setzen Sie sich mit dem MIBELIX-Support in Verbindung. \n";
                                    text += "Alternativ können Sie, wenn vorhanden, einen neuen Lizenzschlüssel eingeben? \n\n";
                                    text += "Möchten Sie einen neuen Lizenzschlüssel eingeben?\n\n";
                                    text += "Bei Anwahl von \"Nein\" wird das Programm beendet.";
                                    if (MessageBox.Show(text, "Fehler", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                    {
                                        DlgFreischaltung dlgFS = new DlgFreischaltung();
                                        dlgFS.StartPosition = FormStartPosition.CenterScreen;
                                        dlgFS.ShowInTaskbar = true;
                                        dlgFS.ShowDialog();
                                        dlgFS.Dispose();
                                        dlgFS = null;

                                        text = "Bitte starten Sie das Programm neu.\n\n";
                                        MessageBox.Show(text, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        endProgram();
                                        return;
                                    }
                                    else
                                    {
                                        endProgram();
                                        return;
                                    }
                                }
                                // erfolgreiche Internetprüfung am heutigen Tag
                            }
                            // This only updates the in-memory config; it is persisted by a later
                            // writeConfig, after the login or inside endProgram.
                            MyGlobal.config.Config.LastLizenzCheck = Sys.getActualDateAsText();
                        }
                        catch (Exception)
                        { }
                    }
                }

                // Existiert überhaupt eine "externUsers.txt" im ApplicationPath
                RestoreFromExternHandler rh = new RestoreFromExternHandler();
                // The file is created when missing so that it exists before the login dialog
                // opens.
                if (!rh.doExternUsersFileExist())
                {
                    // auf alle Fälle erstellen
                    rh.createExternUsersFile();
                }

                // Cancelling the login skips the main form, and control falls through to
                // endProgram.
                if (!alreadyLoggedInFromReminderstart)
                {
                    LogHandler.getInstance().doLog("Starter - !alreadyLoggedInFromReminderstart - before dlgLogIn");
                    DlgLogin dlg = new DlgLogin();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        MyGlobal.config.Config.LastUser = MyGlobal.actualUser;
                        MyGlobal.config.writeConfig();

                        LogHandler.getInstance().doLog("Starter - before run FrmMain");
                        // Application.Run blocks until the main form closes; only then does
                        // endProgram run.
                        Application.Run(new FrmMain());
                    }
                }
                else
                {
                    Application.Run(new FrmMain());
                }
                // Runs after the message loop has ended, or right after a cancelled login.
                endProgram();
            }
        }

        /// <summary>
        /// Static so that the static domain exception handler can call it as well. It closes the
        /// main form, counts program ends in the config, and every DB_COMPACT_THRESHOLD-th end
        /// reorganises documents and compacts the database. For example, with a threshold of 10 the
        /// tenth counted exit resets the counter to 0 and compacts; exits before the config is
        /// loaded are not counted.
        /// </summary>
        public static void endProgram()
        {
            if (MyGlobal.frmMain != null)
            {
                MyGlobal.frmMain.Close();
            }
            // The global is cleared even when no main form was set, so later callers see null.
            MyGlobal.frmMain = null;

            bool doCompactAndRepair = false;
            if (MyGlobal.config != null)
            {
                MyGlobal.config.Config.CompactCounter++;


                if (MyGlobal.config.Config.CompactCounter >= MyConst.DB_COMPACT_THRESHOLD)
                {
                    MyGlobal.config.Config.CompactCounter = 0;

                    doCompactAndRepair = true;
                }

                // The config is written on every exit once it is loaded, which also persists the
                // counter reset and values such as LastLizenzCheck.
                MyGlobal.config.writeConfig();

            }

            if (doCompactAndRepair)
            {
                DokumentHandler docHandler = new DokumentHandler();
                // Documents are reorganised before the database file is compacted; compaction runs
                // only when a database file name was set during startup.
                docHandler.doReorg();

                if (!string.IsNullOrEmpty(MyGlobal.dbFilename))
                {
                    new DbHandler(MyGlobal.dbFilename).compactAndRepair();
                }
            }


            // Closes all forms and ends the message loops; the caller still has to return on its
            // own.
            Application.Exit();
        }

        private bool checkRightsInDataPath()
        {
            return Sys.investigateFileRights(Sys.getDataPath()).canAll;
        }


        /// <summary>
        /// If the culture does not use a comma decimal separator and a dot group separator, a clone
        /// of the culture is modified, because the current culture object may be read-only. The
        /// clone is applied to the thread, the UI culture and the application. Afterwards the
        /// result is read back, and the user is warned only if the override did not take effect.
        /// </summary>
        private void checkNumberFormats()
        {
            NumberFormatInfo nfi = Application.CurrentCulture.NumberFormat;
            if (!nfi.NumberDecimalSeparator.Equals(",") || !nfi.NumberGroupSeparator.Equals("."))
            {
                try
                {
                    CultureInfo userCulture = (CultureInfo)Application.CurrentCulture.Clone();
                    userCulture.NumberFormat.NumberDecimalSeparator = ",";
                    userCulture.NumberFormat.NumberGroupSeparator = ".";
                    Thread.CurrentThread.CurrentCulture = userCulture;
                    Thread.CurrentThread.CurrentUICulture = userCulture;
                    Application.CurrentCulture = userCulture;

                }
                catch (Exception)
                {
                }

                // Re-read because the override above may have failed silently inside the empty
                // catch.
                nfi = Application.CurrentCulture.NumberFormat;
                if (!nfi.NumberDecimalSeparator.Equals(",") || !nfi.NumberGroupSeparator.Equals("."))
                {
                    string text = "Achtung:\r\r";
                    text += "Ihr Dezimaltrennzeichen und/oder Symbol für die Zifferngruppierung für Zahlen auf Ihrem System weicht vom deutschen Standard ab. ";
                    text += "Bitte überprüfen Sie Ihre Zahlenformateinstellungen und setzen Sie folgende Werte. \r\r";
                    text += "Dezimaltrennzeichen = ,\t(Komma)\r";
                    text += "Symbol für Zifferngruppierung = .\t(Punkt)\r\r";
                    text += "Bei falschen Einstellungen kann es zu Problemen bei der Datenentschlüsselung kommen.";
                    MessageBox.Show(text, MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        private void checkDateFormat()
        {
            // auf allen Systemen abprüfen und bei Bedarf warnen
            string slDateStd = DateTime.Now.ToShortDateString();
            // The first ten characters of the German general date-time string are its date part,
            // in the pattern dd.MM.yyyy. The local short date must match that text exactly.
            string dpDateStd = DateTime.Now.ToString(CultureInfo.CreateSpecificCulture("de-DE")).Substring(0, 10).Trim();

            bool isGermanDateFormat = slDateStd.Equals(dpDateStd);

            if (isGermanDateFormat)
            {
                // A second, positional check requires dots at indexes 2 and 5, which holds only
                // for a two-digit day and month separated by dots.
                isGermanDateFormat = slDateStd.Substring(2, 1).Equals(".") && slDateStd.Substring(5, 1).Equals(".");
            }

            if (!isGermanDateFormat)
            {
                string text = "Achtung:\r\r";
                text += "Ihr auf dem Computer eingestelltes Datumsformat weicht von der deutschen Vorgabe (tt.mm.jjjj) ab. ";
                text += "Bitte berichtigen Sie Ihr eingestelltes Datumsformat. \r\r";
                text += "Bei falschen Einstellungen kann es zu Problemen bei der Programmausführung kommen.";
                MessageBox.Show(text, MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogHandler.getInstance().doLog("Starter - checkDateFormat - " + text);
            }
        }

        /// <summary>
        /// The licence key must equal this one literal exactly; the comparison is case-sensitive.
        /// </summary>
        private bool IsInWhiteList()
        {
            if (MyGlobal.Lizenz.Lizenz.LizKey.Equals("<WHITELISTED-LICENSE-KEY>"))
            {
                return true;
            }
            return false;
        }



        // The event does not fire for exceptions thrown in a separate thread.
        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // Exceptions that were never thrown carry a null stack trace and are ignored here.
            if (ex != null && ex.StackTrace != null)
            {
                LogHandler.getInstance().doLogError(ex);

                // The version, the release and, once a licence is loaded, the licence type are
                // added to the error dialog.
                string appInfo = "Version: " + MyConst.APP_VERSION + " Release: " + MyConst.APP_RELEASE;

                if (MyGlobal.Lizenz != null)
                {
                    appInfo = appInfo + " Lizenztype: " + MyGlobal.Lizenz.Lizenz.LizType.ToString();
                }

                // Unless the user chooses Exit, the application keeps running, because the
                // exception mode was set to catch exceptions.
                if (new ErrorHandler().showErrorDialog(ex, MyConst.APP_NAME, true, appInfo) == ErrorHandler.EnumRetCode.Exit)
                {
                    endProgram();
                }
            }
        }

        static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and may not be an Exception, hence the as-cast
            // with a null check.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                LogHandler.getInstance().doLogError(ex);

                string appInfo = "Version: " + MyConst.APP_VERSION + " Release: " + MyConst.APP_RELEASE;

                if (MyGlobal.Lizenz != null)
                {
                    appInfo = appInfo + " Lizenztype: " + MyGlobal.Lizenz.Lizenz.LizType.ToString();
                }

                // Same logging and dialog as the UI-thread handler, but for exceptions raised on
                // other threads.
                if (new ErrorHandler().showErrorDialog(ex, MyConst.APP_NAME, true, appInfo) == ErrorHandler.EnumRetCode.Exit)
                {
                    endProgram();
                }
            }
        }
    }
}
