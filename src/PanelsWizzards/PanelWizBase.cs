using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Forms;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Basis der Seiten eines Assistenten (DlgWizzard). Jede Seite ist die Wurzel, die XmlHandler in
    /// das Element values des Ergebnisses schreibt; geschrieben werden nur ihre Steuerelemente mit
    /// XmlTag.
    /// </summary>
    public class PanelWizBase : UserControl
    {
        #region members

        protected Label LblInfo { get; private set; }

        #endregion

        public PanelWizBase() : this("") { }

        /// <summary>
        /// info ist der Hinweistext oben auf der Seite.
        /// </summary>
        public PanelWizBase(string info)
        {
            this.BackColor = Color.White;
            this.Padding = new Padding(20, 10, 20, 10);
            LblInfo = new Label() { Dock = DockStyle.Top, Height = 60, Text = info };
            this.Controls.Add(LblInfo);
        }

        #region methods

        /// <summary>
        /// Prüft die Eingaben der Seite, bevor weitergeblättert oder fertiggestellt wird.
        /// </summary>
        public virtual bool plausi()
        {
            return true;
        }

        /// <summary>
        /// Die Seite wird nach vorn geblättert; visitedPagesXml enthält die Werte der Seiten davor.
        /// </summary>
        public virtual void ready(XmlDocument visitedPagesXml)
        {
        }

        public virtual void becomesActivePage()
        {
        }

        protected DlgWizzard Wizzard
        {
            get { return FindForm() as DlgWizzard; }
        }

        /// <summary>
        /// Fügt ctl unterhalb der bisherigen Steuerelemente an (Dock oben, die Liste füllt den Rest).
        /// </summary>
        protected void addControl(Control ctl)
        {
            this.Controls.Add(ctl);
            ctl.BringToFront();
        }

        /// <summary>
        /// Zeile aus Beschriftung, Eingabefeld und (mit browse) der Schaltfläche "Durchsuchen...".
        /// </summary>
        protected TextBox addInputRow(string caption, EventHandler browse = null)
        {
            Panel pnl = new Panel() { Dock = DockStyle.Top, Height = 30 };
            TextBox txt = new TextBox() { Dock = DockStyle.Fill };
            pnl.Controls.Add(txt);
            if (browse != null)
            {
                Button cmd = new Button() { Text = "Durchsuchen...", Dock = DockStyle.Right, Width = 120 };
                cmd.Click += browse;
                pnl.Controls.Add(cmd);
            }
            pnl.Controls.Add(new Label() { Text = caption, Dock = DockStyle.Left, Width = 140, TextAlign = ContentAlignment.MiddleLeft });
            addControl(pnl);
            return txt;
        }

        protected void showMessage(string text)
        {
            MessageBox.Show(this, text, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
