using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Handler
{
    /// <summary>
    /// Testzeitraum der Demoversion: er beginnt mit dem ersten Start zur DemoID der Einstellungen.
    /// </summary>
    public class DemoHandler
    {
        public const int DEMO_DAYS = 30;

        /// <summary>
        /// Verbleibende Testtage; int.MinValue, wenn der Testzeitraum abgelaufen ist.
        /// </summary>
        public int getRemainingDays()
        {
            ConfigHandler.ConfigObject cfg = MyGlobal.config.Config;
            if (cfg.DemoStartDate == 0)
            {
                cfg.DemoStartDate = Sys.getActualDateAsInt();
                MyGlobal.config.writeConfig();
            }

            int remaining = DEMO_DAYS - Sys.getDiffIndaysFromRealDates(Sys.getActualDateAsInt(), cfg.DemoStartDate);
            if (remaining < 0)
            {
                MessageBox.Show("Der Testzeitraum der Demoversion von " + MyConst.APP_NAME + " ist abgelaufen.\n\n" +
                    "Eine Vollversion erhalten Sie unter " + MyConst.URL_VVW_SHOP, MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return int.MinValue;
            }
            return remaining;
        }
    }
}
