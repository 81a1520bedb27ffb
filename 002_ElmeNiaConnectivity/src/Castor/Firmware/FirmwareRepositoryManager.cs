/*
 * Creates a firmware repository and an installation packet repository, exposes query objects built
 * over them, and keeps both repositories' access properties in step with the FiRe manager
 * configuration. InitializeFirmwareRepository must be called before the repositories get access
 * properties. It creates the converter, applies the current configuration, and then subscribes so
 * each configuration change reapplies it. Both repositories receive the same access properties
 * object, and CheckFireConnection validates credentials with it.
 */
using System;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.FiRe;
using Nokia.CareSuite.FiRe.Integration.Enterprise;
using Nokia.Enterprise.Repository.Firmware;
using Nokia.Enterprise.Repository.InstallationPackets;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    public class FirmwareRepositoryManager
    {
        private readonly FirmwareRepository firmwareRepository;
        private readonly IFiReManager fireManager;
        private readonly InstallationPacketRepository installPacketRepository;
        private readonly IApplicationInfo appInfo;
        /// <summary>
        /// Null until InitializeFirmwareRepository runs;
        /// UpdateFirmwareRepositoryFireAccessProperties refuses to proceed without it.
        /// </summary>
        private EnterpriseConverter converter;

        public FirmwareRepositoryManager(IFiReManager fireManager, IApplicationInfo appInfo)
        {
            this.fireManager = fireManager;
            this.appInfo = appInfo;
            this.firmwareRepository = new FirmwareRepository();
            this.installPacketRepository = new InstallationPacketRepository();
            // The query objects share these repository instances, so access properties assigned
            // later also apply to them.
            InitializeGetters();
        }

        public GetListOfSoftwareVersionsWithVariants GetListOfAllLatestVariants { get; private set; }

        public GetListOfAllLatestVariantsWithVariantVersions GetListOfAllLatestVariantsWithVariantVersions { get; private set; }

        public GetProductTypePackage GetProductTypePackage { get; private set; }

        public GetVariantPackageInfo GetVariantPackageInfo { get; private set; }

        public GetAutoUpdatePackage GetAutoUpdatePackage { get; private set; }

        private void InitializeGetters()
        {
            this.GetListOfAllLatestVariants = new GetListOfSoftwareVersionsWithVariants(this.firmwareRepository);
            this.GetListOfAllLatestVariantsWithVariantVersions = new GetListOfAllLatestVariantsWithVariantVersions(this.firmwareRepository);
            this.GetProductTypePackage = new GetProductTypePackage(this.firmwareRepository);
            this.GetVariantPackageInfo = new GetVariantPackageInfo(this.firmwareRepository);
            this.GetAutoUpdatePackage = new GetAutoUpdatePackage(installPacketRepository, appInfo);
        }

        public void InitializeFirmwareRepository()
        {
            this.converter = new EnterpriseConverter(this.appInfo);
            // Applied before subscribing, so the repositories have properties at once; each call
            // to this method adds one more subscription.
            UpdateFirmwareRepositoryFireAccessProperties();
            this.fireManager.ConfigurationChanged += FireManagerConfigurationChanged;
        }

        private void FireManagerConfigurationChanged(object sender, FiReManagerConfigurationChangedEventArgs e)
        {
            UpdateFirmwareRepositoryFireAccessProperties();
        }

        private void UpdateFirmwareRepositoryFireAccessProperties()
        {
            if (this.converter == null)
            {
                // Logged through Tracer before being thrown, so the failure is recorded even if a
                // caller swallows it.
                var missingMemberException = new MissingMemberException("Converter is missing. Cannot initialize Firmware Repository");
                Tracer<FirmwareRepositoryManager>.WriteError(missingMemberException);
                throw missingMemberException;
            }
            var fireConfiguration = fireManager.Configuration;
            var serverAccessProperties = converter.ToServerAccessProperties(fireConfiguration);
            firmwareRepository.AccessProperties = serverAccessProperties;
            // Both repositories end up holding the same access properties object, converted from
            // the current FiRe configuration.
            installPacketRepository.AccessProperties = serverAccessProperties;
        }

        public void CheckFireConnection()
        {
            // Uses the firmware repository's properties, which are the same object the packet
            // repository holds.
            Nokia.Enterprise.Repository.Repository.CheckCredentials(firmwareRepository.AccessProperties);
        }
    }
}
