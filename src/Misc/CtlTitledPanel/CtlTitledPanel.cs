/*
 * Panel that paints its own one-pixel border and a bold title. Setting BorderColor or Title
 * invalidates the panel, and ResizeRedraw repaints it on every resize so the border follows the
 * client size.
 */
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlTitledPanel
{
    /// <summary>
    /// Container mit Rahmen und Überschrift im oberen Rand (Padding.Top hält den Platz frei).
    /// Für das XML wie CtlPanel.
    /// </summary>
    public class CtlTitledPanel : Panel
    {
        private Color _borderColor = Color.DarkGray;
        private string _title = "";

        public CtlTitledPanel()
        {
            // Double buffering keeps the full repaint on each resize from flickering.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color BorderColor
        {
            set { _borderColor = value; Invalidate(); }
        }

        public string Title
        {
            set { _title = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
            // The title sits at the fixed point (10, 8) inside the border. The bold font is
            // derived from the current Font and disposed after each paint.
            using (Font f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, _title, f, new Point(10, 8), ForeColor);
        }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }
    }
}
