/*
 * Defines a serializable exception that can carry a description and a required capacity besides
 * the message; GetObjectData and the protected constructor must use the same key strings for both
 * values, or they will not round-trip.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnMemoryCardIsNotAvailableException : Exception
    {
        public ConnMemoryCardIsNotAvailableException()
            : base()
        {

        }

        public ConnMemoryCardIsNotAvailableException(string message)
            : base(message)
        {

        }

        public ConnMemoryCardIsNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Description duplicates the message; the constructors without a capacity leave
        /// Description null and RequiredCapacity 0.
        /// </summary>
        public ConnMemoryCardIsNotAvailableException(string message, double requiredCapacity) : base(message)
        {
            this.Description = message;
            this.RequiredCapacity = requiredCapacity;
        }

        public ConnMemoryCardIsNotAvailableException(string message, double requiredCapacity, Exception innerException) : base(message, innerException)
        {
            this.Description = message;
            this.RequiredCapacity = requiredCapacity;
        }

        /// <summary>
        /// Rebuilds the instance from the two entries GetObjectData adds, reading them by the same
        /// keys.
        /// </summary>
        protected ConnMemoryCardIsNotAvailableException(SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {
            this.Description = info.GetString("Description");
            this.RequiredCapacity = info.GetDouble("RequiredCapacity");
        }

        public string Description { get; private set; }

        public double RequiredCapacity { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info returns early and skips the base call, so nothing is written.
            if (info == null)
            {
                return;
            }

            info.AddValue("Description", Description);
            info.AddValue("RequiredCapacity", RequiredCapacity);

            base.GetObjectData(info, context);
        }
    }
}
