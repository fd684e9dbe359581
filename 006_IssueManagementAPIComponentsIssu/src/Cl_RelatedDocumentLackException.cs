/*
 * Exception for lacks found on a related document; it derives from Cl_LackException, so a handler
 * for that type also catches it, and it only forwards to the base.
 */
using System;

namespace IssueManagementAPI.Components.IssueManagement.CustomLackExceptions
{
    public class Cl_RelatedDocumentLackException : Cl_LackException
    {
        /// <summary>
        /// The parameterless form reaches the base through the message constructor, passing a fixed
        /// Polish default text.
        /// </summary>
        public Cl_RelatedDocumentLackException() : this("Wystąpiły braki na dokumencie powiązanym") { }
        public Cl_RelatedDocumentLackException(string message) : base(message) { }
        public Cl_RelatedDocumentLackException(string message, Exception innerException) : base(message, innerException) { }
        protected Cl_RelatedDocumentLackException(
  System.Runtime.Serialization.SerializationInfo info,
  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
