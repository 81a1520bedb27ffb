/*
 * Event data that pairs the user's proxy settings with the proxy that was selected. Both values
 * are fixed at construction.
 */
using System;
using Nokia.CareSuite.Net.SelectedProxy;

namespace ElmeNia.Connectivity.Castor.Proxy
{
    public class ProxySettingsChangedEventArgs : EventArgs
    {
        public ProxySettingsChangedEventArgs(ProxySettings userProxySettings, IProxy selectedProxy)
        {
            UserProxySettings = userProxySettings;
            SelectedProxy = selectedProxy;
        }

        public ProxySettings UserProxySettings { get; private set; }
        public IProxy SelectedProxy { get; private set; }
    }
}
