using Nokia.Enterprise.Repository.Firmware;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading;

    using Nokia.CareSuite.Diagnostics;
    using Nokia.Enterprise.Repository.Firmware;

    using ElmeNia.Connectivity.Castor.Exceptions;

    /// <summary>
    /// A class representing a asynchronous call of GetListOfAllLatestVariantsWithVariantVersions.
    /// </summary>
    public class GetListOfAllLatestVariantsWithVariantVersions : IDisposable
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
        /// Filter for GetListOfAllLatestVariantsWithVariantVersions.
        /// </summary>
        private string productCode;

        /// <summary>
        /// Filter for GetListOfAllLatestVariantsWithVariantVersions.
        /// </summary>
        private string productType;

        /// <summary>
        /// Certificate info to limit searching to secure packages.
        /// </summary>
        private string certificateInfo;

        /// <summary>
        /// Private result.
        /// </summary>
        private ReadOnlyCollection<VariantPackageInfo> result;

        /// <summary>
        /// Flag for cancellation.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Stands for the current call; a completion of an earlier call carries another one.
        /// </summary>
        private object call;

        /// <summary>
        /// Private data members to catch any exceptions thrown by BeginGetListOfAllLatestVariantsWithVariantVersions.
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
        public GetListOfAllLatestVariantsWithVariantVersions(FirmwareRepository firmwareRepository)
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
            // Only the public Dispose passes true, so the false path releases nothing.
            if (!disposing)
            {
                return;
            }

            // Only the event is released; the repository was handed in by the caller and stays
            // open.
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
            // This lock is separate from the call's lock, so cancellation is not held up by a call
            // that sits inside syncObj while waiting.
            lock (cancelSyncObj)
            {
                cancelled = true;

                // Wakes the blocked call at once. It then returns whatever result holds, normally
                // the empty collection set before queuing, or null if the completion callback has
                // already seen the flag.
                manualResetEvent.Set();
            }
        }
        #endregion

        #region GetListOfAllLatestVariantsWithVariantVersionsCall
        /// <summary>
        /// A method for calling BeginGetListOfAllLatestVariantsWithVariantVersions.
        /// </summary>
        /// <param name="productType">
        /// Filter for GetListOfAllLatestVariantsWithVariantVersions.
        /// </param>
        /// <param name="productCode">
        /// Filter for GetListOfAllLatestVariantsWithVariantVersions.
        /// </param>
        /// <param name="certificateInfo">
        /// Certificate info to limit searching to secure packages.
        /// </param>
        /// <returns>
        /// A collection of packages.
        /// </returns>
        public ReadOnlyCollection<VariantPackageInfo> GetListOfAllLatestVariantsWithVariantVersionsCall(string productType, string productCode, string certificateInfo)
        {
            // Calls on one instance run one at a time, because the filters, result and error live
            // in fields shared with the callback thread.
            lock (syncObj)
            {
                this.productCode = productCode;

                this.productType = productType;

                this.certificateInfo = certificateInfo;

                // Reset so we can wait properly.
                this.manualResetEvent.Reset();

                // Reset our cancellation flag.
                this.cancelled = false;

                // Reset our result.
                this.result = new ReadOnlyCollection<VariantPackageInfo>(new List<VariantPackageInfo>());

                // Cleared before queuing so a failure from an earlier call is not reported for
                // this one.
                this.error = null;

                this.call = new object();

                // Queue the processing of the call to the thread pool.
                systemHelper.QueueUserWorkItem(GetListOfAllLatestVariantsWithVariantVersionsCallback);

                // Wait until the call has completed.
                this.manualResetEvent.WaitOne();

                // Only the not-found failure is rethrown. Any other error is returned as the empty
                // collection and is visible only through Error.
                if (Error != null && Error is VariantPackageNotFoundException)
                {
                    throw new ConnVariantPackageNotFoundException();
                }

                // Return the result.
                return this.result;
            }
        }

        /// <summary>
        /// A callback method for GetListOfAllLatestVariantsWithVariantVersions.
        /// </summary>
        /// <param name="state">
        /// User defined data for OnGetListOfAllLatestVariantsWithVariantVersions.
        /// </param>
        private void GetListOfAllLatestVariantsWithVariantVersionsCallback(object state)
        {
            // The filters are read from fields because the queued callback receives nothing but
            // state. Only active software versions are requested.
            try
            {
                firmwareRepository.BeginGetListOfAllLatestVariantsWithVariantVersions(productType, productCode, certificateInfo, SoftwareVersionIncludeOption.OnlyActive, FileIncludeOption.BinaryExcludeNone, OnGetListOfAllLatestVariantsWithVariantVersions, this.call);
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
        /// A callback method for GetListOfAllLatestVariantsWithVariantVersions.
        /// </summary>
        /// <param name="ar">
        /// Since we are using a delegate that takes in a AsyncCallback as a param.
        /// </param>
        private void OnGetListOfAllLatestVariantsWithVariantVersions(IAsyncResult ar)
        {
            // The completion of a call that a newer call has replaced is dropped, so it cannot
            // hand its result to the newer call.
            if (ar.AsyncState != this.call)
            {
                return;
            }

            // Cancellation has already set the event, so the completion is dropped without calling
            // End or setting the event again.
            if (this.cancelled)
            {
                this.result = null;

                return;
            }

            try
            {
                this.result = firmwareRepository.EndGetListOfAllLatestVariantsWithVariantVersions(ar);
            }
            catch (Exception e)
            {
                // Stored rather than thrown, because an exception here would surface on the
                // callback thread where the waiting call cannot catch it.
                this.error = e;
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
