// Stand-in for the Product API's firmware update object (COM) of a Papi phone: it programs the
// stand-in phone with the images of a package. Product data (AddAllProductData) are the VPL's
// files of every FileSubType but "variant", variant data (AddAllVariantData) those of "variant";
// when none were added, the package the product's variant configuration was loaded from is used.
// A dead phone cannot be programmed normally (ProgramPhone); RecoverPhone reaches it over the
// connection dead-phone detection handed to the product. Failures are COM errors: a missing VPL
// 0x84210011, a missing image its file error (0x80070002), a phone not answering 0x8400A810.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Nokia.CareSuite.Connectivity;
using Stubs;

namespace Nokia.ProductApi.Firmware
{
    internal sealed class PapiFirmwareUpdate : IFirmwareUpdate7
    {
        private const int VplFileDoesNotExist = unchecked((int)0x84210011);
        private const int DeviceNotFound = unchecked((int)0x8400A810);

        private readonly Func<StubPhone> phone;
        private readonly Func<string> configuredVpl;
        private readonly Func<FuseLib.DtlConnection> internalConnection;
        private readonly List<string> images = new List<string>();
        private string softwareVersion;

        internal PapiFirmwareUpdate(Func<StubPhone> phone, Func<string> configuredVpl, Func<FuseLib.DtlConnection> internalConnection)
        {
            this.phone = phone;
            this.configuredVpl = configuredVpl;
            this.internalConnection = internalConnection;
        }

        public event FirmwareUpdateProgressEventHandler OnProgress;

        public event FirmwareUpdateProgressEventHandler OnSubProgress;

        public event FirmwareUpdateUserActionEventHandler OnUserActionRequest;

        public void AddAllProductData(string vplPath)
        {
            StubPackage package = Package(vplPath);
            images.AddRange(package.Files.Where(f => !f.IsVariant).Select(f => f.Path));
            softwareVersion = package.SoftwareVersion;
        }

        public void AddAllVariantData(string vplPath)
        {
            images.AddRange(Package(vplPath).Files.Where(f => f.IsVariant).Select(f => f.Path));
        }

        /// <summary>The stand-in flashes every file the same way; the options change nothing.</summary>
        public void SetFlashingOptions(int options)
        {
        }

        /// <summary>The stand-in answers at once; no delay applies.</summary>
        public void SetTimeout(int delay, TimeSpan timeout)
        {
        }

        public void Start(EnumSoftwareUpdateMethod method, int options)
        {
            Attached();
        }

        /// <summary>The product data the phone keeps over a flash; a dead phone has none to read.</summary>
        public Nokia.ProductApi.ProductData.IDataItems2 GetListOfProductDataItems(int options)
        {
            StubPhone current = Attached();
            return new DataItems(current.Dead ? null : current);
        }

        /// <summary>The stand-in needs no flash programmer files, so any path (or none) does.</summary>
        public void SetAdlLoaderSearchPath(string path)
        {
        }

        public IFlashingFiles3 GetListOfFlashFiles()
        {
            if (images.Count > 0)
            {
                return new FlashingFiles(images.ToList(), softwareVersion);
            }

            StubPackage package = Package(configuredVpl());
            return new FlashingFiles(package.Files.Select(f => f.Path).ToList(), package.SoftwareVersion);
        }

        public void ProgramPhone(IFlashingFiles3 flashingFiles)
        {
            StubPhone current = Attached();
            if (current.Dead)
            {
                throw new COMException("The phone does not answer in normal mode", DeviceNotFound);
            }

            Program(current, (FlashingFiles)flashingFiles);
        }

        public void RecoverPhone(IFlashingFiles3 flashingFiles, bool retry)
        {
            StubPhone current = Attached();
            var link = internalConnection() as IPhoneLink;
            if (link == null || !ReferenceEquals(link.Phone, current))
            {
                throw new COMException("No recovery connection to the phone", DeviceNotFound);
            }

            Program(current, (FlashingFiles)flashingFiles);
        }

        public void FinalizeProgramPhone(Nokia.ProductApi.ProductData.IDataItems2 dataItems, int options)
        {
            StubPhone current = Attached();
            var items = dataItems as DataItems;
            if (items != null && items.Phone != null && !ReferenceEquals(items.Phone, current))
            {
                throw new COMException("The product data items belong to another phone", unchecked((int)0x80070057));
            }
        }

        /// <summary>The stand-in never asks the user, so there is no question to answer.</summary>
        public void SetUserResponse(EnumFirmwareUpdateRecoveryUserResponse response)
        {
        }

        public void Stop()
        {
            images.Clear();
        }

        private static StubPackage Package(string vplPath)
        {
            try
            {
                return StubPackage.Read(vplPath);
            }
            catch (Exception exception) when (exception is IOException || exception is ArgumentException || exception is System.Xml.XmlException)
            {
                throw new COMException("VPL file does not exist or cannot be read: " + vplPath, VplFileDoesNotExist);
            }
        }

        private void Program(StubPhone current, FlashingFiles files)
        {
            try
            {
                current.Program(files.Images, files.SoftwareVersion, percent => OnProgress?.Invoke("Programming phone", percent, 100));
            }
            catch (IOException exception)
            {
                throw new COMException(exception.Message, exception.HResult);
            }
        }

        private StubPhone Attached()
        {
            StubPhone current = phone();
            if (current == null)
            {
                throw new COMException("Device not found or not selected", DeviceNotFound);
            }

            return current;
        }

        private sealed class FlashingFiles : IFlashingFiles3
        {
            public FlashingFiles(IList<string> images, string softwareVersion)
            {
                Images = images;
                SoftwareVersion = softwareVersion;
            }

            public IList<string> Images { get; private set; }

            public string SoftwareVersion { get; private set; }
        }

        private sealed class DataItems : Nokia.ProductApi.ProductData.IDataItems2
        {
            public DataItems(StubPhone phone)
            {
                Phone = phone;
            }

            public StubPhone Phone { get; private set; }
        }
    }
}
