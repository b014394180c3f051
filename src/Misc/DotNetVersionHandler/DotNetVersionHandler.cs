/*
 * Compares the running runtime version with a required major.minor and, when it is older, shows an
 * error box titled with the application name.
 */
using System;
using System.Windows.Forms;

namespace TelreNor.Misc.DotNetVersionHandler
{
    public class DotNetVersionHandler
    {
        /// <summary>
        /// Prüft, ob die Laufzeitumgebung mindestens die verlangte Version hat; sonst Meldung.
        /// </summary>
        public bool checkRightDotNetVersion(int major, int minor, string appName)
        {
            Version v = Environment.Version;
            // The major number decides first, then the minor: requiring 4.5 accepts 4.5, 4.7 and
            // 5.0 and rejects 4.0.
            if (v.Major > major || (v.Major == major && v.Minor >= minor))
                return true;
            MessageBox.Show(appName + " benötigt mindestens das .NET Framework " + major + "." + minor + ".\nGefunden wurde die Version " + v + ".",
                appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
