/*
 * Process-wide public static slots for the main form, starter, database file name, current user,
 * configuration and licence handlers; only dmfk has an initializer.
 */
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Classes;

namespace TelreNor.Classes
{
    public static class MyGlobal
    {
        public static FrmMain frmMain;
        public static Starter starter;
        public static string dbFilename;
        public static string actualUser;
        public static ConfigHandler config;
        public static LizenzHandler Lizenz;
        // verschlüsseltes Kennwort der Datenbank (die mitgelieferte Datenbank hat keines)
        public static string dmfk = "";
    }
}
