using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Misc.DlgProgress
{
    /// <summary>
    /// Kleines Fortschrittsfenster für länger dauernde Arbeiten im Hintergrund. Es hat keine
    /// Schaltflächen: geschlossen wird es vom Aufrufer über DialogResult, sobald die Arbeit fertig ist.
    /// </summary>
    public class DlgProgress : Form
    {
        private readonly Label _lblCaption;

        public DlgProgress()
        {
            _lblCaption = new Label() { Location = new Point(12, 12), Size = new Size(356, 20), TextAlign = ContentAlignment.MiddleLeft };
            ProgressBar bar = new ProgressBar() { Location = new Point(12, 40), Size = new Size(356, 20), Style = ProgressBarStyle.Marquee };
            Controls.Add(_lblCaption);
            Controls.Add(bar);

            ClientSize = new Size(380, 74);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string DialogTitle
        {
            set { Text = value; }
        }

        public string Caption
        {
            set { _lblCaption.Text = value; }
        }
    }
}
