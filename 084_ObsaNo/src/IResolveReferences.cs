/*
 * Declares host services for running code: tag lookup by component, ids and variable name, a
 * string dictionary, typed control-tag writes, engine flags and process launch.
 */
using System;
using System.Runtime.InteropServices;

namespace ObsaNo
{
    public interface IResolveReferences
    {
        /// <summary>
        /// Returns an IntPtr rather than a managed object, so callers read the tag data from
        /// unmanaged memory, for example with Marshal.
        /// </summary>
        IntPtr ResolveTag(string compName, UInt32 dbid, UInt32 dbiid, string varName);
        void TagUpdated(string compName, UInt32 dbid, UInt32 dbiid, string varName);

        string GetDictionaryValue(string key);
        void   SetDictionaryValue(string key, string value);

        /// <summary>
        /// U1 marshals the bool result as one byte, so the native side returns a single byte rather
        /// than a 4-byte BOOL.
        /// </summary>
        [return : MarshalAs(UnmanagedType.U1)]
        bool WriteControlTag_Digital(string compName,
                                     UInt32 dbid, UInt32 dbiid, string varName, Int32  value);
        [return : MarshalAs(UnmanagedType.U1)]
        bool WriteControlTag_Float  (string compName,
                                     UInt32 dbid, UInt32 dbiid, string varName, float  value);
        [return : MarshalAs(UnmanagedType.U1)]
        bool WriteControlTag_Int64  (string compName,
                                     UInt32 dbid, UInt32 dbiid, string varName, Int64  value);
        [return : MarshalAs(UnmanagedType.U1)]
        bool WriteControlTag_Double (string compName,
                                     UInt32 dbid, UInt32 dbiid, string varName, double value);

        UInt32 GetEngineFlags();

        void LaunchExternalProcess(string exeName, string args, int secondsToWaitForExeToExit);
    }
}
