using System;
using static ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// A recovery that failed: the error code (HRESULT as hex text), the error and the report's result code.
    /// </summary>
    public class ConnRecoveryErroredEventArgs : EventArgs
    {
        public ConnRecoveryErroredEventArgs(string errorCode, Exception exception, UriData uriData)
        {
            ErrorCode = errorCode;
            Exception = exception;
            UriData = uriData;
        }

        public string ErrorCode { get; private set; }

        public Exception Exception { get; private set; }

        public UriData UriData { get; private set; }
    }
}
