/*
 * Builds the German notice text for two cases, a newer version on the server or an unreachable
 * update server, and shows each one in a DlgUpdateCheck that is modal to the main form. After the
 * dialog closes, its NeverMore value is copied into ShowNeverMore or ShowNeverMoreNotReachable.
 * Each of these keeps that value until the same method runs again. In the new-version case the
 * checkbox appears only when CameFromButton is false.
 */
using System;
using System.Drawing;
using TelreNor.Classes;

namespace TelreNor.Misc.UpdateCheck
{
    /// <summary>
    /// Zeigt die Hinweise der Updateprüfung und merkt sich die Wahl "nicht mehr anzeigen".
    /// </summary>
    public class DlgUpdateCheckHandler
    {
        public bool ShowNeverMore { get; private set; }
        public bool ShowNeverMoreNotReachable { get; private set; }

        public void doAction(DlgUpdateCheckConfig cfg)
        {
            // For example, Version "2.1" and Release "5" give "Ihre Version: 2.1 (R5) vom "
            // followed by ExeFileDate.
            string info = "Ihre Version: " + cfg.Version + " (R" + cfg.Release + ") vom " + cfg.ExeFileDate + Environment.NewLine;
            info += "Neue Version: " + cfg.VersionFromServer + " (R" + cfg.ReleaseFromServer + ")" + Environment.NewLine + Environment.NewLine;
            info += cfg.DescriptionFromServer + Environment.NewLine + Environment.NewLine;
            info += "Das Update erhalten Sie unter der folgenden Adresse:";

            // "Nicht mehr anzeigen" gilt nur für die automatische Prüfung beim Programmstart.
            using (DlgUpdateCheck dlg = new DlgUpdateCheck(cfg.ApplicationName + " - Update",
                "Eine neue Version von " + cfg.ApplicationName + " ist verfügbar.", info, cfg.Url,
                cfg.CameFromButton ? "" : "Für diese Version nicht mehr anzeigen", cfg.BackColor, cfg.FontSize))
            {
                dlg.ShowDialog(MyGlobal.frmMain);
                // NeverMore is read inside the using block, while the dialog and its checkbox
                // still exist.
                ShowNeverMore = dlg.NeverMore;
            }
        }

        public void showNotReachable(string url, Color backColor, float fontSize)
        {
            string info = "Der Server für die Updateprüfung konnte nicht erreicht werden:" + Environment.NewLine + url + Environment.NewLine + Environment.NewLine;
            info += "Bitte prüfen Sie Ihre Internetverbindung und gegebenenfalls die Proxyeinstellungen unter \"Extras - Parameter\". ";
            info += "Die Prüfung wird beim nächsten Programmstart wiederholt.";

            // The link text is empty, so the link stays hidden; the server address appears in the
            // info text instead.
            using (DlgUpdateCheck dlg = new DlgUpdateCheck(MyConst.APP_NAME + " - Update", "Updateserver nicht erreichbar",
                info, "", "Diese Meldung nicht mehr anzeigen", backColor, fontSize))
            {
                dlg.ShowDialog(MyGlobal.frmMain);
                ShowNeverMoreNotReachable = dlg.NeverMore;
            }
        }
    }
}
