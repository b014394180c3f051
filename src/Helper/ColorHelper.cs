using System;
using System.Drawing;
using TelreNor.Classes;

namespace TelreNor.Helper
{
    /// <summary>
    /// Farben der Kreissymbole (Baum, Überschrift, Registerkarten) je Vertragsart.
    /// </summary>
    public class ColorHelper
    {
        #region Instance declarations

        private static ColorHelper _instance;

        private ColorHelper()
        {
        }

        public static ColorHelper getInstance()
        {
            if (_instance == null)
            {
                _instance = new ColorHelper();
            }
            return _instance;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Farbe als "#RRGGBB". Jede Art bekommt einen eigenen Farbton: der Wert der Art wird mit
        /// dem goldenen Winkel (137,5°) über den Farbkreis verteilt, so liegen benachbarte Arten
        /// weit auseinander. eNone ist grau.
        /// </summary>
        public string getCircleColor(MyEnums.EnumItemType itemType)
        {
            if (itemType == MyEnums.EnumItemType.eNone)
            {
                return "#a0a0a0";
            }

            double hue = ((int)itemType * 137.508) % 360.0;
            Color c = fromHsv(hue, 0.6, 0.85);
            return string.Format("#{0:x2}{1:x2}{2:x2}", c.R, c.G, c.B);
        }

        #endregion

        #region Private methods

        private static Color fromHsv(double hue, double saturation, double value)
        {
            int sector = (int)Math.Floor(hue / 60) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);
            int v = (int)Math.Round(value * 255);
            int p = (int)Math.Round(value * (1 - saturation) * 255);
            int q = (int)Math.Round(value * (1 - f * saturation) * 255);
            int t = (int)Math.Round(value * (1 - (1 - f) * saturation) * 255);

            switch (sector)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                default: return Color.FromArgb(v, p, q);
            }
        }

        #endregion
    }
}
