using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using TelreNor.Classes;
using TelreNor.Helper;

namespace TelreNor.Creators
{
    /// <summary>
    /// Erzeugt die runden Symbole: ein gefüllter Kreis in einer Farbe "#RRGGBB" auf transparentem
    /// Grund, wahlweise mit einem Bild in der Mitte oder durchgestrichen (beendete Verträge).
    /// </summary>
    public class ImageCreator
    {
        #region Nested classes

        public class ImageObject
        {
            public Image Image { get; set; }
        }

        public class TextObject
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Kreis in der Farbe der Vertragsart.
        /// </summary>
        public Image createCircleImage(int size, MyEnums.EnumItemType itemType)
        {
            return createCircleImage(size, ColorHelper.getInstance().getCircleColor(itemType));
        }

        /// <summary>
        /// Kreis in der Farbe der Vertragsart mit einem diagonalen Strich.
        /// </summary>
        public Image createCircleImageCrossedOut(int size, MyEnums.EnumItemType itemType)
        {
            return createCircleImage(size, ColorHelper.getInstance().getCircleColor(itemType), null, null, true);
        }

        /// <summary>
        /// Kreis der Größe size x size. Ein Bild wird auf 60 % des Durchmessers verkleinert und
        /// mittig gezeichnet; crossedOut zieht einen Strich von links unten nach rechts oben.
        /// </summary>
        public Image createCircleImage(int size, string color, TextObject text = null, ImageObject image = null, bool crossedOut = false)
        {
            Bitmap bmp = new Bitmap(size, size, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(color)))
                {
                    g.FillEllipse(brush, 0, 0, size - 1, size - 1);
                }

                if (image != null && image.Image != null)
                {
                    int inner = Math.Max(1, size * 6 / 10);
                    g.DrawImage(image.Image, (size - inner) / 2, (size - inner) / 2, inner, inner);
                }

                if (crossedOut)
                {
                    using (Pen pen = new Pen(Color.FromArgb(200, 60, 60, 60), Math.Max(1f, size / 8f)))
                    {
                        g.DrawLine(pen, size * 0.15f, size * 0.85f, size * 0.85f, size * 0.15f);
                    }
                }
            }
            return bmp;
        }

        #endregion
    }
}
