/*
 * Runs device recovery over Wezen and FuseLib. FindConnection runs ConnectDevice on a pool task;
 * ConnectDevice opens a DTL connection, builds the Wezen connection and mode objects, and polls
 * until the phone reports Normal mode. A continuation on the caller's synchronization context then
 * raises RecoveryConnectionFound or RecoveryErrored. Start later runs DoRecovery in the
 * background, which builds a firmware update from the package's VPL path, runs Recovery and
 * retries failures by reconnecting. The two phases share wezenConnection, wezenMode and the single
 * error slot, so Start needs a prior successful FindConnection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.CustomEventArgs;
using static ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData;
using Nokia.CareSuite.DataPackages;
using Nokia.CareSuite.Diagnostics;
using Nokia.CareSuite.Connectivity;
using Nokia.Wezen;
using Nokia.Wezen.Connectivity;
using Nokia.Wezen.Connectivity.FuseAdaptation;
using Nokia.Wezen.Product.Programming.FirmwareUpdate;
using Nokia.Wezen.VariantPackage.DataPackage20;
using Nokia.WindowsPhone7.Definitions.OperatingMode;
using FuseLib;
using Nokia.Wezen.Product.OperatingMode;

namespace ElmeNia.Connectivity.Wezen
{
    public class WezenDeviceRecovery : IRecover
    {
        #region Fields (6)

        /// <summary>
        /// Set by ConnectDevice and consumed by DoRecovery when creating the firmware update;
        /// nulled at the start of every connect attempt.
        /// </summary>
        IWezenConnection wezenConnection = null;
        IWezenMode wezenMode = null;
        /// <summary>
        /// Written by CancelConnecting from the caller's thread and read by the mode polling loop
        /// and by RaiseRecoveryFound.
        /// </summary>
        bool cancelConnecting = false;
        /// <summary>
        /// Outcome of the most recent connect or recovery phase; null means success, and the raise
        /// methods pick which event to fire from it.
        /// </summary>
        Exception error = null;
        /// <summary>
        /// Remaining recovery attempts; DoRecovery sets it to 10 and decrements it on each failure.
        /// </summary>
        int recoveryCount = 0;
        /// <summary>
        /// Kept so DoRecovery can reconnect to the same device between retries.
        /// </summary>
        IConnection recoveryConnection = null;

        #endregion

        #region Events (5)

        // Define the event.
        public event EventHandler<ProgressChangedEventArgs> RecoveryProgress;
        public event EventHandler RecoveryConnectionFound;
        public event EventHandler<ConnRecoveryUserActionRequestEventArgs> RecoveryUserActionRequest;
        public event EventHandler RecoveryCompleted;
        public event EventHandler<ConnRecoveryErroredEventArgs> RecoveryErrored;

        #endregion

        #region Methods (6)

        /// <summary>
        /// Clears any earlier cancel request before connecting. The continuation runs whether or
        /// not ConnectDevice failed, since failures are recorded in error rather than thrown.
        /// </summary>
        public void FindConnection(Nokia.CareSuite.Connectivity.IConnection connection)
        {
            this.recoveryConnection = connection;
            this.cancelConnecting = false;
            // FromCurrentSynchronizationContext throws if the calling thread has no
            // synchronization context, so this must be called from a thread that has one, such as
            // a UI thread.
            Task.Factory.StartNew(() => ConnectDevice(connection))
                .ContinueWith(task => RaiseRecoveryFound(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// The settings argument plays no part here; only the package's VPL path reaches
        /// DoRecovery. Completion or failure is reported on the caller's synchronization context.
        /// </summary>
        public void Start(DataPackageInfo dataPackage, FlashingSettings settings)
        {
            Task task = new Task(() => DoRecovery(dataPackage.VplPath));
            task.ContinueWith(threadTask => RaiseRecoveryCompleted(), TaskScheduler.FromCurrentSynchronizationContext());
            task.Start(TaskScheduler.Default);
        }

        public void CancelConnecting()
        {
            this.cancelConnecting = true;
        }

        /// <summary>
        /// Releases only real COM objects, and ignores null, so it is safe to call in every cleanup
        /// path.
        /// </summary>
        private static void ReleaseComObject(Object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }

        private void ConnectDevice(Nokia.CareSuite.Connectivity.IConnection connection)
        {
            // Both are reset so a failed attempt cannot leave an earlier error or connection in
            // place.
            error = null;
            wezenConnection = null;

            FuseLib.FuseLoader loader = null;
            FuseLib.DtlConnection dtlConnection = null;
            FuseLib.IConnectionServices connectionServices = null;
            try
            {
                loader = new FuseLoader();
                dtlConnection = loader.CreateDtlConnection();
                connectionServices = loader.CreateConnectionServices();

                // Maps the CareSuite connection id to a FuseLib identifier before attaching and
                // opening the media link.
                dtlConnection.Attach(connectionServices.GetConnectionIdentifier(connection.ConnectionId));
                dtlConnection.ConnectToMedia();

                //1 IWezenConnection
                IWezenFuseConnection wezenFuseConnection = WezenFuseConnection.CreateInstance(dtlConnection);
                wezenFuseConnection.SetFuseLoader(loader);
                wezenFuseConnection.Initialize();
                // Yields null if the Fuse connection does not implement IWezenConnection.
                wezenConnection = wezenFuseConnection as IWezenConnection;

                //2 IWezenMode
                this.wezenMode = WezenMode.CreateInstance(wezenConnection);
                this.wezenMode.Initialize();

                //3 Disconnect-Connect
                dtlConnection.DisconnectFromMedia();
                dtlConnection.ConnectToMedia();

                //4 Normal mode
                WindowsPhone7ProductOperatingMode WPOperatingMode;
                // Polls every 500 ms until the device is in Normal mode or cancelling is
                // requested; a cancel ends the loop without recording an error.
                do
                {
                    try
                    {
                        WPOperatingMode = wezenMode.GetMode();
                        if (WPOperatingMode != WindowsPhone7ProductOperatingMode.Normal)
                        {
                            wezenMode.SetMode(WindowsPhone7ProductOperatingMode.Normal);
                            WPOperatingMode = wezenMode.GetMode();
                        }
                    }
                    catch (Exception ex)
                    {
                        Tracer<WezenDeviceRecovery>.WriteError(ex);
                        WPOperatingMode = WindowsPhone7ProductOperatingMode.Unknown;
                        // Asks the user, on this background thread, whether to keep trying;
                        // declining rethrows to the outer catch, which records the error.
                        ConnRecoveryUserActionRequestEventArgs connRecoveryUserActionRequestEventArgs = RaiseRecoveryUserActionRequest();
                        if (!connRecoveryUserActionRequestEventArgs.ContinueAction)
                        {
                            throw;
                        }
                    }
                    // Leaves at once on Normal so no sleep follows success.
                    if (WPOperatingMode == WindowsPhone7ProductOperatingMode.Normal)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                } while (WPOperatingMode != WindowsPhone7ProductOperatingMode.Normal && !this.cancelConnecting);
            }
            catch (Exception ex)
            {
                // On failure the DTL connection is released as well. On success it is kept,
                // because the Wezen connection was built on it. The services and loader references
                // are released in both cases.
                ReleaseComObject(dtlConnection);
                Tracer<WezenDeviceRecovery>.WriteError(ex);
                error = ex;
            }
            ReleaseComObject(connectionServices);
            ReleaseComObject(loader);
        }

        /// <summary>
        /// Each pass builds a variant configuration and firmware update and calls Recovery. Success
        /// leaves the loop through break and skips the reconnect. A failure with the user's consent
        /// resets progress to zero, reconnects through ConnectDevice and tries again, and it stops
        /// when ConnectDevice records an error.
        /// </summary>
        private void DoRecovery(string vplPath)
        {
            error = null;
            recoveryCount = 10;

            IWezenFirmwareUpdate wezenFirmwareUpdate = null;
            IWezenVariantConfiguration variantConfiguration = null;
            do
            {
                try
                {
                    //create
                    variantConfiguration = WezenVariantConfiguration.CreateInstance(vplPath);
                    variantConfiguration.Initialize();

                    wezenFirmwareUpdate = WezenFirmwareUpdate.CreateInstance(wezenConnection, variantConfiguration, this.wezenMode);
                    wezenFirmwareUpdate.Initialize();
                    wezenFirmwareUpdate.ProgressChanged += WezenFlashComponentOnProgressChanged;

                    //update
                    wezenFirmwareUpdate.Recovery();
                    break;
                }
                catch (Exception ex)
                {
                    Tracer<WezenDeviceRecovery>.WriteError(ex);
                    // With the count at 10, the first failure leaves 9 and prompts the user. The
                    // tenth failure reaches 0 and ends recovery without a prompt, so Recovery runs
                    // at most ten times.
                    if (--recoveryCount <= 0)
                    {
                        error = ex;
                        break;
                    }
                    ConnRecoveryUserActionRequestEventArgs connRecoveryUserActionRequestEventArgs = RaiseRecoveryUserActionRequest();
                    if (!connRecoveryUserActionRequestEventArgs.ContinueAction )
                    {
                        error = ex;
                        break;
                    }
                }
                finally
                {
                    // Runs after success and after failure alike, detaching the progress handler
                    // and releasing the per-attempt objects.
                    if (wezenFirmwareUpdate != null)
                    {
                        wezenFirmwareUpdate.ProgressChanged -= WezenFlashComponentOnProgressChanged;
                        wezenFirmwareUpdate.Release();
                        wezenFirmwareUpdate = null;
                    }
                    if (variantConfiguration != null)
                    {
                        variantConfiguration.Release();
                        variantConfiguration = null;
                    }
                    // The mode object is released but its reference is kept; a retry's
                    // ConnectDevice replaces it with a new one.
                    if (this.wezenMode != null)
                    {
                        this.wezenMode.Release();
                    }
                }

                // Raised directly on the background thread, not marshalled, to show the retry
                // starting from zero.
                WezenFlashComponentOnProgressChanged(this, new ProgressChangedEventArgs(0, null));
                ConnectDevice(this.recoveryConnection);
            } while (error == null);
        }

        #endregion

        #region Private Methods (4)

        /// <summary>
        /// Raised synchronously so handlers can set ContinueAction on the returned args before the
        /// caller reads it.
        /// </summary>
        private ConnRecoveryUserActionRequestEventArgs RaiseRecoveryUserActionRequest()
        {
            var handler = RecoveryUserActionRequest;
            var args = new ConnRecoveryUserActionRequestEventArgs(CommonLocalization.LocalizationManager.Instance().Translate("WezenRecoveryUserInteracion").ToString());
            if (handler != null)
                handler(this, args);
            return args;
        }


        /// <summary>
        /// Forwards firmware update progress as RecoveryProgress on whatever thread the update
        /// raises it.
        /// </summary>
        private void WezenFlashComponentOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            var handler = RecoveryProgress;
            if (handler != null)
                handler(this, progressChangedEventArgs);
        }

        /// <summary>
        /// Runs on the synchronization context captured in Start and raises exactly one of
        /// RecoveryErrored or RecoveryCompleted.
        /// </summary>
        private void RaiseRecoveryCompleted()
        {
            if (error != null)
            {
                var erroredHandler = RecoveryErrored;
                if (erroredHandler != null)
                {
                    // Formats the HRESULT as hexadecimal; for example, 255 gives "0xFF".
                    string hResult = string.Format("0x{0:X}", new WezenProgrammException(error).GetHResult());
                    erroredHandler(this, new ConnRecoveryErroredEventArgs(hResult, error, UriData.RecoveryFlashingFailed));
                }
            }
            else
            {
                var completedHandler = RecoveryCompleted;
                if (completedHandler != null)
                {
                    completedHandler(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseRecoveryFound()
        {
            // A cancelled search raises neither event, even when ConnectDevice recorded an error.
            if (cancelConnecting)
            {
                return;
            }
            if (error != null)
            {
                var erroredHandler = RecoveryErrored;
                if (erroredHandler != null)
                {
                    string hResult = string.Format("0x{0:X}", new WezenProgrammException(error).GetHResult());
                    // Reported as a phone programming failure, unlike recovery-phase errors, which
                    // are reported as recovery flashing failures.
                    erroredHandler(this, new ConnRecoveryErroredEventArgs(hResult, error, UriData.ProgrammingPhoneFailed));
                }
            }
            else
            {
                var foundHandler = RecoveryConnectionFound;
                if (foundHandler != null)
                {
                    foundHandler(this, EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
