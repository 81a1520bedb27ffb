using System;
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
    }
}
