using System;

namespace CalneTor
{
    /// <summary>
    /// An exception raised by the database functions.
    /// </summary>
    public class FunctionException : Exception
    {
        /// <summary>
        /// The parameterless constructor carries no message or inner exception.
        /// </summary>
        public FunctionException()
        {
        }
    }
}
