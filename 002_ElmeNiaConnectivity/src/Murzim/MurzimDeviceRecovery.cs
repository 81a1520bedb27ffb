/*
 * Recovers a phone over USB in two phases. First it detects the device and steers it into a UEFI
 * flash application; then it programs a firmware file named by a data package. Detection runs on a
 * worker thread that subscribes to the added and updated events of the injected
 * ConnectionSelection. Those handlers reboot the device step by step, from product mode into UEFI
 * and then into the phone-info or flash app chosen by the uefiApp field, and signal a
 * ManualResetEvent that the worker waits on. Start programs through the fuse connection that
 * detection leaves open, so a successful FindConnection or FindRecoveryConnection must come first.
 * Results reach callers only through the public events, raised on the worker thread or on a
 * captured synchronization context.
 */
namespace ElmeNia.Connectivity.Murzim
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using Nokia.CareSuite.Connectivity;
    using Nokia.CareSuite.DataPackages;
    using Nokia.CareSuite.Diagnostics;
    using Nokia.Murzim;
    using Nokia.Murzim.Connectivity;
    using Nokia.Murzim.Connectivity.FuseAdaptation;
    using Nokia.Murzim.Ncsd;
    using Nokia.Murzim.Uefi.BootManager;
    using Nokia.Murzim.Uefi.FlashApp;
    using Nokia.Murzim.Uefi.FlashApp.CoreProgrammerAdaptation;
    using Nokia.Murzim.Uefi.PhoneInfoApp;
    using Nokia.WindowsPhone8.Definitions.OperatingMode;
    using Nokia.WindowsPhone8.Definitions.Uefi;

    using ElmeNia.Connectivity.Castor;
    using ElmeNia.Connectivity.Castor.CustomEventArgs;
    using ElmeNia.Connectivity.Castor.Exceptions;
    using static ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData;

    /// <summary>
    /// Super class for Murzim device recovery. 
    /// </summary>
    public class MurzimDeviceRecovery : IRecover, IDisposable
    {
        /// <summary>
        /// Length of one wait round in milliseconds: 150 * 1000 = 150000. The user is asked whether
        /// to keep waiting every 150 seconds until a device arrives or the wait is cancelled.
        /// </summary>
        private const int ConnectionWaitTimeout = 150 * 1000;
        /// <summary>
        /// Compared with ProgrammingException.ErrorCode through an unchecked int cast, because the
        /// value exceeds int.MaxValue. When it matches, DoRecovery switches to the two-pass full
        /// recovery.
        /// </summary>
        private const uint ErrorPartitionNotFound = 0xFA000006;
        /// <summary>
        /// DoRecovery maps this code to ConnDeviceNotSupportedException, and unlike other
        /// programming errors it skips the reboot attempt.
        /// </summary>
        private const uint ErrorFFUSignatureCheck = 0xFA001106;

        /// <summary>
        /// Supplies the added and updated events during detection and the connection list read by
        /// CheckIfIsInUefiMode.
        /// </summary>
        private readonly ConnectionSelection connectionSelection;
        /// <summary>
        /// Last failure of a detection or recovery run. The connect methods clear it at start;
        /// DoRecovery does not. The completion raisers choose between the error and success events
        /// by whether it is null.
        /// </summary>
        private Exception error;
        /// <summary>
        /// Owns the DTL connection and fuse loader that every fuse connection here is created from.
        /// It is kept from detection through recovery and disposed at the end of DoRecovery, on a
        /// failed connect, or in Dispose.
        /// </summary>
        private MurzimRecoveryConnectionManager recoveryConnection;
        /// <summary>
        /// Fuse connection opened once the device sits in the flash app. DoRecovery programs
        /// through it, so it must stay open between connect and Start.
        /// </summary>
        private IMurzimFuseConnection murzimFuseConnection;
        /// <summary>
        /// When non-null, IsMurzimRecoveryConnection rejects every connection with another id.
        /// FindRecoveryConnection sets it to null, so any qualifying USB device is accepted.
        /// </summary>
        private string connectionId;
        private string vplPath;
        private string firmwareFilePath;
        /// <summary>
        /// Signalled by the connection handlers once the device reached the wanted UEFI app or an
        /// unsupported device appeared, and by CancelConnecting. It is created for each wait and
        /// disposed and nulled under resetEventLock afterwards.
        /// </summary>
        private ManualResetEvent resetEvent;
        private readonly object resetEventLock = new object();
        /// <summary>
        /// Set by CancelConnecting from another thread and polled by the wait loop and
        /// ThrowIfCanceled. Each Find method clears it.
        /// </summary>
        private bool cancelConnecting;
        /// <summary>
        /// Chooses which reboot the UEFI-mode handler performs: PhoneInfo during the first stage of
        /// FindRecoveryConnection, MurzimFwUpdate afterwards and for FindConnection.
        /// </summary>
        private WindowsPhone8UefiApp uefiApp;
        /// <summary>
        /// True once a reboot into a UEFI app was confirmed. It lets a timed-out wait finish, and
        /// ConnectionSelectionConnectionUpdated clears it.
        /// </summary>
        private bool uefiAppMode;
        /// <summary>
        /// Together with restoringPartition, this lets RecalculateProgress map two programming
        /// passes onto one 0 to 100 range.
        /// </summary>
        private bool fullRecoveryMode;
        private bool restoringPartition;
        /// <summary>
        /// Set by the added handler for a connection that is not a Wp8ConnectionInternal; the wait
        /// loop turns it into ConnDeviceNotSupportedException.
        /// </summary>
        private bool notSupportedDevice;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MurzimDeviceRecovery class.
        /// </summary>
        /// <param name="connectionSelection">Connection selection</param>
        public MurzimDeviceRecovery(ConnectionSelection connectionSelection)
        {
            this.connectionSelection = connectionSelection;
        }

        #endregion

        #region Public

        #region Events

        /// <summary>
        /// Fires when recovery connection is found.
        /// </summary>
        public event EventHandler RecoveryConnectionFound;

        /// <summary>
        /// Fires when recovery connection info read.
        /// </summary>
        public event EventHandler<RecoveryInfoEventArgs> RecoveryConnectionInfoFound;

        /// <summary>
        /// Recovery process notification.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> RecoveryProgress;

        /// <summary>
        /// User action requested.
        /// </summary>
        public event EventHandler<ConnRecoveryUserActionRequestEventArgs> RecoveryUserActionRequest;

        /// <summary>
        /// Fires when recovery completed successfully.
        /// </summary>
        public event EventHandler RecoveryCompleted;

        /// <summary>
        /// Fires when recovery errored.
        /// </summary>
        public event EventHandler<ConnRecoveryErroredEventArgs> RecoveryErrored;

        #endregion

        /// <summary>
        /// Find Recovery connection
        /// </summary>
        public void FindRecoveryConnection()
        {
            // Cleared before the worker starts, so an earlier cancel does not make the new wait
            // throw at once.
            cancelConnecting = false;

            // Runs detection on a thread-pool task with no continuation. Info and error events are
            // raised from that task's thread, so subscribers must marshal to their own context.
            Task.Factory.StartNew(this.ConnectDeviceInPhoneInfoApp);
        }

        /// <summary>
        /// Start recovery procedure with Murzim.
        /// </summary>
        /// <param name="dataPackage">Data package</param>
        /// <param name="settings">Flashing settings</param>
        public void Start(DataPackageInfo dataPackage, FlashingSettings settings)
        {
            // DoRecovery receives the package's VplPath, from which ReadFirmwareFilePath resolves
            // the firmware file.
            var task = new Task(() => this.DoRecovery(dataPackage.VplPath));
            // The continuation runs whether or not recovery succeeded, because DoRecovery catches
            // its own exceptions into error. FromCurrentSynchronizationContext needs a
            // synchronization context on the calling thread, such as a UI thread, and throws
            // InvalidOperationException otherwise.
            task.ContinueWith(completedTask => this.RaiseRecoveryCompleted(), TaskScheduler.FromCurrentSynchronizationContext());
            task.Start(TaskScheduler.Default);
        }

        /// <summary>
        /// Find recovery connection for given connection.
        /// </summary>
        /// <param name="connection">Connection</param>
        public void FindConnection(IConnection connection)
        {
            cancelConnecting = false;

            // ConnectDevice catches its own failures into error, so the continuation always runs.
            // RaiseRecoveryFound then reports success, failure or nothing on the caller's
            // synchronization context.
            Task.Factory.StartNew(() => this.ConnectDevice(connection))
                .ContinueWith(task => this.RaiseRecoveryFound(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Cancel connection process on user request.
        /// </summary>
        public void CancelConnecting()
        {
            // The flag is set before signalling, so the woken wait loop breaks on the signal, sees
            // the flag in ThrowIfCanceled and throws OperationCanceledException.
            cancelConnecting = true;

            // resetEvent exists only while a connect operation runs and is null otherwise; the
            // lock keeps the operation from disposing it meanwhile.
            lock (resetEventLock)
            {
                if (resetEvent != null)
                {
                    resetEvent.Set();
                }
            }
        }

        /// <summary>
        /// Releases the device connections.
        /// </summary>
        public void Dispose()
        {
            // Each helper nulls its field after releasing, so a second Dispose, or a Dispose after
            // DoRecovery, finds nothing left to release.
            TryDisposeMurzimFuseConnection();
            TryDisposeRecoveryConnection();
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private

        #region ConnectDevice

        /// <summary>
        /// First detection path, accepting any device. It waits for the device to enter the
        /// phone-info app and reads type, code and IMEI. It then waits until the device is in the
        /// flash app and only then raises RecoveryConnectionInfoFound with the values read earlier.
        /// Every failure, cancellation included, is reported through RaiseDetectionErrored from
        /// this worker thread after both connections are released.
        /// </summary>
        private void ConnectDeviceInPhoneInfoApp()
        {
            connectionId = null;
            error = null;
            murzimFuseConnection = null;
            // Fresh unsignalled event for this run; the finally block disposes it and nulls the
            // field.
            resetEvent = new ManualResetEvent(false);
            uefiAppMode = false;
            notSupportedDevice = false;

            // On success the manager outlives this method, because DoRecovery later creates
            // nothing new and uses the fuse connection built on it.
            recoveryConnection = new MurzimRecoveryConnectionManager();
            recoveryConnection.Initialize();

            uefiApp = WindowsPhone8UefiApp.PhoneInfo;

            // Attached only for the duration of this method; the finally block detaches both
            // handlers whether detection succeeded or not.
            connectionSelection.ConnectionAdded += ConnectionSelectionConnectionAdded;
            connectionSelection.ConnectionUpdated += ConnectionSelectionConnectionUpdated;

            try
            {
                // Returns once the handlers saw the device enter a UEFI app. It throws on cancel,
                // on user refusal or for an unsupported device.
                WaitForConnectionInPhoneInfoAppMode();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                // Stored in the field so GetRecoveryInfo can open the phone-info app on it.
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();
                // Fixed pause after the switch before the app is queried.
                WaitForPhoneInfoApp();

                ThrowIfCanceled();

                // The event and the mode flag are still set from the first stage; without this
                // reset the flash app wait would return at once, or end at its first prompt.
                resetEvent.Reset();
                uefiAppMode = false;
                uefiApp = WindowsPhone8UefiApp.MurzimFwUpdate;
                // Read after uefiApp already points at the flash app. GetRecoveryInfo ends with
                // ContinueBoot, and the next UEFI-mode connection the handler sees then leads to
                // SwitchToFlashApp.
                var deviceInfo = GetRecoveryInfo();
                // The phone-info connection is released before waiting; a new one is created once
                // the device reappears in the flash app.
                TryDisposeMurzimFuseConnection();
                WaitForConnectionInFlashAppMode();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();
                WaitForFlashApp();

                ThrowIfCanceled();

                // Raised directly on this worker thread, not through a continuation.
                RaiseRecoveryConnectionInfoFound(deviceInfo);
            }
            catch (Exception e)
            {
                // Cancellation, user refusal and unsupported devices all arrive here as exceptions
                // and are reported as detection errors.
                this.error = e;

                this.TryDisposeMurzimFuseConnection();
                this.TryDisposeRecoveryConnection();
                this.RaiseDetectionErrored();
            }
            finally
            {
                connectionSelection.ConnectionAdded -= ConnectionSelectionConnectionAdded;
                connectionSelection.ConnectionUpdated -= ConnectionSelectionConnectionUpdated;
                // Under the lock so CancelConnecting cannot call Set on an event that is being
                // disposed.
                lock (resetEventLock)
                {
                    resetEvent.Dispose();
                    resetEvent = null;
                }
            }
        }

        private void RaiseRecoveryConnectionInfoFound(RecoveryInfoEventArgs eventArgs)
        {
            var handler = this.RecoveryConnectionInfoFound;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        private void RaiseDetectionErrored()
        {
            var handler = this.RecoveryErrored;
            if (handler != null)
            {
                // The HRESULT is formatted as hex. For example, an int of -1 becomes "0xFFFFFFFF",
                // because X formats negative ints in two's complement.
                var hr = Marshal.GetHRForException(error);
                var errorNumber = String.Format("0x{0:X}", hr);

                handler(this, new ConnRecoveryErroredEventArgs(errorNumber, error, UriData.DeadPhoneDetectionFailed));
            }
        }

        /// <summary>
        /// Opens the phone-info app on the current fuse connection and reads type designator,
        /// product code and IMEI. If either of the first two reads fails, all reads are repeated
        /// once after one second, and a second failure propagates to the caller. An IMEI failure is
        /// only traced and leaves the IMEI empty. ContinueBoot and Release run in every case, even
        /// when both attempts fail.
        /// </summary>
        private RecoveryInfoEventArgs GetRecoveryInfo()
        {
            var murzimPhoneinfoapp = MurzimPhoneInfoApp.CreateInstance(murzimFuseConnection as IMurzimConnection);
            murzimPhoneinfoapp.Initialize();

            string productType;
            string productCode;
            string imei = string.Empty;

            try
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("Reading device info (1)");
                productType = murzimPhoneinfoapp.ReadTypeDesignator();
                productCode = murzimPhoneinfoapp.ReadProductCode();
                try
                {
                    imei = murzimPhoneinfoapp.ReadImei();
                }
                catch (Exception)
                {
                    Tracer<MurzimDeviceRecovery>.WriteInformation("Reading imei failed");
                }
                Tracer<MurzimDeviceRecovery>.WriteInformation("Type={0} Code={1}", productType, productCode);
            }
            catch (Exception)
            {
                Thread.Sleep(1000);

                Tracer<MurzimDeviceRecovery>.WriteInformation("Reading device info (2)");
                productType = murzimPhoneinfoapp.ReadTypeDesignator();
                productCode = murzimPhoneinfoapp.ReadProductCode();
                try
                {
                    imei = murzimPhoneinfoapp.ReadImei();
                }
                catch (Exception)
                {
                    Tracer<MurzimDeviceRecovery>.WriteInformation("Reading imei failed");
                }
                Tracer<MurzimDeviceRecovery>.WriteInformation("Type={0} Code={1}", productType, productCode);
            }
            finally
            {
                murzimPhoneinfoapp.ContinueBoot();
                murzimPhoneinfoapp.Release();
            }

            return new RecoveryInfoEventArgs(productType, productCode, imei);
        }

        /// <summary>
        /// Detection for one given connection. Only that connection id is accepted, the device is
        /// steered straight to the flash app, and a fuse connection is left open for DoRecovery.
        /// Failures are stored in error and both connections are released. No event is raised here;
        /// RaiseRecoveryFound reports afterwards.
        /// </summary>
        private void ConnectDevice(IConnection connection)
        {
            connectionId = connection.ConnectionId;
            error = null;
            murzimFuseConnection = null;
            resetEvent = new ManualResetEvent(false);
            uefiAppMode = false;
            notSupportedDevice = false;

            recoveryConnection = new MurzimRecoveryConnectionManager();
            recoveryConnection.Initialize();

            uefiApp = WindowsPhone8UefiApp.MurzimFwUpdate;

            connectionSelection.ConnectionAdded += ConnectionSelectionConnectionAdded;
            connectionSelection.ConnectionUpdated += ConnectionSelectionConnectionUpdated;

            try
            {
                WaitForConnectionInFlashAppMode();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();
                WaitForFlashApp();
            }
            catch (Exception e)
            {
                // Stored rather than thrown so the continuation in FindConnection can report it;
                // after a cancel, RaiseRecoveryFound stays silent.
                error = e;

                TryDisposeMurzimFuseConnection();
                TryDisposeRecoveryConnection();
            }
            finally
            {
                connectionSelection.ConnectionAdded -= ConnectionSelectionConnectionAdded;
                connectionSelection.ConnectionUpdated -= ConnectionSelectionConnectionUpdated;
                lock (resetEventLock)
                {
                    resetEvent.Dispose();
                    resetEvent = null;
                }
            }
        }

        /// <summary>
        /// Release errors are traced and swallowed, so cleanup inside catch and finally blocks does
        /// not throw over the original error.
        /// </summary>
        private void TryDisposeMurzimFuseConnection()
        {
            try
            {
                if (murzimFuseConnection != null)
                {
                    murzimFuseConnection.Release();
                    murzimFuseConnection = null;
                }
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteError(e);

                // just ignore..
            }
        }

        /// <summary>
        /// Same pattern for the connection manager. If Dispose throws, the field stays set.
        /// </summary>
        private void TryDisposeRecoveryConnection()
        {
            try
            {
                if (recoveryConnection != null)
                {
                    recoveryConnection.Dispose();
                    recoveryConnection = null;
                }
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteError(e);

                // just ignore..
            }
        }

        /// <summary>
        /// Both wrappers add only trace lines. Which app the device is steered into depends on the
        /// uefiApp field, not on which wrapper is called.
        /// </summary>
        private void WaitForConnectionInPhoneInfoAppMode()
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("WaitForConnectionInPhoneInfoAppMode");

            WaitForConnectionInUefiAppMode();

            Tracer<MurzimDeviceRecovery>.WriteInformation("WaitForConnectionInPhoneInfoAppMode is over");
        }

        private void WaitForConnectionInFlashAppMode()
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("WaitForConnectionInFlashAppMode");

            WaitForConnectionInUefiAppMode();

            Tracer<MurzimDeviceRecovery>.WriteInformation("WaitForConnectionInFlashAppMode is over");
        }

        /// <summary>
        /// Loops in rounds of ConnectionWaitTimeout. A signal ends the loop, and becomes
        /// ConnDeviceNotSupportedException when an unsupported device caused it. A timeout asks the
        /// user whether to continue. If uefiAppMode was set meanwhile, the loop ends anyway;
        /// otherwise the event is reset and another round starts unless cancelled. ThrowIfCanceled
        /// at the end turns a cancel signal into OperationCanceledException.
        /// </summary>
        private void WaitForConnectionInUefiAppMode()
        {
            do
            {
                var isSignalled = resetEvent.WaitOne(ConnectionWaitTimeout);
                if (!isSignalled)
                {
                    // Throws OperationCanceledException when the user declines, leaving both the
                    // loop and this method.
                    HandleAutomaticConnectionSelectionUserInteraction();

                    if (uefiAppMode)
                    {
                        break;
                    }

                    resetEvent.Reset();
                }
                else
                {
                    if (notSupportedDevice)
                    {
                        throw new ConnDeviceNotSupportedException("Not supported device connected");
                    }
                    break;
                }
            } while (!cancelConnecting);

            ThrowIfCanceled();
        }

        /// <summary>
        /// Raises RecoveryUserActionRequest with a localized prompt and reads back the argument's
        /// ContinueAction. With no subscriber, the decision comes from the argument's initial
        /// ContinueAction value.
        /// </summary>
        private void HandleAutomaticConnectionSelectionUserInteraction()
        {
            var callback = RecoveryUserActionRequest;

            var operationNotAllowedWhilePhoneProtected =
                CommonLocalization.LocalizationManager.Instance().Translate("MurzimUserInteraction").ToString();

            var arg = new ConnRecoveryUserActionRequestEventArgs(operationNotAllowedWhilePhoneProtected);

            if (callback != null)
            {
                callback(this, arg);
            }

            if (!arg.ContinueAction)
            {
                throw new OperationCanceledException("Operation canceled from user interaction");
            }
        }

        /// <summary>
        /// Shared cancel check, run after each wait stage.
        /// </summary>
        private void ThrowIfCanceled()
        {
            if (cancelConnecting)
            {
                throw new OperationCanceledException("Operation canceled on user request");
            }
        }

        /// <summary>
        /// Moves the device one step toward the wanted UEFI app for each added connection. A
        /// product-mode device is asked to restart into UEFI, and a UEFI-app device is rebooted
        /// into the app chosen by uefiApp; test mode and other modes are only traced. The flow
        /// relies on each restart producing a new added connection that brings the handler back. A
        /// connection of another type marks the device unsupported and wakes the waiter.
        /// </summary>
        private void ConnectionSelectionConnectionAdded(object sender, ConnectionSelectionEventArgs e)
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("Connection added id: '{0}' connected: '{1}' identified: {2}", e.Connection.ConnectionId,
                e.Connection.ProductConnected, e.Connection.ProductIdentified);

            var murzimConnection = e.Connection as Wp8ConnectionInternal;
            if (murzimConnection != null)
            {
                // Ignores connections that are not identified, not USB or without a product id,
                // and connections whose id differs from connectionId.
                if (!IsMurzimRecoveryConnection(murzimConnection))
                {
                    return;
                }

                var operatingMode = GetOperatingMode(murzimConnection);
                Tracer<MurzimDeviceRecovery>.WriteInformation("Mode: " + operatingMode);

                if (operatingMode == WindowsPhone8ProductOperatingMode.ProductMode)
                {
                    // SwitchToUefi runs only when attaching to the DTL connection succeeds.
                    // Nothing signals the waiter here, since the device must reappear in UEFI mode
                    // first.
                    if (recoveryConnection.AttachToDtlConnectionWithStatePresent())
                    {
                        SwitchToUefi();
                    }

                    return;
                }

                if (operatingMode == WindowsPhone8ProductOperatingMode.TestMode)
                {
                    Tracer<MurzimDeviceRecovery>.WriteWarning("Device in test mode");
                    return;
                }

                // Needs at least one fuse connection, because the first entry's id is the one
                // attached to.
                if (operatingMode == WindowsPhone8ProductOperatingMode.UefiApp && murzimConnection.FuseConnectionInternalList.Count > 0)
                {
                    if (recoveryConnection.AttachToDtlConnectionWithStatePresent(murzimConnection.FuseConnectionInternalList[0].ConnectionId))
                    {
                        switch (uefiApp)
                        {
                            case WindowsPhone8UefiApp.PhoneInfo:
                                SwitchToPhoneInfoApp();
                                break;
                            case WindowsPhone8UefiApp.MurzimFwUpdate:
                                SwitchToFlashApp();
                                break;
                        }
                        return;
                    }

                    Tracer<MurzimDeviceRecovery>.WriteWarning("Attach to dtl connection failed");
                    return;
                }
            }
            else
            {
                // Set is called without resetEventLock. The handler is subscribed only while a
                // method that created the event is waiting.
                Tracer<MurzimDeviceRecovery>.WriteWarning("Not supported device connected");

                notSupportedDevice = true;
                this.resetEvent.Set();
            }
        }

        /// <summary>
        /// A connection qualifies when it is connected and identified, matches connectionId when
        /// one is set, has media type USB (compared case-insensitively), and has a non-empty
        /// product id.
        /// </summary>
        private bool IsMurzimRecoveryConnection(Wp8ConnectionInternal murzimConnection)
        {
            if ((murzimConnection == null) ||
                !murzimConnection.ProductConnected ||
                !murzimConnection.ProductIdentified)
            {
                return false;
            }

            if (connectionId != null &&
                murzimConnection.ConnectionId != connectionId)
            {
                return false;
            }

            if (murzimConnection.MediaType.ToUpper(CultureInfo.InvariantCulture) != "USB")
            {
                return false;
            }

            return !string.IsNullOrEmpty(murzimConnection.ProductId);
        }

        /// <summary>
        /// ProductId holds vendor and product ids separated by one space. For example, "abcd 12ef"
        /// becomes "VID_ABCD&amp;PID_12EF", which the converter maps to an operating mode. Any
        /// other number of parts, such as a single id, yields the enum's zero value.
        /// </summary>
        private WindowsPhone8ProductOperatingMode GetOperatingMode(Wp8ConnectionInternal connection)
        {
            var ids = connection.ProductId.Split(' ');

            if (ids.Length != 2)
            {
                return 0;
            }

            var productId = String.Format("VID_{0}&PID_{1}",
                               ids[0].ToUpper(CultureInfo.InvariantCulture),
                               ids[1].ToUpper(CultureInfo.InvariantCulture));

            return WindowsPhone8ProductOperatingModeConverter.MapVidAndPid(productId);
        }

        /// <summary>
        /// An update after a confirmed switch clears both the signal and the flag. The waiter then
        /// keeps waiting until a later added connection confirms the app again.
        /// </summary>
        private void ConnectionSelectionConnectionUpdated(object sender, ConnectionSelectionEventArgs e)
        {
            if (uefiAppMode)
            {
                resetEvent.Reset();

                uefiAppMode = false;
            }
        }

        /// <summary>
        /// Asks the product-mode device to restart with the PreflashingReorganize flag and a direct
        /// reset, through a temporary fuse connection and NCSD component. The mode change gets one
        /// immediate retry. Any failure, including the wrapped InvalidOperationException, is only
        /// traced, so the waiter keeps waiting. Both temporary components are released in finally.
        /// </summary>
        private void SwitchToUefi()
        {
            IMurzimNcsd murzimNcsd = null;
            IMurzimFuseConnection murzimFuseConnection = null;
            try
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimNcsdComponent.");
                var murzimConnection = murzimFuseConnection as IMurzimConnection;
                murzimNcsd = MurzimNcsd.CreateInstance(murzimConnection);
                murzimNcsd.Initialize();

                try
                {
                    murzimNcsd.SetDeviceMode(WindowsPhone8UefiStartFlag.PreflashingReorganize, WindowsPhone8ResetMethod.DirectReset);
                }
                catch (Exception e)
                {
                    try
                    {
                        murzimNcsd.SetDeviceMode(WindowsPhone8UefiStartFlag.PreflashingReorganize, WindowsPhone8ResetMethod.DirectReset);
                    }
                    catch (Exception)
                    {
                        throw new InvalidOperationException("Cannot change device mode. Please try again.", e);
                    }
                }
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteError(e);
            }
            finally
            {
                if (murzimFuseConnection != null)
                {
                    murzimFuseConnection.Release();
                }
                if (murzimNcsd != null)
                {
                    murzimNcsd.Release();
                }
            }
        }

        /// <summary>
        /// Writes boot manager info and battery status to the trace. InfoQuery gets up to five
        /// attempts, with a one-second pause after each failure. lastException is cleared on
        /// success, so only a fifth failure is appended. Nothing thrown here leaves the method.
        /// </summary>
        private void TraceBootManagerInfo(IMurzimBootManager murzimBootManager)
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("\n=== BootManager ===");

                sb.AppendLine("= InfoQuery");
                Exception lastException = null;
                for (var i = 0;
                    i < 5;
                    i++)
                {
                    try
                    {
                        var info = murzimBootManager.InfoQuery();
                        sb.AppendFormat("UEFI app        : {0}\n", info.UefiApp);
                        sb.AppendFormat("BootMgrApp      : {0}.{1}\n", info.BootManagerApplicationVersion.Major,
                                        info.BootManagerApplicationVersion.Minor);
                        sb.AppendFormat("BootMgrProtocol : {0}.{1}\n", info.BootManagerProtocolVersion.Major,
                                        info.BootManagerProtocolVersion.Minor);
                        sb.AppendFormat("FlashApp        : {0}.{1}\n", info.FlashAppApplicationVersion.Major,
                                        info.FlashAppApplicationVersion.Minor);
                        sb.AppendFormat("FlashAppProtocol: {0}.{1}\n", info.FlashAppProtocolVersion.Major,
                                        info.FlashAppProtocolVersion.Minor);
                        sb.AppendFormat("BlockSize       : {0:D}\n", info.BlockTransferSize);
                        lastException = null;
                        break;
                    }
                    catch (Exception e)
                    {
                        lastException = e;
                        Thread.Sleep(1000);
                    }
                }
                if (lastException != null)
                {
                    sb.AppendFormat("Exception       : {0}\n", lastException.Message);
                }

                // Battery status is read once, whether or not InfoQuery succeeded.
                sb.AppendLine("= BatteryStatus");
                try
                {
                    var info = murzimBootManager.BatteryStatus();
                    sb.AppendFormat("ChargingCurrent : {0}\n", info.ChargingCurrent);
                    sb.AppendFormat("ChargingPercent : {0}\n", info.ChargingPercent);
                }
                catch (Exception e)
                {
                    sb.AppendFormat("Exception       : {0}\n", e.Message);
                }

                Tracer<MurzimDeviceRecovery>.WriteInformation(sb.ToString());
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("TraceBootManagerInfo: " + e.Message);
            }
        }

        /// <summary>
        /// Reboots a UEFI-mode device into the phone-info app through temporary fuse and
        /// boot-manager components, with one retry after a second. The waiter is signalled only
        /// when CheckIfIsInUefiMode finds a qualifying connection in UEFI mode. Any exception
        /// clears uefiAppMode and the signal instead of propagating.
        /// </summary>
        private void SwitchToPhoneInfoApp()
        {
            IMurzimFuseConnection murzimFuseConnection = null;
            IMurzimBootManager murzimBootManager = null;

            try
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimBootManagerComponent.");
                var murzimConnection = murzimFuseConnection as IMurzimConnection;
                murzimBootManager = MurzimBootManager.CreateInstance(murzimConnection);
                murzimBootManager.Initialize();

                TraceBootManagerInfo(murzimBootManager);

                try
                {
                    Tracer<MurzimDeviceRecovery>.WriteInformation("RebootToPhoneInfoApp (1)");
                    murzimBootManager.RebootToPhoneInfoApp();
                }
                catch (Exception)
                {
                    Thread.Sleep(1000);
                    Tracer<MurzimDeviceRecovery>.WriteInformation("RebootToPhoneInfoApp (2)");
                    murzimBootManager.RebootToPhoneInfoApp();
                }

                if (CheckIfIsInUefiMode())
                {
                    uefiAppMode = true;
                    resetEvent.Set();
                }
            }
            catch (Exception e)
            {
                uefiAppMode = false;
                resetEvent.Reset();

                Tracer<MurzimDeviceRecovery>.WriteError(e);
            }
            finally
            {
                if (murzimFuseConnection != null)
                {
                    murzimFuseConnection.Release();
                }
                if (murzimBootManager != null)
                {
                    murzimBootManager.Release();
                }
            }
        }

        /// <summary>
        /// Same sequence as SwitchToPhoneInfoApp, but into the flash app.
        /// </summary>
        private void SwitchToFlashApp()
        {
            IMurzimFuseConnection murzimFuseConnection = null;
            IMurzimBootManager murzimBootManager = null;

            try
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimFuseConnectionComponent.");
                murzimFuseConnection = MurzimFuseConnection.CreateInstance(recoveryConnection.DtlConnection);
                murzimFuseConnection.SetFuseLoader(recoveryConnection.FuseLoader);
                murzimFuseConnection.Initialize();

                Tracer<MurzimDeviceRecovery>.WriteInformation("CreateMurzimBootManagerComponent.");
                var murzimConnection = murzimFuseConnection as IMurzimConnection;
                murzimBootManager = MurzimBootManager.CreateInstance(murzimConnection);
                murzimBootManager.Initialize();

                TraceBootManagerInfo(murzimBootManager);

                try
                {
                    Tracer<MurzimDeviceRecovery>.WriteInformation("RebootToFlashApp (1)");
                    murzimBootManager.RebootToFlashApp();
                }
                catch (Exception)
                {
                    Thread.Sleep(1000);
                    Tracer<MurzimDeviceRecovery>.WriteInformation("RebootToFlashApp (2)");
                    murzimBootManager.RebootToFlashApp();
                }

                if (CheckIfIsInUefiMode())
                {
                    uefiAppMode = true;
                    resetEvent.Set();
                    // Called after Set, so the waiter may already be running. If DisableTimeouts
                    // throws, the catch block resets the signal and the flag again.
                    murzimBootManager.DisableTimeouts();
                }
            }
            catch (Exception e)
            {
                uefiAppMode = false;
                resetEvent.Reset();

                Tracer<MurzimDeviceRecovery>.WriteError(e);
            }
            finally
            {
                if (murzimFuseConnection != null)
                {
                    murzimFuseConnection.Release();
                }
                if (murzimBootManager != null)
                {
                    murzimBootManager.Release();
                }
            }
        }

        /// <summary>
        /// Scans the current connections and returns true for the first qualifying one whose mapped
        /// mode is UefiApp; an empty list gives false.
        /// </summary>
        private bool CheckIfIsInUefiMode()
        {
            ReadOnlyCollection<IConnection> connections = connectionSelection.GetAllConnections();

            foreach (IConnection connection in connections)
            {
                var murzimConnection = connection as Wp8ConnectionInternal;

                if (murzimConnection != null && IsMurzimRecoveryConnection(murzimConnection))
                {
                    var operatingMode = GetOperatingMode(murzimConnection);

                    Tracer<MurzimDeviceRecovery>.WriteInformation("Mode: " + operatingMode);

                    if (operatingMode == WindowsPhone8ProductOperatingMode.UefiApp)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Both app waits are fixed ten-second sleeps. They block the worker thread, do not check
        /// the device state and ignore cancelConnecting until the ThrowIfCanceled that follows.
        /// </summary>
        private void WaitForPhoneInfoApp()
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("Waiting For PhoneInfoApp");
            Thread.Sleep(10000);
            Tracer<MurzimDeviceRecovery>.WriteInformation("Waiting For PhoneInfoApp is over");
        }

        private void WaitForFlashApp()
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("Waiting For FlashApp");
            Thread.Sleep(10000);
            Tracer<MurzimDeviceRecovery>.WriteInformation("Waiting For FlashApp is over");
        }

        #endregion

        #region Recover

        /// <summary>
        /// Programs the firmware file through the flash app on the fuse connection left by
        /// detection, then reboots. Programming errors are sorted by code: a signature-check
        /// failure becomes ConnDeviceNotSupportedException, partition-not-found starts
        /// TryFullRecovery, and anything else is stored while a reboot is attempted. Every failure
        /// ends up in error for RaiseRecoveryCompleted. The finally block releases the flash app
        /// and both connections, so another Start needs a new detection.
        /// </summary>
        private void DoRecovery(string newVplPath)
        {
            vplPath = newVplPath;
            IMurzimFlashApp murzimFlashApp = null;
            fullRecoveryMode = false;

            try
            {
                var murzimConnection = murzimFuseConnection as IMurzimConnection;
                murzimFlashApp = MurzimFlashApp.CreateInstance(murzimConnection);
                murzimFlashApp.Initialize();
                // Flash progress is relayed through RecalculateProgress; the handler is
                // unsubscribed in finally before Release.
                murzimFlashApp.ProgressChanged += MurzimFlashAppOnProgressChanged;

                var vplReader = new VplReader();
                // Throws ConnFlashingFileNotFoundException when the package names no flashing
                // file, which reaches the general catch.
                firmwareFilePath = ReadFirmwareFilePath(vplReader);

                Tracer<MurzimDeviceRecovery>.WriteInformation("Program and Erase");
                // The trace calls this pass program and erase; only its last flag differs from the
                // first pass of TryFullRecovery.
                murzimFlashApp.Program(firmwareFilePath, false, false, false, false, false, true);

                Tracer<MurzimDeviceRecovery>.WriteInformation("Program Reboot");
                murzimFlashApp.Reboot();
            }
            catch (ProgrammingException pex)
            {
                // ErrorCode is an int, so the uint constants are cast unchecked to compare bit
                // patterns.
                if (pex.ErrorCode == unchecked((int)ErrorFFUSignatureCheck))
                {
                    Tracer<MurzimDeviceRecovery>.WriteError(pex);
                    error = new ConnDeviceNotSupportedException("FFU signature check failed");
                }
                else if (pex.ErrorCode == unchecked((int)ErrorPartitionNotFound))
                {
                    // The flash app from the failed pass is reused for the full recovery.
                    TryFullRecovery(murzimFlashApp);
                }
                else
                {
                    Tracer<MurzimDeviceRecovery>.WriteError(pex);
                    error = pex;

                    if (murzimFlashApp != null)
                    {
                        TryReboot(murzimFlashApp);
                    }
                }
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteError(e);

                error = e;
            }
            finally
            {
                Tracer<MurzimDeviceRecovery>.WriteInformation("Finalizing recovery");

                if (murzimFlashApp != null)
                {
                    murzimFlashApp.ProgressChanged -= MurzimFlashAppOnProgressChanged;
                    try
                    {
                        murzimFlashApp.Release();
                    }
                    catch (Exception e)
                    {
                        Tracer<MurzimDeviceRecovery>.WriteError(e);
                    }
                }

                TryDisposeMurzimFuseConnection();
                TryDisposeRecoveryConnection();

                Tracer<MurzimDeviceRecovery>.WriteInformation("Finalizing recovery finished");
            }
        }

        /// <summary>
        /// Best-effort reboot after a failed programming pass. Its own failure is only traced as a
        /// warning, so the programming error stays the one reported.
        /// </summary>
        private void TryReboot(IMurzimFlashApp murzimFlashApp)
        {
            try
            {
                murzimFlashApp.Reboot();
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteWarning(e);
            }
        }

        /// <summary>
        /// Runs two programming passes, traced as program and erase, with a reboot and a fresh wait
        /// for the flash app between them. The two flags split progress into halves: the first pass
        /// reports 0 to 50, the second 50 to 100. Any failure is traced and stored in error.
        /// </summary>
        private void TryFullRecovery(IMurzimFlashApp murzimFlashApp)
        {
            try
            {
                fullRecoveryMode = true;
                restoringPartition = true;

                Tracer<MurzimDeviceRecovery>.WriteInformation("Recovering UDA: Program");
                murzimFlashApp.Program(firmwareFilePath, false, false, false, false, false, false);
                // Cleared before the reboot so progress from the second pass lands in the upper
                // half.
                restoringPartition = false;

                Tracer<MurzimDeviceRecovery>.WriteInformation("Recovering UDA: Reboot");
                murzimFlashApp.Reboot();

                // Blocks until the device reappears in the flash app. uefiApp still holds
                // MurzimFwUpdate from detection, so the handler steers the device there.
                WaitForRebootToFlashApp();

                Tracer<MurzimDeviceRecovery>.WriteInformation("Recovering UDA: Erase");
                murzimFlashApp.Program(firmwareFilePath, false, false, false, false, false, true);

                Tracer<MurzimDeviceRecovery>.WriteInformation("Recovering UDA: second Reboot");
                murzimFlashApp.Reboot();
            }
            catch (Exception e)
            {
                Tracer<MurzimDeviceRecovery>.WriteError(e);
                error = e;
            }
        }

        /// <summary>
        /// Rebuilds the detection wait inside DoRecovery: a new event, the added handler attached
        /// only for this wait, and the same 150-second rounds with user prompts. The event is
        /// disposed and nulled under the lock afterwards, as in the connect methods.
        /// </summary>
        private void WaitForRebootToFlashApp()
        {
            Tracer<MurzimDeviceRecovery>.WriteInformation("Waiting for reboot");

            resetEvent = new ManualResetEvent(false);
            connectionSelection.ConnectionAdded += ConnectionSelectionConnectionAdded;
            try
            {
                // Cleared so a timeout round cannot treat the flag left over from detection as
                // success.
                uefiAppMode = false;
                WaitForConnectionInFlashAppMode();
            }
            finally
            {
                connectionSelection.ConnectionAdded -= ConnectionSelectionConnectionAdded;
                lock (resetEventLock)
                {
                    resetEvent.Dispose();
                    resetEvent = null;
                }
            }
        }

        /// <summary>
        /// Runs on the synchronization context captured by Start. With a stored error it raises
        /// RecoveryErrored tagged RecoveryFlashingFailed, otherwise RecoveryCompleted. At most one
        /// event is raised.
        /// </summary>
        private void RaiseRecoveryCompleted()
        {
            if (error != null)
            {
                var handler = this.RecoveryErrored;
                if (handler != null)
                {
                    var hr = Marshal.GetHRForException(error);
                    var errorNumber = String.Format("0x{0:X}", hr);

                    handler(this, new ConnRecoveryErroredEventArgs(errorNumber, error, UriData.RecoveryFlashingFailed));
                }
                return;
            }

            var completedHandler = this.RecoveryCompleted;
            if (completedHandler != null)
            {
                completedHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A cancelled connect raises nothing. Otherwise a stored error goes out as RecoveryErrored
        /// tagged ProgrammingPhoneFailed, and success as RecoveryConnectionFound.
        /// </summary>
        private void RaiseRecoveryFound()
        {
            if (cancelConnecting)
            {
                return;
            }

            if (error != null)
            {
                var handler = this.RecoveryErrored;
                if (handler != null)
                {
                    var hr = Marshal.GetHRForException(error);
                    var errorNumber = String.Format("0x{0:X}", hr);

                    handler(this, new ConnRecoveryErroredEventArgs(errorNumber, error, UriData.ProgrammingPhoneFailed));
                }
                return;
            }

            var foundHandler = this.RecoveryConnectionFound;
            if (foundHandler != null)
            {
                foundHandler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region VPL

        /// <summary>
        /// Resolves the flashing file from the VPL at vplPath. A null or empty result throws, so
        /// DoRecovery never programs with an empty path.
        /// </summary>
        private string ReadFirmwareFilePath(VplReader vplReader)
        {
            string filePath = vplReader.GetWindowsPhoneFlashingFile(vplPath);
            if (string.IsNullOrEmpty(filePath))
            {
                Tracer<MurzimDeviceFlasher>.WriteError("Couldn't find flashing file, vpl path: {0}", vplPath);
                throw new ConnFlashingFileNotFoundException("Couldn't find main flashing file");
            }

            return filePath;
        }

        #endregion

        #region Events

        /// <summary>
        /// Relays the flash app's percentage, remapped by RecalculateProgress, as
        /// ProgressChangedEventArgs with no user state, on whatever thread the flash app raises it.
        /// </summary>
        private void MurzimFlashAppOnProgressChanged(object sender, ProgressionEventArgs progressionEventArgs)
        {
            var finalProgress = RecalculateProgress(progressionEventArgs.Percentage);

            var operationProgressEvent = RecoveryProgress;
            if (operationProgressEvent != null)
            {
                var newProgressEventArgs = new ProgressChangedEventArgs(finalProgress, null);

                operationProgressEvent(this, newProgressEventArgs);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Outside full recovery the percentage passes through unchanged. In full recovery it is
        /// halved, and 50 is added once the partition pass is over: 80 during the first pass gives
        /// 40, and 80 during the second gives 90.
        /// </summary>
        private int RecalculateProgress(int progress)
        {
            if (fullRecoveryMode)
            {
                progress /= 2;
                if (!restoringPartition)
                {
                    progress += 50;
                }
            }

            return progress;
        }

        #endregion

        #endregion

        #region Nested types

        /// <summary>
        /// Gather recovery related information.
        /// </summary>
        public class RecoveryInfoEventArgs : EventArgs
        {
            /// <summary>
            /// Only this assembly can create these args. The properties have private setters, so
            /// the values are fixed after construction.
            /// </summary>
            internal RecoveryInfoEventArgs(string productType, string productCode, string imei)
            {
                this.ProductType = productType;
                this.ProductCode = productCode;
                this.Imei = imei;
            }

            /// <summary>
            /// Product type.
            /// </summary>
            public string ProductType
            {
                get;
                private set;
            }

            /// <summary>
            /// Product code.
            /// </summary>
            public string ProductCode
            {
                get;
                private set;
            }

            /// <summary>
            /// IMEI code.
            /// </summary>
            public string Imei
            {
                get;
                private set;
            }
        }

        #endregion
    }
}
