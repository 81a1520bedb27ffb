using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using FiReUriData = ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData.UriData;
using CareSuiteDiagnostics = Nokia.CareSuite.Diagnostics;
using ProductApi = Nokia.ProductApi.Product;
using ProductApiCommunication = Nokia.ProductApi.Communication;
using ProductApiFirmware = Nokia.ProductApi.Firmware;
using ProductApiFramework = Nokia.ProductApi.Framework;
using ProductApiInformation = Nokia.ProductApi.ProductInformation;
using ProductApiData = Nokia.ProductApi.ProductData;

namespace ElmeNia.Connectivity.Papi
{
    /// <summary>
    /// Recovery and flashing procedure implementation using PAPI.
    /// </summary>
    public partial class PapiDeviceRecovery : ElmeNia.Connectivity.Castor.IRecover
    {
        /// <summary>
        /// Sync object.
        /// </summary>
        private readonly object sync = new object();

        /// <summary>
        /// Current product to recover.
        /// </summary>
        private readonly ProductApi.IProduct7 product;

        /// <summary>
        /// Path to the flash programmer driver location.
        /// </summary>
        private readonly string adlSearchPath;

        /// <summary>
        /// Firmware updater interface.
        /// </summary>
        private ProductApiFirmware.IFirmwareUpdate7 firmwareUpdate;

        /// <summary>
        /// Whether the next recovery attempt uses program phone instead of recover phone.
        /// </summary>
        private bool recoverWithProgramPhone;

        /// <summary>
        /// Is the user wants to cancel the flashing.
        /// </summary>
        private bool userRequestAbort;

        /// <summary>
        /// Error happened
        /// </summary>
        private Exception error;

        /// <summary>
        /// FiRe reporting URI
        /// </summary>
        private FiReUriData uriData;

        /// <summary>
        /// Data pack data
        /// </summary>
        private Nokia.CareSuite.DataPackages.DataPackageInfo dataPackageInfo;

        /// <summary>
        /// Flashing settings.
        /// </summary>
        private Castor.FlashingSettings flashingSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="PapiDeviceRecovery"/> class.
        /// </summary>
        /// <param name="product">Current product.</param>
        /// <param name="adlSearchPath">Path to flash programmer driver location.</param>
        public PapiDeviceRecovery(ProductApi.IProduct product, string adlSearchPath)
        {
            this.product = product as ProductApi.IProduct7;
            if (this.product == null)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError("Incorrect PAPI version?");
            }

            this.adlSearchPath = adlSearchPath;
        }

        /// <summary>
        /// Event triggers recovery progress change.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> RecoveryProgress;

        /// <summary>
        /// Event triggers recovery connection found.
        /// </summary>
        public event EventHandler RecoveryConnectionFound;

        /// <summary>
        /// Event triggers recovery user action request.
        /// </summary>
        public event EventHandler<Castor.CustomEventArgs.ConnRecoveryUserActionRequestEventArgs> RecoveryUserActionRequest;

        /// <summary>
        /// Event triggers recovery completed.
        /// </summary>
        public event EventHandler RecoveryCompleted;

        /// <summary>
        /// Event triggers recovery errored.
        /// </summary>
        public event EventHandler<Castor.CustomEventArgs.ConnRecoveryErroredEventArgs> RecoveryErrored;

