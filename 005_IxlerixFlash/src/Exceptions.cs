/*
 * Defines two serializable exception types, each with the four standard constructors, all passing
 * straight through to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ixlerix.Flash {
    [Serializable]
    public class FlashException : Exception {
        public FlashException() {}
        public FlashException(string message)
            : base(message) {}
        public FlashException(string message, Exception inner)
            : base(message, inner) {}
        /// <summary>
        /// Rebuilds the exception from serialized state during deserialization.
        /// </summary>
        protected FlashException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }

    [Serializable]
    public class FlashWrongModeException : Exception {
        public FlashWrongModeException() {}
        public FlashWrongModeException(string message)
            : base(message) {}
        public FlashWrongModeException(string message, Exception inner)
            : base(message, inner) {}
        protected FlashWrongModeException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }
}
