/*
 * Adapts an IWezen device to the CareSuite IProduct contract. BatteryInfo and Info first require
 * CheckIsConnected, which needs the state to be both ready and product-connected. Each then opens
 * a WezenDeviceInfoReader on the current connection and releases it before returning or throwing.
 * Read failures are logged and rethrown as connectivity exceptions, except for the IMEI, which is
 * optional.
 */
using Nokia.CareSuite.ProductAdaptation;
using ElmeNia.Connectivity.Wezen;
using ElmeNia.Connectivity.Castor.Exceptions;
using System;
using Nokia.CareSuite.Diagnostics;

namespace ElmeNia.Connectivity.Castor
{
    public class WezenProduct : IProduct
    {
        private const string Name = "Wezen";

        private readonly IWezen wezen;

        public WezenProduct(IWezen wezen)
        {
            this.wezen = wezen;
        }

        #region IProduct Members

        public bool CheckIsConnected()
        {
            WezenState state = wezen.GetState();
            return state.IsReady && state.IsProductConnected;
        }

        public string AdaptationName()
        {
            return Name;
        }

        public ProductBatteryInfo BatteryInfo()
        {
            if(!CheckIsConnected())
            {
                throw new ConnDeviceNotSelectedException();
            }

            int level;
            WezenDeviceInfoReader reader = new WezenDeviceInfoReader(wezen.GetConnection());

            try
            {
                level = reader.GetBatteryLevel();
            }
            catch(Exception e)
            {
                Tracer<WezenProduct>.WriteError(e);
                throw new ConnReadingBatteryInfoException("Error reading battery info for Wezen", e);
            }
            finally
            {
                reader.Release();
            }

            // The reader's level is divided by 100, so 75 becomes 0.75f.
            return new ProductBatteryInfo(true, level / 100f);
        }

        public ProductInfo Info()
        {
            if(!CheckIsConnected())
            {
                throw new ConnDeviceNotSelectedException();
            }
            
            string productCode, productName, productType, swVersion;
            string imei = string.Empty;
            // Only imsi is initialised on this line. imsi and enoSoftwareVersion are passed on as
            // empty strings because nothing assigns them later.
            string basicProductCode, hardwareId, imsi = string.Empty;
            string enoSoftwareVersion = string.Empty;
            
            WezenDeviceInfoReader reader = new WezenDeviceInfoReader(wezen.GetConnection());

            try
            {
                productCode = reader.ProductCode();
                productName = reader.ProductName();
                productType = reader.ProductType();
                swVersion = reader.SwVersion();
                basicProductCode = reader.BasicProductCode();
                hardwareId = reader.HardwareId();
            }
            catch(Exception e)
            {
                Tracer<WezenProduct>.WriteError(e);
                // The reader is released here because this path throws before reaching the later
                // finally that normally releases it.
                reader.Release();
                throw new ConnReadingDeviceInfoException("Reading device info failed", e);
            }
            
            Tracer<WezenProduct>.WriteInformation("Device Info: Type='{0}' PC='{1}' Name='{2}' swVersion='{3}'", productType, productCode, productName, swVersion);

            // A failing IMEI read is logged and leaves imei empty instead of failing the whole
            // call.
            try
            {
                imei = reader.Imei();
            }
            catch(Exception e)
            {
                Tracer<WezenProduct>.WriteError(e);
            }
            finally
            {
                reader.Release();
            }

            // The -1 and null are fixed values passed for the last two ProductInfo parameters.
            return new ProductInfo(productCode, productName, productType, imei, swVersion, basicProductCode, hardwareId, imsi, -1, enoSoftwareVersion, null);
        }

        /// <summary>
        /// Each call returns a new flasher bound to the same IWezen, while RecoveryInterface
        /// returns a new WezenDeviceRecovery that takes no device.
        /// </summary>
        public IRefurbish RefurbishInterface()
        {
            return new WezenDeviceFlasher(wezen);
        }

        public IRecover RecoveryInterface()
        {
            return new WezenDeviceRecovery();
        }

        #endregion
    }
}
