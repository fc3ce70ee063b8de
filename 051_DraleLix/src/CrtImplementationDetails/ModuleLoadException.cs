/*
 * Serializable exception that adds nothing beyond System.Exception except a message constant; its
 * constructors pass their arguments unchanged to the base.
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
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// Public text constant for a failure that follows the primary load failure; nothing in
        /// this class reads it, so it only takes effect if a caller passes it in as a message.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C+" +
            "+ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException) : 
                base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : 
                base(message)
        {
        }
    }
}

#pragma warning restore 1591
