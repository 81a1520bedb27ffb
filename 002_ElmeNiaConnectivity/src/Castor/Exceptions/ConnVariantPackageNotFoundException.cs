/*
 * Defines a serializable exception that adds no fields; each constructor hands its arguments
 * directly to the corresponding Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnVariantPackageNotFoundException : Exception
    {
        public ConnVariantPackageNotFoundException()
            : base()
        {

        }

        public ConnVariantPackageNotFoundException(string message)
            : base(message)
        {

        }

        public ConnVariantPackageNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Invoked when the exception is deserialized; nothing beyond base Exception state needs
        /// reading.
        /// </summary>
        protected ConnVariantPackageNotFoundException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {

        }
    }
}
