/*
 * Builds a short entry form for a contract of the given item type and returns its values as XML.
 * The constructor adds six fields in a basisdaten group to pnlFields through FieldBuilder and
 * sizes the window to fit them. The Node getter then writes the panel's current values into a
 * fresh vertrag element via XmlHandler.writeDataToXml.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Schnellerfassung eines Vertrags mit den wichtigsten Angaben. Node liefert sie als
    /// vertrag-Element mit basisdaten, in den Feldnamen der Vertragspanels
    /// (PanelVertragBase.fillWithQuickVertragData).
    /// </summary>
    public class DlgVertragQuick : Form
    {
        #region members

        private Panel pnlFields;
        private Button cmdOk;
        private Button cmdCancel;

        public XmlNode Node
        {
            get
            {
                // Each get builds a new XmlDocument, so the returned element belongs to that
                // document and reflects the fields at the moment of the call.
                XmlDocument doc = new XmlDocument();
                XmlNode vertrag = doc.AppendChild(doc.CreateElement("vertrag"));
                new XmlHandler().writeDataToXml(doc, vertrag, pnlFields);
                return vertrag;
            }
        }

        #endregion

        #region methods

        public DlgVertragQuick(MyEnums.EnumItemType itemType)
        {
            InitializeComponent();
            this.Text = "Schnellerfassung: " + new MapHelper().mapItemTypeToString(itemType);

            FieldBuilder b = new FieldBuilder(pnlFields).group("basisdaten");
            b.text("Bezeichnung", "bezeichnung");
            b.text("Vertragspartner", "gesellschaft");
            b.text("Vertragsnummer", "vertragsnummer");
            b.date("Beginn", "beginn");
            b.amount("Betrag", "betrag");
            b.combo("Zahlungsweise", "zahlungsweise", FieldBuilder.INTERVALLE);

            // Width and height follow the field container's right and bottom edges, plus 12 and 60
            // pixels of margin for the buttons below.
            this.ClientSize = new Size(b.Container.Right + 12, b.Container.Bottom + 60);
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.pnlFields = new Panel();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // pnlFields
            //
            this.pnlFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlFields.Location = new Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new Size(560, 250);
            this.pnlFields.TabIndex = 0;
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(362, 262);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(90, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Anlegen";
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(458, 262);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(90, 27);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgVertragQuick
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(560, 300);
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgVertragQuick";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
