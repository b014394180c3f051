/*
 * Opens an address through the shell. If starting the process throws, the address is shown in an
 * information box owned by the given window, so the user can open it by hand.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelreNor.Classes
{
    public static partial class Sys
    {
        /// <summary>
        /// Öffnet eine Internetadresse im Standardbrowser; geht das nicht, wird sie angezeigt.
        /// </summary>
        public static void openUrl(IWin32Window owner, string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show(owner, "Die Adresse konnte nicht im Browser geöffnet werden. Bitte rufen Sie sie selbst auf:\n\n" + url,
                    MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
