/*
 * An exception type for the Wezen connectivity layer that can wrap another exception, keeping it
 * as BaseException and copying its HResult. The wrapped exception travels through serialization
 * under the "BaseException" key, which GetObjectData writes and the protected constructor reads
 * back.
 */
using System;
using Nokia.Wezen.Connectivity;
using Nokia.Wezen.Connectivity.FuseAdaptation;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Wezen
{
    [Serializable]
    public class WezenProgrammException : Exception
    {
        public WezenProgrammException() { }

        public WezenProgrammException(string message) : base(message){}

        public WezenProgrammException(string message, Exception innerException) : base(message, innerException){}

        protected WezenProgrammException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one GetObjectData writes.
            this.BaseException = (Exception)info.GetValue("BaseException", typeof(Exception));
        }

        /// <summary>
        /// Exposes the protected HResult; the constructor from an exception takes that exception's.
        /// </summary>
        public int GetHResult()
        {
            return HResult;
        }

        /// <summary>
        /// The ex argument must not be null, because its Message is read before the body runs.
        /// </summary>
        public WezenProgrammException(Exception ex) : base(ex.Message, ex)
        {
            this.BaseException = ex;
            // Copying the code lets GetHResult report the wrapped exception's HResult rather than
            // the default.
            this.HResult = ex.HResult;
        }

        /// <summary>
        /// Gets the base exception.
        /// </summary>
        /// <value>
        /// The base exception.
        /// </value>
        public Exception BaseException // readonly
        {
            get;
            private set;
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                return;

            // The wrapped exception is stored alongside the base Exception data so that
            // deserialization can restore BaseException.
            info.AddValue("BaseException", this.BaseException);
            base.GetObjectData(info, context);
        }
    }
}
