/*
 * Loads server configurations from a file, picks the active one by a saved settings index, and
 * sends it to the FiRe manager as an access channel. That channel is combined with a credential,
 * the manager's existing authentication data and the currently selected proxy.
 * InitialConfigureFireConnection has to run first; until then ServerConfigurations and
 * CurrentServerConfiguration are null. SetServerConfiguration switches servers with a
 * caller-supplied credential. A proxy change rebuilds the manager configuration for the current
 * server and keeps the credential the manager already holds.
 */
using System.Collections.ObjectModel;
using Nokia.CareSuite.FiRe;
using Nokia.Enterprise.Repository;

namespace ElmeNia.Connectivity.Castor.FireServer
{
    public class FireConfigurator
    {
        private readonly ElmeNia.Connectivity.Castor.Proxy.ProxySettingsManager proxySettingsManager;
        private readonly Nokia.CareSuite.FiRe.FiReManager fireManager;

        public FireConfigurator(Nokia.CareSuite.FiRe.FiReManager fireManager,
                                ElmeNia.Connectivity.Castor.Proxy.ProxySettingsManager proxySettingsManager)
        {
            this.proxySettingsManager = proxySettingsManager;
            this.fireManager = fireManager;
            
            // Subscribed once at construction, so every later change of the selected proxy
            // triggers a rebuild of the FiRe manager configuration.
            proxySettingsManager.ProxySettingsChanged += ProxySettingsManagerProxySettingsChanged;
        }

        /// <summary>
        /// Gets the Fire server configurations.
        /// </summary>
        /// <value>The Fire server configurations.</value>
        public ReadOnlyCollection<ServerConfiguration> ServerConfigurations { get; private set; }

        /// <summary>
        /// Gets the current Fire server configuration.
        /// </summary>
        /// <value>The current Fire server configuration.</value>
        public ServerConfiguration CurrentServerConfiguration { get; private set; }

        /// <summary>
        /// True only when the file produced at least one configuration; when false, nothing is sent
        /// to the FiRe manager and CurrentServerConfiguration stays unset.
        /// </summary>
        public bool InitializedFromFile { get; private set; }

        internal void InitialConfigureFireConnection()
        {
            var repositoryProvider = new FireChannelsFileLoader();
            this.ServerConfigurations = new
                         ReadOnlyCollection<ServerConfiguration>(
                    repositoryProvider.LoadAvaliableChannelsFromFile("usergroups.cfg"));
            // An empty result skips selection, because SetConfigurationFromProperty reads element
            // 0 unconditionally.
            InitializedFromFile = ServerConfigurations.Count > 0;
            if (InitializedFromFile)
            {
                SetConfigurationFromProperty();
            }
        }

        private void SetConfigurationFromProperty()
        {
            // The saved index is accepted only in the range 1 to Count-1; 0 and out-of-range
            // values keep the first entry. With 3 configurations, a saved 2 selects the third
            // entry, and a saved 5 falls back to the first.
            this.CurrentServerConfiguration = ServerConfigurations[0];
            var selectedServer = ElmeNia.Settings.Properties.Settings.Default.SelectedFireServerConfiguration;
            if (selectedServer > 0 && selectedServer < ServerConfigurations.Count)
            {
                this.CurrentServerConfiguration = ServerConfigurations[selectedServer];
            }
            // The startup configuration carries an empty credential; a real credential arrives
            // later through SetServerConfiguration.
            SetFireManagerServerConfiguration(this.CurrentServerConfiguration, Credential.Empty);
        }

        public void SetServerConfiguration(ServerConfiguration serverConfiguration, Credential credential)
        {
            // The manager is updated before CurrentServerConfiguration is stored, so if
            // SetConfiguration throws, the previous current configuration is kept.
            this.SetFireManagerServerConfiguration(serverConfiguration, credential);
            this.CurrentServerConfiguration = serverConfiguration;
        }

        private void SetFireManagerServerConfiguration(ServerConfiguration configuration, Credential credential)
        {
            var fireAccessChannel = GetFireManagerConfiguration(configuration, credential);
            this.fireManager.SetConfiguration(fireAccessChannel);
        }

        private FiReManagerConfiguration GetFireManagerConfiguration(ServerConfiguration serverConf,
            Credential credential)
        {
            // Any authentication method other than Sso or Nol is passed on as an empty string.
            var authMethod = string.Empty;
            switch (serverConf.AuthenticationMethod)
            {
                case AuthenticationMethod.Sso:
                    authMethod = "sso";
                    break;

                case AuthenticationMethod.Nol:
                    authMethod = "nol";
                    break;
            }

            var fireAccessChannel =
                new FiReAccessChannel(serverConf.Name, serverConf.AuthenticationUrl, string.Empty,
                                      serverConf.RepositoryUrl, serverConf.ServiceBreakNotificationUrl, authMethod,
                                      serverConf.AuthenticationRequired);

            // Expects fireManager.Configuration to be set already, since its AuthenticationData is
            // carried into the new configuration.
            return new FiReManagerConfiguration(fireAccessChannel, credential, this.fireManager.Configuration.AuthenticationData, this.proxySettingsManager.SelectedProxy);
        }

        private void ProxySettingsManagerProxySettingsChanged(object sender, ElmeNia.Connectivity.Castor.Proxy.ProxySettingsChangedEventArgs e)
        {
            // Before the manager has any configuration there is nothing to rebuild; otherwise the
            // new proxy is applied with the credential already in use.
            if (this.fireManager.Configuration != null)
            {
                var currentCredential = this.fireManager.Configuration.Credential;
                this.fireManager.SetConfiguration(GetFireManagerConfiguration(this.CurrentServerConfiguration, currentCredential));
            }
        }
    }
}
