using System;
using System.IO;
using TelreNor.Classes;
using TelreNor.Handler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelreNor.Tests
{
    /// <summary>
    /// Fresh data folder (a copy of the shipped one) named by datapath.xml beside the program,
    /// with licence and configuration loaded as Starter does, and Administrator logged in.
    /// </summary>
    public static class TestEnv
    {
        public static string NewDataFolder()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            string app = Sys.getApplicationPath();
            string dir = Path.Combine(Path.GetTempPath(), "telrenor_test_" + Guid.NewGuid().ToString("N"));
            copyDir(Path.Combine(app, "daten"), dir);
            File.WriteAllText(Path.Combine(app, "datapath.xml"), "<datapath>" + dir + "</datapath>");
            MyGlobal.dbFilename = Path.Combine(Sys.getDataPath(), "datenbk\\telrenor.mdb");
            MyGlobal.Lizenz = new LizenzHandler();
            MyGlobal.config = new ConfigHandler();
            MyGlobal.actualUser = "Administrator";
            return dir;
        }

        private static void copyDir(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src))
                File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src))
                copyDir(d, Path.Combine(dst, Path.GetFileName(d)));
        }
    }
}
