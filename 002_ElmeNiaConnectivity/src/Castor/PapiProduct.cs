/*
 * Adapts a product reached through IPapi to the IProduct contract. Connection status comes from
 * the adapter state, and the battery and info reads throw ConnDeviceNotSelectedException when no
 * product is connected. Info reads every field, including rofsVersions, from a
 * PapiDeviceInfoReader. It traces any failure and wraps it in ConnReadingDeviceInfoException.
 * Initialize stores the search path that the flasher and recovery objects receive, so it should be
 * called before RefurbishInterface or RecoveryInterface. Otherwise those objects get null.
 */
using System;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.ProductAdaptation;
using ElmeNia.Connectivity.Castor.Exceptions;
using ElmeNia.Connectivity.Papi;
using Nokia.ProductApi.EnergyManagement;

namespace ElmeNia.Connectivity.Castor
{
    public class PapiProduct : IProduct
    {
        private const string Name = "Papi";

        private readonly IPapi papi;
        /// <summary>
        /// Set only by Initialize and null until then.
        /// </summary>
        private string adlSearchPath;

        public PapiProduct(IPapi papi)
        {
            this.papi = papi;
        }

        public void Initialize(string newAdlSearchPath)
        {
            adlSearchPath = newAdlSearchPath;
        }

        public bool CheckIsConnected()
        {
            var adapterState = papi.GetState();
            return adapterState.IsReady && adapterState.IsProductConnected;
        }

        public string AdaptationName()
        {
            return Name;
        }

        public ProductBatteryInfo BatteryInfo()
        {
            if (!CheckIsConnected())
                throw new ConnDeviceNotSelectedException();

            try
            {
                // If the charging object does not implement IEnergyManagementCharging5, the
                // InvalidCastException is caught below and wrapped like any other read failure.
                var charging = (IEnergyManagementCharging5)papi.GetProduct().EnergyManagement.EnergyManagementCharging;
                // True only for the Charging status; every other charger status counts as not
                // charging.
                var isCharging = (charging.GetChargerStatus() == EnumEnergyManagementChargerStatus.Charging);
                var batteryBar = charging.GetBatteryBar();
                var maximum = batteryBar.Maximum;
                var remaining = batteryBar.Remaining;
                // Gives the remaining share of the battery bar. The float cast keeps the fraction,
                // so 3 of 4 bars gives 0.75.
                return new ProductBatteryInfo(isCharging, (float)remaining / maximum);
            }
            catch (Exception exception)
            {
                Tracer<PapiProduct>.WriteError(exception);
                throw new ConnReadingBatteryInfoException("Error reading battery info for PAPI", exception);
            }
        }

        public ProductInfo Info()
        {
            if (!CheckIsConnected())
                throw new ConnDeviceNotSelectedException();
            // Unlike Murzim, this reader is never released. It is built outside the try block, so
            // an exception from GetProduct or the constructor is not wrapped.
            var deviceInfoReader = new PapiDeviceInfoReader(papi.GetProduct());

            try
            {
                string productCode = deviceInfoReader.ProductCode();
                string productName = deviceInfoReader.ProductName();
                string productType = deviceInfoReader.ProductType();
                string imei = deviceInfoReader.Imei();
                string swVersion = deviceInfoReader.SwVersion();
                string basicProductCode = deviceInfoReader.BasicProductCode();
                string hardwareId = deviceInfoReader.HardwareId();
                string imsi = deviceInfoReader.Imsi();
                int rdCertificationInfo = deviceInfoReader.RdCertificationInfo();
                string enoSoftwareVersion = deviceInfoReader.EnoSoftwareVersion();
                var rofsVersions = deviceInfoReader.MultiRofsVersions();

                // The trace sits inside the try block, so it is written only after every field has
                // been read.
                Tracer<PapiProduct>.WriteInformation(
                    "Device Info: Type='{0}' PC='{1}' Name='{2}' swVersion='{3}'",
                    productType, productCode, productName, swVersion);

                return new ProductInfo(productCode, productName, productType, imei, swVersion,
                    basicProductCode, hardwareId, imsi, rdCertificationInfo, enoSoftwareVersion, rofsVersions);
            }
            catch (Exception exception)
            {
                Tracer<PapiProduct>.WriteError(exception);
                throw new ConnReadingDeviceInfoException("Reading device info failed", exception);
            }
        }

        /// <summary>
        /// Each call passes the path as it is at that moment, so a later Initialize affects only
        /// objects created afterwards.
        /// </summary>
        public IRefurbish RefurbishInterface()
        {
            return new PapiDeviceFlasher(papi.GetProduct(), adlSearchPath);
        }

        public IRecover RecoveryInterface()
        {
            return new PapiDeviceRecovery(papi.GetProduct(), adlSearchPath);
        }
    }
}
