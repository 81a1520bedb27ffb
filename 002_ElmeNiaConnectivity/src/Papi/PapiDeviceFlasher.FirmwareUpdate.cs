using System;
using Nokia.ProductApi.Firmware;

namespace ElmeNia.Connectivity.Papi
{
    public sealed partial class PapiDeviceFlasher
    {
        /// <summary>
        /// What the product is set up with before a refurbish.
        /// </summary>
        private object CaptureDeviceContext()
        {
            throw new NotImplementedException("Flashing Papi phones comes with the flashing issue.");
        }

        /// <summary>
        /// The product's firmware update interface, with its progress reported to this flasher.
        /// </summary>
        private IFirmwareUpdate7 GetFirmwareUpdate()
        {
            throw new NotImplementedException("Flashing Papi phones comes with the flashing issue.");
        }
    }
}
