/*
 * Limits how many contract holders a licence allows. The public checkPerson reads the current
 * licence type and gets its cap from getAllowedPersonCount. It then compares that cap with the
 * person count stored in the database. When the cap is reached, it shows a message, offers to open
 * the online shop, and returns false.
 */
using TelreNor.Classes;
using TelreNor.Helper;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelreNor.Handler
{
	/// <summary>
	/// Version handler handles some features which work only in a certain version.
	/// </summary>
	public class VersionHandler
	{
        #region Classmethoden

        public bool checkPerson()
		{
			return checkPerson(getAllowedPersonCount(MyGlobal.Lizenz.Lizenz.LizType));
		}

        /// <summary>
        /// ePrivate, eProfessional and ePremium allow 1 person, and eFamily allows 6. Any other
        /// licence type gets int.MaxValue, which in practice removes the limit.
        /// </summary>
        public int getAllowedPersonCount(MyEnums.EnumLizenzType lizType)
        {
            int count = int.MinValue;

            switch (lizType)
            {
                case MyEnums.EnumLizenzType.ePrivate:
                case MyEnums.EnumLizenzType.eProfessional:
                case MyEnums.EnumLizenzType.ePremium:
                    count = 1; break;
                case MyEnums.EnumLizenzType.eFamily:
                    count = 6; break;
                default:
                    count = int.MaxValue; break;
            }

            return count;
        }

        #endregion
        //#####################################################################
        #region Private methods

        /// <summary>
        /// Check if a certain count of een person or contract, ... is allowed for this version.
        /// </summary>
        /// <param name="count">Count which sould be checked.</param>
        /// <returns>True- allowed; false - not allowed...</returns>
        private bool checkPerson(int count)
		{
			DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
			
			// The check uses >=, so the cap counts as reached once the stored count equals it. For
			// example, with eFamily and 6 stored persons the method already returns false.
			if (dbh.getPersonenCount(false) >= count)
			{
				string msg = "Versionsbeschränkung! \n";
				msg += "In der " + new MapHelper().mapLizenzTypeToString(MyGlobal.Lizenz.Lizenz.LizType) + " von TELRENOR Vertragsverwaltung sind nur ";
				msg += count.ToString() + " Vertragsnehmer zulässig.\n\n";
                msg += "Möchten Sie auf eine größere Version umsteigen?\n";

                // goToShop appends its own question to this text, so msg ends with a line break to
                // keep both parts apart.
                goToShop(msg);

                return false;
			}

			return true;
		}

		private void goToShop(string text)
		{
			text += "Dann können Sie direkt über unseren Online-Shop einen entsprechenden Lizenzschlüssel ";
			text += "erwerben, um diese Beschränkung aufzuheben.\n\n";
			text += "Dürfen wir Sie direkt zum Online-Shop weiterleiten damit Sie sich Ihre entsprechende Version ";
			text += "aussuchen können?";

			if (MessageBox.Show(text, "TELRENOR Vertragsverwaltung",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// If the browser cannot be started, the exception is swallowed and the user gets
				// no further notice.
				try
				{
					Process.Start(@"https://shop.example/shop/");
				}
				catch (Exception)
				{
				}
			}
		}

        #endregion
    }
}
