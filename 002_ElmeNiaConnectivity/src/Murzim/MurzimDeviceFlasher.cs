/*
 * Runs a device refurbish on a BackgroundWorker. It reads the firmware and optional memory-card
 * content paths from the VPL package, switches the phone to UEFI mode and checks that it supports
 * secure flashing. It then programs the firmware, optionally programs the SD card, and
 * factory-resets. Flash-app progress is rescaled into one overall percentage, and device-status
 * and user-action requests are raised as events during the run. UriData carries the outcome
 * category: it starts as success, is overwritten at each known failure point, and is reported
 * through FlashingCompleted together with the exception's HRESULT.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CommonLocalization;
using Nokia.CareSuite.DataPackages;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.ProductAdaptation;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.AduDisabler;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using ElmeNia.Connectivity.Castor.Exceptions;
using Nokia.Murzim;
using Nokia.Murzim.Uefi.FlashApp;
using Nokia.Murzim.Uefi.FlashApp.CoreProgrammerAdaptation;
using Nokia.WindowsPhone8.Definitions.Uefi;
using ElmeNia.Connectivity.Castor.FiReReport.DataProvider;

namespace ElmeNia.Connectivity.Murzim
{
    public class MurzimDeviceFlasher : IRefurbish, IFlashing
    {
        private readonly IMurzimNcsd murzimNcsd;
        private readonly IMurzimUefi murzimUefi;
        private readonly ConnectionSelection connectionSelection;
        private string vplPath;
        private BackgroundWorker worker;
        /// <summary>
        /// Set by ReadMemoryCardStatus. It decides whether WriteMemoryCardContent programs the card
        /// and whether ProgressChanged splits the percentage across two operations.
        /// </summary>
        private bool flashMemoryCardContent;
        /// <summary>
        /// Together with flashingMemoryCardContentStarted, selects which half of the overall
        /// progress a raw percentage maps to; both are reset at the start of each run.
        /// </summary>
        private bool firmwareAlreadyFlashed;
        private bool flashingMemoryCardContentStarted;
        private string firmwareFilePath;
        private string memoryContentFlashingFile;
        /// <summary>
        /// ProgrammingException error code that DoRefurbish reports as an unsupported device rather
        /// than as a general programming failure.
        /// </summary>
        private const uint ErrorFFUSignatureCheck = 0xFA001106;
        /// <summary>
        /// Hex HRESULT of the run's error; stays null when the run succeeds.
        /// </summary>
        private string errorCode;

        public event EventHandler<ConnProgressEventArgs> FlashingProgressChanged;
        public event EventHandler<ConnFlashingCompletedEventArgs> FlashingCompleted;
        public event EventHandler<ConnUserActionRequestEventArgs> FlashingUserActionRequest;
        public event EventHandler<ConnDeviceStatusChangedEventArgs> FlashingDeviceStatusChanged;

        public MurzimDeviceFlasher(IMurzimNcsd murzimNcsd, IMurzimUefi murzimUefi, ConnectionSelection connectionSelection)
        {
            this.murzimNcsd = murzimNcsd;
            this.murzimUefi = murzimUefi;
            this.connectionSelection = connectionSelection;
        }

        /// <summary>
        /// Outcome category passed in FlashingCompleted. Specific failure values are set just
        /// before throwing, so the completion handler can tell them apart from the generic
        /// programming failure.
        /// </summary>
        private FiReUriData.UriData UriData { get; set; }

        public void StartRefurbishAsync(DataPackageInfo dataPackage)
        {
            // Each call gets a fresh worker with its own handlers. Cancellation is off, so a
            // started run ends only by completing or throwing.
            worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true, 
                    WorkerSupportsCancellation = false
                };
            worker.DoWork += DoRefurbish;
            worker.ProgressChanged += ProgressChanged;
            worker.RunWorkerCompleted += RefubishFinished;
            // Must be set before RunWorkerAsync, because DoRefurbish reads it on the worker
            // thread.
            vplPath = dataPackage.VplPath;
            errorCode = null;
            // An exception escaping DoRefurbish is not thrown to the caller; it reaches
            // RefubishFinished as RunWorkerCompletedEventArgs.Error.
            worker.RunWorkerAsync();
        }

        private void DoRefurbish(object sender, DoWorkEventArgs eventArgs)
        {
            IMurzimFlashApp murzimFlashApp = null;
            firmwareAlreadyFlashed = false;
            // Assumes success until a failure path overwrites it; RefubishFinished turns a success
            // value left alongside an error into ProgrammingPhoneFailed.
            UriData = FiReUriData.UriData.FirmwareUpdateSuccessful;

            try
            {
                // Throws if disabling fails, before the device is touched; the finally block still
                // calls TurnAutoDriverUpdateOn.
                TryTurnAutoDriverUpdateOff();

                var localizationManager = LocalizationManager.Instance();
                var modeSwitcher = new ModeSwitcher(murzimNcsd, murzimUefi, connectionSelection);
                flashingMemoryCardContentStarted = false;
                ReadConfigurationFromVplFile();
                SetInfoAboutDevice(localizationManager.Translate("WaitingForDevice").ToString());
                // Must precede CreateInstance, which takes the UEFI connection.
                modeSwitcher.ToUefiMode();
                murzimFlashApp = MurzimFlashApp.CreateInstance(murzimUefi.GetConnection());
                murzimFlashApp.Initialize();
                var securityStatus = ReadSecurityStatus(murzimFlashApp);
                var secureFfuMode = ReadSecureFfuMode(murzimFlashApp);
                // Passed by ref because the user-interaction path may release this flash app and
                // either create a new one or leave it null before throwing. ProgressChanged is
                // subscribed afterwards, so the handler attaches to whichever instance survives.
                ReadMemoryCardStatus(ref murzimFlashApp, modeSwitcher);
                murzimFlashApp.ProgressChanged += MurzimFlashAppOnProgressChanged;

                // Secure flashing needs two things: the security status must have been read within
                // its retries, and the secure FFU mode must be other than None. ReadSecureFfuMode
                // also returns None when its read throws.
                if (securityStatus != null && secureFfuMode != WindowsPhone8SecureFfuMode.None)
                {
                    SetInfoAboutDevice(localizationManager.Translate("FlashingFirmware").ToString());
                    WriteFirmware(murzimFlashApp);
                    // Set before card programming, so ProgressChanged maps card progress into the
                    // second half.
                    firmwareAlreadyFlashed = true;
                    WriteMemoryCardContent(murzimFlashApp, localizationManager);
                    murzimFlashApp.FactoryReset();
                }
                else
                {
                    UriData = FiReUriData.UriData.DeviceDoesntSupportSecureFlashing;
                    throw new ConnDeviceNotSupportedException("Device doesn't support secure flashing.");
                }
            }
            catch (ConnUnableToSwitchModeException unableToSwitchModeException)
            {
                Tracer<MurzimDeviceFlasher>.WriteError(unableToSwitchModeException);
                UriData = FiReUriData.UriData.ChangingDeviceModeFailed;
                throw;
            }
            catch (ProgrammingException programmingException)
            {
                Tracer<MurzimDeviceFlasher>.WriteError(programmingException);

                // ErrorCode is an int, so the uint constant is reinterpreted unchecked for the
                // comparison; any other programming error is rethrown unchanged.
                if (programmingException.ErrorCode == unchecked((int)ErrorFFUSignatureCheck))
                {
                    UriData = FiReUriData.UriData.DeviceDoesntSupportSecureFlashing;
                    throw new ConnDeviceNotSupportedException("FFU signature check failed");
                }
                else
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                Tracer<MurzimDeviceFlasher>.WriteError(ex);
                throw;
            }
            finally
            {
                // Runs on every exit, including when disabling automatic driver update failed at
                // the start.
                TurnAutoDriverUpdateOn();
                if (murzimFlashApp != null)
                {
                    murzimFlashApp.ProgressChanged -= MurzimFlashAppOnProgressChanged;
                    // Reboot failures are only logged, so Release still runs and the run's own
                    // exception, if any, is what reaches the completion handler.
                    try
                    {
                        Tracer<MurzimDeviceFlasher>.WriteInformation("Finally rebooting");
                        murzimFlashApp.Reboot();
                    }
                    catch (Exception ex)
                    {
                        Tracer<MurzimDeviceFlasher>.WriteError(ex);
                    }
                    murzimFlashApp.Release();
                }
            }
        }

        /// <summary>
        /// A failure to re-enable is logged as a warning and swallowed, so it cannot replace the
        /// run's result from inside the finally block.
        /// </summary>
        private void TurnAutoDriverUpdateOn()
        {
            try
            {
                AduDisabler.Enable();
            }
            catch (Exception exception)
            {
                Tracer<MurzimDeviceFlasher>.WriteWarning(exception, "AduDisabler enabling failed");
            }
        }

        /// <summary>
        /// AduDisabler.Disable reports failure by returning false. That result is turned into an
        /// exception with its own outcome category.
        /// </summary>
        private void TryTurnAutoDriverUpdateOff()
        {
            if (!AduDisabler.Disable())
            {
                UriData = FiReUriData.UriData.AutomaticDriverUpdateDisablingFailed;
                throw new Exception("Error disabling ADU");
            }
        }

        /// <summary>
        /// Does nothing when the card check chose to skip. Any failure is only traced, progress is
        /// pushed to 100, and the error is replaced by ConnMemoryCardContentFlashingException.
        /// Example: once the card phase has started with two operations, ReportProgress(100) maps
        /// to (100+100)/2 = 100 overall.
        /// </summary>
        private void WriteMemoryCardContent(IMurzimFlashApp murzimFlashApp, LocalizationManager localizationManager)
        {
            try
            {
                if (flashMemoryCardContent)
                {
                    SetInfoAboutDevice(localizationManager.Translate("FlashingMemoryCard").ToString());
                    flashingMemoryCardContentStarted = true;
                    murzimFlashApp.ProgramSdCard(memoryContentFlashingFile);
                }
            }
            catch (Exception exception)
            {
                worker.ReportProgress(100);
                Tracer<MurzimDeviceFlasher>.WriteError(exception);
                throw new ConnMemoryCardContentFlashingException();
            }
        }

        private void WriteFirmware(IMurzimFlashApp murzimFlashApp)
        {
            murzimFlashApp.Program(firmwareFilePath, false, false, false, false, false,true);
        }

        /// <summary>
        /// The check result sets flashMemoryCardContent. When user interaction is needed, the
        /// device goes back to NCSD mode and the flash app is released before the request is
        /// raised. If the user continues, the device returns to UEFI mode with a new flash app and
        /// card flashing off. Otherwise the run aborts with ConnMemoryCardIsNotAvailableException,
        /// which RefubishFinished does not count as a flashing failure.
        /// </summary>
        private void ReadMemoryCardStatus(ref IMurzimFlashApp murzimFlashApp, ModeSwitcher modeSwitcher)
        {
            var sdCardHelper = new SdCardHelper();
            MemoryCardCheckResult memoryCardStatusCheckResult = sdCardHelper.CheckMemoryCard(murzimFlashApp, memoryContentFlashingFile);

            switch (memoryCardStatusCheckResult.CheckResult)
	        {
	            case MemoryCardCheckResult.MemoryCardStatus.SkipFlashing:
                    flashMemoryCardContent = false;
		            break;
                case MemoryCardCheckResult.MemoryCardStatus.FlashMemoryCard:
                    flashMemoryCardContent = true;
		            break;
                case MemoryCardCheckResult.MemoryCardStatus.UserInteractionNeeded:
		            var memoryStatusUserActionRequestEventArgs = new ConnUserActionRequestEventArgs(memoryCardStatusCheckResult.UserInteractionMessage);
                    modeSwitcher.ToNcsdMode(murzimFlashApp);
                    if (murzimFlashApp != null)
                    {
                        murzimFlashApp.Release();
                        // Cleared so the caller's finally does not reboot and release it again.
                        murzimFlashApp = null;
                    }
                    // Handlers answer synchronously by setting ContinueAction on this same args
                    // object, which is read right after the call; with no handler attached it
                    // keeps its initial value.
                    PerformUserActionRequest(memoryStatusUserActionRequestEventArgs);

                    if (memoryStatusUserActionRequestEventArgs.ContinueAction)
                    {
                        modeSwitcher.ToUefiMode();
                        flashMemoryCardContent = false;
                        murzimFlashApp = MurzimFlashApp.CreateInstance(murzimUefi.GetConnection());
                        murzimFlashApp.Initialize();
                    }
                    else
                    {
                        UriData = FiReUriData.UriData.SoftwareUpdateAbortedByUserFromMemoryCardDialog;
                        throw new ConnMemoryCardIsNotAvailableException(memoryCardStatusCheckResult.Reason,
                                                                        memoryCardStatusCheckResult.RequriedCapacity);
                    }
		            break;
	        }
        }

        /// <summary>
        /// Both paths come from the same VPL file. A missing firmware path throws, while the
        /// memory-content path is stored as returned and later handed to the card check.
        /// </summary>
        private void ReadConfigurationFromVplFile()
        {
            var vplReader = new VplReader();
            firmwareFilePath = ReadFirmwareFilePath(vplReader);
            memoryContentFlashingFile = vplReader.GetMemoryContentFlashingFile(vplPath);
        }

        private string ReadFirmwareFilePath(VplReader vplReader)
        {
            var flashingFilePath = vplReader.GetWindowsPhoneFlashingFile(vplPath);

            if (string.IsNullOrEmpty(flashingFilePath))
            {
                Tracer<MurzimDeviceFlasher>.WriteError("Couldn't find flashing file, vpl path: {0}", vplPath);
                throw new ConnFlashingFileNotFoundException("Couldn't find main flashing file");
            }
            return flashingFilePath;
        }

        /// <summary>
        /// Raised synchronously on the calling thread, which during a run is the worker thread, not
        /// the one the worker reports progress to.
        /// </summary>
        private void SetInfoAboutDevice(string message)
        {
            if (FlashingDeviceStatusChanged != null)
            {
                FlashingDeviceStatusChanged(this, new ConnDeviceStatusChangedEventArgs(message));
            }
        }

        private void PerformUserActionRequest(ConnUserActionRequestEventArgs userActionRequestEventArgs)
        {
            if (FlashingUserActionRequest != null)
            {
                FlashingUserActionRequest(this, userActionRequestEventArgs);
            }
        }

        /// <summary>
        /// Routes flash-app progress through the worker, so ProgressChanged is raised via the
        /// synchronization context the worker captured when it started.
        /// </summary>
        private void MurzimFlashAppOnProgressChanged(object sender, ProgressionEventArgs progressionEventArgs)
        {
            worker.ReportProgress(progressionEventArgs.Percentage);
        }

        /// <summary>
        /// Does nothing when no one listens to FlashingCompleted. Example: a user declining the
        /// card dialog gives ConnMemoryCardIsNotAvailableException, so considerAsFlashingFailure is
        /// false and UriData keeps the abort category; an error from a path that set no category
        /// gets ProgrammingPhoneFailed.
        /// </summary>
        private void RefubishFinished(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            if (FlashingCompleted != null)
            {
                var considerAsFlashingFailure = true;
                if (runWorkerCompletedEventArgs.Error != null)
                {
                    if (runWorkerCompletedEventArgs.Error is ConnMemoryCardIsNotAvailableException)
                    {
                        considerAsFlashingFailure = false;
                    }
                    
                    if (UriData == FiReUriData.UriData.FirmwareUpdateSuccessful)
                    {
                        UriData = FiReUriData.UriData.ProgrammingPhoneFailed;  
                    }
                    
                    var hResult = Marshal.GetHRForException(runWorkerCompletedEventArgs.Error);
                    // Records the exception's HRESULT as hex, e.g. the signature-check failure
                    // 0xFA001106 arrives here as a negative int and formats as "0xFA001106". Each
                    // run clears it at its start.
                    errorCode = string.Format("0x{0:X}", hResult);
                }

                FlashingCompleted(this, new ConnFlashingCompletedEventArgs(runWorkerCompletedEventArgs.Error == null, errorCode, UriData, runWorkerCompletedEventArgs.Error, considerAsFlashingFailure));
            }
        }

        /// <summary>
        /// Converts a per-operation percentage into an overall one. Example: with card flashing,
        /// firmware at 60% gives (0*100+60)/2 = 30. Once the firmware is done and card programming
        /// has started, card at 60% gives (100+60)/2 = 80. Without card flashing the value passes
        /// through unchanged.
        /// </summary>
        void ProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            Tracer<MurzimDeviceFlasher>.WriteInformation(string.Concat("Murzim RefurbishInterface percentage: ",
                                                                       progressChangedEventArgs.ProgressPercentage));

            var numberOfFlashingOperation = 1;

            if (flashMemoryCardContent)
            {
                numberOfFlashingOperation = 2;
            }

            var operation = 0;
            
            if (firmwareAlreadyFlashed && flashingMemoryCardContentStarted)
            {
                operation = 1;
            } 

            var percentage = (operation*100 + progressChangedEventArgs.ProgressPercentage) / numberOfFlashingOperation;

            if (FlashingProgressChanged != null)
            {
                FlashingProgressChanged(this, new ConnProgressEventArgs(percentage));
            }
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Tries up to four times and stops at the first read that does not throw. It returns null
        /// if all four attempts throw, which DoRefurbish treats as no secure flashing support.
        /// </summary>
        private SecurityStatus ReadSecurityStatus(IMurzimFlashApp programmer)
        {
            const int RetryCount = 4;

            SecurityStatus securityStatus = null;
            for (int retryActual = 1; retryActual <= RetryCount; retryActual++)
            {
                Tracer<MurzimDeviceFlasher>.WriteInformation(string.Concat("ReadSecurityStatus, attempt ", retryActual));
                try
                {
                    securityStatus = programmer.ReadSecurityStatus();
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("SecureFfuEfuseStatus : ", securityStatus.SecureFfuEfuseStatus));
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("PlatformSecureBootStatus : ", securityStatus.PlatformSecureBootStatus));
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("UefiSecureBootStatus : ", securityStatus.UefiSecureBootStatus));
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("DebugStatus : ", securityStatus.DebugStatus));
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("RdcStatus : ", securityStatus.RdcStatus));
                    Tracer<MurzimDeviceFlasher>.WriteInformation(
                        string.Concat("AuthenticationStatus : ", securityStatus.AuthenticationStatus));
                }
                catch (Exception exception)
                {
                    Tracer<MurzimDeviceFlasher>.WriteInformation("ReadSecurityStatus, attempt {0}/{1} failed. Exception: {2}", retryActual, RetryCount, exception.Message);
                    securityStatus = null;
                    continue;
                }
                break;
            }
            return securityStatus;
        }

        /// <summary>
        /// Any read failure is logged and reported as None, which makes DoRefurbish reject the
        /// device rather than fail with the read error.
        /// </summary>
        private WindowsPhone8SecureFfuMode ReadSecureFfuMode(IMurzimFlashApp murzimFlashApp)
        {
            try
            {
                return murzimFlashApp.ReadSecureFfuMode();
            }
            catch (Exception ex)
            {
                Tracer<MurzimDeviceFlasher>.WriteError(ex);
                return WindowsPhone8SecureFfuMode.None;
            }
        }
        #endregion
    }
}
