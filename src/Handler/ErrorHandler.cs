/*
 * Builds an error message from the exception text and the given application info, then shows it
 * modally; when canExit is true, the user is asked whether to quit, and the answer is returned as
 * EnumRetCode.
 */
using System;
using System.Windows.Forms;

namespace TelreNor.Handler
{
    /// <summary>
    /// Zeigt einen Programmfehler an und fragt, ob das Programm beendet werden soll.
    /// </summary>
    public class ErrorHandler
    {
        public enum EnumRetCode { Continue, Exit }

        public EnumRetCode showErrorDialog(Exception ex, string title, bool canExit, string appInfo)
        {
            string text = "Im Programm ist ein Fehler aufgetreten:\n\n" + ex.Message + "\n\n" + appInfo;
            text += "\n\nDer Fehler wurde in der Datei error.txt im Datenverzeichnis protokolliert.";
            if (!canExit)
            {
                MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return EnumRetCode.Continue;
            }
            text += "\n\nSoll das Programm beendet werden?";
            // Only a Yes answer yields Exit; No yields Continue.
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes
                ? EnumRetCode.Exit : EnumRetCode.Continue;
        }
    }
}
