// Stand-in for Nokia.CareSuite.FiRe and Nokia.CareSuite.FiRe.Integration.Enterprise: the firmware
// server (FiRe) connection settings shared by the server components, and their conversion to
// repository access properties.
using System;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.Net.SelectedProxy;
using Nokia.Enterprise.Repository;

namespace Nokia.CareSuite.FiRe
{
    public interface IFiReManager
    {
        event EventHandler<FiReManagerConfigurationChangedEventArgs> ConfigurationChanged;

        FiReManagerConfiguration Configuration { get; }
    }

    /// <summary>Holds the current server configuration; it starts with no server and no credential.</summary>
    public sealed class FiReManager : IFiReManager
    {
        private readonly object sync = new object();
        private FiReManagerConfiguration configuration = new FiReManagerConfiguration(null, Credential.Empty, null, null);

        public event EventHandler<FiReManagerConfigurationChangedEventArgs> ConfigurationChanged;

        public FiReManagerConfiguration Configuration
        {
            get { lock (sync) { return configuration; } }
        }

        public void SetConfiguration(FiReManagerConfiguration newConfiguration)
        {
            lock (sync)
            {
                configuration = newConfiguration;
            }

            ConfigurationChanged?.Invoke(this, new FiReManagerConfigurationChangedEventArgs(newConfiguration));
        }
    }

    public sealed class FiReManagerConfigurationChangedEventArgs : EventArgs
    {
        public FiReManagerConfigurationChangedEventArgs(FiReManagerConfiguration configuration)
        {
            Configuration = configuration;
        }

        public FiReManagerConfiguration Configuration { get; private set; }
    }

    public sealed class FiReManagerConfiguration
    {
        public FiReManagerConfiguration(FiReAccessChannel accessChannel, Credential credential, object authenticationData, IProxy proxy)
        {
            AccessChannel = accessChannel;
            Credential = credential;
            AuthenticationData = authenticationData;
            Proxy = proxy;
        }

        public FiReAccessChannel AccessChannel { get; private set; }

        public Credential Credential { get; private set; }

        public object AuthenticationData { get; private set; }

        public IProxy Proxy { get; private set; }
    }

    public sealed class FiReAccessChannel
    {
        public FiReAccessChannel(string name, string authenticationUrl, string authenticationService, string repositoryUrl, string serviceBreakNotificationUrl, string authenticationMethod, bool authenticationRequired)
        {
            Name = name;
            AuthenticationUrl = authenticationUrl;
            AuthenticationService = authenticationService;
            RepositoryUrl = repositoryUrl;
            ServiceBreakNotificationUrl = serviceBreakNotificationUrl;
            AuthenticationMethod = authenticationMethod;
            AuthenticationRequired = authenticationRequired;
        }

        public string Name { get; private set; }

        public string AuthenticationUrl { get; private set; }

        public string AuthenticationService { get; private set; }

        public string RepositoryUrl { get; private set; }

        public string ServiceBreakNotificationUrl { get; private set; }

        public string AuthenticationMethod { get; private set; }

        public bool AuthenticationRequired { get; private set; }
    }

    public sealed class Credential
    {
        public static readonly Credential Empty = new Credential(string.Empty, string.Empty);

        public Credential(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }
}

namespace Nokia.CareSuite.FiRe.Integration.Enterprise
{
    public sealed class EnterpriseConverter
    {
        private readonly IApplicationInfo applicationInfo;

        public EnterpriseConverter(IApplicationInfo applicationInfo)
        {
            this.applicationInfo = applicationInfo;
        }

        /// <summary>The repository access of a configuration: its server folder, credential, proxy and whether the server asks for the credential.</summary>
        public ServerAccessProperties ToServerAccessProperties(FiReManagerConfiguration configuration)
        {
            FiReAccessChannel channel = configuration.AccessChannel;
            return new ServerAccessProperties(
                channel != null ? channel.RepositoryUrl : null,
                configuration.Credential,
                configuration.Proxy,
                channel != null && channel.AuthenticationRequired);
        }
    }
}
