// Stand-in for Nokia.CareSuite.DataPackages.DownloadManager: downloads of firmware packages from
// the server into a download directory, with progress and per-file events.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.FiRe;
using Nokia.CareSuite.FiRe.Integration.Enterprise;
using Nokia.Enterprise.Repository;
using Nokia.Enterprise.Repository.Firmware;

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

    /// <summary>The download of one variant package's files into a directory.</summary>
    public class DownloadTask
    {
        public DownloadTask(VariantPackageInfo package, string downloadDirectory)
        {
            Package = package;
            DownloadDirectory = downloadDirectory;
        }

        public VariantPackageInfo Package { get; private set; }

        public DownloadTaskState State { get; internal set; }

        public long BytesReceived { get; internal set; }

        public long TotalBytesToReceive { get; internal set; }

        public int ProgressPercentage { get; internal set; }

        public Exception Error { get; internal set; }

        public string DownloadDirectory { get; protected set; }

        internal bool CancelRequested { get; set; }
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
        private const int ChunkSize = 64 * 1024;
        private readonly FiReManager fireManager;
        private readonly EnterpriseConverter converter;

        public DownloadManager(FiReManager fireManager, ApplicationInfo applicationInfo)
        {
            this.fireManager = fireManager;
            this.converter = new EnterpriseConverter(applicationInfo);
        }

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadCompleted;

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadProgressChanged;

        public event EventHandler<DownloadTaskChangedEventArgs> DownloadStarted;

        public event EventHandler<TaskFileDownloadEventArgs<Nokia.Enterprise.Repository.FileDownloadCompletedEventArgs>> FileDownloadCompleted;

        public event EventHandler<TaskFileDownloadEventArgs<Nokia.Enterprise.Repository.FileDownloadStartedEventArgs>> FileDownloadStarted;

        /// <summary>
        /// Copies the package's files from the server (the current configuration, credential
        /// checked) into the task's directory on a background thread. Progress is raised after each
        /// 64 KiB; a failure (the file system's own exception, e.g. a full disk) or a cancel ends
        /// the task, removes the file being written and raises DownloadCompleted.
        /// </summary>
        public void StartDownload(DownloadTask task)
        {
            task.State = DownloadTaskState.Waiting;
            task.CancelRequested = false;
            task.BytesReceived = 0;
            task.Error = null;
            new Thread(() => Download(task)) { IsBackground = true, Name = "Package download" }.Start();
        }

        public void CancelDownload(DownloadTask task)
        {
            task.CancelRequested = true;
        }

        private void Download(DownloadTask task)
        {
            string partial = null;
            try
            {
                string root = ServerFolder.Open(converter.ToServerAccessProperties(fireManager.Configuration));
                VariantPackageInfo package = task.Package;
                string folder = FirmwareRepository.PackageFolder(root, new VariantVersionInfo(package.ProductType, package.ProductCode, package.SoftwareVersion, package.VariantVersion));
                FileInfo[] files = package.FileNames.Select(name => new FileInfo(Path.Combine(folder, name))).ToArray();
                task.TotalBytesToReceive = files.Sum(f => f.Length);
                task.State = DownloadTaskState.Downloading;
                Raise(DownloadStarted, task);
                Directory.CreateDirectory(task.DownloadDirectory);
                var buffer = new byte[ChunkSize];
                foreach (FileInfo file in files)
                {
                    Raise(FileDownloadStarted, task, new FileDownloadStartedEventArgs(file.Name));
                    partial = Path.Combine(task.DownloadDirectory, file.Name);
                    using (FileStream source = file.OpenRead())
                    using (var target = new FileStream(partial, FileMode.Create, FileAccess.Write))
                    {
                        int read;
                        while (!task.CancelRequested && (read = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            target.Write(buffer, 0, read);
                            target.Flush();
                            task.BytesReceived += read;
                            task.ProgressPercentage = (int)(task.BytesReceived * 100 / task.TotalBytesToReceive);
                            Raise(DownloadProgressChanged, task);
                        }
                    }

                    if (task.CancelRequested)
                    {
                        task.State = DownloadTaskState.Cancelled;
                        File.Delete(partial);
                        break;
                    }

                    partial = null;
                    Raise(FileDownloadCompleted, task, new FileDownloadCompletedEventArgs(file.Name));
                }

                if (task.State == DownloadTaskState.Downloading)
                {
                    task.ProgressPercentage = 100;
                    task.State = DownloadTaskState.Completed;
                }
            }
            catch (Exception e)
            {
                task.Error = e;
                task.State = DownloadTaskState.Failed;
                if (partial != null)
                {
                    File.Delete(partial);
                }
            }

            Raise(DownloadCompleted, task);
        }

        private void Raise(EventHandler<DownloadTaskChangedEventArgs> handler, DownloadTask task)
        {
            if (handler != null)
            {
                handler(this, new DownloadTaskChangedEventArgs(task));
            }
        }

        private void Raise<T>(EventHandler<TaskFileDownloadEventArgs<T>> handler, DownloadTask task, T fileEventArgs) where T : EventArgs
        {
            if (handler != null)
            {
                handler(this, new TaskFileDownloadEventArgs<T>(task, fileEventArgs));
            }
        }
    }
}
