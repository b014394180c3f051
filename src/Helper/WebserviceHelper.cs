using System;
using TelreNor.Classes;
using TelreNor.LizService;
using TelreNor.Misc.HttpRequest;

namespace TelreNor.Helper
{
    /// <summary>
    /// Erzeugt den Webservice des Herstellers (Lizenz, Updates, Nachrichten) mit den
    /// Proxyeinstellungen.
    /// </summary>
    public class WebserviceHelper
    {
        /// <param name="checkConnection">True: vorher prüfen, ob der Server erreichbar ist; wenn
        /// nicht, wird null geliefert.</param>
        public VvwLiz createService(bool checkConnection = false)
        {
            VvwLiz service = new VvwLiz();

            ProxyConfig prxConf = MyGlobal.config?.createProxyConfig();
            if (prxConf != null)
            {
                service.Proxy = prxConf.createWebProxy();
            }

            if (!checkConnection)
            {
                return service;
            }

            try
            {
                return service.isAlive() ? service : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
