/*
 * A serializable exception type whose constructors each pass their message, inner exception or
 * serialized data straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ixlerix.Xfiles
{
    [Serializable]
    public class CrashFileException : Exception
    {
        public CrashFileException()
        {
        }

        public CrashFileException(string message)
            : base(message)
        {
        }

        public CrashFileException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds an instance during deserialization, with the base class restoring its stored
        /// state from info.
        /// </summary>
        protected CrashFileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
