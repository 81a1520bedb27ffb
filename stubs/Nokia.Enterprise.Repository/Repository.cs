// Stand-in for Nokia.Enterprise.Repository: server configurations read from usergroups.cfg,
// repository access properties, the credential check and file download events.
using System;
using Nokia.CareSuite.FiRe;
using Nokia.CareSuite.Net.SelectedProxy;

namespace Nokia.Enterprise.Repository
{
    public enum AuthenticationMethod
    {
        None,
        Sso,
        Nol
    }

    public sealed class ServerConfiguration
    {
        public string Name { get; set; }

        public string AuthenticationUrl { get; set; }

        public string RepositoryUrl { get; set; }

        public string ServiceBreakNotificationUrl { get; set; }

        public AuthenticationMethod AuthenticationMethod { get; set; }

        public bool AuthenticationRequired { get; set; }
    }

    public sealed class ServerConfigurations
    {
        public int Count
        {
            get { throw new NotImplementedException("Server configurations come with the server jobs."); }
        }

        public ServerConfiguration this[int index]
        {
            get { throw new NotImplementedException("Server configurations come with the server jobs."); }
        }

        public void LoadFromFile(string path)
        {
            throw new NotImplementedException("Reading usergroups.cfg comes with the server jobs.");
        }
    }

    public sealed class ServerAccessProperties
    {
        public ServerAccessProperties(string repositoryUrl, Credential credential, IProxy proxy)
        {
            RepositoryUrl = repositoryUrl;
            Credential = credential;
            Proxy = proxy;
        }

        public string RepositoryUrl { get; private set; }

        public Credential Credential { get; private set; }

        public IProxy Proxy { get; private set; }
    }

    public static class Repository
    {
        public static void CheckCredentials(ServerAccessProperties accessProperties)
        {
            throw new NotImplementedException("The credential check comes with the server jobs.");
        }
    }

    public sealed class FileDownloadStartedEventArgs : EventArgs
    {
    }

    public sealed class FileDownloadCompletedEventArgs : EventArgs
    {
    }
}
