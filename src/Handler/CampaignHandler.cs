using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Forms;

namespace TelreNor.Handler
{
    // Kampagne (z. B. Aktionslizenz einer Zeitschrift): die Datei campaign.xml im
    // Programmverzeichnis; ohne Datei gibt es keine Kampagne. Die Lizenz selbst kommt immer nur
    // über die Freischaltung, die Kampagne ändert sie nicht.
    //   <campaign>
    //     <name>Name der Aktion</name>
    //     <text>Hinweis zur Aktion</text>
    //     <end_date>2025-12-31</end_date>          optional: Ende der Aktionslizenz
    //     <request_url>https://...</request_url>   optional: Seite zur Anforderung des Schlüssels
    //   </campaign>
    public class CampaignHandler
    {
        public enum EnumHandleBack
        {
            eLizRequested,
            eLizEnter
        }

        private readonly XmlDocument _doc;

        public CampaignHandler()
        {
            if (File.Exists(CampaignFile))
            {
                _doc = new XmlDocument();
                _doc.Load(CampaignFile);
            }
        }

        public static string CampaignFile
        {
            get { return Path.Combine(Sys.getApplicationPath(), MyConst.FILENAME_CAMPAIGN); }
        }

        public bool IsCampaign
        {
            get { return _doc != null; }
        }

        private string getValue(string name)
        {
            return _doc?.DocumentElement.SelectSingleNode("./" + name)?.InnerText.Trim() ?? "";
        }

        /// <summary>
        /// Fragt, ob der kostenlose Lizenzschlüssel schon vorliegt; wenn nicht, wird die Seite zur
        /// Anforderung geöffnet, der Schlüssel kommt dann per E-Mail.
        /// </summary>
        public EnumHandleBack handleFreischaltungCampaign()
        {
            string msg = "Sie nehmen an der Aktion \"" + getValue("name") + "\" teil." + Environment.NewLine + Environment.NewLine;
            if (!string.IsNullOrEmpty(getValue("text")))
                msg += getValue("text") + Environment.NewLine + Environment.NewLine;
            msg += "Haben Sie Ihren kostenlosen Lizenzschlüssel bereits erhalten?" + Environment.NewLine + Environment.NewLine;
            msg += "Bei Anwahl von \"Nein\" wird die Seite zur Anforderung des Lizenzschlüssels geöffnet.";
            if (MessageBox.Show(MyGlobal.frmMain, msg, MyConst.APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return EnumHandleBack.eLizEnter;

            string url = getValue("request_url");
            Sys.openUrl(MyGlobal.frmMain, string.IsNullOrEmpty(url) ? MyConst.URL_TELRENOR : url);
            return EnumHandleBack.eLizRequested;
        }

        /// <summary>
        /// Verbleibende Tage der Aktionslizenz; int.MaxValue, wenn kein Ende angegeben ist.
        /// </summary>
        public int getRemainingDays()
        {
            string end = getValue("end_date");
            if (string.IsNullOrEmpty(end))
                return int.MaxValue;
            return (DateTime.ParseExact(end, "yyyy-MM-dd", CultureInfo.InvariantCulture).Date - DateTime.Today).Days;
        }

        /// <summary>
        /// Die Aktionslizenz ist abgelaufen: ein Schlüssel für die Vollversion kann eingegeben werden.
        /// </summary>
        public void doHandleCampaignEnded()
        {
            string msg = "Der Zeitraum Ihrer Aktionslizenz von " + MyConst.APP_NAME + " ist abgelaufen." + Environment.NewLine + Environment.NewLine;
            msg += "Die Vollversion erhalten Sie unter " + MyConst.URL_VVW_SHOP + Environment.NewLine + Environment.NewLine;
            msg += "Möchten Sie jetzt einen Lizenzschlüssel für die Vollversion eingeben?";
            if (MessageBox.Show(MyGlobal.frmMain, msg, MyConst.APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                using (DlgFreischaltung dlg = new DlgFreischaltung())
                {
                    dlg.ShowDialog(MyGlobal.frmMain);
                }
            }
        }

        public void doDeleteCampaignFile()
        {
            if (File.Exists(CampaignFile))
                File.Delete(CampaignFile);
        }

        public void showWarningMessage(int days)
        {
            string msg = "Ihre Aktionslizenz von " + MyConst.APP_NAME + " ist noch " + days + " Tage gültig." + Environment.NewLine + Environment.NewLine;
            msg += "Damit Sie danach weiterarbeiten können, erhalten Sie die Vollversion unter " + MyConst.URL_VVW_SHOP;
            MessageBox.Show(MyGlobal.frmMain, msg, MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
