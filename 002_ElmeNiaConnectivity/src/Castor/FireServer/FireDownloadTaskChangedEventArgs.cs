/*
 * Holds a snapshot of a download task's state, byte counts and progress, read when the object is
 * built, together with an error supplied separately. That error can differ from the task's own.
 */
using System;
using Nokia.CareSuite.DataPackages.DownloadManager;

namespace ElmeNia.Connectivity.Castor.FireServer
{
    public class FireDownloadTaskChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Task must be non-null, because every property is read from it here.
        /// </summary>
        public FireDownloadTaskChangedEventArgs(DownloadTask task, Exception ex)
        {
            this.State = task.State;
            this.BytesReceived = task.BytesReceived;
            this.ProgressPercentage = task.ProgressPercentage;
            this.TotalBytesToReceive = task.TotalBytesToReceive;
            Error = ex;
        }

        public Exception Error { get; protected set; }

        public DownloadTaskState State { get; protected set; }

        public long BytesReceived { get; protected set; }

        public int ProgressPercentage { get; protected set; }

        public long TotalBytesToReceive { get; protected set; }
    }
}
