namespace TelreNor.Handler
{
	using System;
	using System.Drawing;
    using System.Globalization;
    using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Xml;
	using TelreNor.Classes;
	using TelreNor.Helper;
	using TelreNor.LizService;
	using TelreNor.Misc.UpdateCheck;

    /// <summary>
    /// Class to check if a new update is available.
    /// </summary>
	public class UpdateCheckHandler
	{
		#region Getter/Setter
		public bool ShowNeverMore { get; set; }
		public string VersionFromServer { get; set; }
		public string ReleaseFromServer { get; set; }

		#endregion
		//#####################################################################
		#region Public methods

		/// <summary>
		/// Do the update check.
		/// </summary>
		/// <param name="cameFromButton">True - methode came from button press - False - methode didn't...</param>
        /// <param name="not4Version">Do not search for this version combination - only if not called by button.</param>
		/// <returns>Is there a new update available? True - yes; false - no.</returns>
		public bool doAction(bool cameFromButton, string not4Version = "")
		{
            bool blnRetVal = false;

			VvwLiz service = null;
			//Es muss eine Verbindung zum Internet ubedingt vorhanden sein...
			if (cameFromButton)
			{
				service = new WebserviceHelper().createService(true);
				if (service == null)
				{
					string msg = "Sie sind leider nicht mit dem Internet verbunden.\n";
					msg += "Bitte prüfen Sie Ihre Internetverbindung.";
					MessageBox.Show(MyGlobal.frmMain, msg, "TELRENOR Vertragsverwaltung",
						MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
			}
			else
			{
                //Hier niecht auf null prüfen, weil bei nicht aktiver Internetverbindung ein systemseitiges Senden
                //einer Mitteilung an den Nutze n erfolgen soll...
				service = new WebserviceHelper().createService(false);
			}

            // When not called from the button, an unreachable server throws here and the caller
            // shows its notice. A null result means no update information, so false is returned
            // without any message.
            XmlNode xmlNode = service.getUpdateInfo("YOUR-UPDATE-PRODUCT-GUID");

			if (xmlNode != null)
			{
				VersionFromServer = xmlNode.SelectSingleNode("./version_number").InnerText;
				ReleaseFromServer = xmlNode.SelectSingleNode("./version_release").InnerText;
                string descr = xmlNode.SelectSingleNode("./description").InnerText;

                if (!cameFromButton)
				{
					if (!string.IsNullOrEmpty(not4Version))
					{
                        //Wenn diese Version der letzten Information entspricht, muss keine Meldung an den Benutzer
                        //abgegeben werden. Die Information ist dem Nutzer bereits bekannt ("Nie mehr anzeigen"):
                        if ((VersionFromServer + ReleaseFromServer).Equals(not4Version))
						{
							return false;
						}
					}
				}

                // A fixed "." separator parses server versions the same way under any culture; for
                // example "1.41" > 1.40 counts as newer.
                NumberFormatInfo number = new NumberFormatInfo();
				number.NumberDecimalSeparator = ".";

                //Prüfen ob eine neuere Version geupdated werden soll...
				if ((double.Parse(MyConst.APP_VERSION, number) < double.Parse(VersionFromServer, number)))
				{
					blnRetVal = true;
				}
                else if (double.Parse(MyConst.APP_VERSION, number) == double.Parse(VersionFromServer, number))
				{
					//Wenn die Version gleich ist, muss die Release verglichen werden...
					if (int.Parse(MyConst.APP_RELEASE) < int.Parse(ReleaseFromServer))
					{
						blnRetVal = true;
					}
				}

				if (blnRetVal)
				{
					//Dialog anzeigen, dass neuere Version vorhanden ist...
					DlgUpdateCheckConfig conf = new DlgUpdateCheckConfig();

					conf.ApplicationName = "TELRENOR Vertragsverwaltung";
					conf.DescriptionFromServer = descr;
                    conf.Release = MyConst.APP_RELEASE;
					conf.ReleaseFromServer = ReleaseFromServer;
                    conf.Url = "https://updates.example/download-updates-version-1";
                    conf.Version = MyConst.APP_VERSION;
					conf.VersionFromServer = VersionFromServer;
					conf.ExeFileDate = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString();
					conf.CameFromButton = cameFromButton;
					conf.BackColor = Color.White;
					conf.FontSize = MyGlobal.frmMain.Font.Size;

					DlgUpdateCheckHandler handler = new DlgUpdateCheckHandler();
					handler.doAction(conf);

					if (!cameFromButton)
					{
						// The "never show again" choice is passed back only for automatic checks;
						// a button press always reports.
						ShowNeverMore = handler.ShowNeverMore;
					}
				}
                else
                {
                    if (cameFromButton)
                    {
                        MessageBox.Show("Ihre Version ist auf dem neusten Stand. Es wurde kein Update gefunden.", "TELRENOR Vertragsverwaltung",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
			}

			return blnRetVal;
		}

		#endregion
	}
}
