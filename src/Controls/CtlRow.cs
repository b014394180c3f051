/*
 * Draws one list row itself: a selection tint, a grey bottom line, an optional checkbox, then the
 * image and text columns laid out from left to right. Any change to the columns asks the owning
 * list to refresh the row's tooltip and repaints the row. A left mouse press selects the row
 * through the owning list and arms a drag. Moving the mouse past half the system drag size then
 * starts a drag of the row itself, and releasing the button disarms it. A double click is passed
 * on to the owning list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Controls
{
    /// <summary>
    /// Eine Zeile einer CtlSpecialList. Die Spalten (Bild oder Text) werden gezeichnet: Bilder in
    /// ihrer eigenen Breite, die Textspalten teilen sich den Rest nach PercentWidth. Der Text der
    /// Spalten mit isToolTipColumn ist zugleich der Tooltip der Zeile. Tag hält den Zeilenknoten
    /// (oder was der RowBuilder dort ablegt).
    /// </summary>
    public class CtlRow : UserControl
    {
        #region Nested types

        public enum EnumColumnType { eText, eImage }

        /// <summary>
        /// Text columns are sized by PercentWidth and image columns by their image's width; a null
        /// Font falls back to the row's font.
        /// </summary>
        public class Column
        {
            public EnumColumnType ColumnType { get; set; }
            public string Text { get; set; }
            public bool isToolTipColumn { get; set; }
            public Image Image { get; set; }
            public int PercentWidth { get; set; }
            public Font Font { get; set; }
        }

        #endregion

        #region Instance declarations

        /// <summary>
        /// Space above and below the content, at the left and right edges, and after each image
        /// column.
        /// </summary>
        private const int PADDING = 4;
        /// <summary>
        /// Room kept free at the left for the checkbox once showCheckBox has created it.
        /// </summary>
        private const int CHECKBOX_WIDTH = 22;

        private readonly List<Column> _columns = new List<Column>();
        private readonly Color _selectionColor;
        private bool _selected;
        private CheckBox _chk;
        /// <summary>
        /// Together with _dragPossible, this lets a drag start only after a left press inside this
        /// row; one press starts at most one drag.
        /// </summary>
        private Point _mouseDownPos;
        private bool _dragPossible;

        /// <summary>
        /// Zeile mit der Höhe height (ohne Rand); die ausgewählte Zeile hat als Hintergrund die
        /// Farbe color, zu einem Drittel über Weiß gelegt, damit gleichfarbige Symbole sichtbar bleiben.
        /// </summary>
        internal CtlRow(int height, string color)
        {
            // The whole row is painted in OnPaint; ResizeRedraw repaints on every resize so the
            // column widths are worked out again for the new width.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Dock = DockStyle.Top;
            // The content height plus padding above and below, so a height of 32 gives a row 40
            // pixels high.
            this.Height = height + 2 * PADDING;
            this.BackColor = Color.White;
            Color c = ColorTranslator.FromHtml(color);
            // Each channel is (c + 2·255) / 3, one third of the colour over white; #FF0000 gives
            // (255, 170, 170).
            _selectionColor = Color.FromArgb((c.R + 510) / 3, (c.G + 510) / 3, (c.B + 510) / 3);
        }

        #endregion

        #region Getter/Setter

        internal CtlSpecialList OwnerList { get; set; }

        /// <summary>
        /// Von der Suche ausgeblendet.
        /// </summary>
        internal bool FilteredOut { get; set; }

        /// <summary>
        /// Only repaints the row; the owning list keeps track of which row is selected and clears
        /// the previous one.
        /// </summary>
        internal bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Häkchen der Zeile; false, wenn die Liste keine Häkchen zeigt.
        /// </summary>
        internal bool Checked
        {
            get { return _chk != null && _chk.Checked; }
        }

        /// <summary>
        /// The non-empty texts of the tooltip columns, in column order and one per line; an empty
        /// string if there are none.
        /// </summary>
        internal string ToolTipText
        {
            get
            {
                List<string> texts = new List<string>();
                foreach (Column c in _columns)
                {
                    if (c.isToolTipColumn && !string.IsNullOrEmpty(c.Text))
                    {
                        texts.Add(c.Text);
                    }
                }
                return string.Join(Environment.NewLine, texts);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// If the row has no owner yet, the tooltip is set later when CtlSpecialList.addRow adds
        /// the row.
        /// </summary>
        public void addColumn(Column col)
        {
            _columns.Add(col);
            columnsChanged();
        }

        /// <summary>
        /// Text der Textspalte mit dem Index column (Bildspalten zählen nicht mit); null, wenn es
        /// die Spalte nicht gibt.
        /// </summary>
        public string getColumnText(int column)
        {
            Column c = getTextColumn(column);
            return c == null ? null : c.Text;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Setzt den Text einer Textspalte, gezählt wie bei getColumnText.
        /// </summary>
        internal void setColumnText(int column, string text)
        {
            Column c = getTextColumn(column);
            // An index with no matching text column is ignored without an error.
            if (c != null)
            {
                c.Text = text;
                columnsChanged();
            }
        }

        internal void showCheckBox()
        {
            if (_chk == null)
            {
                // The checkbox is created only once and centred on the row's current height; from
                // then on getColumnBounds moves every column right by CHECKBOX_WIDTH.
                _chk = new CheckBox() { Size = new Size(16, 16), Left = PADDING, Top = (this.Height - 16) / 2, BackColor = Color.Transparent };
                this.Controls.Add(_chk);
            }
        }

        internal bool containsText(string search)
        {
            foreach (Column c in _columns)
            {
                // The search is a case-insensitive substring match under the current culture, and
                // image columns are never searched; an empty search text matches any row that has
                // a non-null text column.
                if (c.ColumnType == EnumColumnType.eText && c.Text != null && c.Text.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Private methods

        private Column getTextColumn(int column)
        {
            // i counts text columns only; with columns [image, "A", "B"], index 1 returns "B".
            int i = 0;
            foreach (Column c in _columns)
            {
                if (c.ColumnType == EnumColumnType.eText)
                {
                    if (i == column)
                    {
                        return c;
                    }
                    i++;
                }
            }
            return null;
        }

        private void columnsChanged()
        {
            // OwnerList is null until the list adds the row, so at that point only a repaint
            // happens.
            if (this.OwnerList != null)
            {
                this.OwnerList.refreshToolTip(this);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Rechtecke der Spalten: links ggf. das Häkchen, Bildspalten so breit wie ihr Bild, die
        /// Textspalten teilen den Rest im Verhältnis ihrer PercentWidth (alle 0: gleich breit).
        /// </summary>
        private List<Rectangle> getColumnBounds()
        {
            int x = PADDING + (_chk != null ? CHECKBOX_WIDTH : 0);
            int fixedWidth = 0;
            int percentSum = 0;
            int textColumns = 0;
            foreach (Column c in _columns)
            {
                if (c.ColumnType == EnumColumnType.eImage)
                {
                    // An image column is its image's width plus PADDING; a column with no image
                    // takes PADDING only.
                    fixedWidth += (c.Image != null ? c.Image.Width : 0) + PADDING;
                }
                else
                {
                    percentSum += c.PercentWidth;
                    textColumns++;
                }
            }

            // Clamped at zero so that a row too narrow for its fixed parts gets zero-width text
            // columns instead of negative ones.
            int rest = Math.Max(0, this.ClientSize.Width - x - fixedWidth - PADDING);
            List<Rectangle> bounds = new List<Rectangle>();
            foreach (Column c in _columns)
            {
                int w;
                if (c.ColumnType == EnumColumnType.eImage)
                {
                    w = (c.Image != null ? c.Image.Width : 0) + PADDING;
                }
                else
                {
                    // Width 300 with no checkbox and one 16-pixel image gives x = 4 and fixed =
                    // 20, so rest = 272; text columns of 30 % and 70 % get 81 and 190. Integer
                    // division can leave a pixel or two unused. This branch runs only for text
                    // columns, so textColumns is at least 1.
                    w = percentSum > 0 ? rest * c.PercentWidth / percentSum : rest / textColumns;
                }
                // Every column spans the full client height; the text is centred vertically inside
                // it when painted.
                bounds.Add(new Rectangle(x, 0, w, this.ClientSize.Height));
                x += w;
            }
            return bounds;
        }

        #endregion

        #region Events

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_selected)
            {
                using (SolidBrush b = new SolidBrush(_selectionColor))
                {
                    g.FillRectangle(b, this.ClientRectangle);
                }
            }
            using (Pen p = new Pen(Color.Gainsboro))
            {
                // A separator line along the bottom pixel row.
                g.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            }

            Color fore = this.Enabled ? Color.Black : SystemColors.GrayText;
            // NoPrefix shows '&' as written; long text wraps and ends with an ellipsis where it is
            // cut off.
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.Left;
            List<Rectangle> bounds = getColumnBounds();
            for (int i = 0; i < _columns.Count; i++)
            {
                Column c = _columns[i];
                Rectangle r = bounds[i];
                if (c.ColumnType == EnumColumnType.eImage)
                {
                    if (c.Image != null)
                    {
                        // The image keeps its natural size and is centred vertically at the
                        // column's left edge.
                        g.DrawImage(c.Image, r.X, (this.Height - c.Image.Height) / 2, c.Image.Width, c.Image.Height);
                    }
                }
                else if (!string.IsNullOrEmpty(c.Text) && r.Width > 4)
                {
                    Font f = c.Font ?? this.Font;
                    // Keeps a 2-pixel margin on each side of the text.
                    r.Inflate(-2, -2);
                    // Mehrzeilige Texte werden senkrecht mittig gesetzt.
                    Size sz = TextRenderer.MeasureText(g, c.Text, f, new Size(r.Width, int.MaxValue), flags);
                    // When the text is taller than the row, Math.Max starts it at the top and the
                    // rest is cut with an ellipsis.
                    int top = r.Top + Math.Max(0, (r.Height - sz.Height) / 2);
                    TextRenderer.DrawText(g, c.Text, f, new Rectangle(r.Left, top, r.Width, r.Bottom - top), fore, flags);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _mouseDownPos = e.Location;
                _dragPossible = true;
                if (this.OwnerList != null)
                {
                    // The list selects this row and raises RowClicked.
                    this.OwnerList.onRowClicked(this);
                }
            }
        }

        /// <summary>
        /// Mit gedrückter linker Taste gezogen: die Zeile wird als Drag-Objekt (Format
        /// "TelreNor.Controls.CtlRow") übergeben, z. B. an den Baum des Hauptfensters.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A move of more than half the system drag size on either axis counts as a drag.
            if (_dragPossible && e.Button == MouseButtons.Left
                && (Math.Abs(e.X - _mouseDownPos.X) > SystemInformation.DragSize.Width / 2
                    || Math.Abs(e.Y - _mouseDownPos.Y) > SystemInformation.DragSize.Height / 2))
            {
                // Cleared first because DoDragDrop does not return until the drop is finished.
                _dragPossible = false;
                this.DoDragDrop(this, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (this.OwnerList != null)
            {
                // The list raises RowDoubleClicked only when it has subscribers.
                this.OwnerList.onRowDoubleClicked(this);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the button without having dragged far enough cancels the drag.
            _dragPossible = false;
        }

        #endregion
    }
}
