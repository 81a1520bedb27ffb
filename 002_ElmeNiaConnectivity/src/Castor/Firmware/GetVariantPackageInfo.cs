namespace ElmeNia.Connectivity.Castor.Firmware
{
    using System;
    using System.Threading;

    using Nokia.Enterprise.Repository.Firmware;

    using ElmeNia.Connectivity.Castor.Exceptions;

    /// <summary>
    /// A class representing a asynchronous call of GetVariantPackageInfo.
    /// </summary>
    public class GetVariantPackageInfo : IDisposable
    {
        #region Fields
        /// <summary>
        /// Used only to queue the work item that starts the repository call.
        /// </summary>
        private readonly SystemHelper systemHelper;

        /// <summary>
        /// System event for signaling.
        /// </summary>
        private readonly ManualResetEvent manualResetEvent;

        /// <summary>
        /// Private repository.
        /// </summary>
        private readonly FirmwareRepository firmwareRepository;

        /// <summary>
        /// Filter for GetVariantPackageInfo.
        /// </summary>
        private string productCode;

        /// <summary>
        /// Filter for GetVariantPackageInfo.
        /// </summary>
        private string productType;

        /// <summary>
        /// Filter for GetVariantPackageInfo.
        /// </summary>
        private string softwareVersion;

        /// <summary>
        /// Filter for GetVariantPackageInfo.
        /// </summary>
        private string variantVersion;

        /// <summary>
        /// Private result.
        /// </summary>
        private Nokia.Enterprise.Repository.Firmware.VariantPackageInfo result;

        /// <summary>
        /// Flag for cancellation.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Stands for the current call; a completion of an earlier call carries another one.
        /// </summary>
        private object call;

        /// <summary>
        /// Dummy helper object for locking.
        /// </summary>
        private readonly object cancelSyncObj = new object();

        /// <summary>
        /// Dummy helper object for locking.
        /// </summary>
        private readonly object syncObj = new object();
        #endregion

        #region Constructors
        /// <summary>
        /// A constructor that accepts a firmware repository as an argument.
        /// </summary>
        /// <param name="firmwareRepository">
        /// A private repository.
        /// </param>
        public GetVariantPackageInfo(FirmwareRepository firmwareRepository)
        {
            this.firmwareRepository = firmwareRepository;

            // Created unsignalled; the blocking call waits on it until the completion callback or
            // CancelAsync sets it.
            this.manualResetEvent = new ManualResetEvent(false);

            this.systemHelper = new SystemHelper();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Error.
        /// </summary>
        public Exception Error
        {
            get; private set;
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Disposes a class.
        /// </summary>
        /// <param name="disposing">
        /// A boolean parameter that indicates disposal.
        /// </param>
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Only the event is released; the repository belongs to the caller.
            manualResetEvent.Close();
        }

        /// <summary>
        /// Disposes a class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Cancellation
        /// <summary>
        /// Sets a flag for cancellation.
        /// </summary>
        public void CancelAsync()
        {
            // This lock is separate from syncObj, so cancellation can run while a call is blocked
            // inside syncObj.
            lock (cancelSyncObj)
            {
                cancelled = true;

                // Wakes the blocked call, which returns null because result was cleared before
                // queuing.
                manualResetEvent.Set();
            }
        }
        #endregion

        #region GetVariantPackageInfoCall
        /// <summary>
        /// A method for calling GetVariantPackageInfo.
        /// </summary>
        /// <param name="productType">
        /// Filter for GetVariantPackageInfo.
        /// </param>
        /// <param name="productCode">
        /// Filter for GetVariantPackageInfo.
        /// </param>
        /// <param name="softwareVersion">
        /// Filter for GetVariantPackageInfo.
        /// </param>
        /// <param name="variantVersion">
        /// Filter for GetVariantPackageInfo.
        /// </param>
        /// <returns>
        /// The variant package info.
        /// </returns>
        public Nokia.Enterprise.Repository.Firmware.VariantPackageInfo GetVariantPackageInfoCall(string productType, string productCode, string softwareVersion, string variantVersion)
        {
            // A null or empty product code returns null without querying, the same value a
            // cancelled call returns.
            if (string.IsNullOrEmpty(productCode))
            {
                return null;
            }

            // Serialises calls on one instance, since the four filters and the result are shared
            // with the callback thread.
            lock (syncObj)
            {
                this.productCode = productCode;

                this.productType = productType;

                this.softwareVersion = softwareVersion;

                this.variantVersion = variantVersion;

                // Reset so we can wait properly.
                this.manualResetEvent.Reset();

                // Reset our cancellation flag.
                this.cancelled = false;

                // Reset our result.
                this.result = null;

                // Cleared before queuing so an earlier failure is not rethrown for this call.
                this.Error = null;

                this.call = new object();

                // Queue the processing of the call to the thread pool.
                systemHelper.QueueUserWorkItem(GetVariantPackageInfoCallback);

                // Wait until the call has completed.
                this.manualResetEvent.WaitOne();

                // Any failure is rethrown as ConnException, with the repository's exception kept
                // as the inner exception.
                if (Error != null)
                {
                    throw new ConnException("GetVariantPackageInfoCall failed", Error);
                }

                // Return the result.
                return this.result;
            }
        }

        /// <summary>
        /// A callback method for GetVariantPackageInfo.
        /// </summary>
        /// <param name="state">
        /// User defined data for OnGetVariantPackageInfo.
        /// </param>
        private void GetVariantPackageInfoCallback(object state)
        {
            // The repository takes product code before product type, the reverse of the public
            // method, and the fifth argument is always an empty string.
            try
            {
                this.firmwareRepository.BeginGetVariantPackageInfo(productCode, productType, softwareVersion, variantVersion, string.Empty, OnGetVariantPackageInfo, this.call);
            }
            catch (Exception e)
            {
                // A request that fails to start is reported as one that fails later, and the
                // waiting call is released.
                this.Error = e;
                this.manualResetEvent.Set();
            }
        }

        /// <summary>
        /// A callback method for GetVariantPackageInfo.
        /// </summary>
        /// <param name="ar">
        /// Since we are using a delegate that takes in a AsyncCallback as a param.
        /// </param>
        private void OnGetVariantPackageInfo(IAsyncResult ar)
        {
            // The completion of a call that a newer call has replaced is dropped, so it cannot
            // hand its result to the newer call.
            if (ar.AsyncState != this.call)
            {
                return;
            }

            // The event is already set by CancelAsync, so the completion is dropped without
            // calling End.
            if (this.cancelled)
            {
                this.result = null;

                return;
            }

            try
            {
                this.result = this.firmwareRepository.EndGetVariantPackageInfo(ar);
            }
            catch (Exception e)
            {
                // Kept for the waiting call to rethrow, because a throw here would happen on the
                // callback thread.
                this.Error = e;
            }
            finally
            {
                // Set in finally so the waiting call is released whether End returns or throws.
                this.manualResetEvent.Set();
            }
        }
        #endregion
    }
}
