/*
 * Defines a serializable exception that reports a disk shortage as total bytes required, bytes
 * missing and the drive name; GetObjectData writes these three under fixed keys that the protected
 * constructor reads back by name, so the keys must match.
 */
using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.Exceptions
{
    [Serializable]
    public class ConnNotEnoughSpaceOnTheDiskException : Exception
    {
        public ConnNotEnoughSpaceOnTheDiskException()
            : base()
        {

        }

        public ConnNotEnoughSpaceOnTheDiskException(string message)
            : base(message)
        {

        }

        public ConnNotEnoughSpaceOnTheDiskException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        protected ConnNotEnoughSpaceOnTheDiskException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.AllBytesRequired = info.GetInt64("AllBytesRequired");
            this.BytesMissing = info.GetInt64("BytesMissing");
            this.DiskDrive = info.GetString("DiskDrive");
        }

        /// <summary>
        /// Chains to the parameterless base, so Message is the framework's default text rather than
        /// anything built from these values.
        /// </summary>
        public ConnNotEnoughSpaceOnTheDiskException(long allBytesRequired, long bytesMissing, string diskDrive)
        {
            this.AllBytesRequired = allBytesRequired;

            this.BytesMissing = bytesMissing;

            this.DiskDrive = diskDrive;
        }

        /// <summary>
        /// Setters are protected, so subclasses may change these values after construction.
        /// </summary>
        public long AllBytesRequired { get; protected set; }

        public long BytesMissing { get; protected set; }

        public string DiskDrive { get; protected set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info returns before the base call, so neither custom nor base state is
            // written.
            if (info == null)
            {
                return;
            }

            info.AddValue("BytesMissing", BytesMissing);
            info.AddValue("DiskDrive", DiskDrive);
            info.AddValue("AllBytesRequired", AllBytesRequired);

            base.GetObjectData(info, context);
        }
    }
}
