/*
 * Declares a serializable exception that adds no state; each constructor forwards its arguments
 * unchanged to the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnDeviceNotSupportedException : Exception
    {
        public ConnDeviceNotSupportedException()
            : base()
        {

        }

        public ConnDeviceNotSupportedException(string message)
            : base(message)
        {

        }

        public ConnDeviceNotSupportedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Lets the serializer recreate the exception from the state the base class wrote.
        /// </summary>
        protected ConnDeviceNotSupportedException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
