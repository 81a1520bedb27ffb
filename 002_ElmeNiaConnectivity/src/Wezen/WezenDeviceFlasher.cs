/*
 * Flashes a Wezen phone in the background. StartRefurbishAsync stores the package's VPL path and
 * runs DoRefurbish on a new BackgroundWorker. DoRefurbish disables automatic driver update, builds
 * and initializes the variant configuration, mode and firmware update components, and calls
 * Recovery. Firmware progress travels through the worker's ReportProgress into ProgressChanged,
 * which raises FlashingProgressChanged. The worker's completion reaches RefurbishFinished, which
 * raises FlashingCompleted. UriData is the outcome they share: reset by DoRefurbish, possibly set
 * by the driver-update step, and read at completion.
 */
using System;
using System.ComponentModel;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.AduDisabler;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;
using Nokia.CareSuite.DataPackages;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.Wezen.Product.OperatingMode;
using Nokia.Wezen.Product.Programming.FirmwareUpdate;
using Nokia.Wezen.VariantPackage.DataPackage20;

namespace ElmeNia.Connectivity.Wezen
{
    /// <summary>
    /// Flashes (refurbishes) a Wezen phone with a firmware package: the firmware update component
    /// installs the package's variant configuration on the connected phone, with automatic driver
    /// update paused meanwhile. Progress and completion are raised through a BackgroundWorker.
    /// </summary>
    public class WezenDeviceFlasher : IRefurbish
    {
        /// <summary>
        /// Source of the phone connection; GetConnection is called once for each component that
        /// needs it.
        /// </summary>
        private readonly IWezen wezen;
        /// <summary>
        /// Replaced by each StartRefurbishAsync; the firmware progress handler reports through
        /// whichever worker is current.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Stored before RunWorkerAsync so DoRefurbish reads the path of the package just started.
        /// </summary>
        private string vplPath;

        public WezenDeviceFlasher(IWezen wezen)
        {
            this.wezen = wezen;
        }

        public event EventHandler<ConnProgressEventArgs> FlashingProgressChanged;

        public event EventHandler<ConnFlashingCompletedEventArgs> FlashingCompleted;

        public event EventHandler<ConnUserActionRequestEventArgs> FlashingUserActionRequest;

        public event EventHandler<ConnDeviceStatusChangedEventArgs> FlashingDeviceStatusChanged;

        /// <summary>
        /// Outcome of the last refurbish: success at the start, set by TryTurnAutoDriverUpdateOff
        /// when disabling fails, and replaced in RefurbishFinished only if an error arrives while
        /// it still says success.
        /// </summary>
        private FiReUriData.UriData UriData { get; set; }

