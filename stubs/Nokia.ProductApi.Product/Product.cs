// Stand-in for Nokia.ProductApi.Product, the Product API's product object (COM): the entry point
// to a Papi phone's information, call control, framework, security, energy management and
// communication interfaces, its firmware update and the package its variant configuration is
// loaded from.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.Product
{
    public interface IProduct
    {
        Nokia.ProductApi.ProductInformation.ProductInformation ProductInformation { get; }

        Nokia.ProductApi.CallControl.ICallControl CallControl { get; }

        Nokia.ProductApi.Framework.TaFramework TaFramework { get; }

        Nokia.ProductApi.Security.TaSecurity TaSecurity { get; }

        Nokia.ProductApi.EnergyManagement.EnergyManagement EnergyManagement { get; }

        Nokia.ProductApi.Communication.Communication Communication { get; }
    }

    public interface IProduct7 : IProduct
    {
        void ApplyProperties(string productType);

        void Setup(object deviceContext);

        Nokia.ProductApi.Firmware.IFirmwareUpdate7 FirmwareUpdate { get; }
    }

    /// <summary>The product object of the stand-in Papi phone.</summary>
    internal sealed class PapiProductObject : IProduct7, Nokia.ProductApi.Framework.ITaDataPackageControl2,
        Nokia.ProductApi.Communication.Communication, Nokia.ProductApi.Communication.IConnectionEx
    {
        private const int DeviceNotFound = unchecked((int)0x8400A810);
        private const int InvalidArgument = unchecked((int)0x80070057);
        private const int VplFileDoesNotExist = unchecked((int)0x84210011);

        private readonly Func<Stubs.StubPhone> phone;
        private readonly PapiPhoneApi api;
        private string variantConfiguration;

        internal PapiProductObject(Func<Stubs.StubPhone> phone)
        {
            this.phone = phone;
            api = new PapiPhoneApi(phone);
        }

        public Nokia.ProductApi.ProductInformation.ProductInformation ProductInformation
        {
            get { return api; }
        }

        public Nokia.ProductApi.CallControl.ICallControl CallControl
        {
            get { return api; }
        }

        public Nokia.ProductApi.Framework.TaFramework TaFramework
        {
            get { return api; }
        }

        public Nokia.ProductApi.Security.TaSecurity TaSecurity
        {
            get { return api; }
        }

        public Nokia.ProductApi.EnergyManagement.EnergyManagement EnergyManagement
        {
            get { return api; }
        }

        public Nokia.ProductApi.Communication.Communication Communication
        {
            get { return this; }
        }

        /// <summary>The connection the product talks over: this object, which holds the Fuse connection handed to it.</summary>
        public object Connection
        {
            get { return this; }
        }

        /// <summary>The Fuse connection dead-phone detection found the phone on; null while it talks normally.</summary>
        public FuseLib.DtlConnection InternalConnection { get; set; }

        public Nokia.ProductApi.Firmware.IFirmwareUpdate7 FirmwareUpdate
        {
            get { return new Nokia.ProductApi.Firmware.PapiFirmwareUpdate(phone, () => variantConfiguration, () => InternalConnection); }
        }

        /// <summary>Takes the properties of a product type; they must be the attached phone's.</summary>
        public void ApplyProperties(string productType)
        {
            string type = Attached()["typeDesignator"];
            if (!string.Equals(type, productType, StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("Product type " + productType + " does not match the phone (" + type + ")", InvalidArgument);
            }
        }

        /// <summary>Sets the product up on a connection context; the stand-in's only one is its own.</summary>
        public void Setup(object deviceContext)
        {
            Attached();
            if (!ReferenceEquals(deviceContext, this))
            {
                throw new COMException("Unknown device context", InvalidArgument);
            }
        }

        /// <summary>Loads the variant configuration of a package; its VPL file must exist.</summary>
        public void LoadVariantConfiguration(string vplPath)
        {
            if (!File.Exists(vplPath))
            {
                throw new COMException("VPL file does not exist: " + vplPath, VplFileDoesNotExist);
            }

            variantConfiguration = vplPath;
        }

        private Stubs.StubPhone Attached()
        {
            Stubs.StubPhone current = phone();
            if (current == null)
            {
                throw new COMException("Device not found or not selected", DeviceNotFound);
            }

            return current;
        }
    }
}
