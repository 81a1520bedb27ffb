using System;
using System.Threading;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.FiRe;
using Nokia.CareSuite.FiRe.Integration.Enterprise;
using Nokia.CareSuite.Reporting.FiReReporting;

namespace ElmeNia.FiReReporting
{
    /// <summary>
    /// Sends reports of phone operations to the firmware server through the shared FiRe
    /// connection, grouped in reporting sessions.
    /// </summary>
    public class FiReReporting
    {
        private readonly FiReManager fireManager;
        private readonly ApplicationInfo applicationInfo;
        private readonly EnterpriseConverter converter;
        private Guid sessionId;

        public FiReReporting(FiReManager fireManager, ApplicationInfo applicationInfo)
        {
            this.fireManager = fireManager;
            this.applicationInfo = applicationInfo;
            this.converter = new EnterpriseConverter(applicationInfo);
        }

        /// <summary>Raised when a report sent with <see cref="SendAsync"/> has reached the server or failed.</summary>
        public event EventHandler<FiReReportSendCompletedEventArgs> SendCompleted;

        /// <summary>Reports sent from now until <see cref="EndReportingSession"/> reach the server as one session.</summary>
        public void StartReportingSession()
        {
            this.sessionId = Guid.NewGuid();
        }

        public void EndReportingSession()
        {
            this.sessionId = Guid.Empty;
        }

        /// <summary>Completes a report with what the program knows: the time, and the application's version where the report has none.</summary>
        public FiReReport UpdateReport(FiReReport report)
        {
            report.TimeStamp = DateTime.Now;
            if (string.IsNullOrEmpty(report.ApplicationVersion))
            {
                report.ApplicationVersion = this.applicationInfo.ApplicationVersion.ToString();
            }

            return report;
        }

        /// <summary>
        /// Sends the report to the server of the current configuration on the thread pool, in the
        /// session open now; <see cref="SendCompleted"/> carries the user state and the failure, if any.
        /// </summary>
        public void SendAsync(FiReReport report, object userState)
        {
            Guid session = this.sessionId;
            ThreadPool.QueueUserWorkItem(unused =>
            {
                Exception error = null;
                try
                {
                    var repository = new FiReReportRepository { AccessProperties = this.converter.ToServerAccessProperties(this.fireManager.Configuration) };
                    repository.Store(report, session);
                }
                catch (Exception e)
                {
                    error = e;
                }

                var handler = this.SendCompleted;
                if (handler != null)
                {
                    handler(this, new FiReReportSendCompletedEventArgs(report, error, userState));
                }
            });
        }
    }
}
