// Stand-in for Nokia.CareSuite.DataPackages.DownloadManager: downloads of firmware packages from
// the server into a download directory, with progress and per-file events.
using System;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.FiRe;

namespace Nokia.CareSuite.DataPackages.DownloadManager
{
    public enum DownloadTaskState
    {
        Waiting,
        Downloading,
        Completed,
        Cancelled,
        Failed
    }

    public class DownloadTask
    {
        public DownloadTaskState State { get; protected set; }

        public long BytesReceived { get; protected set; }

        public long TotalBytesToReceive { get; protected set; }

        public int ProgressPercentage { get; protected set; }

        public Exception Error { get; protected set; }

        public string DownloadDirectory { get; protected set; }
    }

    public class DownloadTaskChangedEventArgs : EventArgs
    {
        public DownloadTaskChangedEventArgs(DownloadTask task)
        {
            Task = task;
        }

        public DownloadTask Task { get; private set; }
    }

    public class TaskFileDownloadEventArgs<T> : EventArgs where T : EventArgs
    {
        public TaskFileDownloadEventArgs(DownloadTask task, T fileEventArgs)
        {
            Task = task;
            FileEventArgs = fileEventArgs;
        }

        public DownloadTask Task { get; private set; }

        public T FileEventArgs { get; private set; }
    }

    public sealed class DownloadManager
    {
        private readonly FiReManager fireManager;
        private readonly ApplicationInfo applicationInfo;

        public DownloadManager(FiReManager fireManager, ApplicationInfo applicationInfo)
        {
            this.fireManager = fireManager;
            this.applicationInfo = applicationInfo;
        }

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadCompleted;

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadProgressChanged;

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadStarted;

        public event EventHandler<TaskFileDownloadEventArgs<Nokia.Enterprise.Repository.FileDownloadCompletedEventArgs>> FileDownloadCompleted;

        public event EventHandler<TaskFileDownloadEventArgs<Nokia.Enterprise.Repository.FileDownloadStartedEventArgs>> FileDownloadStarted;

        public void StartDownload(DownloadTask task)
        {
            throw new NotImplementedException("Package downloads come with the server jobs.");
        }

        public void CancelDownload(DownloadTask task)
        {
            throw new NotImplementedException("Package downloads come with the server jobs.");
        }
    }
}
