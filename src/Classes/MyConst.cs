/*
 * Gathers the application's fixed values in one static class of constants. These cover display
 * name parts, command-line switch texts, relative paths and file names, Win32 window-size codes,
 * print layout numbers, link targets, key strings, day thresholds and a few display texts. Every
 * member is const, so the C# compiler copies each value into the code that uses it. After a
 * change, every assembly that references a constant has to be rebuilt to pick up the new value.
 */
namespace TelreNor.Classes
{
    /// <summary>
    /// The class is static and holds only const members, so nothing in it can change at run time.
    /// </summary>
    public static class MyConst
    {
        #region Produkt einstellungen
        /// <summary>
        /// Programmname anzeigen
        /// </summary>
        public const string APP_NAME = "TELRENOR Vertragsverwaltung";

        /// <summary>
        /// Programmnamenerweiterung USB
        /// </summary>
        public const string APP_NAME_EXTENTION = " (USB) ";

        /// <summary>
        /// Programmversion anzeigen
        /// </summary>
        public const string APP_VERSION = "1.40"; 
        
        /// <summary>
        /// Programmrelease anzeigen
        /// </summary>
        public const string APP_RELEASE = "1";

        /// <summary>
        /// minimal erforderliche Net-Framework-Version
        /// </summary>
        public const int DOT_NET_MAJOR_NUMBER = 4;
        /// <summary>
        /// Together with DOT_NET_MAJOR_NUMBER, this gives the minimum framework version as a major
        /// and minor pair, here 4 and 0.
        /// </summary>
        public const int DOT_NET_MINOR_NUMBER = 0;
        #endregion

        #region Commandline
        /// <summary>
        /// Literal command-line switch texts, one per option; changing a value changes the text a
        /// caller has to pass.
        /// </summary>
        public const string COMMANDLINE_ARGS_REMINDER = "REMINDER_START";
        public const string COMMANDLINE_ARGS_LAST_STATE = "NO_LAST_STATE";
        public const string COMMANDLINE_ARGS_NO_CITRIX_CHECK = "NOCITRIXCHECK";
        public const string COMMANDLINE_ARGS_NO_UPDATE_CHECK = "NOUPDATECHECK";
        public const string COMMANDLINE_ARGS_LOGGING = "LOGGING";
        public const string COMMANDLINE_ARGS_RESTORE = "RESTORE";
        public const string COMMANDLINE_ARGS_CHECK_FOR_MISSING_UPDATES = "CHECK_FOR_MISSING_UPDATES";
        public const string COMMANDLINE_ARGS_ENABLE_TWAIN2 = "ENABLE_TWAIN2";
        public const string COMMANDLINE_ARGS_ENTER_LIZKEY = "ENTER_LIZKEY";
        #endregion

        #region Pfade/Dateinamen
        /// <summary>
        /// Datenbankverzeichnis
        /// </summary>
        public const string DB_PATH = "datenbk";

        /// <summary>
        /// Datenbankdateiname
        /// </summary>
        public const string DB_FILE = "datenbk\\telrenor.mdb";

        /// <summary>
        /// Datenbankdateiname (nach Komprimierung)
        /// </summary>
        public const string DB_COMPACT_FILE = "datenbk\\telrenor_compact.mdb";

        /// <summary>
        /// Datenbankdateiname (temporäre Kopie der DB für migrationen)
        /// </summary>
        public const string DB_TEMP_FILE = "datenbk\\telrenor_temp.mdb";

        /// <summary>
        /// Datenbankverzeichnis falls die DB extern ist
        /// </summary>
        public const string DB_PATH_CATEGORIZE = "categorize";

        /// <summary>
        /// Datenbank komprimieren nach jedem n-ten Programmstart
        /// </summary>
        public const int DB_COMPACT_THRESHOLD = 5;

        /// <summary>
        /// Datenpfadkonfiguration
        /// </summary>
        public const string DATAPATH_FILE = "datapath.xml";

        /// <summary>
        /// Datenbank-Linktrenner für link-Einträge
        /// </summary>
        public const string DELIMITER = "|";

        /// <summary>
        /// Authentifizierungsdaten
        /// </summary>
        public const string AUTHENTICATE_PATH = "authenticate";

        /// <summary>
        /// Authentifizierungsdatei
        /// </summary>
        public const string AUTHENTICATE_FILE = "auth.dat";

