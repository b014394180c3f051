/*
 * Shows a list of messages with the unread ones in bold, plus the text of the selected one.
 * Selecting an unread message reports it to the MessageHandler as read and removes its bold font.
 * Each list item carries its message in Tag, which the selection handler reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Nachrichten des Herstellers: Liste (ungelesene fett) und Text der gewählten Nachricht, die
    /// damit als gelesen gilt.
    /// </summary>
    public class DlgNachrichten : Form
    {
        private ListView lvNachrichten;
        private ColumnHeader colDatum;
        private ColumnHeader colBetreff;
        private TextBox txtText;
        private Button cmdOk;

        private readonly MessageHandler _hdl;

        public DlgNachrichten(List<MessageHandler.VvwMessageOnClient> messages, MessageHandler hdl)
        {
            InitializeComponent();
            _hdl = hdl;
            foreach (MessageHandler.VvwMessageOnClient m in messages)
            {
                ListViewItem item = new ListViewItem(new string[] { m.Date.ToShortDateString(), m.Title });
                item.Tag = m;
                if (!m.IsRead)
                    item.Font = new Font(this.lvNachrichten.Font, FontStyle.Bold);
                this.lvNachrichten.Items.Add(item);
            }
        }

        private void DlgNachrichten_Load(object sender, EventArgs e)
        {
            // Selecting the first item raises SelectedIndexChanged, so opening the dialog with
            // messages shows the first one and marks it as read.
            if (this.lvNachrichten.Items.Count > 0)
                this.lvNachrichten.Items[0].Selected = true;
        }

        private void lvNachrichten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvNachrichten.SelectedItems.Count == 0)
                return;
            ListViewItem item = this.lvNachrichten.SelectedItems[0];
            MessageHandler.VvwMessageOnClient m = (MessageHandler.VvwMessageOnClient)item.Tag;
            // Line breaks are first reduced to "\n" so that existing "\r\n" pairs are not doubled.
            // They are then turned into Environment.NewLine, which the multiline TextBox needs to
            // break lines.
            this.txtText.Text = m.Title + Environment.NewLine + Environment.NewLine + m.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            if (!m.IsRead)
            {
                _hdl.markAsRead(m);
                // Resetting the item to the list's own font removes the bold.
                item.Font = this.lvNachrichten.Font;
            }
        }

        private void InitializeComponent()
        {
            this.lvNachrichten = new ListView();
            this.colDatum = new ColumnHeader();
            this.colBetreff = new ColumnHeader();
            this.txtText = new TextBox();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lvNachrichten
            //
            this.lvNachrichten.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lvNachrichten.Columns.AddRange(new ColumnHeader[] { this.colDatum, this.colBetreff });
            this.lvNachrichten.FullRowSelect = true;
            this.lvNachrichten.HideSelection = false;
            this.lvNachrichten.Location = new Point(12, 12);
            this.lvNachrichten.MultiSelect = false;
            this.lvNachrichten.Name = "lvNachrichten";
            this.lvNachrichten.Size = new Size(520, 120);
            this.lvNachrichten.TabIndex = 0;
            this.lvNachrichten.View = View.Details;
            this.lvNachrichten.SelectedIndexChanged += new EventHandler(this.lvNachrichten_SelectedIndexChanged);
            this.colDatum.Text = "Datum";
            this.colDatum.Width = 90;
            this.colBetreff.Text = "Betreff";
            this.colBetreff.Width = 400;
            //
            // txtText
            //
            this.txtText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtText.BackColor = Color.White;
            this.txtText.Location = new Point(12, 142);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = ScrollBars.Vertical;
            this.txtText.Size = new Size(520, 200);
            this.txtText.TabIndex = 1;
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(432, 352);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Schließen";
            //
            // DlgNachrichten
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(544, 391);
            this.Controls.Add(this.lvNachrichten);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.cmdOk);
            this.MinimizeBox = false;
            this.Name = "DlgNachrichten";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nachrichten zu " + MyConst.APP_NAME;
            this.Load += new EventHandler(this.DlgNachrichten_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
