/*
 * Runs one recovery of the phone with a data package. DoRecovery resets the shared outcome fields
 * and stores the package and settings. It then hooks its progress, sub-progress and user-action
 * handlers to the product's firmware update component. Next it runs product detection,
 * variant-configuration loading from the package's VPL path and the recovery itself, in that
 * order. Handlers are unhooked in finally, whatever the steps did.
 */
using System;
using Nokia.ProductApi.Framework;
using FiReUriData = ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData.UriData;

namespace ElmeNia.Connectivity.Papi
{
    public partial class PapiDeviceRecovery
    {
        /// <summary>
        /// Recovers the phone with the package; a failure is kept in the error field, which
        /// RaiseRecoveryCompleted reports.
        /// </summary>
        private void DoRecovery(Nokia.CareSuite.DataPackages.DataPackageInfo dataPackage, Castor.FlashingSettings settings)
        {
            // Reset before any step runs, so an error or outcome left by an earlier run cannot
            // leak into this one; the outcome starts as success.
            this.error = null;
            this.uriData = FiReUriData.FirmwareUpdateSuccessful;
            this.dataPackageInfo = dataPackage;
            this.flashingSettings = settings;

            try
            {
                this.firmwareUpdate = this.product.FirmwareUpdate;
                this.firmwareUpdate.OnProgress += this.HandleFirmwareUpdateOnProgressEvent;
                this.firmwareUpdate.OnSubProgress += this.HandleFirmwareUpdateOnSubProgressEvent;
                this.firmwareUpdate.OnUserActionRequest += this.HandleFirmwareUpdateOnUserActionRequest;

                this.TryForceProductDetection();
                // The "as" cast yields null when the product does not implement
                // ITaDataPackageControl2, and that null is what TryLoadVariantConfiguration
                // receives.
                this.TryLoadVariantConfiguration(this.product as ITaDataPackageControl2, dataPackage.VplPath);
                this.TryDeviceRecovery();
            }
            catch (Exception ex)
            {
                this.error = ex;
            }
            finally
            {
                // Unhooking in finally keeps these handlers from staying attached to the component
                // after this call, on success or failure; the null check covers a field that was
                // never assigned.
                if (this.firmwareUpdate != null)
                {
                    this.firmwareUpdate.OnProgress -= this.HandleFirmwareUpdateOnProgressEvent;
                    this.firmwareUpdate.OnSubProgress -= this.HandleFirmwareUpdateOnSubProgressEvent;
                    this.firmwareUpdate.OnUserActionRequest -= this.HandleFirmwareUpdateOnUserActionRequest;
                }
            }
        }
    }
}
