using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Controls
{
    /// <summary>
    /// Liste aus Zeilen (CtlRow) mit Überschrift und Anzahl, Auswahl, Häkchen (Vertragsliste der
    /// Auswertung) und Suche. Die Zeilen baut der RowBuilder aus XML. Der XML-Wert ist
    /// &lt;liste&gt; mit den Zeilenknoten in Anzeigereihenfolge, jeder mit pos = 1, 2, ...
    /// </summary>
    public class CtlSpecialList : UserControl, IXmlTag
    {
        #region Nested types

        public enum EnumListType { eNone = 0, eReportingVertraege, eReportingPersonen, eAktionen, eVertraege }

        public class CtlSpecialListEventArgs : EventArgs
        {
        }

        #endregion

        #region Instance declarations

        private const string LISTE = "liste";

        private readonly Label _lblHeading;
        private readonly Panel _pnlSearch;
        private readonly TextBox _txtSearch;
        private readonly Panel _pnlRows;
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<CtlRow> _rows = new List<CtlRow>();
        private CtlRow _selectedRow;
        private string _headingTitle;
        private EnumListType _listType;

        public CtlSpecialList()
        {
            _pnlRows = new Panel() { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };

            _txtSearch = new TextBox() { Dock = DockStyle.Fill };
            _txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            _txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            _pnlSearch = new Panel() { Dock = DockStyle.Top, Height = 26, Padding = new Padding(2), Visible = false };
            _pnlSearch.Controls.Add(_txtSearch);
            _pnlSearch.Controls.Add(new Label() { Text = "Suchen:", Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleLeft });

            _lblHeading = new Label() { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0), Visible = false };

            // Angedockt wird in umgekehrter Reihenfolge: Überschrift oben, darunter die Suche, der Rest für die Zeilen.
            this.Controls.Add(_pnlRows);
            this.Controls.Add(_pnlSearch);
            this.Controls.Add(_lblHeading);
        }

        #endregion

        #region Getter/Setter

        /// <summary>
        /// Die beiden Listen der Auswertung bekommen mit ihrem Typ ihren RowBuilder.
        /// </summary>
        public EnumListType ListType
        {
            get { return _listType; }
            set
            {
                _listType = value;
                if (value == EnumListType.eReportingPersonen)
                {
                    new RowBuilderReportingPersonen(this);
                }
                else if (value == EnumListType.eReportingVertraege)
                {
                    new RowBuilderReportingVertraege(this);
                }
            }
        }

        public bool CanDuplicate { get; set; }

        public bool ExplicitNoManuallySorting { get; set; }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }

        /// <summary>
        /// Baut die Zeilen in setXmlValue; ein RowBuilder trägt sich in seinem Konstruktor hier ein.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowBuilderBase RowBuilder { get; set; }

        #endregion

        #region Events

        public event EventHandler<CtlSpecialListEventArgs> RowClicked;

        /// <summary>
        /// Doppelklick auf eine Zeile (sie ist dann die markierte Zeile).
        /// </summary>
        public event EventHandler RowDoubleClicked;

        #endregion

        #region Public methods

        public void createHeading(string title, Color fore, Color back)
        {
            _headingTitle = title;
            _lblHeading.ForeColor = fore;
            _lblHeading.BackColor = back;
            _lblHeading.Font = new Font(this.Font, FontStyle.Bold);
            _lblHeading.Visible = true;
            refreshCountHeading();
        }

        public void refreshCountHeading()
        {
            if (_headingTitle != null)
            {
                _lblHeading.Text = _headingTitle + " (Anzahl: " + _rows.Count.ToString() + ")";
            }
        }

        public int getRowCount()
        {
            return _rows.Count;
        }

        public CtlRow getRow(int i)
        {
            return _rows[i];
        }

        /// <summary>
        /// &lt;liste&gt; mit einer Kopie jedes Zeilenknotens (Tag) in Anzeigereihenfolge, pos neu
        /// von 1 an gezählt. Zeilen ohne XmlNode im Tag werden nicht gespeichert.
        /// </summary>
        public string getXmlValue()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement liste = doc.CreateElement(LISTE);
            int pos = 1;
            foreach (CtlRow row in _rows)
            {
                if (row.Tag is XmlElement)
                {
                    XmlElement e = (XmlElement)doc.ImportNode((XmlNode)row.Tag, true);
                    e.SetAttribute("pos", pos.ToString());
                    liste.AppendChild(e);
                    pos++;
                }
            }
            return liste.OuterXml;
        }

        /// <summary>
        /// Baut die Zeilen neu durch den RowBuilder. Angenommen werden der gespeicherte Wert
        /// (&lt;liste&gt; mit den Zeilen) und die bloßen Zeilen (oder ein anderer Inhalt, aus dem
        /// der RowBuilder seine Zeilenknoten wählt).
        /// </summary>
        public void setXmlValue(string s)
        {
            clearRows();
            if (this.RowBuilder != null && !string.IsNullOrEmpty(s))
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.AppendChild(doc.CreateElement("root"));
                node.InnerXml = s;
                XmlNodeList elements = node.SelectNodes("*");
                if (elements.Count == 1 && elements[0].Name == LISTE)
                {
                    node = elements[0];
                }
                _pnlRows.SuspendLayout();
                this.RowBuilder.doBuildRows(node);
                _pnlRows.ResumeLayout();
                // Mono berechnet den Bildlaufbereich erst in einem zweiten Layout neu (auch in doSearch).
                _pnlRows.PerformLayout();
            }
            refreshCountHeading();
        }

        public CtlRow getSelectedRow()
        {
            return _selectedRow;
        }

        /// <summary>
        /// Wählt die Zeile, deren Tag der Text tag ist; raiseEvent löst RowClicked aus.
        /// </summary>
        public void selectRow(string tag, bool raiseEvent)
        {
            foreach (CtlRow row in _rows)
            {
                if (tag.Equals(row.Tag as string))
                {
                    selectRow(row, raiseEvent);
                    return;
                }
            }
        }

        /// <summary>
        /// Die Zeilen mit gesetztem Häkchen (nur Listen vom Typ eReportingVertraege haben Häkchen).
        /// </summary>
        public List<CtlRow> getCheckedRows()
        {
            return _rows.FindAll(r => r.Checked);
        }

        public void scrollToFirstRow()
        {
            _pnlRows.AutoScrollPosition = new Point(0, 0);
        }

        public void selectFirstRow()
        {
            List<CtlRow> rows = getVisibleRows();
            if (rows.Count > 0)
            {
                selectRow(rows[0], false);
            }
        }

        public void selectLastRow()
        {
            List<CtlRow> rows = getVisibleRows();
            if (rows.Count > 0)
            {
                selectRow(rows[rows.Count - 1], false);
            }
        }

        public void selectNextRow()
        {
            List<CtlRow> rows = getVisibleRows();
            int i = rows.IndexOf(_selectedRow);
            if (rows.Count > 0)
            {
                selectRow(rows[Math.Min(i + 1, rows.Count - 1)], false);
            }
        }

        public void selectPrevRow()
        {
            List<CtlRow> rows = getVisibleRows();
            int i = rows.IndexOf(_selectedRow);
            if (rows.Count > 0)
            {
                selectRow(rows[Math.Max(i - 1, 0)], false);
            }
        }

        /// <summary>
        /// Nach einer Größenänderung: die Zeilen folgen der Breite und verteilen ihre Spalten neu.
        /// </summary>
        public void doResizeColumns()
        {
            _pnlRows.PerformLayout();
            foreach (CtlRow row in _rows)
            {
                row.Invalidate();
            }
        }

        /// <summary>
        /// Zeigt das Suchfeld: es blendet die Zeilen aus, die den Text in keiner Spalte enthalten.
        /// Escape schließt es und zeigt wieder alle Zeilen.
        /// </summary>
        public void showSearch()
        {
            _pnlSearch.Visible = true;
            _txtSearch.Focus();
            _txtSearch.SelectAll();
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Hängt eine Zeile unten an (RowBuilderBase.addRow).
        /// </summary>
        internal void addRow(CtlRow row)
        {
            row.OwnerList = this;
            if (this.ListType == EnumListType.eReportingVertraege)
            {
                row.showCheckBox();
            }
            _rows.Add(row);
            _pnlRows.Controls.Add(row);
            // Oben angedockt wird in umgekehrter Reihenfolge: die neue Zeile nach vorn, damit sie unten steht.
            row.BringToFront();
            refreshToolTip(row);
        }

        internal void refreshToolTip(CtlRow row)
        {
            _toolTip.SetToolTip(row, row.ToolTipText);
        }

        internal void onRowClicked(CtlRow row)
        {
            selectRow(row, true);
        }

        internal void onRowDoubleClicked(CtlRow row)
        {
            if (RowDoubleClicked != null)
            {
                selectRow(row, false);
                RowDoubleClicked(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Private methods

        private void selectRow(CtlRow row, bool raiseEvent)
        {
            if (_selectedRow != null)
            {
                _selectedRow.Selected = false;
            }
            _selectedRow = row;
            row.Selected = true;
            _pnlRows.ScrollControlIntoView(row);

            if (raiseEvent && RowClicked != null)
            {
                RowClicked(this, new CtlSpecialListEventArgs());
            }
        }

        private List<CtlRow> getVisibleRows()
        {
            return _rows.FindAll(r => !r.FilteredOut);
        }

        private void clearRows()
        {
            _selectedRow = null;
            _pnlSearch.Visible = false;
            _txtSearch.Text = "";
            _pnlRows.Controls.Clear();
            foreach (CtlRow row in _rows)
            {
                row.Dispose();
            }
            _rows.Clear();
        }

        private void doSearch(string text)
        {
            _pnlRows.SuspendLayout();
            foreach (CtlRow row in _rows)
            {
                row.FilteredOut = text.Length > 0 && !row.containsText(text);
                row.Visible = !row.FilteredOut;
            }
            _pnlRows.ResumeLayout();
            _pnlRows.PerformLayout();

            if (text.Length > 0 && (_selectedRow == null || _selectedRow.FilteredOut))
            {
                selectFirstRow();
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            doSearch(_txtSearch.Text);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _txtSearch.Text = "";
                _pnlSearch.Visible = false;
                e.Handled = true;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
