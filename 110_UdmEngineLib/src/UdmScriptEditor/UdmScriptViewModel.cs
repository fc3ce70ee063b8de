using System.Collections.Generic;
using System.Linq;

namespace UdmScriptEditor
{
    public class UdmScriptViewModel
    {
        /// <summary>The .NET assemblies that UDM models and script blocks may use without naming them.</summary>
        private static readonly string[] netAssemblies =
        {
            "System.dll", "System.Core.dll", "System.Data.dll", "System.Xml.dll", "System.Xml.Linq.dll", "Microsoft.CSharp.dll",
        };

        /// <summary>
        /// The .NET assemblies followed by the user's, each once.
        /// </summary>
        public static List<string> GetCombinedNetAndUserAssemblies(string[] userAssemblies)
        {
            return netAssemblies.Concat(userAssemblies ?? new string[0]).Distinct().ToList();
        }
    }
}
