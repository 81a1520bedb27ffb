using Nokia.ProductApi.Firmware;

namespace ElmeNia.Connectivity.Papi
{
    public sealed partial class PapiDeviceFlasher
    {
        /// <summary>
        /// What the product is set up with before a refurbish: the connection it talks to the
        /// running phone over. The phone answers over it, so its product data are read before
        /// programming and written back after it (a refurbish).
        /// </summary>
        private object CaptureDeviceContext()
        {
            refurbish = true;
            return product.Communication.Connection;
        }

        /// <summary>
        /// The product's firmware update interface, with its progress reported to this flasher.
        /// </summary>
        private IFirmwareUpdate7 GetFirmwareUpdate()
        {
            IFirmwareUpdate7 firmwareUpdate = product.FirmwareUpdate;
            firmwareUpdate.OnProgress += FirmwareUpdateProgress_OnProgress;
            firmwareUpdate.OnSubProgress += FirmwareUpdateProgress_OnSubProgress;
            firmwareUpdate.OnUserActionRequest += FirmwareUpdateProgress_OnUserActionRequest;
            return firmwareUpdate;
        }
    }
}
