/*
 * A password input control: a borderless TextBox inside a panel, with an eye picture docked right
 * and a border this control paints itself. Entering or leaving the TextBox switches the border
 * between blue and gray and repaints. Holding the mouse down on the eye shows the text in clear,
 * and releasing it masks the text again. A left-button drag of more than DRAG_DEVIATION pixels
 * from the press point minimizes the main form and starts a drag of the text. The XML interface
 * members read and write the TextBox text directly.
 */
using TelreNor.Classes;
using TelreNor.Misc.CtlMiscThings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelreNor.Controls
{
    public partial class CtlPassword : UserControl, IXmlTag, IXmlIdentifierAttribute
    {
        //*******************************************************************************
        //
        public string Password
        {
            get { return txt.Text; }
        }
        //
        private int MAX_TEXT_LENGTH = 100;
        /// <summary>
        /// Pixel threshold per axis for starting a drag; a press at (5,5) then a move to (16,5)
        /// gives 11 &gt; 10 and starts one, while (15,5) does not.
        /// </summary>
        private int DRAG_DEVIATION = 10;
        //
        public char PasswordChar { get; set; } = '*';
        //
        private Color BorderColor { get; set; } = Color.Gray;
        private Color BORDER_COLOR_FOCUSED = Color.FromArgb(0, 120, 215);
        private Color BORDER_COLOR_NOT_FOCUSED = Color.Gray;
        //
        private Point _dragBeginPoint = Point.Empty;
        //
        //*******************************************************************************
        //
        public CtlPassword()
        {
            // MaxLength is set after InitializeComponent, because txt does not exist before it.
            InitializeComponent();
            txt.MaxLength = MAX_TEXT_LENGTH;
        }
        //
        private void init()
        {
            // The PasswordChar property is applied at Load, so a value assigned after construction
            // but before Load replaces the designer's '*'.
            txt.PasswordChar = PasswordChar;
            this.Padding = new Padding(1, 1, 1, 1);
            pnlTextbox.Padding = new Padding(1, 3, 3, 0);
            // Height is set while Multiline is on, because a single-line TextBox sizes its height
            // from its font.
            txt.Multiline = true;
            txt.MinimumSize = new Size(0, 30);
            txt.Size = new Size(txt.Size.Width, 30);
            txt.Multiline = false;
        }
        //
        //*******************************************************************************
        //
        public Enums.eXMLElementType XmlElementType { get; set; }
        //
        public string XmlTag { get; set; }
        //
        public string getXmlValue()
        {
            return txt.Text;
        }
        //
        public void setXmlValue(string s)
        {
            txt.Text = s;
        }
        //
        public Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
        //
        //*******************************************************************************
        //
        private void CtlPassword_Paint(object sender, PaintEventArgs e)
        {
            // The border covers the whole client rectangle in the current BorderColor, which the
            // Enter and Leave handlers switch before calling Invalidate.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
        //
        private void picEyeInTheSky_MouseDown(object sender, MouseEventArgs e)
        {
            // '\0' turns masking off only while the mouse button is held on the eye.
            txt.PasswordChar = '\0';
        }
        //
        private void picEyeInTheSky_MouseUp(object sender, MouseEventArgs e)
        {
            txt.PasswordChar = PasswordChar;
        }
        //
        private void CtlPassword_Load(object sender, EventArgs e)
        {
            init();
        }
        //
        private void txt_Leave(object sender, EventArgs e)
        {
            BorderColor = BORDER_COLOR_NOT_FOCUSED;
            this.Invalidate();
        }
        //
        private void txt_Enter(object sender, EventArgs e)
        {
            BorderColor = BORDER_COLOR_FOCUSED;
            this.Invalidate();
        }
        //
        private void txt_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button move over non-blank text can start a drag.
            if (e.Button == MouseButtons.Left && !string.IsNullOrEmpty(txt.Text.Trim()))
            {
                // Point.Empty is (0,0) and stands for no recorded press, so a press exactly at
                // (0,0) never starts a drag.
                if (e.Location != _dragBeginPoint && !_dragBeginPoint.IsEmpty)
                {
                    if (Math.Abs(e.Location.X - _dragBeginPoint.X) > DRAG_DEVIATION || Math.Abs(e.Location.Y - _dragBeginPoint.Y) > DRAG_DEVIATION)
                    {
                        // The main form is minimized before DoDragDrop, which does not return
                        // until the drop ends.
                        MyGlobal.frmMain.WindowState = FormWindowState.Minimized;
                        txt.DoDragDrop(txt.Text, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
        }
        //
        private void txt_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left presses are recorded; the point is never reset, so later moves compare
            // against the most recent press.
            if (e.Button == MouseButtons.Left)
                _dragBeginPoint = e.Location;
        }
        //
    }
}
