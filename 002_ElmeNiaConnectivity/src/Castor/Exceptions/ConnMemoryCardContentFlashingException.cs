/*
 * Defines a serializable exception that carries only the standard message and inner exception;
 * each constructor passes its arguments to Exception untouched.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnMemoryCardContentFlashingException : Exception
    {
        public ConnMemoryCardContentFlashingException()
            : base()
        {

        }

        public ConnMemoryCardContentFlashingException(string message)
            : base(message)
        {

        }

        public ConnMemoryCardContentFlashingException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Deserialization entry point; it adds nothing, since the type writes no extra
        /// serialization entries.
        /// </summary>
        protected ConnMemoryCardContentFlashingException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
