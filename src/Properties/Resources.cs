/*
 * Each property builds a new square 32-bit ARGB bitmap of the given edge length on every access.
 * Repeated reads therefore give separate objects, and each caller owns the one it gets.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace TelreNor.Properties
{
    /// <summary>
    /// Die Bilder des Programms. Die Bilddateien fehlen: jedes Bild ist ein leerer, transparenter
    /// Platzhalter in der Größe, in der es gezeigt wird.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap add { get { return blank(16); } }
        internal static Bitmap substract { get { return blank(16); } }
        internal static Bitmap vertrag { get { return blank(16); } }
        internal static Bitmap vertrag_schnell { get { return blank(16); } }
        internal static Bitmap zusatzgebuehr { get { return blank(24); } }
        internal static Bitmap zusatzleistung { get { return blank(24); } }
        internal static Bitmap zaehlerstand_gas { get { return blank(24); } }
        internal static Bitmap zaehlerstand_strom { get { return blank(24); } }
        internal static Bitmap zaehlerstand_wasser { get { return blank(24); } }
        internal static Bitmap zaehlerstand_sonstiger_energievertrag { get { return blank(24); } }
        internal static Bitmap eye { get { return blank(16); } }
        internal static Bitmap banco7 { get { return blank(64); } }

        private static Bitmap blank(int size)
        {
            // A freshly created bitmap in this format has all pixels zero, with alpha zero as
            // well.
            return new Bitmap(size, size, PixelFormat.Format32bppArgb);
        }
    }
}
