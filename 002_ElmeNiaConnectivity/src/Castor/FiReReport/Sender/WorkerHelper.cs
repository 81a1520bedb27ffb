namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Provides mechanism to handle background worker tasks with bundled operations
    /// </summary>
    internal class WorkerHelper : IDisposable
    {
        private readonly BackgroundWorker backgroundWorker;

        /// <summary>
        /// The handler is attached once and runs on a thread-pool thread each time the worker
        /// starts.
        /// </summary>
        public WorkerHelper(DoWorkEventHandler workEventHandler)
        {
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.DoWork += workEventHandler;
        }

        public bool IsBusy
        {
            get { return this.backgroundWorker.IsBusy; }
        }

        /// <summary>
        /// Runs the background worker module async.
        /// </summary>
        public void RunWorkerAsync()
        {
            // Throws InvalidOperationException if the worker is already running, so callers check
            // IsBusy first.
            this.backgroundWorker.RunWorkerAsync();
        }

        public void Dispose()
        {
            if (this.backgroundWorker != null)
            {
                this.backgroundWorker.Dispose();
            }
        }
    }
}
