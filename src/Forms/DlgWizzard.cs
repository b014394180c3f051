/*
 * A modal wizard that shows the PanelWizBase pages from a Config one at a time in pnlFill. Panels
 * are added to pnlFill only on their first visit, so a control's index there equals its page
 * index. Next validates the current page with plausi, builds an XmlDocument from every panel added
 * so far, moves on, and hands that document to the new page through ready. Finish validates only
 * the current page, stores the document in Doc and closes with OK. Key presses can be forwarded to
 * registered listeners, and the dialog cannot close while the button panel is disabled.
 */
using TelreNor.Classes.Interfaces;
using TelreNor.Misc.Classes4All;
using TelreNor.PanelsWizzards;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TelreNor.Forms
{
    public partial class DlgWizzard : DlgBase, IReportKeyPressEventServer
    {
        //*******************************************************************************
        //
        public XmlDocument Doc { get; private set; }
        //
        private Config _conf = null;
        /// <summary>
        /// Index into both LstPanels and pnlFill.Controls.
        /// </summary>
        private int _actualPage = 0;
        private XmlHandler _xhdl = new XmlHandler();
        private List<IReportKeyPressEventClient> _lstKeyListener = new List<IReportKeyPressEventClient>();
        //
        //*******************************************************************************
        //
        private DlgWizzard()
        {
            InitializeComponent();
        }
        //
        public DlgWizzard(Config conf) : this()
        {
            // The parameterless constructor is private, so init always runs with a Config present.
            _conf = conf;
            init();
        }
        //
        //*******************************************************************************
        //
        private void init()
        {
            this.Text = _conf.WindowTitle;
            picImage.Image = _conf.Picture;
            lblHeading.Text = _conf.Heading;
            // With an empty Size the designer size and minimum are kept; otherwise the given size
            // also becomes the minimum, so the dialog cannot shrink below it.
            if (!_conf.Size.IsEmpty)
            {
                this.Size = _conf.Size;
                this.MinimumSize = _conf.Size;
            }
            FormBorderStyle = _conf.BorderStyle;
        }
        //
        //*******************************************************************************
        //
        private void showFirstPage()
        {
            // Runs at Load, clearing any panels and restarting at page 0.
            pnlFill.Controls.Clear();
            _actualPage = 0;
            showPage();
        }
        //
        private string composeStepsText()
        {
            // With _actualPage 1 and five panels this gives "Schritt 2 von 5".
            return "Schritt " + (_actualPage + 1).ToString() + " von " + _conf.Steps.ToString();
        }
        //
        public void doPageChange(bool toNext)
        {
            XmlDocument doc = null;
            if (toNext)
            {
                // A failed plausi keeps the current page; going back skips validation.
                if (!_conf.LstPanels[_actualPage].plausi())
                    return;
                // The document is built before the index moves, from all panels already in
                // pnlFill, including later pages visited before a step back.
                doc = createXml();
            }
            // Stays in range because checkButtons disables Previous on page 0 and Next on the last
            // page.
            _actualPage += toNext ? 1 : -1;
            showPage();
            if (toNext)
                _conf.LstPanels[_actualPage].ready(doc);
        }
        //
        public void doCloseDialog()
        {
            // Goes through the same validation as the Finish button.
            cmdFinish_Click(null, EventArgs.Empty);
        }
        //
        private void showPage()
        {
            // Pages are reached one step at a time from 0, so on a first visit Count equals
            // _actualPage; on page 2 with two controls, 2 < 3 adds panel 2 at index 2.
            if (pnlFill.Controls.Count < _actualPage + 1)
                pnlFill.Controls.Add(_conf.LstPanels[_actualPage]);
            pnlFill.SuspendLayout();
            foreach (Control c in pnlFill.Controls)
            {
                c.Visible = false;
            }
            pnlFill.Controls[_actualPage].Visible = true;
            pnlFill.Controls[_actualPage].Dock = DockStyle.Fill;
            pnlFill.ResumeLayout();
            lblSteps.Text = composeStepsText();
            checkButtons();
            // Called on every display, including returns to a page.
            _conf.LstPanels[_actualPage].becomesActivePage();
        }
        //
        private void checkButtons()
        {
            cmdPrevious.Enabled = _actualPage > 0;
            // On the last page Next is disabled, Cancel is hidden and Finish appears and takes
            // focus.
            if (_actualPage == _conf.Steps - 1)
            {
                cmdNext.Enabled = false;
                cmdCancel.Visible = false;
                cmdFinish.Visible = true;
                cmdFinish.Focus();
            }
            else
            {
                cmdNext.Enabled = true;
                cmdCancel.Visible = true;
                cmdFinish.Visible = false;
            }
        }
        //
        private XmlDocument createXml()
        {
            // The values node is appended to the root only after all panels have written into it.
            XmlDocument doc = _xhdl.createEmptyDoc("Wizzard", "1.00", "0");
            XmlNode values = doc.CreateXmlNodeEx("values", "", false);
            foreach (PanelWizBase pnl in pnlFill.Controls)
            {
                _xhdl.writeDataToXml(doc, values, pnl);
            }
            doc.DocumentElement.AppendChild(values);
            return doc;
        }
        //
        //*******************************************************************************
        //
        public void EnablePnlBottom(bool value)
        {
            // A disabled panel also blocks closing through DlgWizzard_FormClosing.
            pnlBottom.Enabled = value;
        }
        //
        public void setFocusOnCmdNext()
        {
            cmdNext.Focus();
        }
        //
        public void setFocusOnCmdPrevious()
        {
            cmdPrevious.Focus();
        }
        //
        public void setFocusOnCmdCancel()
        {
            cmdCancel.Focus();
        }
        //
        public void setFocusOnCmdFinish()
        {
            cmdFinish.Focus();
        }
        //
        private void doHandleResizeDialog()
        {
            // Only the current page is notified, and only when it implements ICustomResize.
            object pnl = _conf.LstPanels[_actualPage];
            if (pnl is ICustomResize)
                ((ICustomResize)pnl).CustomResize();
        }
        //
        //*******************************************************************************
        //
        public void registerListener(IReportKeyPressEventClient client)
        {
            // The KeyPress handler is attached only for the first listener, so it is never
            // attached twice.
            if (_lstKeyListener.Count == 0)
            {
                KeyPreview = true;
                this.KeyPress += DlgWizzard_KeyPress;
            }
            _lstKeyListener.Add(client);
        }
        //
        private void DlgWizzard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All listeners receive the same event args.
            if (KeyPreview && _lstKeyListener.Count > 0)
            {
                foreach (IReportKeyPressEventClient client in _lstKeyListener)
                {
                    client.reportKeyPressEvent(e);
                }
            }
        }
        //
        public void deRegisterListener(IReportKeyPressEventClient client)
        {
            if (_lstKeyListener.Contains(client))
                _lstKeyListener.Remove(client);
            // Reaching zero detaches the handler and turns KeyPreview off, even though the
            // designer starts with it on.
            if (_lstKeyListener.Count == 0)
            {
                KeyPreview = false;
                this.KeyPress -= DlgWizzard_KeyPress;
            }
        }
        //
        //*******************************************************************************
        //
        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            doPageChange(false);
        }
        //
        private void cmdNext_Click(object sender, EventArgs e)
        {
            doPageChange(true);
        }
        //
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form starts closing, which FormClosing can cancel.
            DialogResult = DialogResult.Cancel;
        }
        //
        private void cmdFinish_Click(object sender, EventArgs e)
        {
            if (_conf.LstPanels[_actualPage].plausi())
            {
                Doc = createXml();
                DialogResult = DialogResult.OK;
            }
        }
        //
        private void DlgWizzard_Load(object sender, EventArgs e)
        {
            showFirstPage();
        }
        //
        private void DlgWizzard_ResizeEnd(object sender, EventArgs e)
        {
            doHandleResizeDialog();
        }
        //
        private void DlgWizzard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also stops the OK and Cancel results from closing the dialog.
            e.Cancel = !pnlBottom.Enabled;
        }
        //
        //*******************************************************************************
        //
        public class Config
        {
            public string WindowTitle { get; set; }
            public string Heading { get; set; }
            public Image Picture { get; set; }
            public List<PanelWizBase> LstPanels { get; set; }
            public int Steps
            {
                // Depends on LstPanels being set; the step count is simply the number of panels.
                get { return LstPanels.Count; }
            }
            public Size Size { get; set; }
            public FormBorderStyle BorderStyle { get; set; }
        }
        //
    }
}
