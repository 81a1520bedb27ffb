/*
 * Pairs a FiReReport with a session Guid. Both values are set once in the constructor and have
 * private setters. The class is marked Serializable so that instances can take part in .NET
 * serialization.
 */
using Nokia.CareSuite.Reporting.FiReReporting;
using System;
using System.Runtime.InteropServices;

namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    [Serializable]
    internal class FiReReportAndSessionContainer
    {
        #region Constructors

        public FiReReportAndSessionContainer(Nokia.CareSuite.Reporting.FiReReporting.FiReReport report, Guid sessionId)
        {
            FiReReport = report;
            SessionId = sessionId;
        }

        #endregion

        #region Public methods and properties

        public Nokia.CareSuite.Reporting.FiReReporting.FiReReport FiReReport { get; private set; }
        public Guid SessionId { get; private set;}

        #endregion
    }
}
