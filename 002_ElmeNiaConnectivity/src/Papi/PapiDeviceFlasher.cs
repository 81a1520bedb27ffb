/*
 * Flashes a phone through the product API on a BackgroundWorker. StartRefurbishAsync wires the
 * worker, stores the data package and runs DoRefurbish, which turns off automatic driver updates,
 * sets up the product and firmware update, and then runs start, loader path, programming and
 * finalizing in that order. A step that fails with a COMException stores a failure category in
 * UriData before rethrowing, so the last step to write it decides the category.
 * WorkerRunWorkerCompleted turns driver updates back on, unwires the handlers and raises
 * FlashingCompleted with the result, a hex error code and that category.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.AduDisabler;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;
using Nokia.CareSuite.DataPackages;
using Nokia.CareSuite.Diagnostics;
using Nokia.ProductApi.Firmware;
using Nokia.ProductApi.Framework;
using Nokia.ProductApi.Product;
using Nokia.ProductApi.ProductData;

namespace ElmeNia.Connectivity.Papi
{
    public sealed partial class PapiDeviceFlasher : IRefurbish, IFlashing, IDisposable
    {
        #region private members

        /// <summary>
        /// unchecked lets a hex literal above int.MaxValue become a negative int, which is how
        /// COMException.ErrorCode holds these values. TryGetListOfFlashFiles compares against this
        /// constant and the next one.
        /// </summary>
        private const int BadVplPathErrorCode = unchecked((int)0x84210010);
        private const int VplFileDoesNotExistErrorCode = unchecked((int)0x84210011);

        private readonly IProduct7 product;
        private readonly string adlSearchPath;

        private readonly BackgroundWorker worker;

        private DataPackageInfo dataPackageInfo;
        private IDataItems2 dataItems;
        private bool refurbish;

        #endregion

        #region constructor, destructor

        public PapiDeviceFlasher(Nokia.ProductApi.Product.IProduct product, string adlSearchPath)
        {
            // If the product does not implement IProduct7, the field stays null and construction
            // continues after the error trace. The first product call in DoRefurbish then throws
            // on the worker, and FlashingCompleted reports that exception.
            this.product = product as IProduct7;

            if (this.product == null)
            {
                Tracer<PapiDeviceFlasher>.WriteError("Incorrect PAPI version???");                
            }

            this.adlSearchPath = adlSearchPath;
            // WorkerReportsProgress must stay true, because BackgroundWorker.ReportProgress throws
            // when it is false.
            this.worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
        }

        #endregion

        #region IRefurbish Members

        public event EventHandler<ConnProgressEventArgs> FlashingProgressChanged;

        public event EventHandler<ConnFlashingCompletedEventArgs> FlashingCompleted;

        /// <summary>
        /// The empty accessors discard any subscription, so handlers attached to this event and the
        /// next one are never called.
        /// </summary>
        public event EventHandler<ConnUserActionRequestEventArgs> FlashingUserActionRequest
        {
            add { }
            remove { }
        }

        public event EventHandler<ConnDeviceStatusChangedEventArgs> FlashingDeviceStatusChanged
        {
            add { }
            remove { }
        }

        private FiReUriData.UriData UriData { get; set; }

        public void StartRefurbishAsync(DataPackageInfo dataPackage)
        {
            // A call made while a run is in progress is ignored without error. The handlers are
            // added only here and removed in WorkerRunWorkerCompleted, so each run has exactly one
            // subscription of each.
            if (!this.worker.IsBusy)
            {
                this.worker.DoWork += new DoWorkEventHandler(this.DoRefurbish);
                this.worker.ProgressChanged += new ProgressChangedEventHandler(WorkerProgressChanged);
                this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerRunWorkerCompleted);

                dataPackageInfo = dataPackage;
                // Each run starts from success, so a failure category of an earlier run is not
                // reported for this one.
                UriData = FiReUriData.UriData.FirmwareUpdateSuccessful;
                this.worker.RunWorkerAsync();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs after DoRefurbish ends, whether it succeeded or threw. Driver updates are turned
        /// back on in every case, including when turning them off had failed.
        /// </summary>
        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var refurbishFailureReason = string.Empty;
            this.TurnAutoDriverUpdateOn();
            if (e.Error != null)
            {
                Tracer<PapiDeviceFlasher>.WriteError(e.Error);

                if (e.Error is COMException)
                {
                    // X on a negative int prints its two's complement, so an ErrorCode of
                    // -2078212080 becomes "0x84210010". Other exception types leave the reason
                    // empty.
                    refurbishFailureReason = string.Format("0x{0:X}", (e.Error as COMException).ErrorCode);
                }
            }

            // Removing with new delegates works because delegate equality compares target and
            // method. Without this step, the next StartRefurbishAsync would add a second copy of
            // each handler, and DoRefurbish would run twice.
            this.worker.DoWork -= new DoWorkEventHandler(this.DoRefurbish);
            this.worker.ProgressChanged -= new ProgressChangedEventHandler(WorkerProgressChanged);
            this.worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(WorkerRunWorkerCompleted);

            OnRefurbishFinished(new ConnFlashingCompletedEventArgs(e.Error == null, refurbishFailureReason, UriData, e.Error, true));
        }

        private void WorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnRefurbishProgressChanged(new ConnProgressEventArgs(e.ProgressPercentage));
        }

        #endregion

        #region RefurbishPhase DoWork

        /// <summary>
        /// Start the refurbishing of the current phone.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void DoRefurbish(object sender, DoWorkEventArgs e)
        {
            // Turning automatic driver updates off comes first. If it fails, nothing is flashed
            // and the run ends with the AutomaticDriverUpdateDisablingFailed category.
            this.TryTurnAutoDriverUpdateOff();

            Tracer<PapiDeviceFlasher>.WriteInformation("Refurbish is starting...");
            product.ApplyProperties(dataPackageInfo.ProductType);

            product.Setup(CaptureDeviceContext());
            
            IFirmwareUpdate7 firmwareUpdate = GetFirmwareUpdate();

            firmwareUpdate.AddAllProductData(dataPackageInfo.VplPath);

            // Variant data is skipped for product types that begin with "RM-803", compared without
            // regard to case. Product data is added for all types.
            if (!dataPackageInfo.ProductType.StartsWith("RM-803", StringComparison.OrdinalIgnoreCase))
            {
                firmwareUpdate.AddAllVariantData(dataPackageInfo.VplPath);
            }

            firmwareUpdate.SetFlashingOptions(((int)EnumFlashOptions.flashallfiles) | (int) EnumFlashOptions.flashnormal);

            // Sets the default write delay timeout to 10 seconds.
            firmwareUpdate.SetTimeout((int) EnumTimeoutDelays.idelay_write_default, new TimeSpan(0, 0, 10));

            // The product is cast again here. If it lacks ITaDataPackageControl2, the call throws
            // an exception that is not a COMException, and UriData stays unchanged.
            this.TryLoadVariantConfiguration(product as ITaDataPackageControl2);

            this.TryFirmwareUpdate(firmwareUpdate);
        }

        private void TurnAutoDriverUpdateOn()
        {
            try
            {
                AduDisabler.Enable();
            }
            catch (Exception exception)
            {
                Tracer<PapiDeviceFlasher>.WriteWarning(exception, "AduDisabler enabling failed");
            }
        }

        private void TryTurnAutoDriverUpdateOff()
        {
            if (!AduDisabler.Disable())
            {
                UriData = FiReUriData.UriData.AutomaticDriverUpdateDisablingFailed;
                throw new Exception("Error disabling ADU");
            }
        }

        /// <summary>
        /// Only a COMException maps to a category. Other exceptions pass through with the category
        /// of the earlier step.
        /// </summary>
        private void TryLoadVariantConfiguration(ITaDataPackageControl2 dataPackageControl)
        {
            try
            {
                dataPackageControl.LoadVariantConfiguration(this.dataPackageInfo.VplPath);
            }
            catch (COMException)
            {
                UriData = FiReUriData.UriData.AddVariantPackagesLocationToProductApiSearchPathFails;
                throw;
            }
        }

        /// <summary>
        /// Stop runs in finally, so the firmware update session is stopped even when a step throws.
        /// An exception from Stop itself would replace the original one.
        /// </summary>
        private void TryFirmwareUpdate(IFirmwareUpdate7 firmwareUpdate)
        {
            try
            {
                var canUseOptionalFiles = !PapiDeviceRestrictions.UnsupportedOptionalFilesDevices(this.dataPackageInfo.ProductType);

                this.TryFirmwareUpdateStart(firmwareUpdate, canUseOptionalFiles);

                this.TrySetAdlLoaderSearchPath(firmwareUpdate);

                this.TryProgramPhone(firmwareUpdate);

                this.TryFinalizeProgramPhone(firmwareUpdate);
            }
            finally
            {
                this.TryFirmwareUpdateStop(firmwareUpdate);
            }
        }

        private void TryFirmwareUpdateStart(IFirmwareUpdate7 firmwareUpdate, bool canUseOptionalFiles)
        {
            try
            {
                // Start, and the fetch of the data item list, happen only when refurbish is true.
                // Otherwise this method does nothing and dataItems keeps whatever it held.
                if (refurbish)
                {
                    var startOptions = this.GetRefurbishStartOptions(canUseOptionalFiles);

                    firmwareUpdate.Start(EnumSoftwareUpdateMethod.euRefurbish, startOptions);
                    dataItems = firmwareUpdate.GetListOfProductDataItems(0);
                }
            }
            catch (COMException)
            {
                UriData = FiReUriData.UriData.FirmwareUpdateStartFailed;
                throw;
            }
        }

        /// <summary>
        /// The options are plain bit flags. With optional files the result is 64 | 3072 = 3136;
        /// without them it is 64 | 512 = 576.
        /// </summary>
        private int GetRefurbishStartOptions(bool canUseOptionalFiles)
        {
            var startOptions = 64;

            if (canUseOptionalFiles)
            {
                startOptions |= 3072;
            }
            else
            {
                startOptions |= 512;
            }

            return startOptions;
        }

        private void TrySetAdlLoaderSearchPath(IFirmwareUpdate7 firmwareUpdate)
        {
            try
            {
                firmwareUpdate.SetAdlLoaderSearchPath(adlSearchPath);
            }
            catch (COMException)
            {
                UriData = FiReUriData.UriData.CanNotSetFlashProgrammerSearchPath;
                throw;
            }
        }

        private void TryProgramPhone(IFirmwareUpdate7 firmwareUpdate)
        {
            try
            {
                var flashFiles = this.TryGetListOfFlashFiles(firmwareUpdate);

                firmwareUpdate.ProgramPhone(flashFiles);
            }
            catch (COMException)
            {
                UriData = FiReUriData.UriData.ProgrammingPhoneFailed;
                throw;
            }
        }

        /// <summary>
        /// On either VPL error code, the update is started again without optional files (options
        /// 576) and the list is fetched once more. A second failure is not retried. It propagates
        /// to TryProgramPhone, which overwrites the category with ProgrammingPhoneFailed, even if
        /// the restart had stored FirmwareUpdateStartFailed.
        /// </summary>
        private IFlashingFiles3 TryGetListOfFlashFiles(IFirmwareUpdate7 firmwareUpdate)
        {
            try
            {
                return firmwareUpdate.GetListOfFlashFiles();
            }
            catch (COMException exception)
            {
                Tracer<PapiDeviceFlasher>.WriteError(exception);
                if (exception.ErrorCode == BadVplPathErrorCode ||
                    exception.ErrorCode == VplFileDoesNotExistErrorCode)
                {
                    this.TryFirmwareUpdateStart(firmwareUpdate, false);
                    return firmwareUpdate.GetListOfFlashFiles();
                }
                throw;
            }
        }

        private void TryFinalizeProgramPhone(IFirmwareUpdate7 firmwareUpdate)
        {
            try
            {
                // dataItems is the list fetched in TryFirmwareUpdateStart, the only place that
                // assigns it.
                firmwareUpdate.FinalizeProgramPhone(dataItems, 0);
            }
            catch (COMException)
            {
                UriData = FiReUriData.UriData.FinalizingTheProgrammingFailed;
                throw;
            }
        }

        private void TryFirmwareUpdateStop(IFirmwareUpdate7 firmwareUpdate)
        {
            firmwareUpdate.Stop();
        }

        private void FirmwareUpdateProgress_OnProgress(string status, int current, int total)
        {
            if (!string.IsNullOrEmpty(status))
            {
                Tracer<PapiDeviceFlasher>.WriteInformation(status);

                // A value of 100 for the two data item list statuses is not reported, so the
                // progress does not show 100% while the item list is being built. Every other
                // call, including one with a null or empty status, is passed to the worker.
                if (current == 100)
                {
                    if (string.CompareOrdinal(status, "Creating product data items list") == 0 || string.CompareOrdinal(status, "Product data items list created") == 0)
                    {
                        return;
                    }
                }
            }

            // ReportProgress raises ProgressChanged, and WorkerProgressChanged turns that into
            // FlashingProgressChanged.
            worker.ReportProgress(current);
        }

        private void FirmwareUpdateProgress_OnSubProgress(string status, int current, int total)
        {
            if (!string.IsNullOrEmpty(status))
            {
                Tracer<PapiDeviceFlasher>.WriteInformation(status);
            }
        }

        private void FirmwareUpdateProgress_OnUserActionRequest(int userActionType)
        {
            Tracer<PapiDeviceFlasher>.WriteInformation("User action request");
        }

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        private void OnRefurbishProgressChanged(ConnProgressEventArgs e)
        {
            var handler = FlashingProgressChanged;
            if (handler != null) handler(this, e);
        }

        private void OnRefurbishFinished(ConnFlashingCompletedEventArgs e)
        {
            var handler = FlashingCompleted;
            if (handler != null) handler(this, e);
        }       

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the worker is disposed. The product is not disposed here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && worker != null)
            {
                worker.Dispose();
            }
        }

        #endregion
    }
}
