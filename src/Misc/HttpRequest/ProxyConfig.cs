/*
 * Holds HTTP proxy settings and builds a WebProxy from them, adding credentials only when Auth is
 * set.
 */
using System.Net;

namespace TelreNor.Misc.HttpRequest
{
    /// <summary>
    /// Proxyeinstellungen für Internetzugriffe (HTTP-Proxy, wahlweise mit Anmeldung).
    /// </summary>
    public class ProxyConfig
    {
        public string Host { get; set; } = "";
        public int Port { get; set; }
        public bool Auth { get; set; }
        public string User { get; set; } = "";
        public string Password { get; set; } = "";

        public IWebProxy createWebProxy()
        {
            // Each call builds a new proxy object from the current Host and Port.
            WebProxy prx = new WebProxy(Host, Port);
            if (Auth)
                prx.Credentials = new NetworkCredential(User, Password);
            return prx;
        }

        public override string ToString()
        {
            // Display text such as "host:8080"; user and password are left out.
            return Host + ":" + Port;
        }
    }
}
