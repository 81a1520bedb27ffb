/*
 * Declares a serializable exception that stores nothing beyond Exception; its constructors forward
 * the message and inner exception to the base unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnReadingDeviceInfoException : Exception
    {
        public ConnReadingDeviceInfoException()
            : base()
        {

        }

        public ConnReadingDeviceInfoException(string message)
            : base(message)
        {

        }

        public ConnReadingDeviceInfoException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds an instance from serialized data that holds only base Exception state.
        /// </summary>
        protected ConnReadingDeviceInfoException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
