/*
 * Declares static P/Invoke entry points into the native SkmDataParserLib.dll, each returning the
 * native result directly to the caller. Strings marshal as null-terminated UTF-16, and most flags
 * travel as plain 32-bit ints.
 */
using System.Runtime.InteropServices;

namespace VelneNia
{
    public class SkmDataParserMarshal
    {
        /// <summary>
        /// The DLL is located and loaded on the first call to any of these methods, which throws
        /// DllNotFoundException if it cannot be found.
        /// </summary>
        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmInitialize();

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmSetWorkingFolderPath([MarshalAs(UnmanagedType.LPWStr)] string pszFolderPath);

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmSetProjectPath([MarshalAs(UnmanagedType.LPWStr)] string pszProjectPath, int skmversion);

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmAddDrawingPath([MarshalAs(UnmanagedType.LPWStr)] string pszDrawingPath, int bSetAsMain);

        /// <summary>
        /// Both flags are ints, so callers pass numeric values rather than bool.
        /// </summary>
        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmEnableCompositeNetwork(int bEnable, int bTccImport);

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmExtractProtectiveDevices([MarshalAs(UnmanagedType.LPWStr)] string pszXmlPath);

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmSetProtectiveDeviceMapping([MarshalAs(UnmanagedType.LPWStr)] string pszSqlCePath);

        [DllImport("SkmDataParserLib.dll")]
        public static extern int SkmGenerateNorritixXmls([MarshalAs(UnmanagedType.LPWStr)] string pszMainXmlPath, [MarshalAs(UnmanagedType.LPWStr)] string pszStarXmlPath);

        /// <summary>
        /// Unlike the int flags above, this bool parameter and its return value use the default
        /// 4-byte Win32 BOOL marshaling.
        /// </summary>
        [DllImport("SkmDataParserLib.dll")]
        public static extern bool SkmEnableAutoLayout(bool bEnable);
    }
}
