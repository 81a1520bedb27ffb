/*
 * Declares a serializable exception that holds no data beyond what Exception stores; its
 * constructors only chain to the base.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnFlashingFileNotFoundException : Exception
    {
        public ConnFlashingFileNotFoundException()
            : base()
        {

        }

        public ConnFlashingFileNotFoundException(string message)
            : base(message)
        {

        }

        public ConnFlashingFileNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Restores the message, inner exception and other base state when the exception is
        /// deserialized.
        /// </summary>
        protected ConnFlashingFileNotFoundException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
