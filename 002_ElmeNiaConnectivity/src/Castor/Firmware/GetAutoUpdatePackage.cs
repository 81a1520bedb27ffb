/*
 * Returns the newest installation packet for this application only when the repository reports it
 * newer than the running version; otherwise it returns null. A per-instance lock makes concurrent
 * calls run their lookups one at a time.
 */
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.Diagnostics;
using Nokia.Enterprise;
using Nokia.Enterprise.Repository.InstallationPackets;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    public class GetAutoUpdatePackage
    {
        private readonly object syncObj = new object();
        private readonly InstallationPacketRepository installPacketRepository;
        private readonly IApplicationInfo appInfo;

        public GetAutoUpdatePackage(InstallationPacketRepository installPacketRepository, IApplicationInfo appInfo)
        {
            this.installPacketRepository = installPacketRepository;
            this.appInfo = appInfo;
        }

        public InstallationPacket GetAutoUpdatePackageCall()
        {
            Tracer<GetAutoUpdatePackage>.WriteInformation("GetAutoUpdatePackageCall");
            lock (syncObj)
            {
                VersionComparisonResult isNewerPacketAvailable;
                var newPacket = installPacketRepository.FindLatestPacket(appInfo.ApplicationId, appInfo.ApplicationVersion, out isNewerPacketAvailable);
                // Any other comparison result, including an equal version, yields null even when a
                // packet was found.
                var isNewPacketAvailable = isNewerPacketAvailable == VersionComparisonResult.GreaterThanApplicationVersion;
                if (isNewPacketAvailable) return newPacket;
                return null;
            }
        }
    }
}
