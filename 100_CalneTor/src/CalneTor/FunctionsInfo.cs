/*
 * Defines an attribute, allowed only on methods, that carries a name, a tool tip and a description
 * as read-only strings fixed when the attribute is applied.
 */
using System;

namespace CalneTor
{
    [AttributeUsage(AttributeTargets.Method)]
    public class FunctionsInfo : Attribute
    {
        private string functionName;
        private string description;
        private string toolTip;

        /// <summary>
        /// Tool tip comes before description in the argument list, though the fields are declared
        /// the other way round, so the last two arguments must not be swapped.
        /// </summary>
        public FunctionsInfo(string functionName, string toolTip, string description)
        {
            this.functionName = functionName;
            this.description = description;
            this.toolTip = toolTip;
        }


        public string FunctionName
        {
            get { return functionName; }
        }


        public string Description
        {
            get { return description; }
        }


        public string ToolTip
        {
            get
            {
                return toolTip;
            }
        }
    }
}
