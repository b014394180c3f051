// Stand-in for the commercial DevExpress UI library (bar items). A BarItem is a plain Windows
// Forms button: Caption is its text, Visibility shows or hides it, a click raises ItemClick.
// Image indexes are only stored.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public object Link { get; }
    }

    public class BarItem : Button
    {
        private BarItemVisibility _visibility = BarItemVisibility.Always;

        public BarItem()
        {
            Size = new Size(72, 52);
            Margin = new Padding(2);
            UseVisualStyleBackColor = true;
        }

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                Visible = value != BarItemVisibility.Never;
            }
        }

        public new int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;

        /// <summary>
        /// The caption wraps between words, so the button is as wide as its longest word.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int width = 72;
            foreach (string word in Text.Split(' '))
            {
                width = Math.Max(width, TextRenderer.MeasureText(word, Font).Width + 20);
            }
            Width = width;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
        }
    }

    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }
    public class BarListItem : BarItem { }
    public class BarLinkContainerItem : BarItem { }

    public class BarAndDockingController : System.ComponentModel.Component { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit { }
}
