/*
 * Reads identity, version and security details from a connected device through the Product API
 * objects of one IProduct. Each public method wraps a single query in a try block that catches
 * COMException. Product code, name, type, IMEI and software version log the error and hand it to
 * MapComException, which turns it into a connectivity exception. The other reads log the error and
 * return a fallback instead: an empty string, an empty dictionary or -1. Every read except Imsi
 * and RdCertificationInfo goes through the ProductInformation object cached in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Nokia.CareSuite.Diagnostics;
using ElmeNia.Connectivity.Castor.Exceptions;
using Nokia.ProductApi.CallControl;
using Nokia.ProductApi.Framework;
using Nokia.ProductApi.Product;
using Nokia.ProductApi.ProductInformation;
using Nokia.ProductApi.Security;

namespace ElmeNia.Connectivity.Papi
{
    public class PapiDeviceInfoReader
    {
        private readonly ProductInformation productInformation;
        private readonly IProduct product;

        public PapiDeviceInfoReader(IProduct product) {
            this.product = product;
            // The ProductInformation object is fetched once here. Later reads use this cached
            // object and do not ask the product for it again.
            this.productInformation = product.ProductInformation;
        }

        public string ProductCode() {
            try {
                return productInformation.ProductInfo.ReadProductionInfo(EnumInfoProduction.PIP_PROD_CODE);
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading product code failed");
                MapComException(e);
                throw;
            }
        }

        public string ProductName() {
            try {
                // The retail name is only available through IProductInfo15. An explicit cast that
                // fails throws InvalidCastException, which the COMException handler below does not
                // catch.
                var productInfo = (IProductInfo15)productInformation.ProductInfo;
                return productInfo.ReadProductInfo(EnumInfoProduct.PIP_PRODUCT_RETAIL_NAME);
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading product name failed");
                MapComException(e);
                throw;
            }
        }

        public string ProductType() {
            try {
                return productInformation.ProductDetection.ProductDetectionInformation.Type;
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading product type failed");
                MapComException(e);
                throw;
            }
        }

        public string Imei() {
            try {
                return productInformation.ProductInfo.ReadSerialNumber(EnumInfoSerialNumber.PIP_IMEI_1);
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading serial number failed");
                MapComException(e);
                throw;
            }
        }

        public string SwVersion() {
            try {
                return productInformation.ProductDetection.ProductDetectionInformation.SwVersion;
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading software version failed");
                MapComException(e);
                throw;
            }
        }

        public string BasicProductCode() {
            try {
                return productInformation.ProductInfo.ReadProductionInfo(EnumInfoProduction.PIP_BASIC_PRODUCT_CODE);
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading production information failed");
                // Unlike the identity reads, a failure here is not mapped. Callers get an empty
                // string and cannot tell a failed read from a blank code.
                return string.Empty;
            }
        }

        public string HardwareId() {
	        try
	        {
                // HwId is only exposed by IProductDetectionInformation3, so the detection
                // information is cast before it is read.
                var productInfo = (IProductDetectionInformation3)productInformation.ProductDetection.ProductDetectionInformation;
                return productInfo.HwId;
	        }
	        catch (System.Runtime.InteropServices.COMException e)
	        {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading hardware ID failed");
                return string.Empty;
	        }
        }

        public string Imsi() {
            try {
                // The `as` cast yields null when call control lacks ICallControl2. In that case
                // the SIM is never touched and the method returns an empty string.
                var callControl2 = product.CallControl as ICallControl2;
                return callControl2 != null ? callControl2.Sim.ReadImsi() : string.Empty;
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading Imsi failed");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the value of CheckRdCertification when the configured security solution is "SD".
        /// It returns -2 when the configuration names any other solution, and -1 when a COM or
        /// connectivity error occurs.
        /// </summary>
        public int RdCertificationInfo() {
            try {
                var framework = (ITaFramework4)product.TaFramework;
                TaConfiguration tac = framework.TaApiConfiguration;
                // Builds the configuration query from the device type, for example type 'X' gives
                // .../ProductConfiguration[TypeDesignator = 'X']/SecuritySolution. ProductType()
                // can throw ConnException through MapComException, so the catch filter below also
                // accepts ConnException.
                var tacquery = string.Format(
                    CultureInfo.InvariantCulture,
                    "/ProductApiConfiguration/ProductConfiguration[TypeDesignator = '{0}']/SecuritySolution",
                    ProductType());

                string securitySolution = tac.GetString(tacquery);

                // This is a case-sensitive ordinal comparison, so a value such as "sd" falls
                // through to -2.
                if (securitySolution == "SD")
                {
                    TaSecurity security = product.TaSecurity;
                    SimLock simlockObj = security.SimLock;
                    return simlockObj.CheckRdCertification();
                }
                return -2;
            } catch (Exception e) when (e is System.Runtime.InteropServices.COMException || e is ConnException) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Checking RD certification failed");
                return -1;
            }
        }

        public string EnoSoftwareVersion() {
            try {
                return productInformation.ProductInfo.ReadVersion2(EnumInfoVersion2.PIP_ENO_SOFTWARE_VERSION);
            } catch (System.Runtime.InteropServices.COMException e) {
                Tracer<PapiDeviceInfoReader>.WriteError(e, "Reading version2 failed");
                return string.Empty;
            }
        }

        public Dictionary<int, string> MultiRofsVersions() {
            try {
                var productInfo = (IProductInfo9)productInformation.ProductInfo;
                // Each element is cast to RofsVersion and keyed by its Id. If two elements share
                // an Id, ToDictionary throws ArgumentException, which the COMException handler
                // does not catch.
                var rofsVersions = productInfo.ReadRofsVersions();
                return rofsVersions
                    .Cast<RofsVersion>()
                    .OrderBy(rofsData => rofsData.Id)
                    .ToDictionary(rofsData => rofsData.Id, rofsData => rofsData.Version);
            } catch (System.Runtime.InteropServices.COMException e) {
                // This failure is logged at verbose level rather than as an error. The caller
                // receives an empty dictionary.
                Tracer<PapiDeviceInfoReader>.WriteVerbose(e, "Reading ROFS versions failed");
                return new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Compares the HRESULT in ErrorCode with four device-not-found codes. A match throws
        /// ConnDeviceNotSelectedException, and any other code throws ConnException. Both carry only
        /// the original message, and the method never returns normally.
        /// </summary>
        private static void MapComException(System.Runtime.InteropServices.ExternalException exception) {
            // These hex literals exceed int.MaxValue, so unchecked is needed to reinterpret them
            // as the negative int that ErrorCode reports.
            const int DEVICE_NOT_FOUND_OR_NOT_SELECTED_1 = unchecked((int)0x8400A810);
            const int DEVICE_NOT_FOUND_OR_NOT_SELECTED_2 = unchecked((int)0x8400A814);
            const int DEVICE_NOT_FOUND_OR_NOT_SELECTED_3 = unchecked((int)0x84009004);  
            const int DEVICE_NOT_FOUND_OR_NOT_SELECTED_4 = unchecked((int)0x8400A813);

            if (   exception.ErrorCode == DEVICE_NOT_FOUND_OR_NOT_SELECTED_1
                || exception.ErrorCode == DEVICE_NOT_FOUND_OR_NOT_SELECTED_2
                || exception.ErrorCode == DEVICE_NOT_FOUND_OR_NOT_SELECTED_3
                || exception.ErrorCode == DEVICE_NOT_FOUND_OR_NOT_SELECTED_4) {
                throw new ConnDeviceNotSelectedException(exception.Message);
            }

            throw new ConnException(exception.Message);
        }
    }
}
