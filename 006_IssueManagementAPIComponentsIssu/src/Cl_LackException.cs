/*
 * Common base for the lack exceptions; the base, original and related document variants derive
 * from it, so callers can catch them together.
 */
using System;

namespace IssueManagementAPI.Components.IssueManagement.CustomLackExceptions
{
    public class Cl_LackException : Exception
    {
        /// <summary>
        /// No default text here, so the message falls back to Exception's own.
        /// </summary>
        public Cl_LackException() { }
        public Cl_LackException(string message) : base(message) { }
        public Cl_LackException(string message, Exception innerException) : base(message, innerException) { }
        protected Cl_LackException(
  System.Runtime.Serialization.SerializationInfo info,
  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