        public void StartRefurbishAsync(DataPackageInfo dataPackage)
        {
            // WorkerReportsProgress must be true, or the ReportProgress call in the firmware
            // progress handler throws InvalidOperationException.
            worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = false
                };
            worker.DoWork += DoRefurbish;
            worker.ProgressChanged += ProgressChanged;
            worker.RunWorkerCompleted += RefurbishFinished;
            vplPath = dataPackage.VplPath;
            // Returns at once; the result arrives later through FlashingCompleted.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The components are created as the recovery creates them; any exception reaches
        /// RefurbishFinished through the completion Error property.
        /// </summary>
        private void DoRefurbish(object sender, DoWorkEventArgs eventArgs)
        {
            // Declared outside the try so finally can release whatever was created before a
            // failure; a null one was never created.
            IWezenVariantConfiguration variantConfiguration = null;
            IWezenMode wezenMode = null;
            IWezenFirmwareUpdate wezenFirmwareUpdate = null;
            UriData = FiReUriData.UriData.FirmwareUpdateSuccessful;

            try
            {
                // Runs first, and on failure it records its own outcome before throwing, so no
                // component is created and the report names the driver-update step.
                TryTurnAutoDriverUpdateOff();

                variantConfiguration = WezenVariantConfiguration.CreateInstance(vplPath);
                variantConfiguration.Initialize();

                wezenMode = WezenMode.CreateInstance(wezen.GetConnection());
                wezenMode.Initialize();

                // The firmware update is built from the already initialized variant configuration
                // and mode, so both must be ready before this line.
                wezenFirmwareUpdate = WezenFirmwareUpdate.CreateInstance(wezen.GetConnection(), variantConfiguration, wezenMode);
                wezenFirmwareUpdate.Initialize();
                // Subscribed after Initialize, so only progress from Recovery onward reaches the
                // worker.
                wezenFirmwareUpdate.ProgressChanged += WezenFirmwareUpdateOnProgressChanged;

                // The firmware update component installs a whole package through Recovery; a
                // refurbish is that installation started on a phone running normally.
                wezenFirmwareUpdate.Recovery();
            }
            catch (Exception ex)
            {
                // Logged and rethrown so the BackgroundWorker hands the exception to
                // RefurbishFinished as its Error.
                Tracer<WezenDeviceFlasher>.WriteError(ex);
                throw;
            }
            finally
            {
                // Re-enabled even when disabling failed or the run threw; TurnAutoDriverUpdateOn
                // only logs its own failure, so it cannot replace the original exception or skip
                // the releases below.
                TurnAutoDriverUpdateOn();
                // The firmware update goes first, before the components it was built from, and its
                // handler is removed before Release.
                if (wezenFirmwareUpdate != null)
                {
                    wezenFirmwareUpdate.ProgressChanged -= WezenFirmwareUpdateOnProgressChanged;
                    wezenFirmwareUpdate.Release();
                }
                if (variantConfiguration != null)
                {
                    variantConfiguration.Release();
                }
                if (wezenMode != null)
                {
                    wezenMode.Release();
                }
            }
        }

        private void TurnAutoDriverUpdateOn()
        {
            try
            {
                AduDisabler.Enable();
            }
            catch (Exception exception)
            {
                Tracer<WezenDeviceFlasher>.WriteWarning(exception, "AduDisabler enabling failed");
            }
        }

        /// <summary>
        /// Disable signals failure by returning false, not by throwing; this turns that into an
        /// exception so DoRefurbish stops before building any component.
        /// </summary>
        private void TryTurnAutoDriverUpdateOff()
        {
            if (!AduDisabler.Disable())
            {
                UriData = FiReUriData.UriData.AutomaticDriverUpdateDisablingFailed;
                throw new Exception("Error disabling ADU");
            }
        }

        private void WezenFirmwareUpdateOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            // Forwards only the percentage; any user state of the component's event is dropped.
            worker.ReportProgress(progressChangedEventArgs.ProgressPercentage);
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            var handler = FlashingProgressChanged;
            if (handler != null)
            {
                handler(this, new ConnProgressEventArgs(progressChangedEventArgs.ProgressPercentage));
            }
        }

        /// <summary>
        /// A failure keeps the outcome a step recorded, else it is a programming failure; the
        /// error code is the failure's HRESULT as hex, as the recovery reports it.
        /// </summary>
        private void RefurbishFinished(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            var errorCode = string.Empty;
            if (runWorkerCompletedEventArgs.Error != null)
            {
                if (UriData == FiReUriData.UriData.FirmwareUpdateSuccessful)
                {
                    UriData = FiReUriData.UriData.ProgrammingPhoneFailed;
                }

                // The error is wrapped in WezenProgrammException to read its HRESULT, written as
                // uppercase hex without leading zeros: 255 gives "0xFF". On success errorCode
                // stays empty.
                errorCode = string.Format("0x{0:X}", new WezenProgrammException(runWorkerCompletedEventArgs.Error).GetHResult());
            }

            var handler = FlashingCompleted;
            if (handler != null)
            {
                // Success is exactly the absence of Error; the exception itself travels with the
                // code and outcome.
                handler(this, new ConnFlashingCompletedEventArgs(runWorkerCompletedEventArgs.Error == null, errorCode, UriData, runWorkerCompletedEventArgs.Error, true));
            }
        }
    }
}
