/*
 * Fetches messages from a web service, marks each as read or unread for the current user from a
 * local XML file, and shows them in DlgNachrichten, which is given this handler instance.
 * getMessagesFromServer is the only path to the server. getNewMessagesFromServer and
 * showAllMessages build on it and tell "no connection" (null) apart from "no messages" (empty
 * list). markAsRead appends one read element per user and message id and saves the file at once.
 * The read file is loaded again on every call, so no state is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Helper;
using TelreNor.LizService;

namespace TelreNor.Handler
{
    /// <summary>
    /// Nachrichten des Herstellers vom Webservice. Welche Nachrichten ein Benutzer gelesen hat,
    /// steht in der Datei nachrichten_gelesen.xml im Datenpfad:
    /// messages_read/read mit den Attributen user und id.
    /// </summary>
    public class MessageHandler
    {
        public const string FILENAME_READ = "nachrichten_gelesen.xml";

        public class VvwMessageOnClient
        {
            public int Id { get; set; }
            public DateTime Date { get; set; }
            public string Title { get; set; }
            public string Text { get; set; }
            public bool IsRead { get; set; }
        }

        /// <summary>
        /// The path is rebuilt from Sys.getDataPath() on each access.
        /// </summary>
        private static string ReadFile
        {
            get { return Path.Combine(Sys.getDataPath(), FILENAME_READ); }
        }

        /// <summary>
        /// Ungelesene Nachrichten; leer, wenn der Server nicht erreichbar ist.
        /// </summary>
        public List<VvwMessageOnClient> getNewMessagesFromServer()
        {
            // A null result from the server is turned into an empty list, so callers need no null
            // check.
            List<VvwMessageOnClient> lst = getMessagesFromServer() ?? new List<VvwMessageOnClient>();
            return lst.FindAll(m => !m.IsRead);
        }

        public void showAllMessages()
        {
            List<VvwMessageOnClient> lst = getMessagesFromServer();
            if (lst == null)
            {
                MessageBox.Show(MyGlobal.frmMain, "Die Nachrichten konnten nicht abgerufen werden, da keine Verbindung zum Server besteht." + Environment.NewLine + Environment.NewLine
                    + "Bitte prüfen Sie Ihre Internetverbindung.", MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (lst.Count == 0)
            {
                MessageBox.Show(MyGlobal.frmMain, "Es liegen keine Nachrichten vor.", MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            showDialog(lst);
        }

        public void showSingleMessage(VvwMessageOnClient msg)
        {
            showDialog(new List<VvwMessageOnClient>() { msg });
        }

        private void showDialog(List<VvwMessageOnClient> lst)
        {
            // The using block disposes the dialog once the modal loop returns.
            using (DlgNachrichten dlg = new DlgNachrichten(lst, this))
            {
                dlg.ShowDialog(MyGlobal.frmMain);
            }
        }

        /// <summary>
        /// Alle Nachrichten, neueste zuerst; null, wenn der Server nicht erreichbar ist.
        /// </summary>
        public List<VvwMessageOnClient> getMessagesFromServer()
        {
            VvwMessage[] msgs;
            // An exception from creating the service or from the call is reported as null, just
            // like a null service, so callers cannot tell these cases apart.
            try
            {
                VvwLiz service = new WebserviceHelper().createService(true);
                if (service == null)
                    return null;
                msgs = service.checkForNewMessages("YOUR-APP-ID");
            }
            catch (Exception)
            {
                return null;
            }

            // The read file is loaded once for all messages rather than once per message.
            XmlDocument doc = loadReadFile();
            List<VvwMessageOnClient> ret = new List<VvwMessageOnClient>();
            foreach (VvwMessage m in msgs)
            {
                ret.Add(new VvwMessageOnClient() { Id = m.Id, Date = m.Date, Title = m.Title, Text = m.Text, IsRead = findRead(doc, m.Id) != null });
            }
            // Comparing b with a sorts by date in descending order.
            ret.Sort((a, b) => b.Date.CompareTo(a.Date));
            return ret;
        }

        public void markAsRead(VvwMessageOnClient msg)
        {
            // The flag is set on the object first, so the caller's list shows the change even when
            // the file already has the entry and nothing is saved.
            msg.IsRead = true;
            XmlDocument doc = loadReadFile();
            if (findRead(doc, msg.Id) != null)
                return;
            XmlElement read = doc.CreateElement("read");
            // A missing user is stored under the empty name, matching the ?? "" in findRead.
            read.SetAttribute("user", MyGlobal.actualUser ?? "");
            read.SetAttribute("id", msg.Id.ToString());
            doc.DocumentElement.AppendChild(read);
            doc.Save(ReadFile);
        }

        private static XmlNode findRead(XmlDocument doc, int id)
        {
            // A match needs both the id and the current user; the user is compared without regard
            // to case, and the id is compared as text, so 7 matches id="7" but not id="07".
            foreach (XmlElement read in doc.DocumentElement.SelectNodes("./read"))
            {
                if (read.GetAttribute("id") == id.ToString() && read.GetAttribute("user").Equals(MyGlobal.actualUser ?? "", StringComparison.OrdinalIgnoreCase))
                    return read;
            }
            return null;
        }

        private static XmlDocument loadReadFile()
        {
            XmlDocument doc = new XmlDocument();
            // A missing file yields an empty messages_read root, which markAsRead saves on first
            // use; a file that is not valid XML makes Load throw.
            if (File.Exists(ReadFile))
                doc.Load(ReadFile);
            else
                doc.AppendChild(doc.CreateElement("messages_read"));
            return doc;
        }
    }
}
