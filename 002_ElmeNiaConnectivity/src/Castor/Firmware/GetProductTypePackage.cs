using Nokia.Enterprise.Repository.Firmware;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    using System;
    using System.Threading;

    using Nokia.Enterprise.Repository.Firmware;

    using ElmeNia.Connectivity.Castor.Exceptions;

    /// <summary>
    /// A class representing a asynchronous call of GetProductTypePackage.
    /// </summary>
    public class GetProductTypePackage : IDisposable
    {
        #region Fields
        /// <summary>
        /// Used only to queue the work item that starts the download.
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
        /// Download Directory.
        /// </summary>
        private string downloadDirectory;

        /// <summary>
        /// Product type of the package.
        /// </summary>
        private string productType;

        /// <summary>
        /// Private result.
        /// </summary>
        private string result;

        /// <summary>
        /// Flag for cancellation.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Stands for the current call; a completion of an earlier call carries another one.
        /// </summary>
        private object call;

        /// <summary>
        /// Private data members to catch any exceptions thrown by BeginDownloadTypePackage.
        /// </summary>
        private Exception error;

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
        public GetProductTypePackage(FirmwareRepository firmwareRepository)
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
            get { return this.error; }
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
            // This lock is separate from syncObj, so cancellation is not blocked by a call waiting
            // inside it.
            lock (cancelSyncObj)
            {
                cancelled = true;

                // Wakes the blocked call, which then returns the empty string set before queuing.
                manualResetEvent.Set();
            }
        }
        #endregion

        #region GetProductTypePackageCall
        /// <summary>
        /// A method for calling BeginDownloadTypePackage.
        /// </summary>
        /// 
        /// <param name="newProductType">
        /// ProdType of package
        /// </param>
        /// 
        /// <param name="newDownloadDirectory">
        /// Directory to download package to
        /// </param>
        /// 
        /// <returns>
        /// The result of the package download.
        /// </returns>
        public string GetProductTypePackageCall(string newProductType, string newDownloadDirectory)
        {
            // Serialises downloads on one instance, since type, directory and result are shared
            // with the callback thread.
            lock (syncObj)
            {
                this.productType = newProductType;

                // User chosen output directory
                this.downloadDirectory = newDownloadDirectory;

                // Reset so we can wait properly.
                this.manualResetEvent.Reset();

                // Reset our cancellation flag.
                this.cancelled = false;

                // Reset our result.
                this.result = string.Empty;
                this.error = null;

                this.call = new object();

                // Queue the processing of the call to the thread pool.
                systemHelper.QueueUserWorkItem(GetProductTypePackageCallback);

                // Wait until the call has completed.
                this.manualResetEvent.WaitOne();

                // Any failure is rethrown as ConnException, with the repository's exception kept
                // as the inner exception.
                if (Error != null)
                {
                    throw new ConnException("GetProductTypePackageCall failed", Error);
                }

                // Return the result.
                return this.result;
            }
        }

        /// <summary>
        /// A callback method for BeginDownloadTypePackage.
        /// </summary>
        /// 
        /// <param name="state">
        /// User defined data for OnGetProductTypePackage.
        /// </param>
        private void GetProductTypePackageCallback(object state)
        {
            // The type and directory are read from fields because the queued callback receives
            // nothing but state.
            try
            {
                this.firmwareRepository.BeginDownloadTypePackage(this.productType, this.downloadDirectory, OnGetProductTypePackage, this.call);
            }
            catch (Exception e)
            {
                // A request that fails to start is reported as one that fails later, and the
                // waiting call is released.
                this.error = e;
                this.manualResetEvent.Set();
            }
        }

        /// <summary>
        /// A callback method for BeginDownloadTypePackage.
        /// </summary>
        /// 
        /// <param name="ar">
        /// Since we are using a delegate that takes in a AsyncCallback as a param.
        /// </param>
        private void OnGetProductTypePackage(IAsyncResult ar)
        {
            // The completion of a call that a newer call has replaced is dropped, so it cannot
            // hand its result to the newer call.
            if (ar.AsyncState != this.call)
            {
                return;
            }

            // Unlike the other wrappers, result is left as it is here, so a cancelled call yields
            // the empty string rather than null.
            if (this.cancelled)
            {
                return;
            }

            try
            {
                this.result = this.firmwareRepository.EndDownloadTypePackage(ar);
            }
            catch (Exception e)
            {
                // Stored for the waiting call to rethrow, because an exception here would be
                // raised on the callback thread.
                this.error = e;
            }
            finally
            {
                // Set in finally so the waiting call is released whether the download succeeds or
                // fails.
                this.manualResetEvent.Set();
            }
        }
        #endregion
    }
}
