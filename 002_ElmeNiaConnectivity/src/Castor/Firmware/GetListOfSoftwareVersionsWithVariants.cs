using Nokia.Enterprise.Repository.Firmware;

namespace ElmeNia.Connectivity.Castor.Firmware
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading;


    using Nokia.CareSuite.Diagnostics;
    using Nokia.Enterprise.Repository.Firmware;

    /// <summary>
    /// A class representing a asynchronous call of GetListOfSoftwareVersionsWithVariants.
    /// </summary>
    public class GetListOfSoftwareVersionsWithVariants : IDisposable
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
        /// Filter for GetListOfSoftwareVersionsWithVariants.
        /// </summary>
        private string productCode;

        /// <summary>
        /// Filter for GetListOfSoftwareVersionsWithVariants.
        /// </summary>
        private string productType;

        /// <summary>
        /// Private result.
        /// </summary>
        private ReadOnlyCollection<VariantVersionInfo> result;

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
        public GetListOfSoftwareVersionsWithVariants(FirmwareRepository firmwareRepository)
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
        /// Gets Error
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
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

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
            this.manualResetEvent.Close();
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

                // Wakes the blocked call, which returns the empty collection set before queuing
                // unless the callback has already replaced it with null.
                manualResetEvent.Set();
            }
        }
        #endregion

        #region GetListOfSoftwareVersionsWithVariantsCall
        /// <summary>
        /// A method for calling BeginGetListOfSoftwareVersionsWithVariants.
        /// </summary>
        /// <param name="newProductType">
        /// The Product Type.
        /// </param>
        /// <param name="newProductCode">
        /// The Product Code.
        /// </param>
        /// <returns>
        /// A variant version.
        /// </returns>
        public ReadOnlyCollection<VariantVersionInfo> GetListOfSoftwareVersionsWithVariantsCall(string newProductType, string newProductCode)
        {
            // A null or empty product code returns null without querying. Callers must therefore
            // handle both null and an empty collection.
            if (string.IsNullOrEmpty(newProductCode))
            {
                return null;
            }

            // Serialises calls on one instance, since the filters and result are shared with the
            // callback thread.
            lock (syncObj)
            {
                this.productCode = newProductCode;
                this.productType = newProductType;

                // Reset so we can wait properly.
                this.manualResetEvent.Reset();

                // Reset our cancellation flag.
                this.cancelled = false;

                // Reset our result.
                this.result = new ReadOnlyCollection<VariantVersionInfo>(new List<VariantVersionInfo>());

                // Cleared so an earlier failure is not traced or reported for this call.
                this.Error = null;

                this.call = new object();

                // Queue the processing of the call to the thread pool.
                systemHelper.QueueUserWorkItem(GetListOfSoftwareVersionsWithVariantsCallback);

                // Wait until the call has completed.
                this.manualResetEvent.WaitOne();

                // A failure is only traced, never thrown. After a failed query the caller receives
                // the empty collection set before queuing.
                if (Error != null)
                {
                    Tracer<GetListOfSoftwareVersionsWithVariants>.WriteError("Error getting software info");
                    Tracer<GetListOfSoftwareVersionsWithVariants>.WriteError(Error);
                }

                // Return the result.
                return this.result;
            }
        }

        /// <summary>
        /// A callback method for GetListOfSoftwareVersionsWithVariants.
        /// </summary>
        /// <param name="state">
        /// User defined data for OnGetListOfSoftwareVersionsWithVariants.
        /// </param>
        private void GetListOfSoftwareVersionsWithVariantsCallback(object state)
        {
            // The repository takes product code before product type, the reverse of the public
            // method's parameter order.
            try
            {
                this.firmwareRepository.BeginGetListOfSoftwareVersionsWithVariants(productCode, productType, OnGetListOfSoftwareVersionsWithVariants, this.call);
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
        /// A callback method for GetListOfSoftwareVersionsWithVariants.
        /// </summary>
        /// <param name="ar">
        /// Since we are using a delegate that takes in a AsyncCallback as a param.
        /// </param>
        private void OnGetListOfSoftwareVersionsWithVariants(IAsyncResult ar)
        {
            // The completion of a call that a newer call has replaced is dropped, so it cannot
            // hand its result to the newer call.
            if (ar.AsyncState != this.call)
            {
                return;
            }

            // The event is already set by CancelAsync, so the completion is dropped and End is not
            // called.
            if (this.cancelled)
            {
                this.result = null;

                return;
            }

            try
            {
                // Wrapped in a ReadOnlyCollection so callers get a read-only view of the
                // repository's list.
                this.result = new ReadOnlyCollection<VariantVersionInfo>(this.firmwareRepository.EndGetListOfSoftwareVersionsWithVariants(ar));
            }
            catch (Exception e)
            {
                // Kept for the waiting call to trace, because a throw here would happen on the
                // callback thread.
                this.Error = e;
            }
            finally
            {
                // Set in finally so the waiting call is released even when End throws.
                this.manualResetEvent.Set();
            }
        }
        #endregion
    }
}
