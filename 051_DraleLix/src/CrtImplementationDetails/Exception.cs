/*
 * Exception type that adds no members to System.Exception; each of its three constructors passes
 * its arguments straight to the matching base constructor.
 */
#pragma warning disable 1591

namespace CrtImplementationDetails
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Security;

    [Serializable()]
    internal class Exception : System.Exception
    {
        /// <summary>
        /// Serialization constructor that goes with the Serializable attribute, letting the runtime
        /// rebuild the exception from SerializationInfo.
        /// </summary>
        protected Exception(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException) : 
                base(message, innerException)
        {
        }

        public Exception(string message) : 
                base(message)
        {
        }
    }
}

#pragma warning restore 1591
