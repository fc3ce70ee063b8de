// Plain stand-in of the C++/CLI wrapper around the native .idx project parser. The parser itself (a foreign
// project format) is not rebuilt; this keeps the protective-device mappings the converter hands over, per device
// and function, in the process.
using System.Collections.Generic;

namespace SkmDataParserLibCLR
{
    public class ExportFunctions
    {
        private static readonly Dictionary<string, Dictionary<string, string>> s_mappings = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>Records the library properties (name → value) that the device's function maps to; a later call replaces an earlier one.</summary>
        public int SkmAddPDMapping(string deviceName, string function, Dictionary<string, string> properties)
        {
            lock (s_mappings)
                s_mappings[Key(deviceName, function)] = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
            return 1;
        }

        private static string Key(string deviceName, string function)
        {
            return deviceName + "\u0001" + function;
        }
    }
}
