using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace ImgUtils
{
    /// <summary>
    /// Exception type thrown by image support classes
    /// Prevents presentation of first chance exceptions if I throw unexpected exception types
    /// </summary>
    [Serializable()]
    public class ImgException : Exception, ISerializable
    {
        public ImgException() { }
        public ImgException(string message) : base(message) { }
               
        public ImgException(string message, Exception innerException) :
            base(message, innerException) { }
                              
        /// <summary>
        /// Needed so the exception can be rebuilt when deserialized.
        /// </summary>
        protected ImgException(SerializationInfo info, StreamingContext context) :
            base(info, context) { }
               
        /// <summary>
        /// Adds no state of its own, so serializing defers wholly to the base; callers must hold
        /// serialization formatter permission.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        { base.GetObjectData(info, context); }
    }
}
