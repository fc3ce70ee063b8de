using System;
using System.Linq;

namespace UdmScriptEditor
{
    /// <summary>
    /// User C# code of a script block, with the assemblies it needs beyond the .NET ones.
    /// </summary>
    public class ScriptBlock
    {
        /// <param name="assembliesAsString">assembly paths separated by ';' or line breaks</param>
        public ScriptBlock(string assembliesAsString, string sourceCode)
        {
            SourceCode = sourceCode;
            AssemblyArray = (assembliesAsString ?? "")
                .Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();
        }

        public string SourceCode { get; private set; }
        public string[] AssemblyArray { get; private set; }
    }
}
