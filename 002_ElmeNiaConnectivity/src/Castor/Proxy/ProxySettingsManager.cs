using System;
using System.Net;
using Nokia.CareSuite.Net.SelectedProxy;

namespace ElmeNia.Connectivity.Castor.Proxy
{
    /// <summary>
    /// Turns the user's proxy settings into the proxy the server connections use, and tells when
    /// that proxy changes.
    /// </summary>
    public class ProxySettingsManager
    {
        public event EventHandler<ProxySettingsChangedEventArgs> ProxySettingsChanged;

        /// <summary>
        /// The proxy the server connections go through; null until settings are applied (a
        /// direct connection).
        /// </summary>
        public IProxy SelectedProxy { get; private set; }

        /// <summary>
        /// The settings last applied; null until then.
        /// </summary>
        public ProxySettings UserProxySettings { get; private set; }

        /// <summary>
        /// Selects the proxy the settings describe (None: a direct connection, System: the
        /// system's proxy, Manual: Address:Port, with the user name and password when a user name
        /// is given) and raises <see cref="ProxySettingsChanged"/>. Settings equal to the applied
        /// ones change nothing.
        /// </summary>
        public void ApplyProxySettings(ProxySettings proxySettings)
        {
            if (this.UserProxySettings != null && this.UserProxySettings.Equals(proxySettings))
            {
                return;
            }

            IProxy proxy = null;
            if (proxySettings.ProxyMode == ProxyMode.System)
            {
                proxy = new NetworkProxy(WebRequest.GetSystemWebProxy());
            }
            else if (proxySettings.ProxyMode == ProxyMode.Manual)
            {
                var webProxy = new WebProxy(proxySettings.Address + ":" + proxySettings.Port);
                if (!string.IsNullOrEmpty(proxySettings.UserName))
                {
                    webProxy.Credentials = new NetworkCredential(proxySettings.UserName, proxySettings.Password);
                }

                proxy = new NetworkProxy(webProxy);
            }

            this.UserProxySettings = proxySettings;
            this.SelectedProxy = proxy;
            var handler = this.ProxySettingsChanged;
            if (handler != null)
            {
                handler(this, new ProxySettingsChangedEventArgs(proxySettings, proxy));
            }
        }
    }
}
