/*
 * Wraps one product-information component opened on a Wezen connection. The constructor creates
 * and initializes it. Each public reader calls one of its Read methods through the generic Read
 * helper, and Release frees it. Read and the constructor log any exception with the tracer and
 * rethrow it unchanged, so callers still see the original failure. A reader called after Release
 * fails with a NullReferenceException, which Read also logs.
 */
using System;
using Nokia.CareSuite.Diagnostics;
using Nokia.Wezen.Connectivity;
using Nokia.Wezen.Product.Information;

namespace ElmeNia.Connectivity.Wezen
{
    /// <summary>
    /// Reads a Wezen phone's identity and battery over its connection. Every reader logs and
    /// rethrows a failure. Call Release when done.
    /// </summary>
    public class WezenDeviceInfoReader
    {
        private IWezenProductInformation productInformation;

        /// <summary>
        /// Construction fails as a whole: a creation or initialization error is logged and
        /// rethrown, so no reader object is returned.
        /// </summary>
        public WezenDeviceInfoReader(IWezenConnection wezenConnection)
        {
            try
            {
                productInformation = WezenProductInformation.CreateInstance(wezenConnection);
                productInformation.Initialize();
            }
            catch (Exception exception)
            {
                Tracer<WezenDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }

        /// <summary>
        /// Nulling the field makes a second call do nothing.
        /// </summary>
        public void Release()
        {
            if (productInformation != null)
            {
                productInformation.Release();
                productInformation = null;
            }
        }

        public string ProductCode()
        {
            return Read(() => productInformation.ReadProductCode());
        }

        public string ProductName()
        {
            return Read(() => productInformation.ReadModelName());
        }

        public string ProductType()
        {
            return Read(() => productInformation.ReadTypeDesignator());
        }

        public string SwVersion()
        {
            return Read(() => productInformation.ReadSwVersion());
        }

        public string BasicProductCode()
        {
            return Read(() => productInformation.ReadBasicProductCode());
        }

        public string HardwareId()
        {
            return Read(() => productInformation.ReadHardwareId());
        }

        public string Imei()
        {
            return Read(() => productInformation.ReadImei());
        }

        public int GetBatteryLevel()
        {
            return Read(() => productInformation.ReadBatteryLevel());
        }

        /// <summary>
        /// Generic so the string readers and the int battery reader share one logging path; the
        /// bare throw keeps the original stack trace.
        /// </summary>
        private static T Read<T>(Func<T> read)
        {
            try
            {
                return read();
            }
            catch (Exception exception)
            {
                Tracer<WezenDeviceInfoReader>.WriteError(exception);
                throw;
            }
        }
    }
}
