/*
 * Exception for lacks found on an original document; it derives from Cl_LackException, so a
 * handler for that type also catches it, and it only forwards to the base.
 */
using System;

namespace IssueManagementAPI.Components.IssueManagement.CustomLackExceptions
{
    public class Cl_OriginalDocumentLackException : Cl_LackException
    {
        /// <summary>
        /// The parameterless form reaches the base through the message constructor, passing a fixed
        /// Polish default text.
        /// </summary>
        public Cl_OriginalDocumentLackException() : this("Wystąpiły braki na dokumencie oryginalnym") { }
        public Cl_OriginalDocumentLackException(string message) : base(message) { }
        public Cl_OriginalDocumentLackException(string message, Exception innerException) : base(message, innerException) { }
        protected Cl_OriginalDocumentLackException(
  System.Runtime.Serialization.SerializationInfo info,
  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
