/*
 * Adapts a Murzim device, reached through the NCSD and UEFI interfaces, to the IProduct contract.
 * Connection status comes from the NCSD adapter state. BatteryInfo and Info first require a
 * connected product, then open a MurzimDeviceInfoReader on the NCSD connection and release it in a
 * finally block whether or not the read succeeds. Read failures are traced and rethrown as
 * connectivity exceptions that wrap the original. Refurbish and recovery calls return a new helper
 * object on each call, and these helpers share the injected connection selection.
 */
using System;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.ProductAdaptation;
using ElmeNia.Connectivity.Castor.Exceptions;
using ElmeNia.Connectivity.Murzim;

namespace ElmeNia.Connectivity.Castor
{
    public class MurzimProduct : IProduct
    {
        private const string Name = "Murzim";
        private readonly IMurzimNcsd murzimNcsd;
        private readonly IMurzimUefi murzimUefi;
        private readonly ConnectionSelection connectionSelection;

        public MurzimProduct(IMurzimNcsd murzimNcsd, IMurzimUefi murzimUefi, ConnectionSelection connectionSelection)
        {
            this.murzimNcsd = murzimNcsd;
            this.murzimUefi = murzimUefi;
            this.connectionSelection = connectionSelection;
        }

        /// <summary>
        /// Reports connected only when the adapter is ready and also reports a product; BatteryInfo
        /// and Info throw ConnDeviceNotSelectedException otherwise.
        /// </summary>
        public bool CheckIsConnected()
        {
            var adapterState = murzimNcsd.GetState();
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

            int batteryLevel;
            // The reader is created before the try block so that the finally block can always
            // reach it to release it.
            var deviceInfoReader = new MurzimDeviceInfoReader(murzimNcsd.GetConnection());
            try
            {
                batteryLevel = deviceInfoReader.GetBatteryLevel();
            }
            catch (Exception exception)
            {
                Tracer<MurzimProduct>.WriteError(exception);
                throw new ConnReadingBatteryInfoException("Error reading battery info for Murzim", exception);
            }
            finally
            {
                // Runs on both success and failure, so the NCSD connection is handed back even
                // when a read throws.
                deviceInfoReader.Release();
            }

            // The raw level is divided by 100, so a reading of 75 becomes 0.75. The charging flag
            // is fixed at true here.
            return new ProductBatteryInfo(true, batteryLevel / 100f);
        }

        public ProductInfo Info()
        {
            if (!CheckIsConnected())
                throw new ConnDeviceNotSelectedException();

            string productCode;
            string productName;
            string productType;
            string swVersion;
            string imei;
            // These four values are not read for Murzim and reach ProductInfo as empty strings.
            string basicProductCode = string.Empty;
            string hardwareId = string.Empty;
            string imsi = string.Empty;
            // The reader's value replaces -1. Any read failure throws before the return, so this
            // default never reaches ProductInfo.
            int rdCertificationInfo = -1;
            string enoSoftwareVersion = string.Empty;

            var deviceInfoReader = new MurzimDeviceInfoReader(murzimNcsd.GetConnection());
            try
            {
                productCode = deviceInfoReader.ProductCode();
                productName = deviceInfoReader.ProductName();
                productType = deviceInfoReader.ProductType();
                swVersion = deviceInfoReader.SwVersion();
                imei = deviceInfoReader.Imei();
                rdCertificationInfo = deviceInfoReader.RdCertificationInfo();
            }
            catch (Exception exception)
            {
                Tracer<MurzimProduct>.WriteError(exception);
                throw new ConnReadingDeviceInfoException("Reading device info failed", exception);
            }
            finally
            {
                deviceInfoReader.Release();
            }

            Tracer<MurzimProduct>.WriteInformation(
                "Device Info: Type='{0}' PC='{1}' Name='{2}' swVersion='{3}'",
                    productType, productCode, productName, swVersion);

            // The last argument, the rofsVersions map, is null for Murzim.
            return new ProductInfo(productCode, productName, productType, imei, swVersion,
                                basicProductCode, hardwareId, imsi, rdCertificationInfo, enoSoftwareVersion, null);
        }

        /// <summary>
        /// Each call builds a new flasher over the same NCSD, UEFI and connection selection
        /// objects.
        /// </summary>
        public IRefurbish RefurbishInterface()
        {
            return new MurzimDeviceFlasher(murzimNcsd, murzimUefi, connectionSelection);
        }

        public IRecover RecoveryInterface()
        {
            return new MurzimDeviceRecovery(connectionSelection);
        }

        /// <summary>
        /// Murzim offers no extended info provider, so callers receive null.
        /// </summary>
        public object ExtendedInfoProvider()
        {
            return null;
        }
    }
}