        /// <summary>
        /// Speicherordner Dokumente
        /// </summary>
        public const string DOCUMENTS_PATH = "documentstore";

        /// <summary>
        /// Hilfeprogrammverzeichnis
        /// </summary>
        public const string HELP_PATH = "hilfe";

        /// <summary>
        /// Hilfeprogramm
        /// </summary>
        public const string HELP_FILE = "vvwhilfe.pdf";

        /// <summary>
        /// Fernwartungsprogrammdatei
        /// </summary>
        public const string FILENAME_FERNWARTUNG = "TelreNorFernwartung.exe";

        /// <summary>
        /// Erinnerungsdienstprogrammdatei
        /// </summary>
        public const string FILENAME_REMINDER = "TelreNorReminder.exe";

        /// <summary>
        /// DelayedStarter Programmdatei
        /// </summary>
        public const string FILENAME_DELAYED_STARTER = "TelreNorDelayedStarter.exe";

        /// <summary>
        /// Dateiname des Kampagneninfos
        /// </summary>
        public const string FILENAME_CAMPAIGN = "campaign.xml";

        /// <summary>
        /// Dateiendung Backup-Dateien
        /// </summary>
        public const string FILE_SUFFIX_BACKUP = "vw1";

        /// <summary>
        /// Automatische Backups
        /// </summary>
        public const string DEFAULT_AUTOBACKUP_PATH = "autobackup";
        #endregion

        #region Windows-Messages u. Konstanten
        /// <summary>
        /// WM_SIZE is the Win32 window-size message number, and the three values after it are the
        /// codes it carries in wParam: 0 for a restored size, 1 for minimized and 2 for maximized,
        /// matching the Windows SIZE_* values.
        /// </summary>
        public const int WM_SIZE = 0x5;
        public const int SIZE_NORMAL = 0;
        public const int SIZE_MINIMIZED = 1;
        public const int SIZE_MAXIMIZED = 2;
        #endregion

        #region Ausgaben
        /// <summary>
        /// Programm MibelixPrint-Pfad
        /// </summary>
        public const string PATH_PRINT = "MibelixPrint\\";

        /// <summary>
        /// MibelixPrint-Design-Pfad AL/AG-Gelb
        /// </summary>
        public const string OUTPUT_DESIGN_PATH_AL_GELB = "al_gelb";
        /// <summary>
        /// The remaining design folders, one per colour variant, follow the same naming as the
        /// yellow entry above.
        /// </summary>
        public const string OUTPUT_DESIGN_PATH_AL_SW = "al_sw";
        public const string OUTPUT_DESIGN_PATH_AL_ROT = "al_rot";
        public const string OUTPUT_DESIGN_PATH_AL_GRUEN = "al_gruen";
        public const string OUTPUT_DESIGN_PATH_AL_BLAU = "al_blau";

        /// <summary>
        /// MibelixPrint-Design AL/AG-Gelb
        /// </summary>
        public const string OUTPUT_DESIGNFILENAME_AL_GELB = "CLSAGE.dat";
        /// <summary>
        /// The design file names appear in the same colour order as the folder constants, so a
        /// folder and its file belong together, for example al_rot with CLSART.dat.
        /// </summary>
        public const string OUTPUT_DESIGNFILENAME_AL_SW = "CLSASW.dat";
        public const string OUTPUT_DESIGNFILENAME_AL_ROT = "CLSART.dat";
        public const string OUTPUT_DESIGNFILENAME_AL_GRUEN = "CLSAGR.dat";
        public const string OUTPUT_DESIGNFILENAME_AL_BLAU = "CLSABL.dat";

        /// <summary>
        /// A4-Ausgabe Portrait
        /// </summary>
        public const int PAGE_WIDTH_PORTRAIT = 1800;
        /// <summary>
        /// Landscape below simply swaps these two values, so 1800 by 2700 becomes 2700 by 1800; the
        /// two pairs should stay swapped copies of each other.
        /// </summary>
        public const int PAGE_HEIGHT_PORTRAIT = 2700;

        /// <summary>
        /// A4-Ausgabe Landscape
        /// </summary>
        public const int PAGE_WIDTH_LANDSCAPE = 2700;
        public const int PAGE_HEIGHT_LANDSCAPE = 1800;

