// Stand-in for Nokia.Enterprise.Repository.InstallationPackets: application update packets on the server.
using System;

namespace Nokia.Enterprise.Repository.InstallationPackets
{
    public sealed class InstallationPacket
    {
    }

    public sealed class InstallationPacketRepository
    {
        public ServerAccessProperties AccessProperties { get; set; }

        public InstallationPacket FindLatestPacket(string applicationId, Version applicationVersion, out VersionComparisonResult comparison)
        {
            throw new NotImplementedException("Application update packets come with the server jobs.");
        }
    }
}
