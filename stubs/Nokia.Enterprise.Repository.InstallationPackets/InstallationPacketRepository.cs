// Stand-in for Nokia.Enterprise.Repository.InstallationPackets: application update packets on the
// server, served from the server folder: updates/<application id>/<version>/ holds one packet's files.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Nokia.Enterprise.Repository.InstallationPackets
{
    public sealed class InstallationPacket
    {
        internal InstallationPacket(string applicationId, Version version, string folder)
        {
            ApplicationId = applicationId;
            Version = version;
            FileNames = new ReadOnlyCollection<string>(Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToList());
        }

        public string ApplicationId { get; private set; }

        public Version Version { get; private set; }

        public ReadOnlyCollection<string> FileNames { get; private set; }
    }

    public sealed class InstallationPacketRepository
    {
        public ServerAccessProperties AccessProperties { get; set; }

        /// <summary>
        /// The application's packet with the highest version (folders whose name is no version are
        /// skipped), or null when there is none; <paramref name="comparison"/> tells how it compares
        /// with the running version: GreaterThanApplicationVersion, Equal or Lower (also when none).
        /// </summary>
        public InstallationPacket FindLatestPacket(string applicationId, Version applicationVersion, out VersionComparisonResult comparison)
        {
            string folder = Path.Combine(Path.Combine(ServerFolder.Open(AccessProperties), "updates"), applicationId);
            Version version;
            string latest = ServerFolder.Names(folder)
                .Where(name => Version.TryParse(name, out version))
                .OrderBy(name => Version.Parse(name))
                .LastOrDefault();
            if (latest == null)
            {
                comparison = VersionComparisonResult.Lower;
                return null;
            }

            version = Version.Parse(latest);
            // Missing parts count as 0: packet 2.1 is Equal to application 2.1.0.0.
            comparison = VersionComparator.Compare(latest, applicationVersion.ToString());
            if (comparison == VersionComparisonResult.Higher)
            {
                comparison = VersionComparisonResult.GreaterThanApplicationVersion;
            }

            return new InstallationPacket(applicationId, version, Path.Combine(folder, latest));
        }
    }
}
