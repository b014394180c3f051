/*
 * Reads the screen's horizontal resolution on each call to check4LargeFonts. Above 96 dpi it
 * reports large fonts and the ratio to 96; otherwise it reports false and factor 1.0. getInstance
 * creates one shared instance on first use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Misc.CtlMiscThings
{
    /// <summary>
    /// Erkennt große Schriftarten (Anzeige mit mehr als 96 dpi) und liefert den Vergrößerungsfaktor.
    /// </summary>
    public class LargeFontsChecker
    {
        private const float DPI_NORMAL = 96F;
        private static LargeFontsChecker _this = null;

        public class LargeFontsObject
        {
            public bool IsLargeFonts { get; set; }
            public double FactorIncrease { get; set; } = 1.0;
        }

        public static LargeFontsChecker getInstance()
        {
            if (_this == null)
                _this = new LargeFontsChecker();
            return _this;
        }

        public LargeFontsObject check4LargeFonts()
        {
            LargeFontsObject obj = new LargeFontsObject();
            using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                if (g.DpiX > DPI_NORMAL)
                {
                    obj.IsLargeFonts = true;
                    // At 120 dpi the factor is 120 / 96 = 1.25; at 144 dpi it is 1.5.
                    obj.FactorIncrease = g.DpiX / DPI_NORMAL;
                }
            }
            return obj;
        }
    }
}
