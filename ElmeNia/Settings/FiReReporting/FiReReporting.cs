using System;
using Nokia.CareSuite.Applications;
using Nokia.CareSuite.FiRe;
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

        public FiReReporting(FiReManager fireManager, ApplicationInfo applicationInfo)
        {
            this.fireManager = fireManager;
            this.applicationInfo = applicationInfo;
        }

        /// <summary>Raised when a report sent with <see cref="SendAsync"/> has reached the server or failed.</summary>
        public event EventHandler<FiReReportSendCompletedEventArgs> SendCompleted;

        public void StartReportingSession()
        {
            throw new NotImplementedException("Reporting sessions come with the reports issue.");
        }

        public void EndReportingSession()
        {
            throw new NotImplementedException("Reporting sessions come with the reports issue.");
        }

        /// <summary>Completes a report with what the program knows (application, time, session).</summary>
        public FiReReport UpdateReport(FiReReport report)
        {
            throw new NotImplementedException("Report updating comes with the reports issue.");
        }

        public void SendAsync(FiReReport report, object userState)
        {
            throw new NotImplementedException("Sending reports comes with the reports issue.");
        }
    }
}
