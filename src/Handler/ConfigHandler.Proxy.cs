using TelreNor.Misc.HttpRequest;

namespace TelreNor.Handler
{
    public partial class ConfigHandler
    {
        /// <summary>
        /// Proxy aus den Einstellungen (Extras - Parameter - Proxy); null bei "kein Proxy".
        /// </summary>
        public ProxyConfig createProxyConfig()
        {
            if (Config.ProxyType == 0)
                return null;
            return new ProxyConfig() { Host = Config.ProxyIP, Port = Config.ProxyPort, Auth = Config.ProxyAuth, User = Config.ProxyUser, Password = Config.ProxyPwd };
        }
    }
}
