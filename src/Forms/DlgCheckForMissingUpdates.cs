/*
 * Runs the check for missing database updates as soon as the dialog loads and reports the result
 * in one label. A single button serves as both accept and cancel button, and any failure is shown
 * in the label instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    /// <summary>
    /// Startmodus CHECK_FOR_MISSING_UPDATES: holt ausgelassene Datenbankaktualisierungen nach
    /// (DbHandler.doCheckForMissingUpdates) und meldet, wie viele es waren.
    /// </summary>
    public class DlgCheckForMissingUpdates : Form
    {
        private Label lblResult;
        private Button cmdOk;

        public DlgCheckForMissingUpdates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs during Load, before the window is first shown, so the dialog only appears once
        /// the check has finished.
        /// </summary>
        private void DlgCheckForMissingUpdates_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int count = new DbHandler(MyGlobal.dbFilename).doCheckForMissingUpdates();
                // The count picks the wording: 0 and 1 have their own sentences, and any other
                // value is inserted as a number, so 3 gives "Es wurden 3 fehlende Aktualisierungen
                // nachgeholt."
                if (count == 0)
                    this.lblResult.Text = "Die Prüfung ist abgeschlossen. Es fehlten keine Aktualisierungen.";
                else if (count == 1)
                    this.lblResult.Text = "Die Prüfung ist abgeschlossen. Eine fehlende Aktualisierung wurde nachgeholt.";
                else
                    this.lblResult.Text = "Die Prüfung ist abgeschlossen. Es wurden " + count + " fehlende Aktualisierungen nachgeholt.";
            }
            catch (Exception ex)
            {
                this.lblResult.Text = "Bei der Prüfung ist ein Fehler aufgetreten:" + Environment.NewLine + ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.lblResult = new Label();
            this.cmdOk = new Button();
            this.SuspendLayout();
            //
            // lblResult
            //
            this.lblResult.Location = new Point(20, 20);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(380, 60);
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(300, 90);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(100, 27);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Schließen";
            //
            // DlgCheckForMissingUpdates
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new Size(420, 132);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCheckForMissingUpdates";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Prüfung auf fehlende Aktualisierungen - " + MyConst.APP_NAME;
            this.Load += new EventHandler(this.DlgCheckForMissingUpdates_Load);
            this.ResumeLayout(false);
        }
    }
}
