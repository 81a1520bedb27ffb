/*
 * Wraps a DownloadManager built from the FiRe manager and application info. It re-raises that
 * manager's five events through its own events, and it passes start and cancel requests straight
 * through. Start and per-file events are forwarded with their original arguments. Progress and
 * completion events are repacked into FireDownloadTaskChangedEventArgs snapshots of the task. On
 * completion, an IOException whose low 16 HRESULT bits hold a disk-full code is replaced by a
 * ConnNotEnoughSpaceOnTheDiskException that describes the total size, the bytes still missing and
 * the target drive.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.DataPackages.DownloadManager;
using Nokia.CareSuite.FiRe;
using Nokia.Enterprise.Repository;

namespace ElmeNia.Connectivity.Castor.FireServer
{
    /// <summary>
    /// Wrapper class for Nokia.CareSuite.DataPackages.DownloadManager.DownloadManager
    /// </summary>
    public class FireDownloadManager
    {
        private readonly DownloadManager downloadManager;

        public event EventHandler<FireDownloadTaskChangedEventArgs> DownloadCompleted;
        public event EventHandler<FireDownloadTaskChangedEventArgs> DownloadProgressChanged;
        public event EventHandler<DownloadTaskChangedEventArgs> DownloadStarted;
        public event EventHandler<TaskFileDownloadEventArgs<FileDownloadCompletedEventArgs>> FileDownloadCompleted;
        public event EventHandler<TaskFileDownloadEventArgs<FileDownloadStartedEventArgs>> FileDownloadStarted;

        public FireDownloadManager(FiReManager fireManager,
            ApplicationInfo applicationInfo)
        {
            this.downloadManager = new DownloadManager(fireManager, applicationInfo);
            this.downloadManager.DownloadCompleted += DownloadManagerOnDownloadCompleted;
            this.downloadManager.DownloadProgressChanged += DownloadManagerOnDownloadProgressChanged;
            this.downloadManager.DownloadStarted += DownloadManagerOnDownloadStarted;
            this.downloadManager.FileDownloadCompleted += DownloadManagerOnFileDownloadCompleted;
            this.downloadManager.FileDownloadStarted += DownloadManagerOnFileDownloadStarted;
        }

        private void DownloadManagerOnFileDownloadStarted(object sender, TaskFileDownloadEventArgs<FileDownloadStartedEventArgs> taskFileDownloadEventArgs)
        {
            // Copying the delegate to a local before the null check keeps it from becoming null
            // between the check and the call if the last subscriber detaches on another thread;
            // the other handlers use the same pattern.
            var handler = FileDownloadStarted;
            if (handler != null)
            {
                handler(sender, taskFileDownloadEventArgs);
            }
        }

        private void DownloadManagerOnFileDownloadCompleted(object sender, TaskFileDownloadEventArgs<FileDownloadCompletedEventArgs> taskFileDownloadEventArgs)
        {
            var handler = this.FileDownloadCompleted;
            if (handler != null)
            {
                handler(sender, taskFileDownloadEventArgs);
            }
        }

        private void DownloadManagerOnDownloadStarted(object sender, DownloadTaskChangedEventArgs downloadTaskChangedEventArgs)
        {
            var handler = this.DownloadStarted;
            if (handler != null)
            {
                handler(sender, downloadTaskChangedEventArgs);
            }
        }

        private void DownloadManagerOnDownloadProgressChanged(object sender, DownloadTaskChangedEventArgs downloadTaskChangedEventArgs)
        {
            var handler = DownloadProgressChanged;
            if (handler != null)
            {
                // Progress notifications carry the task's own Error unchanged; only completion may
                // substitute a different exception.
                var eventArguments = new FireDownloadTaskChangedEventArgs(downloadTaskChangedEventArgs.Task,
                                                                      downloadTaskChangedEventArgs.Task.Error);
                handler(sender, eventArguments);
            }
        }

        private void DownloadManagerOnDownloadCompleted(object sender, DownloadTaskChangedEventArgs downloadTaskChangedEventArgs)
        {
            var task = downloadTaskChangedEventArgs.Task;
            var ex = task.Error;

            // Starts as the task's error and is replaced only in the disk-full case, so every
            // other failure reaches subscribers as it was.
            var updateErr = task.Error;
            if (ex is IOException)
            {
                // The mask keeps the low 16 bits of the HRESULT, where a Win32 error code sits;
                // for example, 0x80070070 masks to 0x70, which is 112.
                long hr = Marshal.GetHRForException(ex) & ((1 << 16) - 1);
                if (hr == 39 || hr == 112) // ERROR_HANDLE_DISK_FULL or ERROR_DISK_FULL
                {
                    var driveName = Path.GetPathRoot(task.DownloadDirectory);
                    // Arguments are the total size, then the bytes still missing: with 1000 total
                    // and 400 received, the second value is 600.
                    updateErr = new Exceptions.ConnNotEnoughSpaceOnTheDiskException(task.TotalBytesToReceive, task.TotalBytesToReceive - task.BytesReceived, driveName);
                }
            }
            var handler = this.DownloadCompleted;
            if (handler != null)
            {
                // The task snapshot is taken from the original task, while the error may be the
                // substituted disk-space exception.
                var eventArguments = new FireDownloadTaskChangedEventArgs(downloadTaskChangedEventArgs.Task,
                                                                      updateErr);
                handler(sender, eventArguments);
            }
        }

        public void StartDownload(DownloadTask task)
        {
            this.downloadManager.StartDownload(task);
        }

        public void CancelDownload(DownloadTask task)
        {
            this.downloadManager.CancelDownload(task);
        }
    }
}
