// STAND-IN for the outside print program "MibelixPrint" (MyConst.PATH_PRINT, design files
// MyConst.OUTPUT_DESIGN*), which can't be had. It takes the report's headings, text blocks and
// tables and shows them in a Windows Forms print preview (PrintDocument drawing the blocks).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace MibelixPrint
{
    /// <summary>
    /// Collects a report as an ordered list of headings, text blocks and tables, then lays it out
    /// page by page in a print preview. The add methods only append blocks. showPreview hands
    /// drawPage to a PrintDocument, or, when the printer settings are not valid, calls it in a loop
    /// on blank 827 by 1169 bitmaps shown in a scrolling form. drawPage keeps its place across
    /// pages in _block and _row, which are reset before the first page, and returns true while
    /// blocks remain. Each table column takes the width of its widest cell, capped at half the
    /// area, and the widths are then scaled so all columns fill the width.
    /// </summary>
    public class PrintJob
    {
        public enum BlockKind { Header, Text, Table }

        /// <summary>
        /// Style: Stufe der Überschrift (MyConst.HEADER_H*), Textart (MyConst.BLOCK_TEXT_*) oder
        /// Tabellenart (MyConst.TABLE_*). Bei Tabellen ist Rows[0] die Kopfzeile.
        /// </summary>
        public class Block
        {
            public BlockKind Kind { get; set; }
            public int Style { get; set; }
            public string Text { get; set; }
            public List<string[]> Rows { get; set; }
        }

        private const int MARGIN = 60;

        private int _block;
        private int _row;

        public PrintJob(string title)
        {
            Title = title;
            Blocks = new List<Block>();
        }

        public string Title { get; private set; }

        public List<Block> Blocks { get; private set; }

        public void addHeader(int level, string text)
        {
            Blocks.Add(new Block() { Kind = BlockKind.Header, Style = level, Text = text });
        }

        public void addText(int style, string text)
        {
            Blocks.Add(new Block() { Kind = BlockKind.Text, Style = style, Text = text });
        }

        public void addTable(int type, List<string[]> rows)
        {
            Blocks.Add(new Block() { Kind = BlockKind.Table, Style = type, Rows = rows });
        }

        public void showPreview(IWin32Window owner)
        {
            using (PrintDocument doc = new PrintDocument())
            {
                if (!doc.PrinterSettings.IsValid)
                {
                    showPages(owner);
                    return;
                }
                using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                {
                    doc.DocumentName = Title;
                    doc.BeginPrint += (s, e) => { _block = 0; _row = 0; };
                    doc.PrintPage += (s, e) => { e.HasMorePages = drawPage(e.Graphics, e.PageBounds); };
                    dlg.Document = doc;
                    dlg.Text = Title;
                    dlg.WindowState = FormWindowState.Maximized;
                    dlg.ShowDialog(owner);
                }
            }
        }

        /// <summary>
        /// Ohne Drucker (z. B. unter Mono ohne CUPS) kann die Druckvorschau nicht rechnen; dann
        /// zeigt ein einfaches Fenster die Seiten (A4) als Bilder.
        /// </summary>
        private void showPages(IWin32Window owner)
        {
            using (Form frm = new Form() { Text = Title + " - Vorschau", Size = new Size(900, Screen.PrimaryScreen.WorkingArea.Height), StartPosition = FormStartPosition.CenterScreen })
            {
                FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                frm.Controls.Add(pnl);
                _block = 0;
                _row = 0;
                bool more = true;
                while (more)
                {
                    Bitmap bmp = new Bitmap(827, 1169);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        more = drawPage(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    }
                    pnl.Controls.Add(new PictureBox() { Image = bmp, Size = bmp.Size, Margin = new Padding(20) });
                }
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Zeichnet die Blöcke ab dem aktuellen auf eine Seite; true, wenn eine weitere folgt. Eine
        /// Tabelle wird zeilenweise umbrochen, ihre Kopfzeile auf jeder Seite wiederholt.
        /// </summary>
        private bool drawPage(Graphics g, Rectangle page)
        {
            Rectangle area = new Rectangle(page.Left + MARGIN, page.Top + MARGIN, page.Width - 2 * MARGIN, page.Height - 2 * MARGIN);
            float y = area.Top;
            while (_block < Blocks.Count)
            {
                Block b = Blocks[_block];
                if (b.Kind == BlockKind.Table)
                {
                    using (Font f = new Font("Arial", 8f))
                    using (Font fb = new Font("Arial", 8f, FontStyle.Bold))
                    {
                        float[] widths = columnWidths(g, b.Rows, fb, area.Width);
                        if (_row == 0)
                        {
                            _row = 1;
                        }
                        // Kopfzeile und eine Zeile müssen noch passen, sonst beginnt die Tabelle auf der nächsten Seite.
                        if (y + rowHeight(g, b.Rows[0], fb, widths) * 2 > area.Bottom && y > area.Top)
                        {
                            return true;
                        }
                        y = drawRow(g, b.Rows[0], fb, widths, area.Left, y);
                        g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                        while (_row < b.Rows.Count)
                        {
                            if (y + rowHeight(g, b.Rows[_row], f, widths) > area.Bottom)
                            {
                                return true;
                            }
                            y = drawRow(g, b.Rows[_row], f, widths, area.Left, y);
                            _row++;
                        }
                    }
                    _row = 0;
                    y += 10;
                }
                else
                {
                    float size = b.Kind == BlockKind.Header ? 18f - 3f * b.Style : 9f;
                    FontStyle style = (b.Kind == BlockKind.Header || b.Style == MyConst.BLOCK_TEXT_BOLD) ? FontStyle.Bold : FontStyle.Regular;
                    using (Font f = new Font("Arial", size, style))
                    {
                        SizeF sz = g.MeasureString(b.Text, f, area.Width);
                        if (y + sz.Height > area.Bottom && y > area.Top)
                        {
                            return true;
                        }
                        g.DrawString(b.Text, f, Brushes.Black, new RectangleF(area.Left, y, area.Width, sz.Height));
                        y += sz.Height + (b.Kind == BlockKind.Header ? 8 : 4);
                    }
                }
                _block++;
            }
            return false;
        }

        private static float[] columnWidths(Graphics g, List<string[]> rows, Font f, float total)
        {
            float[] w = new float[rows[0].Length];
            foreach (string[] r in rows)
            {
                for (int i = 0; i < w.Length && i < r.Length; i++)
                {
                    w[i] = Math.Max(w[i], Math.Min(g.MeasureString(r[i] ?? "", f).Width + 8, total / 2));
                }
            }
            float sum = 0;
            foreach (float x in w)
            {
                sum += x;
            }
            for (int i = 0; i < w.Length; i++)
            {
                w[i] = sum > 0 ? w[i] * total / sum : total / w.Length;
            }
            return w;
        }

        private static float rowHeight(Graphics g, string[] row, Font f, float[] widths)
        {
            float h = f.GetHeight(g);
            for (int i = 0; i < widths.Length && i < row.Length; i++)
            {
                h = Math.Max(h, g.MeasureString(row[i] ?? "", f, (int)widths[i] - 4).Height);
            }
            return h + 4;
        }

        private static float drawRow(Graphics g, string[] row, Font f, float[] widths, float x, float y)
        {
            float h = rowHeight(g, row, f, widths);
            for (int i = 0; i < widths.Length && i < row.Length; i++)
            {
                g.DrawString(row[i] ?? "", f, Brushes.Black, new RectangleF(x + 2, y + 2, widths[i] - 4, h));
                x += widths[i];
            }
            return y + h;
        }
    }
}
