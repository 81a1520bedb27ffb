/*
 * Declares a serializable exception with no added members; every constructor defers entirely to
 * the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnException : Exception
    {
        public ConnException()
            : base()
        {
        }

        public ConnException(string message)
            : base(message)
        {
        }

        public ConnException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Needed so the [Serializable] type can be rebuilt from a serialized stream.
        /// </summary>
        protected ConnException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
