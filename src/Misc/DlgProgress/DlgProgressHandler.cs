using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Misc.DlgProgress
{
    /// <summary>
    /// Kleines nicht modales Fortschrittsfenster für lange Vorgänge: Titel, Text mit laufenden
    /// Punkten und Ladebalken. Caption kann während des Vorgangs geändert werden.
    /// </summary>
    public class DlgProgressHandler
    {
        #region members

        private Form _dlg;
        private Label _lblCaption;
        private ProgressBar _loader;
        private Button _cmdCancel;
        private Timer _timer;
        private string _caption = "";
        private int _dots = 0;

        #endregion

        public DlgProgressHandler()
        {
            _dlg = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                ControlBox = false,
                ClientSize = new Size(360, 110),
                BackColor = Color.White
            };
            _lblCaption = new Label() { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            _loader = new ProgressBar() { Dock = DockStyle.Top, Height = 18, Style = ProgressBarStyle.Marquee };
            _cmdCancel = new Button() { Text = "Abbrechen", Dock = DockStyle.Bottom, Visible = false };
            _cmdCancel.Click += (s, e) => closeDialogVb6();
            _dlg.Controls.Add(_cmdCancel);
            _dlg.Controls.Add(_loader);
            _dlg.Controls.Add(_lblCaption);
            // Hängt an den Text bis zu drei Punkte an, solange der Vorgang läuft.
            _timer = new Timer() { Interval = 400 };
            _timer.Tick += (s, e) => { _dots = (_dots + 1) % 4; showCaption(); };
        }

        #region properties

        public string DialogTitle { set { _dlg.Text = value; } }

        public bool ShowCancelButton { set { _cmdCancel.Visible = value; } }

        /// <summary>
        /// true: das Fenster liegt nur beim Öffnen kurz über allen anderen Fenstern.
        /// </summary>
        public bool ShowTopMostOnlyMomentary { get; set; }

        public string Caption
        {
            set
            {
                _caption = value;
                showCaption();
            }
        }

        public int TagAsInt { get; set; }

        #endregion

        #region methods

        public void showDialogNotModalVb6()
        {
            _dlg.TopMost = true;
            _dlg.Show();
            if (ShowTopMostOnlyMomentary)
                _dlg.TopMost = false;
            _timer.Start();
            Application.DoEvents();
        }

        public void stopAddSymbol()
        {
            _timer.Stop();
            _dots = 0;
            showCaption();
        }

        public void setLoaderUnvisible()
        {
            _loader.Visible = false;
        }

        public void closeDialogVb6()
        {
            _timer.Stop();
            _dlg.Close();
            _dlg.Dispose();
        }

        private void showCaption()
        {
            _lblCaption.Text = _caption + new string('.', _dots);
            // Der Vorgang läuft im selben Thread: das Fenster wird hier neu gezeichnet.
            if (_dlg.Visible)
                _lblCaption.Refresh();
        }

        #endregion
    }
}
