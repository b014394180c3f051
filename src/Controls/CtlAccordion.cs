using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Controls
{
    /// <summary>
    /// Auf- und zuklappbarer Container mit Überschrift. Ein Klick auf die Überschrift klappt ihn auf
    /// die Höhe der Überschrift zusammen oder wieder auf die vorige Höhe auf. Für das XML ist er
    /// durchlässig.
    /// </summary>
    public class CtlAccordion : UserControl
    {
        private const int HEADER_HEIGHT = 26;
        private readonly Label lblHeader = new Label();
        private string _title = "";
        private bool _expanded = true;
        private int _expandedHeight;

        public CtlAccordion()
        {
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = HEADER_HEIGHT;
            lblHeader.TextAlign = ContentAlignment.MiddleLeft;
            lblHeader.BackColor = Color.FromArgb(232, 232, 232);
            lblHeader.Cursor = Cursors.Hand;
            lblHeader.Click += (s, e) => Expanded = !Expanded;
            Controls.Add(lblHeader);
            showHeader();
        }

        public string Title
        {
            get { return _title; }
            set { _title = value ?? ""; showHeader(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded)
                    return;
                if (!value)
                    _expandedHeight = Height;
                _expanded = value;
                Height = value ? _expandedHeight : HEADER_HEIGHT;
                showHeader();
            }
        }

        private void showHeader()
        {
            lblHeader.Text = (_expanded ? "\u25BC " : "\u25BA ") + _title;
        }
    }
}
