/*
 * A wizard page for entering a new license key. plausi sends the trimmed key to the global license
 * handler's doRegister and returns true only when the license was written to the database. Keys
 * that are not found or do not match this program version get their own messages, and any other
 * result shows its extra data. Exceptions, such as an unreachable server, also end in a message,
 * and the page stays open.
 */
using System;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Handler;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Lizenz aktualisieren: der neue Lizenzschlüssel wird beim Lizenzserver registriert
    /// (LizenzHandler.doRegister); nur eine dort gefundene Lizenz wird übernommen.
    /// </summary>
    public class PanelWizLizUpgrade : PanelWizBase
    {
        private TextBox txtKey;

        public PanelWizLizUpgrade()
            : base("Bitte geben Sie Ihren neuen Lizenzschlüssel ein und klicken Sie auf \"Fertigstellen\". " +
                   "Der Lizenzschlüssel wird über das Internet beim Lizenzserver geprüft.")
        {
            txtKey = addInputRow("Lizenzschlüssel:");
        }

        public string LizKey
        {
            get { return txtKey.Text.Trim(); }
            set { txtKey.Text = value; }
        }

        public override bool plausi()
        {
            // An empty key is rejected before any server call.
            if (LizKey.Length == 0)
            {
                showMessage("Bitte geben Sie Ihren Lizenzschlüssel ein.");
                return false;
            }
            try
            {
                LizenzHandler.RegisterReturnObject ret = MyGlobal.Lizenz.doRegister(LizKey);
                switch (ret.returnType)
                {
                    // The only result that lets the wizard finish.
                    case LizenzHandler.EnumReturnType.eWrittenToDb:
                        return true;
                    case LizenzHandler.EnumReturnType.eNotFound:
                        showMessage("Der Lizenzschlüssel wurde nicht gefunden. Bitte prüfen Sie Ihre Eingabe.");
                        break;
                    case LizenzHandler.EnumReturnType.eWrongProgramVersion:
                        showMessage("Der Lizenzschlüssel gilt nicht für diese Programmversion.");
                        break;
                    default:
                        // Any other result shows the handler's extra data with the message.
                        showMessage("Der Lizenzschlüssel kann nicht verwendet werden.\n\n" + ret.extraData);
                        break;
                }
            }
            catch (Exception exc)
            {
                // Exceptions from registration are caught here and shown to the user.
                showMessage("Der Lizenzserver ist nicht erreichbar oder meldet einen Fehler:\n\n" + exc.Message);
            }
            // Reached after every message, whether from the switch or the catch.
            return false;
        }
    }
}