        /// <summary>
        /// Ausgabe Abstandskonstanten
        /// </summary>
        public const int SPACER_10 = 1;
        /// <summary>
        /// The spacer codes run from 1 to 4, so the value is not the number that appears in the
        /// name.
        /// </summary>
        public const int SPACER_20 = 2;
        public const int SPACER_30 = 3;
        public const int SPACER_40 = 4;

        /// <summary>
        /// Ausgabe Text-Konstanten
        /// </summary>
        public const int BLOCK_TEXT_NORMAL = 1;
        /// <summary>
        /// The same small integers recur in the spacer, text, table and header groups, so a code
        /// has meaning only within its own group; a table code of 1 and a header code of 1 compare
        /// equal.
        /// </summary>
        public const int BLOCK_TEXT_BOLD = 2;

        /// <summary>
        /// Ausgabe Tabellen-Konstanten
        /// </summary>
        public const int TABLE_PICTURE = 1;
        /// <summary>
        /// The table codes are 1 to 3, distinct only among themselves.
        /// </summary>
        public const int TABLE_NORMAL = 2;
        public const int TABLE_TERMINE_PERSON = 3;

        /// <summary>
        /// Ausgabe Header-Konstanten
        /// </summary>
        public const int HEADER_H1 = 1;
        /// <summary>
        /// The header levels run 1 to 3 in the same order as the names.
        /// </summary>
        public const int HEADER_H2 = 2;
        public const int HEADER_H3 = 3;
        #endregion

        #region Produkt-URLs
        // Produktbezogene URLs (Anzeige im Menu etc. pp.)
        public const string URL_EFZ_INFOS = "https://www.vendor.example/finanz-software/darlehen-abloesung-software.html";
        /// <summary>
        /// Each product has a pair of links with matching INFOS and DEMO suffixes.
        /// </summary>
        public const string URL_EFZ_DEMO = "https://www.vendor.example/demo/efz-demo";

        public const string URL_OPTIFI_INFOS = "https://www.vendor.example/finanz-software/baufinanzierung-software.html";
        public const string URL_OPTIFI_DEMO = "https://www.vendor.example/demo/optifi-demo";

        /// <summary>
        /// The mobile pair links an info page with an app store listing rather than a demo page.
        /// </summary>
        public const string URL_OPTIFI_MOBILE_INFOS = "https://mobile-app.example";
        public const string URL_OPTIFI_MOBILE_DEMO = "https://play.google.com/store/apps/details?id=example.vendor.mobileapp";

        public const string URL_FORDER_INFOS = "https://www.vendor.example/finanz-software/forderungsverwaltung-software.html";
        public const string URL_FORDER_DEMO = "https://www.vendor.example/demo/forder-demo";

        public const string URL_BAS_INFOS = "https://www.vendor.example/finanz-software/kontenabstimmungs-software.html";
        public const string URL_BAS_DEMO = "https://www.vendor.example/demo/bas-demo";

        public const string URL_ORGA_INFOS = "https://www.vendor.example/finanz-software/aufbau-organisation-software.html";
        public const string URL_ORGA_DEMO = "https://www.vendor.example/demo/orga-demo";

        public const string URL_ZVT_INFOS = "https://www.vendor.example/finanz-software/zahlungsverkehrstool.html";
        public const string URL_ZVT_DEMO = "https://www.vendor.example/demo/zvt-demo";

        /// <summary>
        /// This pair differs from the others: an info page and a partner page, with no demo link.
        /// </summary>
        public const string URL_BANCO_INFOS = "https://www.banking-portal.example";
        public const string URL_BANCO_PARTNER = "https://www.banking-portal.example/partnerprogramm-fuer-kreditinstitute-und-haendler.html";

        /// <summary>
        /// Here the demo entry points to a download page instead of a demo path.
        /// </summary>
        public const string URL_LVWI_INFOS = "https://www.vendor.example/finanz-software/widerruf-lebensversicherungen.html";
        public const string URL_LVWI_DEMO = "https://www.vendor.example/download-demoversion-lvwi-widerruf-von-lebensversicherungen-8077.html";

        #endregion

        #region weitere Texte/Zeugs
        /// <summary>
        /// These are fixed German display texts for a completed and an open appointment.
        /// </summary>
        public const string BEZ_TERMIN_ERLEDIGT = "Termin erledigt";
        public const string BEZ_TERMIN_UNERLEDIGT = "Termin unerledigt";
        #endregion

