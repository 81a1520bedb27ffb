/*
 * Defines a serializable exception with no fields of its own; the three public constructors pass
 * their message and inner exception straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnDeviceNotSelectedException : Exception
    {
        public ConnDeviceNotSelectedException()
            : base()
        {

        }

        public ConnDeviceNotSelectedException(string message)
            : base(message)
        {

        }

        public ConnDeviceNotSelectedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Serialization constructor; only the base Exception state is restored, because nothing
        /// else is stored.
        /// </summary>
        protected ConnDeviceNotSelectedException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