        /// <summary>
        /// Invokes recovery connection found with FuseLib connection
        /// </summary>
        /// <param name="connection">FuseLib connection</param>
        public void FindConnection(Nokia.CareSuite.Connectivity.IConnection connection)
        {
            // ConnectDevice runs on a pool thread so the COM port scan does not block the caller.
            // The continuation is marshalled back to the caller's synchronization context, so this
            // must be called from a thread that has one. RecoveryConnectionFound is raised even
            // when no recovery device was found or the scan threw, because ConnectDevice only logs
            // its result.
            Task.Factory.StartNew(() => ConnectDevice()).ContinueWith(task => this.RaiseRecoveryFound(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Invokes the recovery operation asynchronously.
        /// </summary>
        /// <param name="dataPackage">Object containing the data package information.</param>
        /// <param name="settings">Flashing settings for recovery operation.</param>
        public void Start(Nokia.CareSuite.DataPackages.DataPackageInfo dataPackage, ElmeNia.Connectivity.Castor.FlashingSettings settings)
        {
            // The task is created unstarted so the continuation can be attached before any work
            // runs.
            var task = new System.Threading.Tasks.Task(delegate { DoRecovery(dataPackage, settings); });
            // Completion is raised on the caller's synchronization context whether DoRecovery
            // succeeded or failed. RaiseRecoveryCompleted then decides between the errored and
            // completed events from the stored error.
            task.ContinueWith(parent => this.RaiseRecoveryCompleted(), TaskScheduler.FromCurrentSynchronizationContext());
            // The task is started explicitly on the default scheduler, so the recovery itself
            // never runs on the caller's UI context.
            task.Start(TaskScheduler.Default);
        }

        /// <summary>
        /// Cancels ongoing connecting
        /// </summary>
        public void CancelConnecting()
        {
        }

        /// <summary>
        /// Gets the detailed information about the device from the communication layers.
        /// </summary>
        private static string[] GetMediaDependendInformation(FuseLib.DtlConnection connection)
        {
            var dtlDcmInfo = (FuseLib.IDtlDcmInfo)connection;
            return (string[])dtlDcmInfo.GetCurrentDCMInfo().GetMediaDependentInformation();
        }

        /// <summary>
        /// Release given COM object
        /// </summary>
        private static void ReleaseComObject(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// Tries to find device
        /// </summary>
        private void ConnectDevice()
        {
            try
            {
                // The result is only traced. When a device is found, the side effect is that its
                // connection is attached to the product's communication layer.
                var isProductDead = IsProductDead();
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Is product dead: {0}", isProductDead);
            }
            catch (Exception ex)
            {
                // Scan failures are swallowed here so the found event still fires from the
                // continuation.
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
            }
        }

        /// <summary>
        /// Choose the phone in recovery mode connected to the port.
        /// </summary>
        /// <returns>False when successfully found connected port in recovery mode.</returns>
        private bool IsProductDead()
        {
            // This stays true until a USB candidate is attached, so with no ports or no matching
            // device the method reports the product as dead.
            var deadState = true;

            var loader = new FuseLib.FuseLoaderClass();

            // This cast throws InvalidCastException if the connection does not implement
            // IConnectionEx. ConnectDevice catches and logs it.
            var connectionEx = (ProductApiCommunication.IConnectionEx)product.Communication.Connection;
            var connectionService = loader.CreateConnectionServices();

            var detection = loader.CreateDetection();

            // Nullify PAPI handle first to ensure only the idisposable connection is alive.
            connectionEx.InternalConnection = null;
            // This holds only the last created connection. A failure on one port releases that
            // connection before the next port is tried.
            FuseLib.DtlConnection connection = null;

            var connectionIdentifiers = connectionService.ConnectionIdentifiers;
            // The FuseLib collection is indexed from 1, so the loop runs from 1 to Count
            // inclusive.
            for (var i = 1; i <= connectionIdentifiers.Count; i++)
            {
                try
                {
                    // Check if any phone in RECOVERY mode using FuseLib.
                    var connectionIdentifier = connectionIdentifiers[i];

                    // For developing B2S data drive service to read CU-4 instead of proper device
                    if (connectionIdentifier.FriendlyName.Contains("CU-4"))
                    {
                        // These ports are skipped by friendly name before any presence read or
                        // attach is attempted.
                        continue;
                    }

                    var presenceState = detection.ProductPresence.ReadProductPresence(connectionIdentifier);
                    // Only ports reporting Available are attached. Other presence states are
                    // passed over without opening a connection.
                    if (presenceState == FuseLib.EnumDtlProductPresenceState.eDtlProductPresenceState_Available)
                    {
                        // Ok, now we know that some device(s) are connected to the PC, lets hope only one device is connected. :D
                        // Lets try to connect to the device.
                        connection = loader.CreateDtlConnection();
                        // Attach must precede ConnectToMedia, and both must succeed before the DCM
                        // information can be queried.
                        connection.Attach(connectionIdentifier);
                        connection.ConnectToMedia();

                        var connectionInformation = GetMediaDependendInformation(connection);
                        foreach (var info in connectionInformation)
                        {
                            // The match is a substring test on the media-dependent USB identifier
                            // strings, so any product ID under this vendor ID qualifies.
                            if (info.Contains(@"USB\VID_0421&PID_"))
                            {
                                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation(info);

                                // Lets hope only one device is a valid recovery candidate
                                // For developing B2S, temporarily reading of phone not in recovery state
                                if (!info.Contains(@"USB\VID_0421&PID_0106"))
                                {
                                    // The first matching connection is handed to the product. The
                                    // break only exits the inner loop, so later ports are still
                                    // scanned and a later match overwrites this assignment.
                                    connectionEx.InternalConnection = connection;
                                    deadState = false;
                                    break;
                                }
                            }
                        }

                        // A device that is no recovery candidate gives its connection back before
                        // the next port.
                        if (connectionEx.InternalConnection != connection)
                        {
                            ReleaseComObject(connection);
                            connection = null;
                        }
                    }
                }
                catch (Exception exc)
                {
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(exc);
                    // Only the connection that failed on this port is released. A connection
                    // attached to the product earlier stays alive.
                    ReleaseComObject(connection);
                    connection = null;
                }
            }

            // The loader objects are released in reverse creation order. The attached connection
            // is kept because the product now uses it.
            ReleaseComObject(detection);
            ReleaseComObject(connectionService);
            ReleaseComObject(loader);
            return deadState;
        }

        /// <summary>
        /// Try to re-detect the product if detection is failed for any reason.
        /// </summary>
        private void TryForceProductDetection()
        {
            try
            {
                var productDetection = (ProductApiInformation.IProductDetectionControl3)product.ProductInformation.ProductDetection;
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the variant configuration.
        /// </summary>
        /// <param name="dataPackageControl">Object containing the data package control.</param>
        /// <param name="vplPath">Path to VPL folder.</param>
        private void TryLoadVariantConfiguration(ProductApiFramework.ITaDataPackageControl2 dataPackageControl, string vplPath)
        {
            // Loading the variant configuration is required to recover a phone using VP.
            try
            {
                dataPackageControl.LoadVariantConfiguration(vplPath);
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);

                // The failure-report code is set before rethrowing, so RaiseRecoveryCompleted
                // reports this step as the failure cause.
                this.uriData = FiReUriData.AddVariantPackagesLocationToProductApiSearchPathFails;
                throw;
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
        }

        /// <summary>
        /// Try to recover the current device product step by step.
        /// </summary>
        private void TryDeviceRecovery()
        {
            try
            {
                this.TryFirmwareUpdateStart();
                this.TrySetAdlLoaderSearchPath();

                // The file and data item lists are read after Start and the ADL path are set, and
                // before programming begins.
                var flashingFiles = this.firmwareUpdate.GetListOfFlashFiles();
                var dataItems = this.firmwareUpdate.GetListOfProductDataItems(0);

                // ProgramPhone may fall back to RecoverPhone with retries, so success here can
                // still mean the retry path was taken.
                this.ProgramPhone(flashingFiles);
                // Finalization only runs after programming returned without an exception.
                this.TryFinalizeProgramPhone(dataItems);
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
            finally
            {
                // Stop runs on both success and failure, so the updater is left stopped even when
                // an earlier step threw.
                this.TryFirmwareUpdateStop();
            }
        }

        /// <summary>
        /// Try to start the firmware update interface.
        /// </summary>
        private void TryFirmwareUpdateStart()
        {
            try
            {
                var options = GetRecoveryStartOptions();
                // Refurbish takes precedence over the alternate update mode when both are set.
                // This matches the precedence in GetRecoveryStartOptions.
                if (flashingSettings.IsRefurbish())
                {
                    this.firmwareUpdate.Start(ProductApiFirmware.EnumSoftwareUpdateMethod.eFirmwareUpdateDataPackage_RefurbishedMode, options);
                }
                else if (flashingSettings.IsAlternateSoftwareUpdate())
                {
                    this.firmwareUpdate.Start(ProductApiFirmware.EnumSoftwareUpdateMethod.eSoftwareUpdateMethod_USBHostCopyMode, options);
                }
                else
                {
                    this.firmwareUpdate.Start(ProductApiFirmware.EnumSoftwareUpdateMethod.ePhoneRecovery_DataPackage, options);
                }
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);

                // Only COM failures get a specific report code. Other exceptions keep whatever
                // code was already stored.
                this.uriData = FiReUriData.FirmwareUpdateStartFailed;
                throw;
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the options bit mask passed to Start. Exactly one base value is chosen, then one
        /// extra bit may be ORed in. For example, 65 with the optional-files bit gives 65 | 512 =
        /// 577.
        /// </summary>
        private int GetRecoveryStartOptions()
        {
            int options;
            // Refurbish is checked first, so the boot ROM setting is ignored in refurbish mode.
            if (flashingSettings.IsRefurbish())
            {
                options = 1092;
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Refurbish recovery options");
            }
            else if (flashingSettings.BootRomFlashEnabled())
            {
                options = 5;
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Update recovery options with boot ROM flash");
            }
            else
            {
                options = 65;
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Update recovery options without boot ROM flash");
            }

            // The bit is ORed rather than added, so it is not applied twice if the base value
            // already contains it.
            if (PapiDeviceRestrictions.UnsupportedOptionalFilesDevices(dataPackageInfo.ProductType))
            {
                options |= 512;
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Skipping optional files");
            }

            return options;
        }

        /// <summary>
        /// Try to set the ADL loader search path.
        /// </summary>
        private void TrySetAdlLoaderSearchPath()
        {
            // Setting the ADL loader search path is required to recover a phone using the phone-based files defined in VPP.
            try
            {
                // The path passed to the constructor is used as-is. A null or invalid path
                // surfaces here as a COM exception with its own report code.
                this.firmwareUpdate.SetAdlLoaderSearchPath(this.adlSearchPath);
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);

                this.uriData = FiReUriData.CanNotSetFlashProgrammerSearchPath;
                throw;
            }
        }

        /// <summary>
        /// Program the phone with the flashing files.
        /// </summary>
        /// <param name="flashingFiles">List of files required for flashing.</param>
        private void ProgramPhone(ProductApiFirmware.IFlashingFiles3 flashingFiles)
        {
            try
            {
                this.firmwareUpdate.ProgramPhone(flashingFiles);
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                // An abort, whether from this error code or from the user's response in the action
                // dialog, is rethrown immediately without trying the RecoverPhone fallback.
                if (ex.ErrorCode == -2080247496 || this.userRequestAbort)
                {
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Flashing aborted");

                    this.uriData = FiReUriData.RecoveryFlashingAbortedByUser;
                    throw;
                }
                else
                {
                    // Any other COM failure switches to the retrying recovery path with the same
                    // flashing files. If that succeeds, the original exception is discarded.
                    this.RecoverPhone(flashingFiles);
                }
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
        }

        /// <summary>
        /// Try to recover the phone.
        /// </summary>
        /// <param name="flashingFiles">List of files required for flashing.</param>
        private void RecoverPhone(ProductApiFirmware.IFlashingFiles3 flashingFiles)
        {
            // The counter is checked before it is decremented, so ten failures are retried and the
            // eleventh non-abort COM failure is rethrown.
            const int MaximumRecoveryRetryCount = 10;
            var retryCount = MaximumRecoveryRetryCount;

            while (true)
            {
                try
                {
                    // The lock orders this trace against a user action callback, which changes
                    // recoverWithProgramPhone and userRequestAbort under the same lock.
                    lock (this.sync)
                    {
                        CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation(string.Format("User interacion request is not opened. Recovery phone left: {0}", retryCount));
                    }

                    // A preceding user action request can set this flag, choosing ProgramPhone for
                    // the next attempt. The flag is cleared before the call, so it applies to one
                    // attempt only.
                    if (this.recoverWithProgramPhone)
                    {
                        this.recoverWithProgramPhone = false;
                        this.firmwareUpdate.ProgramPhone(flashingFiles);
                    }
                    else
                    {
                        this.recoverWithProgramPhone = false;
                        this.firmwareUpdate.RecoverPhone(flashingFiles, true);
                    }

                    break;
                }
                catch (COMException ex)
                {
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                    // An abort is checked before the retry counter, so an abort never consumes a
                    // retry.
                    if (ex.ErrorCode == -2080247496 || this.userRequestAbort)
                    {
                        CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Recovery aborted");

                        this.uriData = FiReUriData.RecoveryFlashingAbortedByUser;

                        throw;
                    }
                    else if (ex.ErrorCode == -2080247486)
                    {
                        CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("ADL unrecoverable error");
                        this.uriData = FiReUriData.RecoveryFlashingFailed;

                        throw;
                    }
                    else if (retryCount-- <= 0)
                    {
                        CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("Retry count exceeded");
                        this.uriData = FiReUriData.RecoveryFlashingFailed;

                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Non-COM exceptions are never retried.
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);

                    throw;
                }
            }

            // This is reached only when an attempt inside the loop succeeded. The report code then
            // marks the result as a success after at least one failed ProgramPhone.
            this.uriData = FiReUriData.FirmwareUpdateSuccessfulWithRetry;
        }

        /// <summary>
        /// Finalizing program phone method which will be called after ProgramPhone() method.
        /// </summary>
        /// <param name="dataItems">List of data items.</param>
        private void TryFinalizeProgramPhone(ProductApiData.IDataItems2 dataItems)
        {
            try
            {
                // The data item list was read before programming started, and the same list is
                // passed here.
                this.firmwareUpdate.FinalizeProgramPhone(dataItems, 0);
            }
            catch (COMException ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                this.uriData = FiReUriData.FinalizingTheProgrammingFailed;

                throw;
            }
            catch (Exception ex)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                throw;
            }
        }

        /// <summary>
        /// Try to stop the firmware update interface.
        /// </summary>
        private void TryFirmwareUpdateStop()
        {
            // Restore back to default state after recovery
            this.firmwareUpdate.Stop();
        }

        /// <summary>
        /// On progress event using firmaware update.
        /// </summary>
        /// <param name="status">Current progress status.</param>
        /// <param name="current">Current progress percentage.</param>
        /// <param name="total">Total progress percentage.</param>
        private void HandleFirmwareUpdateOnProgressEvent(string status, int current, int total)
        {
            // Empty status strings are not traced, but progress is still forwarded.
            if (!string.IsNullOrEmpty(status))
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation(status);
            }

            var eventHandler = this.RecoveryProgress;
            if (eventHandler != null)
            {
                // Only the current value is forwarded. The total is dropped, so subscribers must
                // treat the value as a percentage on its own.
                eventHandler(this, new Castor.CustomEventArgs.ConnProgressEventArgs(current));
            }
        }

        /// <summary>
        /// On sub progress event using firmaware update.
        /// </summary>
        /// <param name="status">Current sub progress status.</param>
        /// <param name="current">Current sub progress percentage.</param>
        /// <param name="total">Total sub progress percentage.</param>
        private void HandleFirmwareUpdateOnSubProgressEvent(string status, int current, int total)
        {
            if (!string.IsNullOrEmpty(status))
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation(status);
            }
        }

        /// <summary>
        /// On user action request event using firmaware update.
        /// </summary>
        /// <param name="userActionType">Type of interaction user action required to perform.</param>
        private void HandleFirmwareUpdateOnUserActionRequest(int userActionType)
        {
            // The lock keeps the flag updates below consistent with the retry loop's read of
            // recoverWithProgramPhone.
            lock (this.sync)
            {
                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("User action request {0}", userActionType);
                // The abort flag is cleared on every request. It is set again only from this
                // request's answer.
                this.userRequestAbort = false;

                ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType actionType;
                // These values are cast straight to the enum. For each one, the case decides
                // whether the next retry uses ProgramPhone.
                switch (userActionType)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 8:
                    case 9:
                        actionType = (ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType)userActionType;
                        this.recoverWithProgramPhone = false;
                        break;
                    case 3:
                    case 6:
                    case 7:
                    case 10:
                    case 11:
                        actionType = (ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType)userActionType;
                        // These action types make the next retry in RecoverPhone use ProgramPhone
                        // instead of RecoverPhone.
                        this.recoverWithProgramPhone = true;
                        break;
                    default:
                        // Unknown action codes fall back to the default remove message and a
                        // RecoverPhone retry.
                        actionType = ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_RemoveDefault;
                        this.recoverWithProgramPhone = false;
                        break;
                }

                CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("User action request {0}", actionType);

                var dialogMessage = this.GetUserInteractionDialogMessage(actionType);

                var args = new Castor.CustomEventArgs.ConnRecoveryUserActionRequestEventArgs(dialogMessage);
                var eventHandler = this.RecoveryUserActionRequest;
                // With no subscriber, args.ContinueAction keeps its default value from the event
                // args class, and that value decides retry or abort.
                if (eventHandler != null)
                {
                    // The handler runs synchronously under the lock, so a blocking dialog holds up
                    // any concurrent trace in RecoverPhone until the user answers.
                    eventHandler(this, args);
                }

                var userResponse = args.ContinueAction
                    ? ProductApiFirmware.EnumFirmwareUpdateRecoveryUserResponse.eFirmwareUpdateRecoveryUserResponse_Retry
                    : ProductApiFirmware.EnumFirmwareUpdateRecoveryUserResponse.eFirmwareUpdateRecoveryUserResponse_Abort;

                // The flag is set before the response is sent, so the COM error that results from
                // an abort is already recognised as a user abort.
                this.userRequestAbort = !args.ContinueAction;

                try
                {
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteInformation("User action response {0}", userResponse);
                    this.firmwareUpdate.SetUserResponse(userResponse);
                }
                catch (COMException ex)
                {
                    // A failure to deliver the response is only logged. The flag set above still
                    // governs how the next COM error is handled.
                    CareSuiteDiagnostics.Tracer<PapiDeviceRecovery>.WriteError(ex);
                }
            }
        }

        /// <summary>
        /// Gets interaction user dialog message.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        /// <returns>User interaction dialog message.</returns>
        private string GetUserInteractionDialogMessage(ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType actionType)
        {
            switch (actionType)
            {
                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_RemoveDefault:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeRemoveDefault").ToString();

                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_ReconnectUsbCable:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeReconnectUsbCable").ToString();

                // Both restart variants show the same message.
                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_RestartDeviceOptionalWholeImage:
                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_RestartDevice:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeRestartDevice").ToString();

                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_RetryOnly:
                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_ContactService:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeRetry").ToString();

                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_ContactServicePnFoundFynotif:
                case ProductApiFirmware.EnumFirmwareUpdateRecoveryUserActionType.eFirmwareUpdateRecoveryUserActionType_ContactServicePnNotFoundFynotif:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeLongPressPowerAndHome").ToString();

                // Action types with no message of their own fall back to the default remove
                // message.
                default:
                    return CommonLocalization.LocalizationManager.Instance().Translate("PapiRecoveryUserActionTypeRemoveDefault").ToString();
            }
        }

        /// <summary>
        /// Raise event recovery completed
        /// </summary>
        private void RaiseRecoveryCompleted()
        {
            // The error code stays empty for non-COM errors. Only a COMException is formatted.
            var errorCode = string.Empty;
            if (this.error != null)
            {
                var handler = this.RecoveryErrored;
                if (handler != null)
                {
                    // Passing error code as hexadecimal
                    if (this.error is COMException)
                    {
                        var ex = (COMException)this.error;
                        // The signed HRESULT is formatted as unsigned hexadecimal, for example -1
                        // becomes "0xFFFFFFFF".
                        errorCode = string.Format("0x{0:X}", ex.ErrorCode);
                    }

                    // The report code sent is whatever the last failing step stored. It is null if
                    // no step set one.
                    handler(this, new Castor.CustomEventArgs.ConnRecoveryErroredEventArgs(errorCode, this.error, this.uriData));
                }
            }
            else
            {
                var handler = this.RecoveryCompleted;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Raise event recovery found
        /// </summary>
        private void RaiseRecoveryFound()
        {
            var handler = this.RecoveryConnectionFound;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