        #region Farben
        /// <summary>
        /// A hex colour in #RRGGBB form, the same format the row builders use for their selection
        /// colours.
        /// </summary>
        public const string COLOR_SKULLY = "#77B34B";
        #endregion

        #region Key und Kampagnenstellen
        /// <summary>
        /// Three key strings, one each for normal, campaign and demo use. As constants, they are
        /// compiled into the program itself.
        /// </summary>
        public const string API_KEY = "YOUR_API_KEY";
        public const string API_KEY_CAMPAIGN = "YOUR_API_KEY_CAMPAIGN";
        public const string API_KEY_DEMO = "YOUR_API_KEY_DEMO";
        #endregion

        #region aktuelle URLs
        /// <summary>
        /// Addresses on the contract site. The three directlink entries share one page and differ
        /// only in the URL fragment, which selects a section of that page.
        /// </summary>
        public const string URL_VVW_SHOP = "https://contracts.banking-portal.example/shop/";
        public const string URL_VVW_DIRECTLINK_PRIVAT = "https://contracts.banking-portal.example/produkte/#privat";
        public const string URL_VVW_DIRECTLINK_FAMILY = "https://contracts.banking-portal.example/produkte/#family";
        public const string URL_VVW_DIRECTLINK_MANDANT = "https://contracts.banking-portal.example/produkte/#mandant";
        public const string URL_VVW_VERTRAG_MELDEN = "https://contracts.banking-portal.example/neue-vertragsart/";
        /// <summary>
        /// The activation service is an .asmx endpoint, the classic ASP.NET web service format, on
        /// a different host from the other pages.
        /// </summary>
        public const string URL_VVW_AUTH_WEBSERVICE = "https://www.cloud-service.example/freischaltung/services/freischaltung.asmx";
        public const string URL_VVW_UPDATEPAGE_VERSION_1 = "https://contracts.banking-portal.example/download-updates-version-1";
        public const string URL_ALFAG = "https://www.vendor.example";
        public const string URL_TELRENOR = "https://contracts.banking-portal.example";
        public const string URL_MIBELIX_BANCO = "https://www.banking-portal.example";
        public const string URL_WIKI_DRAG_DROP = "https://de.wikipedia.org/wiki/Drag_and_Drop";
        public const string URL_UPDATE_INFO = "https://contracts.banking-portal.example/updateinfo/";
        public const string URL_MIBELIX_BANCO_SHOP = "https://www.banking-portal.example/shop.html";
        #endregion

        #region startup-codes (alte V1-Installationen)
        /// <summary>
        /// Multipliers kept as a pair for the startup codes; because they are const, a change
        /// reaches callers only after those callers are recompiled.
        /// </summary>
        public const int STARTUPCODE_MULTIPLIER1 = 15;
        public const int STARTUPCODE_MULTIPLIER2 = 37;
        #endregion

        #region Online-Banco API Keys
        /// <summary>
        /// One key per numbered interface version, 7 to 9; a caller picks the key by version.
        /// </summary>
        public const string BANCO_API_KEY_VERSION_7 = "YOUR_BANCO_API_KEY_VERSION_7";
        public const string BANCO_API_KEY_VERSION_8 = "YOUR_BANCO_API_KEY_VERSION_8";
        public const string BANCO_API_KEY_VERSION_9 = "YOUR_BANCO_API_KEY_VERSION_9";
        #endregion

        #region Thresholds
        /// <summary>
        /// Whole-day thresholds; whether a caller compares with &gt; or &gt;= decides the boundary
        /// day, so check the caller before changing a value.
        /// </summary>
        public const int THRESHOLD_CAMPAIGN_DAYS = 60;
        public const int THRESHOLD_DEMO_DAYS = 8;
        #endregion

        /// <summary>
        /// The backup password is a compiled-in constant, so every installation built from this
        /// code uses the same value.
        /// </summary>
        public const string PWD_BACKUP = "YOUR_BACKUP_PASSWORD";

        /// <summary>
        /// A marker string for a category-only preselection; code that tests for it should use this
        /// constant rather than repeating the text.
        /// </summary>
        public const string BANCO_UMSATZ_ONLY_CATEGORY_PRESELECTION = "only_category";
        /// <summary>
        /// A link target placed outside the URL regions above, on the same host as the other
        /// contract pages.
        /// </summary>
        public const string URL_BUSINESS_TO_MANDANT = "https://contracts.banking-portal.example/business-ist-mandant/";
    }
}
