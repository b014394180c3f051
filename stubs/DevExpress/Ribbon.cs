// Stand-in for the commercial DevExpress UI library (ribbon). The ribbon is a strip docked at
// the top of the form: its pages are tabs, each page shows its groups in a row, and each group
// is a titled box with a row of buttons.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control
    {
        private readonly TabControl _tabs = new TabControl();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 118;
            _tabs.Dock = DockStyle.Fill;
            Controls.Add(_tabs);
        }

        public TabControl.TabPageCollection Pages
        {
            get { return _tabs.TabPages; }
        }

        public RibbonPage SelectedPage
        {
            get { return _tabs.SelectedTab as RibbonPage; }
            set { _tabs.SelectedTab = value; }
        }
    }

    public class RibbonPage : TabPage
    {
        private readonly FlowLayoutPanel _row = new FlowLayoutPanel();

        public RibbonPage()
        {
            _row.Dock = DockStyle.Fill;
            _row.WrapContents = false;
            Controls.Add(_row);
        }

        public ControlCollection Groups
        {
            get { return _row.Controls; }
        }
    }

    public class RibbonPageGroup : GroupBox
    {
        private readonly FlowLayoutPanel _row = new FlowLayoutPanel();

        public RibbonPageGroup()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _row.AutoSize = true;
            _row.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _row.WrapContents = false;
            _row.Location = new Point(3, 16);
            Controls.Add(_row);
        }

        public ControlCollection ItemLinks
        {
            get { return _row.Controls; }
        }
    }
}
