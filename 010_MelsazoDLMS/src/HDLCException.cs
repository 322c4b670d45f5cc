/*
 * Defines an HDLC-specific exception whose constructors pass message, inner exception or
 * serialization data straight to Exception.
 */
using System;

namespace Melsazo.DLMS
{
    /// <summary>
    /// HDLC的异常信息类型
    /// </summary>
    public class HDLCException : Exception
    {
        public HDLCException() { }
        public HDLCException(string message) : base(message) { }
        public HDLCException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Used by serialization to rebuild the exception from SerializationInfo.
        /// </summary>
        protected HDLCException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
