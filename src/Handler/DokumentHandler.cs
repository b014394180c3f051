/*
 * Copies user files into a document store folder under the data path and removes store files that
 * no person record still references. Each operation runs its file work on a BackgroundWorker while
 * a modal progress dialog blocks the caller. The worker's completion handler closes the dialog by
 * setting its DialogResult, and for inserts it passes the outcome back through the dialog's Tag.
 * The _dlg field is replaced at the start of each operation and is read by the completion
 * handlers.
 */
using TelreNor.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TelreNor.Handler
{
    public class DokumentHandler
    {
        /// <summary>
        /// Full path of the store folder; the reorganisation compares file paths built from these
        /// same parts.
        /// </summary>
        private string _rootPath = Path.Combine(Sys.getDataPath(), MyConst.DOCUMENTS_PATH);
        private Misc.DlgProgress.DlgProgress _dlg = null;

        public DokumentHandler()
        {
            if (!Directory.Exists(_rootPath))
            {
                Directory.CreateDirectory(_rootPath);
            }

        }

        /// <summary>
        /// ShowDialog does not return until workerInsert_RunWorkerCompleted sets DialogResult, so
        /// the Tag is filled by the time it is read.
        /// </summary>
        public ReturnObject doInsert(string originalFilename)
        {
            _dlg = new Misc.DlgProgress.DlgProgress();

            _dlg.DialogTitle = "TELRENOR Vertragsverwaltung";
            _dlg.Caption = "Kopiere Datei ...";

            BackgroundWorker workerInsert = new BackgroundWorker();
            workerInsert.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                this.workerInsert_RunWorkerCompleted);
            workerInsert.DoWork += new DoWorkEventHandler(
                this.workerInsert_DoWork);
            workerInsert.RunWorkerAsync(originalFilename);
            _dlg.ShowDialog(MyGlobal.frmMain);

            // If the copy threw, the Tag holds its exception; it is thrown here, after the dialog
            // has closed.
            if (_dlg.Tag is Exception)
            {
                throw (Exception)_dlg.Tag;
            }
            return (ReturnObject)_dlg.Tag;
        }

        private void doDelete(string filename)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
        }

        public void doReorg()
        {
            _dlg = new Misc.DlgProgress.DlgProgress();

            _dlg.DialogTitle = "TELRENOR Vertragsverwaltung";
            _dlg.Caption = "Reorganisiere den Dokumentenspeicher ...";

            BackgroundWorker workerDelete = new BackgroundWorker();
            workerDelete.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                this.WorkerReorg_RunWorkerCompleted);
            workerDelete.DoWork += new DoWorkEventHandler(
                this.WorkerReorg_DoWork);
            workerDelete.RunWorkerAsync();

            // Without a visible main form the dialog has no owner, so it is centred on the screen
            // instead.
            if (MyGlobal.frmMain != null && MyGlobal.frmMain.Visible)
            {
                _dlg.ShowDialog(MyGlobal.frmMain);
            }
            else
            {
                _dlg.StartPosition = FormStartPosition.CenterScreen;
                _dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike doInsert, this returns the full path, not only the file name: for "a.pdf" it
        /// returns the store path joined with a new GUID name plus ".pdf".
        /// </summary>
        public string doMakeDuplicate(string sourceFileName)
        {
            string rootPath = Path.Combine(Classes.Sys.getDataPath(), MyConst.DOCUMENTS_PATH);
            string sourceFilePath = Path.Combine(rootPath, sourceFileName);
            string targetFilePath = Path.Combine(Path.GetDirectoryName(sourceFilePath), Guid.NewGuid().ToString() + Path.GetExtension(sourceFilePath));

            File.Copy(sourceFilePath, targetFilePath, true);

            return targetFilePath;
        }


        private void WorkerReorg_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and collects every store file named in any person's XML
            // document.
            DbHandler dbHandler = new DbHandler(MyGlobal.dbFilename);

            List<DbHandler.DbResultObject> listDbResult = dbHandler.getAllPersonen(null, null, null, null, false);
            List<string> listDocumentstoreValid = new List<string>();

            foreach (DbHandler.DbResultObject dbResultObject in listDbResult)
            {
                if (dbResultObject.Document != null)
                {
                    // The "//" path matches file_document_store elements at any depth of the
                    // record.
                    XmlNodeList nodeDocumentstore = dbResultObject.Document.DocumentElement.SelectNodes("//file_document_store");

                    foreach (XmlNode subNode in nodeDocumentstore)
                    {
                        if (!String.IsNullOrEmpty(subNode.InnerText))
                        {
                            listDocumentstoreValid.Add(Path.Combine(Path.Combine(Sys.getDataPath(), MyConst.DOCUMENTS_PATH), subNode.InnerText));
                        }

                    }
                }
            }


            // Only files directly in the store folder are listed; subfolders are left alone.
            List<string> listDocumentstoreAll = new List<string>(Directory.GetFiles(_rootPath));

            foreach (string filename in listDocumentstoreAll)
            {
                // This is an exact, case-sensitive string match, so a referenced file survives
                // only if the combined path equals the path returned by GetFiles.
                if (!listDocumentstoreValid.Contains(filename))
                {
                    doDelete(filename);
                }
            }

        }

        private void WorkerReorg_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            this._dlg.DialogResult = DialogResult.OK;
        }

        private void workerInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            string originalFilenameLoc = e.Argument.ToString();
            ReturnObject ret = new ReturnObject();

            ret.FilenameOld = originalFilenameLoc;

            // The folder is checked again because it may have been removed since the constructor
            // ran.
            if (!Directory.Exists(_rootPath))
            {
                Directory.CreateDirectory(_rootPath);
            }
            // The GUID name keeps only the source extension, e.g. "C:\x\vertrag.pdf" becomes
            // "<guid>.pdf" in the store.
            ret.FilenameNew = Path.Combine(_rootPath, Guid.NewGuid().ToString() + Path.GetExtension(originalFilenameLoc));

            File.Copy(originalFilenameLoc, ret.FilenameNew, true);
            // Only the bare file name is kept; reorganisation joins such names with the store
            // path.
            ret.FilenameNew = new FileInfo(ret.FilenameNew).Name;

            e.Result = ret;
        }

        private void workerInsert_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, e.Error holds that exception and goes into the Tag; otherwise the
            // ReturnObject does.
            _dlg.Tag = e.Error ?? e.Result;
            _dlg.DialogResult = DialogResult.OK;
        }

        public class ReturnObject
        {
            public string FilenameNew { get; set; }
            public string FilenameOld { get; set; }
        }
    }
}
