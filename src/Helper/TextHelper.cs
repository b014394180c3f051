using System;
using TelreNor.Classes;

namespace TelreNor.Helper
{
    /// <summary>
    /// Wiederkehrende Hinweistexte für Meldungen.
    /// </summary>
    public class TextHelper
    {
        /// <summary>
        /// Anleitung zum Start des Programms mit Administratorrechten; wird an Meldungen angehängt,
        /// die diese Rechte verlangen.
        /// </summary>
        public string getInfoStartAppAsAdmin()
        {
            string t = $"So starten Sie {MyConst.APP_NAME} mit Administratorrechten:" + Environment.NewLine;
            t += $"1. Beenden Sie {MyConst.APP_NAME}." + Environment.NewLine;
            t += $"2. Klicken Sie mit der rechten Maustaste auf das Programmsymbol von {MyConst.APP_NAME}." + Environment.NewLine;
            t += "3. Wählen Sie im Kontextmenü \"Als Administrator ausführen\".";
            return t;
        }
    }
}
