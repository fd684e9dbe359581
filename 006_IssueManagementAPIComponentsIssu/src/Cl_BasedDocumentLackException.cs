/*
 * Exception for lacks found on a base document; it derives from Cl_LackException, so one handler
 * for that type also catches it, and it adds no state of its own.
 */
using System;

namespace IssueManagementAPI.Components.IssueManagement.CustomLackExceptions
{
    public class Cl_BasedDocumentLackException : Cl_LackException
    {
        /// <summary>
        /// With no arguments it chains to the message constructor with a fixed Polish default text.
        /// </summary>
        public Cl_BasedDocumentLackException() : this("Wystąpiły braki na dokumencie bazowym") { }
        public Cl_BasedDocumentLackException(string message) : base(message) { }
        public Cl_BasedDocumentLackException(string message, Exception innerException) : base(message, innerException) { }
        protected Cl_BasedDocumentLackException(
  System.Runtime.Serialization.SerializationInfo info,
  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
