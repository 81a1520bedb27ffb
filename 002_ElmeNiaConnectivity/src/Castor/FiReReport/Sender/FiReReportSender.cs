namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using Nokia.CareSuite.Reporting.FiReReporting;
    using Nokia.CareSuite.Diagnostics;

    /// <summary>
    /// Provides mechanism to send Fire Reports and to keep them in Application Data
    /// </summary>
    public sealed class FiReReportSender : IDisposable
    {
        private readonly ElmeNia.FiReReporting.FiReReporting fireReporting;

        private readonly IOHelper inputOutputHelper;

        private readonly WorkerHelper workerHelper;

        private Guid sessionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="FiReReportSender"/> class.
        /// </summary>
        /// <param name="fireReporting">The fire reporting.</param>
        /// <exception cref="System.ArgumentNullException">fireReporting</exception>
        public FiReReportSender(
                    ElmeNia.FiReReporting.FiReReporting fireReporting)
        {
            if (fireReporting == null)
            {
                throw new ArgumentNullException("fireReporting");
            }

            this.fireReporting = fireReporting;
            this.fireReporting.SendCompleted += this.FireReportSendCompleted;
            this.workerHelper = new WorkerHelper(this.SendOldReports);
            this.inputOutputHelper = new IOHelper();
        }

        /// <summary>
        /// Gets the fire report path.
        /// </summary>
        /// <value>
        /// The fire report path.
        /// </value>
        public string FireReportPath
        {
            get
            {
                return Path.Combine(Settings.Info.AppInfo.AppDataPath(), @"Fire Reports");
            }
        }

        /// <summary>
        /// Starts the reporting session.
        /// </summary>
        public void StartReportingSession()
        {
            this.fireReporting.StartReportingSession();
            this.sessionId = Guid.NewGuid();
        }

        /// <summary>
        /// Closes the reporting session.
        /// </summary>
        public void EndReportingSession()
        {
            this.fireReporting.EndReportingSession();
            this.sessionId = Guid.Empty;
        }

        /// <summary>
        /// Sends the asynchronous report.
        /// </summary>
        /// <param name="report">The report to send.</param>
        public void SendReport(FiReReport report)
        {
            bool handled = false;
#if DEBUG
            this.SaveInternalReport(report, ref handled);
#endif
            if (!handled)
            {
                var reportUpdate = this.fireReporting.UpdateReport(report);
                this.fireReporting.SendAsync(reportUpdate, new ReportUserState(this.sessionId));
            }
        }

        /// <summary>
        /// Deletes all reports saved in Application Data folder.
        /// </summary>
        public void DeleteAllReports()
        {
            string path = this.FireReportPath;
            var directory = new DirectoryInfo(path);
            if (!directory.Exists)
            {
                return;
            }

            // Clean sub folders first
            foreach (var subDir in directory.GetDirectories())
            {
                try
                {
                    subDir.Delete(true);
                }
                catch (Exception)
                {
                    Tracer<FiReReportSender>.WriteInformation(string.Format("Skipped {0} directory when cleaning up data", subDir));
                }
            }

            // Delete all reports
            foreach (var file in directory.GetFiles())
            {
                try
                {
                    file.Delete();
                }
                catch (Exception)
                {
                    Tracer<FiReReportSender>.WriteInformation(string.Format("Skipped {0} file when cleaning up data", file));
                }
            }
        }

        [Conditional("DEBUG")]
        private void SaveInternalReport(FiReReport report, ref bool handled)
        {
            // Save to Local AppData/<Appname>/Fire reports/Internal folder
            string destiDir = this.FireReportPath + @"\Internal\";
            this.inputOutputHelper.CreateDir(destiDir);
            DateTime dte = DateTime.Now;
            string filename = string.Format("{0:yyyyMMdd}_{1:HHmmss_ff}_{2}_{3}_{4}.xml", dte, dte, report.ProductType, report.ProductCode, report.Imei);
            var reportContainer = new FiReReportAndSessionContainer(report, this.sessionId);
            this.inputOutputHelper.SaveReport(destiDir + filename, reportContainer);
            handled = true;
        }

        /// <summary>
        /// Performs application-defined tasks associated with releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.fireReporting.SendCompleted -= this.FireReportSendCompleted;
            this.workerHelper.Dispose();
        }

        /// <summary>
        /// Send old not-sent reports.
        /// </summary>
        /// <remarks>This must be called when all active operations are completed and state is Ready</remarks>
        internal void SendOldReports(object sender, DoWorkEventArgs e)
        {
            string sourceDir = this.FireReportPath + @"\Not sent\";

            this.inputOutputHelper.CreateDir(sourceDir);
            string[] reports = this.inputOutputHelper.GetFiles(sourceDir);

            Guid lastSessionId = Guid.Empty;

            foreach (var reportPath in reports)
            {
                FiReReportAndSessionContainer reportContainer = this.inputOutputHelper.DeserializeReport(reportPath);

                if (reportContainer.SessionId != Guid.Empty)
                {
                    if (reportContainer.SessionId != lastSessionId)
                    {
                        if (lastSessionId != Guid.Empty)
                        {
                            this.fireReporting.EndReportingSession();
                        }

                        this.fireReporting.StartReportingSession();
                    }
                }
                else
                {
                    if (lastSessionId != Guid.Empty)
                    {
                        this.fireReporting.EndReportingSession();
                    }
                }

                lastSessionId = reportContainer.SessionId;

                var userState = new OldReportUserState(lastSessionId, reportPath);
                this.fireReporting.SendAsync(reportContainer.FiReReport, userState);
            }

            if (lastSessionId != Guid.Empty)
            {
                this.fireReporting.EndReportingSession();
            }
        }

        /// <summary>
        /// Saves the report which was not sent with relevant session identifier.
        /// </summary>
        /// <param name="e">The <see cref="Nokia.CareSuite.Reporting.FiReReporting.FiReReportSendCompletedEventArgs"/> instance containing the event data.</param>
        private void SaveNotSentReport(FiReReportSendCompletedEventArgs e)
        {
            // Save to Local AppData/<Appname>/Fire reports/Not sent directory
            string destiDir = this.FireReportPath + @"\Not sent\";
            this.inputOutputHelper.CreateDir(destiDir);
            DateTime dte = DateTime.Now;
            string filename = string.Format("{0:yyyyMMdd}_{1:HHmmss_ff}_{2}_{3}_{4}.dat", dte, dte, e.Report.ProductType, e.Report.ProductCode, e.Report.Imei);
            Guid sessId = this.GetSessionIdFromUserState(e.UserState);
            var reportContainer = new FiReReportAndSessionContainer(e.Report, sessId);
            this.inputOutputHelper.SerializeReport(destiDir + filename, reportContainer);
        }

        /// <summary>
        /// Saves the sent report with relevant session identifier.
        /// </summary>
        /// <param name="e">The <see cref="Nokia.CareSuite.Reporting.FiReReporting.FiReReportSendCompletedEventArgs"/> instance containing the event data.</param>
        private void SaveSentReport(FiReReportSendCompletedEventArgs e)
        {
            // Save to Local AppData/<Appname>/Fire reports/Sent directory
            string destiDir = this.FireReportPath + @"\Sent\";
            this.inputOutputHelper.CreateDir(destiDir);
            DateTime dte = DateTime.Now;
            string filename = string.Format("{0:yyyyMMdd}_{1:HHmmss_ff}_{2}_{3}_{4}.xml", dte, dte, e.Report.ProductType, e.Report.ProductCode, e.Report.Imei);
            Guid sessId = this.GetSessionIdFromUserState(e.UserState);
            var reportContainer = new FiReReportAndSessionContainer(e.Report, sessId);
            this.inputOutputHelper.SaveReport(destiDir + filename, reportContainer);
        }

        private Guid GetSessionIdFromUserState(object userState)
        {
            return ((ReportUserState)userState).SessionId;
        }

        private string GetOldReportPathFromUserState(object userState)
        {
            return ((OldReportUserState)userState).ReportPath;
        }

        private bool IsOldReport(FiReReportSendCompletedEventArgs e)
        {
            return e.UserState is OldReportUserState;
        }

        private void FireReportSendCompleted(object sender, FiReReportSendCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (this.IsOldReport(e))
                {
                    // Report is already saved, just skip it
                    return;
                }

                try
                {
                    this.SaveNotSentReport(e);
                }
                catch (Exception ex)
                {
                    Tracer<FiReReportSender>.WriteInformation("SaveNotSentReport failed: {0}", ex.Message);
                }
            }
            else
            {
                if (this.IsOldReport(e))
                {
                    try
                    {
                        Tracer<FiReReportSender>.WriteInformation("Old fire report was sent successfully.");
                        this.SaveSentReport(e);
                        string filePath = this.GetOldReportPathFromUserState(e.UserState);

                        // Finally delete the file
                        this.inputOutputHelper.DeleteFile(filePath);
                    }
                    catch (Exception ex)
                    {
                        Tracer<FiReReportSender>.WriteInformation("SaveSentReport failed: {0}", ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        Tracer<FiReReportSender>.WriteInformation("Fire report was sent successfully.");
                        this.SaveSentReport(e);
                    }
                    catch (Exception ex)
                    {
                        Tracer<FiReReportSender>.WriteInformation("SaveSentReport failed: {0}", ex.Message);
                    }

                    this.RunSendOldReportsThread();
                }
            }
        }

        private void RunSendOldReportsThread()
        {
            if (this.workerHelper.IsBusy || this.sessionId != Guid.Empty)
            {
                return;
            }

            this.workerHelper.RunWorkerAsync();
        }

        private class ReportUserState
        {
            public ReportUserState(Guid sessionId)
            {
                this.SessionId = sessionId;
            }

            public Guid SessionId { get; private set; }
        }

        private class OldReportUserState : ReportUserState
        {
            public OldReportUserState(Guid sessionId, string reportPath)
                : base(sessionId)
            {
                this.ReportPath = reportPath;
            }

            public string ReportPath { get; private set; }
        }
    }
}
