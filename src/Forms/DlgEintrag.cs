/*
 * Base dialog for entering one list row. The derived class puts its fields into pnlFill through
 * Fields. On Load the dialog sizes itself to the fields, records their initial input and fills
 * them from Node when one is preset. OK compares the current input with that snapshot, rejects an
 * unchanged form, and otherwise writes the fields into a fresh rowName element that becomes Node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Misc.Classes4All;
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Kleiner Eingabedialog für eine Listenzeile (Zählerstand, Zusatzgebühr, Zusatzleistung): die
    /// Felder baut die abgeleitete Klasse mit FieldBuilder in pnlFill; nach OK ist Node ein neues
    /// Element rowName mit den Feldern als Kindern.
    /// </summary>
    public abstract class DlgEintrag : DlgBase
    {
        /// <summary>
        /// The derived class adds its fields here; Load measures them to size the dialog.
        /// </summary>
        protected readonly Panel pnlFill;
        private readonly string _rowName;
        // Die Eingaben mit den Vorgabewerten (z.B. heutiges Datum); nur sie zählen nicht als Eingabe.
        private string _defaultInput;

        /// <summary>
        /// rowName names both the result element and the wrapper used when loading Node.
        /// </summary>
        protected DlgEintrag(string title, string rowName)
        {
            _rowName = rowName;
            Text = title;
            pnlFill = new Panel() { Dock = DockStyle.Fill };
            Panel pnlBottom = new Panel() { Dock = DockStyle.Bottom, Height = 44 };
            Button cmdOk = new Button() { Text = "OK", Location = new Point(300, 10), Width = 100 };
            Button cmdCancel = new Button() { Text = "Abbrechen", Location = new Point(410, 10), Width = 100, DialogResult = DialogResult.Cancel };
            cmdOk.Click += new EventHandler(cmdOk_Click);
            pnlBottom.Controls.Add(cmdOk);
            pnlBottom.Controls.Add(cmdCancel);
            // Docking runs in reverse order of adding: pnlBottom, added last, takes the bottom
            // strip first, and pnlFill fills the rest.
            Controls.Add(pnlFill);
            Controls.Add(pnlBottom);
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(DlgEintrag_Load);
        }

        protected FieldBuilder Fields
        {
            // Each access returns a new FieldBuilder bound to pnlFill.
            get { return new FieldBuilder(pnlFill); }
        }

        private void DlgEintrag_Load(object sender, EventArgs e)
        {
            int bottom = 0;
            // The lowest field edge plus a 10-pixel margin plus the 44-pixel button strip gives
            // the client height; the width is fixed.
            foreach (Control c in pnlFill.Controls) { bottom = Math.Max(bottom, c.Bottom); }
            ClientSize = new Size(530, bottom + 10 + 44);
            // The snapshot is taken before Node is applied, so values loaded from Node count as
            // input.
            _defaultInput = getInput(pnlFill);
            if (Node != null)
            {
                XmlDocument doc = new XmlDocument();
                // Node's content is wrapped in a new rowName element, the same shape that
                // cmdOk_Click writes.
                _xHdl.readDataFromXml(doc, doc.CreateXmlNodeEx(_rowName, Node.InnerXml, true), pnlFill);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Input that matches the snapshot shows an error, and the dialog stays open.
            if (getInput(pnlFill).Equals(_defaultInput))
            {
                MessageBox.Show("Es wurden keine Daten eingegeben.", "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlNode n = doc.CreateXmlNodeEx(_rowName, "", false);
            _xHdl.writeDataToXml(doc, n, pnlFill);
            Node = n;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
