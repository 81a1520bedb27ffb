// Stand-in for Nokia.Enterprise.Repository: server configurations read from usergroups.cfg,
// repository access properties, the credential check and file download events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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

    /// <summary>
    /// The server configurations of a usergroups.cfg file, in file order. The file holds one
    /// <c>[name]</c> section per configuration with <c>key = value</c> lines (README); blank lines
    /// and lines starting with ';' or '#' are skipped.
    /// </summary>
    public sealed class ServerConfigurations
    {
        private readonly List<ServerConfiguration> configurations = new List<ServerConfiguration>();

        public int Count
        {
            get { return configurations.Count; }
        }

        public ServerConfiguration this[int index]
        {
            get { return configurations[index]; }
        }

        public void LoadFromFile(string path)
        {
            configurations.Clear();
            ServerConfiguration current = null;
            int number = 0;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                number++;
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }

                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    current = new ServerConfiguration { Name = line.Substring(1, line.Length - 2).Trim() };
                    configurations.Add(current);
                    continue;
                }

                int equals = line.IndexOf('=');
                if (current == null || equals < 1)
                {
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture, "{0}, line {1}: expected [name] or key = value", path, number));
                }

                string value = line.Substring(equals + 1).Trim();
                switch (line.Substring(0, equals).Trim().ToLowerInvariant())
                {
                    case "repositoryurl": current.RepositoryUrl = value; break;
                    case "authenticationurl": current.AuthenticationUrl = value; break;
                    case "servicebreaknotificationurl": current.ServiceBreakNotificationUrl = value; break;
                    case "authenticationmethod": current.AuthenticationMethod = (AuthenticationMethod)Enum.Parse(typeof(AuthenticationMethod), value, true); break;
                    case "authenticationrequired": current.AuthenticationRequired = value == "1" || value.Equals("yes", StringComparison.OrdinalIgnoreCase) || value.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                    default:
                        throw new FormatException(string.Format(CultureInfo.InvariantCulture, "{0}, line {1}: unknown key", path, number));
                }
            }
        }
    }

    public sealed class ServerAccessProperties
    {
        public ServerAccessProperties(string repositoryUrl, Credential credential, IProxy proxy, bool authenticationRequired)
        {
            RepositoryUrl = repositoryUrl;
            Credential = credential;
            Proxy = proxy;
            AuthenticationRequired = authenticationRequired;
        }

        public string RepositoryUrl { get; private set; }

        public Credential Credential { get; private set; }

        /// <summary>Carried as the server connections get it; a local server folder is reached without it.</summary>
        public IProxy Proxy { get; private set; }

        public bool AuthenticationRequired { get; private set; }
    }

    public static class Repository
    {
        /// <summary>Throws unless the server is reachable and, where its configuration requires it, accepts the credential.</summary>
        public static void CheckCredentials(ServerAccessProperties accessProperties)
        {
            ServerFolder.Open(accessProperties);
        }
    }

    public sealed class FileDownloadStartedEventArgs : EventArgs
    {
        public FileDownloadStartedEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    public sealed class FileDownloadCompletedEventArgs : EventArgs
    {
        public FileDownloadCompletedEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
