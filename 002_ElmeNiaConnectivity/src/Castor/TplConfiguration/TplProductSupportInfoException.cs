using System;
using System.Runtime.Serialization;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// <c>TplProductSupportInfoException</c> class, inherits Exception, provide public methods for TplProductSupportInfoException.
    /// </summary>
    /// 
    [Serializable]
    public class TplProductSupportInfoException : Exception
    {
        #region [  Public operations  ]

        /// <!-- Description of TplProductSupportInfoException() -->
        /// <summary>
        ///  Default constructor of TplProductSupportInfoException class.
        /// </summary>
        public TplProductSupportInfoException()
            : base("TplProductConfigurationException") { }

        /// <!-- Description of TplProductSupportInfoException(string) -->
        /// <summary>
        ///  Constructor of TplProductSupportInfoException class.
        /// </summary>
        /// <param name="message">String message, describes the cause of the error.</param>
        public TplProductSupportInfoException(string message)
            : base(message) { }

        /// <!-- Description of TplProductSupportInfoException(string, Exception) -->
        /// <summary>
        ///  Constructor of TplProductSupportInfoException class.
        /// </summary>
        /// <param name="message">String message, describes the cause of the error.</param>
        /// <param name="innerException">Exception, The exception that is the cause of the current exception.</param>
        public TplProductSupportInfoException(string message, Exception innerException)
            : base(message, innerException) { }

        #endregion [  Public operations  ]

        #region [  Protected operations  ]

        /// <!-- Description of TplProductSupportInfoException(SerializationInfo,StreamingContext) -->
        /// <summary>
        /// Constructor of TplProductSupportInfoException class
        /// </summary>
        /// <param name="info">SerializationInfo class, sets the SerializationInfo with information about the exception.</param>
        /// <param name="context">StreamingContext class, sets the StreamingContext containing contextual information about the source or destination.</param>
        protected TplProductSupportInfoException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion [  Protected operations  ]
    }

}
