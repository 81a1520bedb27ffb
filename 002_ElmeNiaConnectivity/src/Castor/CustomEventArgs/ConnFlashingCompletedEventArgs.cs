using System.ComponentModel;
using static ElmeNia.Connectivity.Castor.FiReReport.DataProvider.FiReUriData;

namespace ElmeNia.Connectivity.Castor.CustomEventArgs
{
    /// <summary>
    /// Provides data for the flash completed events.
    /// </summary>
    public class ConnFlashingCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnFlashingCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="success"><c>true</c> if success; otherwise <c>false</c>.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="releaseConnection">if set to <c>true</c> [release connection].</param>
        public ConnFlashingCompletedEventArgs(bool success, string errorCode, bool releaseConnection)
            : base(null, false, null)
        {
            Success = success;
            ErrorCode = errorCode;
            ReleaseConnection = releaseConnection;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnFlashingCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="success"><c>true</c> if success; otherwise <c>false</c>.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="uriData">The fire uri data.</param>
        /// <param name="exception">The Exception.</param>
        /// <param name="releaseConnection">if set to <c>true</c> [release connection].</param>
        public ConnFlashingCompletedEventArgs(bool success, string errorCode, UriData uriData, System.Exception exception, bool releaseConnection)
            : base(null, false, null)
        {
            // Exception and UriData are settable after construction, while the outcome fields are
            // fixed.
            Success = success;
            ErrorCode = errorCode;
            UriData = uriData;
            Exception = exception;
            ReleaseConnection = releaseConnection;
        }

        /// <summary>
        /// Gets or sets a value indicating whether flashed device should be released by the unit task.
        /// </summary>
        /// <value>
        /// True when the unit task should release the flashed phone.
        /// </value>
        public bool ReleaseConnection { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ConnFlashingCompletedEventArgs"/> is success.
        /// </summary>
        /// <value>
        /// <c>true</c> if success; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; private set; }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public string ErrorCode { get; private set; }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public System.Exception Exception
        {
            // Only the longer constructor sets this; with the short one it stays null unless set
            // later.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the URI data.
        /// </summary>
        /// <value>
        /// The URI data.
        /// </value>
        public UriData UriData
        {
            // Null with the short constructor unless assigned afterwards.
            get;
            set;
        }
    }
}
