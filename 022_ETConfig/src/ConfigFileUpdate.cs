/*
 * Applies the settings held in a ConfigState object to an installation. ProcessConfig walks the
 * install folder, a fixed set of subfolders, the Windows folder and the user data folders, and
 * hands each file to ProcessFile, which picks an action from the ending of the file's name. Ini
 * files are edited through the Win32 profile functions, and .exe.config files through
 * System.Configuration and are then saved by SaveAndCopyDown. SQL scripts and one XML file are
 * rewritten as text, and chosen binaries are registered as COM servers. ShowFile gates each edit,
 * first letting MaybeCopyFileIn fetch a copy from a source folder held in static fields that
 * SetConfigFileSource or a user prompt sets. ProcessConfig then writes the playback and lock-limit
 * registry values and the toolbar file, while service installation and DCOM identities are
 * separate public calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Configuration;
using System.Collections.Generic;
using SelroVan;
using System.Xml;

namespace ETConfig
{
    public class ConfigFileUpdate
    {
        /// <summary>
        /// Receives every progress label and log line. The constructor stores it, and each instance
        /// method that reports status writes through it, so it must be non-null before any
        /// processing call.
        /// </summary>
        IMessageSink msgSink;
        /// <summary>
        /// Root folder of the configuration being applied, set by ProcessConfig on each run.
        /// Because it is static, every instance sees the value from the latest run, and
        /// MaybeCopyFileIn builds its backup-folder path from it. Names are appended to it by plain
        /// concatenation, so it is expected to end with a backslash.
        /// </summary>
        static string dirToProcess = string.Empty;
        /// <summary>
        /// Folder searched for replacement copies of files. SetConfigFileSource sets it, or
        /// MaybeCopyFileIn sets it after the user accepts the backup folder. While it is empty, no
        /// file is copied in from a source.
        /// </summary>
        static string configFileSource = string.Empty;
        /// <summary>
        /// Subfolders of configFileSource, searched in this order. The empty entry makes the source
        /// root the first place checked, and the first match wins.
        /// </summary>
        static string[] configFileSubdirs = { "", "Main", "psmssvr", "ZalleTorIntegrator", "ZalleTor" };
        /// <summary>
        /// When true, files that already exist are replaced from configFileSource as well. When
        /// false, only missing files are copied in. MaybeCopyFileIn sets it to false when it
        /// switches to the backup folder.
        /// </summary>
        static bool overwriteFromConfigSource = true;
        /// <summary>
        /// Gates all COM registration in ProcessFile. No regsvr32 or -regserver run happens unless
        /// a caller sets this to true.
        /// </summary>
        public bool shouldRegisterDlls = false;
        /// <summary>
        /// Full path of the helper executable that sets DCOM identities. While it is empty,
        /// identities are written directly under the AppId registry key. Only the public
        /// ApplyDcomIdentity sets it, and because it is static the path stays in force for every
        /// later identity call.
        /// </summary>
        static string dcomperm_exe_path = string.Empty;
        /// <summary>
        /// Maps a class id (key) to a description (value). When SetIdentityForAllUsedOpc is on, the
        /// public ApplyDcomIdentity applies the chosen identity to each entry.
        /// </summary>
        static Dictionary<string, string> dcomServers = new Dictionary<string, string>();

        // Private ini file functions
        #region ini file access

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW",
               SetLastError = true,
               CharSet = CharSet.Unicode, ExactSpelling = true,
               CallingConvention = CallingConvention.StdCall)]
        static extern int WritePrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpString,
                string lpFilename);

        /// <summary>
        /// Wide-character import for reading ini values. It fills the caller's buffer up to size
        /// characters and returns the count copied. The rest of the class calls the four-argument
        /// wrapper below, which supplies the buffer.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
              SetLastError = true,
              CharSet = CharSet.Unicode, ExactSpelling = true,
              CallingConvention = CallingConvention.StdCall)]
        static extern int GetPrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpDefaultValue,
                StringBuilder result,
                int size,
                string filePath);

        #endregion

        /// <summary>
        /// Stores only the sink. No other per-instance state is set, so shouldRegisterDlls stays
        /// false until the caller changes it, and the static fields keep whatever earlier runs left
        /// in them.
        /// </summary>
        public ConfigFileUpdate(IMessageSink msgSink)
        {
            this.msgSink = msgSink;
        }

        /// <summary>
        /// Wrapper for reading TEXT values from private ini files.
        /// </summary>
        private static string GetPrivateProfileString(string lpAppName,
                                                      string lpKeyName,
                                                      string lpDefaultValue,
                                                      string filePath)
        {
            // Uses a fixed 1024-character buffer, so a longer value comes back cut to what fits. A
            // missing key returns lpDefaultValue, and AddTool relies on an empty default to find
            // free ToolN slots.
            StringBuilder s = new StringBuilder(1024);

            GetPrivateProfileString(lpAppName, lpKeyName, lpDefaultValue, s, 1024, filePath);

            return s.ToString();
        }

        #region .NET config file section work

        /// <summary>
        /// Trims the caller's string in place through ref and reports whether anything is left.
        /// Null stays null and gives false. "  x " becomes "x" and gives true, while "   " becomes
        /// "" and gives false.
        /// </summary>
        private static bool StrHasData(ref string s)
        {
            bool retStatus = false;

            if (s != null)
            {
                s = s.Trim();
                retStatus = (s != string.Empty);
            }

            return retStatus;
        }

        /// <summary>
        /// Reads this program's own appSettings, not a target file. A missing, empty or blank value
        /// falls back to defaultValue, and a present value is returned trimmed, because StrHasData
        /// trims through ref.
        /// </summary>
        private static string GetConfigValue(string key, string defaultValue)
        {
            // Reads from default section
            string s = ConfigurationManager.AppSettings[key];
            if (!StrHasData(ref s))
                s = defaultValue;
            return s;
        }

        /// <summary>
        /// Parses an integer from appSettings and clamps it. With default 5, min 1 and max 10, the
        /// text "25" gives 10, "-3" gives 1, and "abc" or a missing key gives 5. The bounds are
        /// applied after the fallback, so a default outside the range is clamped too.
        /// </summary>
        private static int GetConfigValueInt(string key, int defaultValue, int minVal, int maxVal)
        {
            int v = defaultValue;

            // Reads from default section
            string s = ConfigurationManager.AppSettings[key];
            // A failed TryParse leaves v at 0, so the default must be assigned again here rather
            // than kept from the initialiser.
            if (!StrHasData(ref s) || !int.TryParse(s, out v))
                v = defaultValue;

            if (v < minVal)
                v = minVal;

            if (v > maxVal)
                v = maxVal;

            return v;
        }

        /// <summary>
        /// Follows the same fallback rules as the appSettings reader, but reads from an opened
        /// Configuration. Any exception while fetching the entry, such as reading Value on an
        /// absent key, counts as empty and yields defaultValue.
        /// </summary>
        unsafe private static string GetConfigValue(string key, string defaultValue, Configuration c)
        {
            string s = string.Empty;
            try
            {
                s = c.AppSettings.Settings[key].Value;
            }
            catch (Exception)
            {
                s = string.Empty;
            }

            if (!StrHasData(ref s))
                s = defaultValue;

            return s;
        }

        /// <summary>
        /// Stores the integer in its ToString form, so 5 becomes "5", using SetConfigValue's
        /// update-or-add logic.
        /// </summary>
        private static void SetConfigValueInt(string key, int value, Configuration c)
        {
            SetConfigValue(key, value.ToString(), c);
        }

        /// <summary>
        /// Changes an appSettings entry in memory only, and a null value is stored as an empty
        /// string. When the update throws, typically because the key is absent, the entry is
        /// removed and added again, so the key ends up present with the new value. SaveAndCopyDown
        /// persists the change later.
        /// </summary>
        private static void SetConfigValue(string key, string value, Configuration c)
        {
            if (value == null)
                value = string.Empty;

            try
            {
                c.AppSettings.Settings[key].Value = value;
            }
            catch (Exception)
            {
                c.AppSettings.Settings.Remove(key);
                c.AppSettings.Settings.Add(key, value);
            }
        }

        // Added 5 May 2014 to support changing the connection strings in configuration files
        private static void SetConfigValueCS(string key, string value, Configuration c)
        {
            // Sets a connectionStrings entry. Unlike the appSettings setters, it saves the file at
            // once and refreshes the cached section. When the entry is missing or the update
            // throws, the catch adds the entry if it is absent. Each caller then runs
            // SaveAndCopyDown, which writes that addition out.
            if (value == null)
                value = string.Empty;

            try
            {
                c.ConnectionStrings.ConnectionStrings[key].ConnectionString = value;
                // Passing true saves every section, not only modified ones. RefreshSection makes
                // this process reread connectionStrings from disk on its next access.
                c.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection("connectionStrings");
            }
            catch (Exception)
            {
                if (c.ConnectionStrings.ConnectionStrings[key] == null)
                    c.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(key, value));
                c.AppSettings.Settings.Remove(key);
                c.AppSettings.Settings.Add(key, value);
            }
        }

        //Use to configuration connection string when the string may inclde a mongodb replica set.
        string SelectingEntry(string ConnectionString, ConfigState cs)
        {
            // Reduces a connection string that may list several hosts to one host entry. The
            // scheme prefix is stripped. With several comma-separated hosts, the entry whose name
            // before ':' equals cs.machine is returned, otherwise the first. For
            // "a:27017,b:27017/db" (after the prefix is removed) and machine "b", the result is
            // "b:27017/db". For machine "c" it is "a:27017".
            bool found;
            ConnectionString = ConnectionString.Replace("mongodb://", "");

            // A single host skips matching and is returned as it stands, minus the prefix, with
            // any path or options after it.
            if (ConnectionString.Contains(","))  //when there are multi string machine names.
            {
                string machineName = cs.machine;

                string[] entry = ConnectionString.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string en in entry)
                {
                    
                    // Only the part before the first ':' is compared, and Equals is
                    // case-sensitive, so "B:27017" does not match machine "b". An entry without
                    // ':' is compared whole.
                    if (en.Contains(":"))
                    {
                        int idx = en.IndexOf(":");
                        string subString = en.Remove(idx);
                        found = subString.Equals(machineName);
                    }
                    else
                    {
                        found = en.Equals(machineName);
                    }
                    if (found)
                    {
                        return en;
                    }
                }
                // No host matched this machine, so the first entry is kept by cutting the string
                // at the first comma.
                int index = ConnectionString.IndexOf(",");
                ConnectionString = ConnectionString.Remove(index);
                return ConnectionString;
            }
            else
                return ConnectionString;
        }

        /// <summary>
        /// Removes an appSettings key. Removing an absent key does nothing, and any exception is
        /// ignored, so cleanup of old keys never stops the rest of the file update.
        /// </summary>
        private static void RemoveConfigValue(string key, Configuration c)
        {
            try
            {
                c.AppSettings.Settings.Remove(key);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Given an input connection string the function searches and replaces
        /// the server with the new value given.
        /// 
        /// Search criteria specifically targets either 'server=serverName' or
        /// 'Data Source=serverName'.
        /// </summary>
        /// 
        /// <param name="inStr">This is the source string to search and replace.</param>
        /// <param name="newServer">This is the new server name to fix the string.</param>
        /// 
        /// <returns>
        /// The revised string is returned to the caller.  If the source string
        /// did not contain one of the search token strings (see description) the
        /// returned string will be unchanged.
        /// </returns>
        public string SubstituteServerName(string inStr, string newServer)
        {
            try
            {
                // Each pattern needs the trailing ';' and matches case-sensitively.
                // "server=old;db=x;" becomes "server=new;db=x;", while "Server=old;" or a final
                // "server=old" without ';' is left alone. Every occurrence is replaced, not just
                // the first.
                inStr = Regex.Replace(inStr, @"server=[^;]*;", $"server={newServer};");
                inStr = Regex.Replace(inStr, @"Data Source=[^;]*;", $"Data Source={newServer};");
            }
            catch (Exception e)
            {
                // A regex failure, such as a null input, is logged, and the string is returned as
                // it was.
                msgSink.AddMessageToLog(e.Message);
            }
            return inStr;
        }

        /// <summary>
        /// Does nothing when the collection or the key is missing, so keys such as Snapshot3 are
        /// never created here. The change stays in memory until the caller saves the configuration.
        /// </summary>
        private void SetConnectionServer(string key, string value, Configuration c)
        {
            // All of this code exists to replace the component server in existing connectionStrings
            // so that user-specific config values (such as 'Integrated Security=SSPI') survive rebinding.
            ConnectionStringSettingsCollection cssc = c.ConnectionStrings.ConnectionStrings;
            if (cssc != null)
            {
                ConnectionStringSettings css = cssc[key];
                if (css != null)
                {
                    css.ConnectionString = SubstituteServerName(css.ConnectionString, value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Add a tool entry to an dalvivan.ini file, returning the index of the added tool
        /// </summary>
        private int AddTool(string section, string f, string toolDesc, string toolCmd, string toolArgs, int startAfter, bool replaceExistingTool )
        {
            // Scans the keys ToolN from startAfter+1 up to Tool99. It writes "desc|cmd args",
            // trimmed, into the first empty slot, or into a slot whose value starts with "desc|"
            // when replaceExistingTool is set. It returns the index written, or 0 when nothing was
            // written. Example: with Tool1 and Tool2 holding other tools and Tool3 empty, the
            // entry goes to Tool3 and 3 is returned.
            int retNum = 0;

            for( int i = startAfter+1; i < 100; i++)
            {
                string key = string.Format("Tool{0}", i);
                string s = GetPrivateProfileString(section, key, "", f);
                // The replace check comes first, so a slot with a matching description is
                // overwritten. Otherwise, a slot whose text contains toolCmd anywhere ends the
                // scan without writing, and the method returns 0. Because this is a substring
                // test, a command name that sits inside a longer one also counts as already
                // present.
                if( string.IsNullOrEmpty(s) || (replaceExistingTool && s.StartsWith(toolDesc + "|")) )
                {
                    WritePrivateProfileString(section, key, 
                        string.Format("{0}|{1} {2}", toolDesc, toolCmd, toolArgs).Trim(), f);
                    retNum = i;
                    break;
                }

                // If a tool for this exe already exists, we are done
                if( s.IndexOf(toolCmd) >= 0 )
                    break;
            }

            return retNum;
        }

        /// <summary>
        /// Add a tool entry to an dalvivan.ini file, returning the index of the added tool
        /// </summary>
        private int AddTool(string section, string f, string toolDesc, string toolCmd, string toolArgs, int startAfter)
        {
            // Overload that never replaces existing entries.
            return AddTool(section, f, toolDesc, toolCmd, toolArgs, startAfter, false);
        }

        /// <summary>
        /// Given an executable include the whole path at [executableFilename] 
        /// and an arguments string, run the process and wait for it to complete.
        /// 
        /// Returns the executable return code.
        /// </summary>
        /// 
        /// <param name="executableFilename"></param>
        /// <param name="arguments"></param>
        /// 
        /// <returns></returns>
        public static int WaitForProcess(string executableFilename, string arguments)
        {
            // Runs the program with a hidden window, blocks the calling thread until it exits, and
            // returns its exit code. On OS major version 6 or later the runas verb requests
            // elevation, which can bring up a consent prompt.
            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = executableFilename;
            startInfo.Arguments = arguments;
            if( System.Environment.OSVersion.Version.Major >= 6 )
                startInfo.Verb = "runas";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo = startInfo;
            // Start throws when the file cannot be run or elevation is refused. The exception
            // reaches the caller, and inside ProcessFile it reaches that method's catch, which
            // shows it.
            process.Start();
            // Give some time for the process to run
            // The problem is that regsvr32 sometimes gets a shutdown exception. Particularly for PSDLBACTIVECTRL - needed by PSMSMon
            System.Threading.Thread.Sleep(200);
            // WaitForExit has no timeout, so a program that never ends holds up the whole
            // configuration run.
            process.WaitForExit();
            int returnCode = process.ExitCode;
            process.Dispose();
            return returnCode;
        }

        /// <summary>
        /// Register an executable.
        /// </summary>
        /// 
        /// <param name="f"></param>
        /// 
        /// <returns></returns>
        private int RegSvr32(string f)
        {
            // Registers a DLL silently (/s) through regsvr32 and turns exit codes 0 to 5 into
            // readable log lines. It returns the raw code so callers can retry on any non-zero
            // result.
            msgSink.AddMessageToLog(string.Format("Registering '{0}'", f));
            int returnCode = WaitForProcess("regsvr32.exe", string.Format("/s \"{0}\"", f));
            switch (returnCode)
            {
                case 0:
                    msgSink.AddMessageToLog(string.Format("Registering '{0}' - succeeded", f));
                    break;
                case 1:
                    msgSink.AddMessageToLog(string.Format("*** Bad arguments to RegSvr32 - registering '{0}'", f));
                    break;
                case 2:
                    msgSink.AddMessageToLog(string.Format("*** OLE initilization failed for '{0}'", f));
                    break;
                case 3:
                    msgSink.AddMessageToLog(string.Format("*** Failed to load the module '{0}', you may need to check for problems with dependencies.", f));
                    break;
                case 4:
                    msgSink.AddMessageToLog(string.Format("*** Can't find DllRegisterServer entry point in the file '{0}', maybe it's not a .DLL or .OCX?", f));
                    break;
                case 5:
                    msgSink.AddMessageToLog(string.Format("*** The assembly '{0}' was loaded, but the call to DllRegisterServer failed.", f));
                    break;
                default:
                    msgSink.AddMessageToLog(string.Format("*** Something went wrong registering '{0}', with Exit Code '{1}'!", f, returnCode));
                    break;
            }
            return returnCode;
        }

        private void RegSvr32_withRetry(string f)
        {
            // Makes up to four attempts and stops at the first success. Every failure, including
            // the last, is followed by a 500 ms pause, so four failures spend about two seconds
            // sleeping besides the runs. The outcome shows only in the log, because nothing is
            // returned.
            const int maxCount = 4;
            int retryCount = 0;
            while (retryCount < maxCount)
            {
                if (RegSvr32(f) != 0)
                    System.Threading.Thread.Sleep(500);
                else
                    break;

                retryCount++;
            }
        }

        /// <summary>
        /// Checks if [f] is a PM executable, and if so copies the configuration file 
        /// from the executable folder to a [projfoldwWithTrailingSlash] subfolder if it exists.
        /// </summary>
        /// 
        /// <param name="f"></param>
        /// <param name="projfolderWithTrailingSlash"></param>
        /// 
        /// <returns></returns>
        private bool CopyFileDown(string f, string projfolderWithTrailingSlash)
        {
            // Mirrors a saved X.exe.config into <dir><projfolder>X\app.config, but only when that
            // app.config already exists. It never creates folders or files. The read-only
            // attribute is cleared first so the overwrite can succeed. Returns true when a copy
            // was made.
            bool retVal = false;

            if (f.EndsWith(".exe.config", StringComparison.InvariantCultureIgnoreCase))
            {
                const int minLen = 12; // length of ".exe.config" plus the preceding slash
                int lastSlash = f.LastIndexOf('\\');
                if (lastSlash >= 0)
                {
                    string dir = f.Substring(0, lastSlash + 1);
                    // Example: for "C:\App\Tool.exe.config", lastSlash is 6 and f.Length is 22.
                    // The length 22 - 6 - 12 = 4 picks "Tool", so with "ps\" the target is
                    // "C:\App\ps\Tool\app.config".
                    string exeNoExt = f.Substring(lastSlash + 1, f.Length - lastSlash - minLen);
                    string newDir = dir + projfolderWithTrailingSlash;
                    string newName = newDir + exeNoExt + "\\app.config";
                    if (File.Exists(newName))
                    {
                        FileAttributes fileAttr = File.GetAttributes(newName);
                        if ((fileAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // Remove just the readonly attribute
                            File.SetAttributes(newName, fileAttr & ~(FileAttributes.ReadOnly));
                        }

                        msgSink.AddMessageToLog($"Copying {f} to {newName}");
                        File.Copy(f, newName, true);
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        private void CopyFileDown(string f)
        {
            bool isMatched = CopyFileDown(f, "ps\\");
            if (!isMatched)
                isMatched = CopyFileDown(f, "pm\\");
            if (!isMatched)
                CopyFileDown(f, "pm\\OPCUA\\");
        }

        /// <summary>
        /// Saves only the modified parts of c. If the direct save throws, the configuration is
        /// saved to a fresh temp file, which is then copied over f. If that also fails, the error
        /// is logged and f keeps its old contents. Any temp file that was created is deleted in the
        /// finally block.
        /// </summary>
        private void SaveConfigToFile(Configuration c, string f)
        {
            try
            {
                c.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception e)
            {
                // Cause is commonly that OPC is running with the app.config file open
                string StMsg = $"Could not save config file '{f}' directly - trying indirect: {e.GetType().Name}";
                msgSink.AddMessageToLog(StMsg);
                string tempFile = string.Empty;
                try
                {
                    tempFile = Path.GetTempFileName();
                    c.SaveAs(tempFile, ConfigurationSaveMode.Modified);
                    File.Copy(tempFile, f, true);
                }
                catch (Exception e2)
                {
                    StMsg = $"Could not save config file '{f}' indirectly (no changes saved): {e2.GetType().Name}: {e2.Message}";
                    msgSink.AddMessageToLog(StMsg);
                }
                finally
                {
                    if ( !string.IsNullOrEmpty(tempFile) )
                        File.Delete(tempFile);
                }
            }
        }

        private void SaveAndCopyDown(Configuration c, string f)
        {
            // f is the executable path. Its config sits beside it as f + ".config", the same file
            // that ConfigurationManager.OpenExeConfiguration(f) opened in the caller.
            string configName = f + ".config";

            SaveConfigToFile(c, configName);

            CopyFileDown(configName);
        }

        public static void SetConfigFileSource(string sourcePath, bool overWriteExisting)
        {
            // Sets the static source for MaybeCopyFileIn for all later runs and instances. An
            // empty path turns off copying from a source, and overWriteExisting false limits
            // copying to files that are missing.
            configFileSource = sourcePath;
            overwriteFromConfigSource = overWriteExisting;
        }

        /// <summary>
        /// Drops one trailing "d" (any case) from the base name and keeps the extension, so
        /// "etapsd.ini" becomes "dalvivan.ini". A name such as "bd.ini" also loses its "d".
        /// </summary>
        private string GetBaseNameNoD(string s)
        {
            // Only the base name before the extension is tested. "etpbd.ini" gives "etpb.ini",
            // "app.ini" comes back unchanged, and "D.ini" gives ".ini".
            string noExt = Path.GetFileNameWithoutExtension(s);
            if (noExt.EndsWith("d", StringComparison.InvariantCultureIgnoreCase))
            {
                s = noExt.Substring(0, noExt.Length - 1) + Path.GetExtension(s);
            }

            return s;
        }

        //   p - path to file
        // Looks in the config file source folder and its known subfolders for <whateverFilename>,
        // where <whateverFilename> could be: <explicit file>, dalvivan.ini, etapsd.ini, etc.
        // The exact filename match is preferred over the name without the trailing "d"
        private bool MaybeCopyFileIn(string p)
        {
            // Returns true only when a file that already existed was overwritten from the source.
            // A copy that fills in a missing file returns false, as does no copy at all. ShowFile
            // ignores the result and checks File.Exists itself.
            bool isMatched = false;
            bool exists = File.Exists(p);
            if (!String.IsNullOrEmpty(configFileSource))
            {
                // When a source is set, this block always returns. The backup-folder offer below
                // is therefore reached only when no source is set, or when an existing file must
                // not be overwritten.
                if (!exists || overwriteFromConfigSource)
                {
                    string baseName = Path.GetFileName(p);
                    string baseNameNoD = GetBaseNameNoD(baseName);
                    // In each subfolder the exact name is tried before the name without its
                    // trailing d. A candidate equal to p is skipped, so a file is never copied
                    // onto itself. For a target etpbd.ini, the order is <src>\etpbd.ini,
                    // <src>\etpb.ini, <src>\Main\etpbd.ini, <src>\Main\etpb.ini, and so on.
                    foreach (string s in configFileSubdirs)
                    {
                        string Checkpc = Path.Combine(Path.Combine(configFileSource, s), baseName);
                        string Checkpd = Path.Combine(Path.Combine(configFileSource, s), baseNameNoD);
                        if (!Checkpc.Equals(p, StringComparison.InvariantCultureIgnoreCase) &&
                            File.Exists(Checkpc))
                        {
                            msgSink.AddMessageToLog(string.Format("Copying {0} from {1}", baseName, configFileSource));
                            File.Copy(Checkpc, p, true);
                            isMatched = exists;
                            break;
                        }
                        else if (!Checkpd.Equals(p, StringComparison.InvariantCultureIgnoreCase) &&
                           File.Exists(Checkpd))
                        {
                            msgSink.AddMessageToLog(string.Format("Copying {0} from {1}", baseName, configFileSource));
                            File.Copy(Checkpd, p, true);
                            isMatched = exists;
                            break;
                        }
                    }
                    return isMatched;
                }
            }

            // With no source set, a missing file can trigger an offer to use the backup folder
            // under dirToProcess, but only if that folder exists.
            if (!exists)
            {
                // Let's see if we might want to copy ini/config files from a known backup location
                string defaultSourcePath = Path.Combine(dirToProcess, "Clean .ini and .exe.config files");
                if (Directory.Exists(defaultSourcePath))
                {
                    string StMsg = string.Format("Try to copy missing .ini and .config files from \"{0}\"?", defaultSourcePath);
                    if (MessageBox.Show(StMsg,
                                        "Copy in .ini files",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Accepting makes the backup folder the static source with overwrite off,
                        // then retries. Because the file is missing, the retry enters the branch
                        // above. The source stays set, so later missing files are copied from it
                        // without asking again. Answering No lets the question come back for the
                        // next missing file.
                        configFileSource = defaultSourcePath;
                        overwriteFromConfigSource = false;
                        isMatched = MaybeCopyFileIn(p);
                    }
                }
            }

            return isMatched;
        }

        private bool ShowFile(string f)
        {
            return ShowFile(f, true);
        }

        /// <summary>
        /// Prepares one file for editing and reports whether it can be edited. An empty name just
        /// clears the label. When processFile is false, a skip is logged and false is returned.
        /// Otherwise the file may be copied in, a missing file is reported in a dialog and in the
        /// log, and an existing one is made writable. Callers write to the file only when this
        /// returns true.
        /// </summary>
        private bool ShowFile(string f, bool processFile)
        {
            bool fileExists = false;

            if (string.IsNullOrEmpty(f))
                msgSink.SetLabelText(string.Empty);

            else
            {
                string StMsg;
                if (!processFile)
                {
                    StMsg = $"Skipping {f}";
                    msgSink.SetLabelText(StMsg);
                    msgSink.AddMessageToLog(StMsg);
                    return fileExists;
                }
                else
                {
                    StMsg = $"Processing {f}";
                    msgSink.SetLabelText(StMsg);
                    msgSink.AddMessageToLog(StMsg);
                }

                MaybeCopyFileIn(f);

                fileExists = File.Exists(f);
                if (!fileExists)
                {
                    StMsg = $"File '{f}' does not exist. Please put a copy of this file in place and apply the configuration again. If there are many configuration files missing from the target folder, consider using the \"Copy Config Files From\" feature on the Overview page.";
                    MessageBox.Show(StMsg);
                    StMsg = $"File '{f}' does not exist - skipping.";
                    msgSink.AddMessageToLog(StMsg);
                }
                else
                {
                    // Added 25 April 2012 to be sure we understand that the file is Unicode.  If it's not,
                    // change it to Unicode format
                    if (f.EndsWith(".ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A file without a recognised byte order mark is read with
                        // Encoding.Default and rewritten as UTF-16 with a byte order mark. The
                        // profile API keeps a file in wide characters only when the file already
                        // starts with that mark. WriteLine adds one trailing line break to the
                        // rewritten text.
                        Encoding currentEncoding = GetFileEncoding(f, Encoding.Default);
                        if (currentEncoding != Encoding.Unicode)
                        {
                            string fileText = File.ReadAllText(f, currentEncoding);
                            using (StreamWriter outputFile = new StreamWriter(f, false, Encoding.Unicode))
                            {
                                outputFile.WriteLine(fileText);
                            }
                        }
                    }

                    // Read-only is cleared on every existing file, not only ini files, so the
                    // later profile writes, config saves and script rewrites can succeed.
                    FileAttributes fileAttr = File.GetAttributes(f);
                    if ((fileAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // Remove just the readonly attribute
                        File.SetAttributes(f, fileAttr & ~(FileAttributes.ReadOnly));
                    }
                }
            }

            return fileExists;
        }

        /// <summary>
        /// Picks the encoding from a byte order mark in the first three bytes. EF BB BF gives UTF-8
        /// (code page 65001), FF FE gives UTF-16 little endian (1200), FE FF gives UTF-16 big
        /// endian (1201), and 2B 2F 76 gives UTF-7. Anything else, including a file shorter than a
        /// mark, returns defaultEncoding, because the unread bytes stay zero. A missing file
        /// throws.
        /// </summary>
        public static Encoding GetFileEncoding(string filename, Encoding defaultEncoding)
        {
            Encoding returnEncoding = defaultEncoding;

            // Open the file just to read the first three bytes
            using (FileStream fileReadStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // Read the BOM
                var fileBytesEncoding = new byte[3];
                fileReadStream.Read(fileBytesEncoding, 0, 3);

                // Analyze the BOM
                if (fileBytesEncoding[0] == 0xef && fileBytesEncoding[1] == 0xbb && fileBytesEncoding[2] == 0xbf)
                {
                    returnEncoding = Encoding.GetEncoding(65001); //UTF-8
                }
                else if (fileBytesEncoding[0] == 0xff && fileBytesEncoding[1] == 0xfe)    // file is Unicode
                {
                    returnEncoding = Encoding.GetEncoding(1200);
                }
                else if (fileBytesEncoding[0] == 0xfe && fileBytesEncoding[1] == 0xff)
                {
                    returnEncoding = Encoding.GetEncoding(1201);
                }
                else if (fileBytesEncoding[0] == 0x2b && fileBytesEncoding[1] == 0x2f && fileBytesEncoding[2] == 0x76)
                {
                    returnEncoding = Encoding.UTF7;
                }
            }
            return returnEncoding;
        }

        /// <summary>
        /// Add a console to the given section
        /// </summary>
        /// 
        /// <param name="sec"></param>
        /// <param name="consoleNum">Zero results in no console added</param>
        /// <param name="area"></param>
        /// <param name="zone"></param>
        /// <param name="region"></param>
        private void AddConsole(ControlSection sec, int consoleNum, string area, string zone, string region)
        {
            // Appends one console element with the given area, zone and region strings. The
            // section changes only in memory and is saved with the configuration that owns it.
            ConsoleConfigElement console = new ConsoleConfigElement();
            console.Console = consoleNum;
            console.Areas = area;
            console.Zones = zone;
            console.Regions = region;
            sec.Consoles.Add(console);
        }

        /// <summary>
        /// Values -1 and 0 become "0", and 1 or any larger value becomes "1".
        /// </summary>
        private static string ActivationString(int activationValue)
        {
            // Simplify the activation from a tri-state INTEGER to a yes/no BOOL
            return activationValue <= 0 ? "0" : "1";
        }

        /// <summary>
        /// Applies the configuration to one file, chosen by the ending of its name. Ini files are
        /// edited through the profile API, executables have their .exe.config edited, .sql scripts
        /// are rewritten, and some binaries are flagged for COM registration. The executable,
        /// script, XML and DLL cases run only when inNorritixDir is true, while the named ini cases
        /// run for any folder. Any exception is shown and logged, and the run moves on to the next
        /// file.
        /// </summary>
        unsafe private void ProcessFile(string f, ConfigState cs, bool inNorritixDir)
        {
            // The branches below set these two flags, and they are acted on after the branch
            // chain. Registration and the ini follow-up can therefore happen for files whose
            // config is never edited.
            bool registerFile = false;
            bool copyINI = false;
            f = f.Replace(Path.DirectorySeparatorChar, '\\');    // folder listings join names with '/' under Mono

            try
            {
                if (f.EndsWith("\\dalvivan.ini", StringComparison.InvariantCultureIgnoreCase) ||
                    f.EndsWith("\\etapsd.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    // dalvivan.ini and etapsd.ini get the same treatment. ShowFile is the gate, so
                    // nothing is written when the configuration lacks console data or the file is
                    // missing.
                    if (ShowFile(f, cs.HaveInfoToProcessDalvivanIni()))
                    {
                        const string sect = "Norritix PowerStation";
                        const string sectApp = "AppVariables";
                        WritePrivateProfileString(sect, "PM Server Count", cs.numServers.ToString(), f);
                        WritePrivateProfileString(sect, "PM Console Number", cs.consoleNum.ToString(), f);
                        bool isLocalServer = false;
                        // A server named "." or matching cs.machine marks this machine as a server
                        // host, which later adds the local run, close and offline tools.
                        for (int i = 0; i < cs.numServers; i++)
                        {
                            WritePrivateProfileString(sectApp, $"PM Server{i + 1}", cs.servers[i].pmServerMachine, f);
                            if (cs.servers[i].pmServerMachine == "." || cs.servers[i].pmServerMachine == cs.machine)
                                isLocalServer = true;
                        }
                        WritePrivateProfileString(sect, "PSMS Mode", cs.advConsole.PSMSMode ? "1" : "0", f);
                        WritePrivateProfileString(sectApp, "NORRITIX Logon", cs.advConsole.Logon, f);
                        WritePrivateProfileString(sect, "Accept Primary Activation", ActivationString(cs.advConsole.AcceptPrimary), f);
                        WritePrivateProfileString(sect, "Accept ILS Activation", ActivationString(cs.advConsole.AcceptILS), f);
                        WritePrivateProfileString(sect, "Accept AGC Activation", ActivationString(cs.advConsole.AcceptAGC), f);
                        WritePrivateProfileString(sect, "Accept ITS Activation", ActivationString(cs.advConsole.AcceptITS), f);
                        WritePrivateProfileString(sect, "Accept SSM Activation", ActivationString(cs.advConsole.AcceptSSM), f);
                        WritePrivateProfileString(sect, "Accept STLF Activation", ActivationString(cs.advConsole.AcceptSTLF), f);
                        WritePrivateProfileString(sectApp, "AdditionalOPCServers", cs.multiServer.AdditionalOPCServers, f);
                        // The connect type is always written as -1, whatever the configuration
                        // holds.
                        WritePrivateProfileString(sect, "OnlineProject_ConnectType", "-1", f);
                        WritePrivateProfileString(sect, "OnlineProject_GoDirectlyOnlineIfServerActive", cs.advConsole.GoDirectlyOnlineIfServerActive ? "1" : "0", f);
                        WritePrivateProfileString(sect, "OnlineProject_ShowRTToolbars", cs.advConsole.ShowRTToolbars ? "1" : "0", f);
                        WritePrivateProfileString(sectApp, "OnlineProject_GoOnlineArguments", cs.advConsole.OverrideGoOnlineArguments, f);
                        WritePrivateProfileString(sect, "TagFile_XfmrTap_ByPercent", cs.advConsole.TransformerTapTagsByPercent ? "1" : "0", f);
                        WritePrivateProfileString(sect, "TagFile_XfmrTap_PosForMinTap", cs.advConsole.TransformerTapTagsMinPosition.ToString(), f);
                        // LastSubDir is written only for a non-empty data path that does not start
                        // with a backslash. For "C:\Proj\data.txt" it becomes "C:\Proj".
                        if (!string.IsNullOrEmpty(cs.opcDemoTxt) && !cs.opcDemoTxt.StartsWith("\\"))
                        {
                            var dir = Path.GetDirectoryName(cs.opcDemoTxt);
                            WritePrivateProfileString(sectApp, "LastSubDir", dir, f);
                        }

                        // Only the word Cold, in any case, turns on going online cold. Any other
                        // StartMode value writes 0.
                        bool canGoOnlineCold = cs.multiServer.Startup.Equals("Cold", StringComparison.InvariantCultureIgnoreCase);
                        WritePrivateProfileString(sect, "OnlineProject_CanGoOnlineCold", canGoOnlineCold ? "1" : "0", f);

                        if (cs.advConsole.CreateOnlineTools)
                        {
                            // Builds the arguments for the primary online tool. Example: one local
                            // server with AcceptPrimary 1, AcceptAGC 2 and the rest 0 gives
                            // "NEWDIALOG NOAUTOCONNECT PSMS AGC". With two servers, or a remote
                            // single server, the PSMS word is left out.
                            string argsPSMS = "NEWDIALOG NOAUTOCONNECT";
                            if (cs.advConsole.AcceptPrimary > 0 && 1 == cs.numServers)
                            {
                                if (cs.servers[0].pmServerMachine == "." || cs.servers[0].pmServerMachine == cs.machine)
                                {
                                    argsPSMS += " PSMS";
                                }
                            }
                            if (cs.advConsole.AcceptAGC > 0)
                                argsPSMS += " AGC";
                            if (cs.advConsole.AcceptILS > 0)
                                argsPSMS += " ILS";
                            if (cs.advConsole.AcceptITS > 0)
                                argsPSMS += " ITS";
                            if (cs.advConsole.AcceptSSM > 0)
                                argsPSMS += " SSM";
                            if (cs.advConsole.AcceptSTLF > 0)
                                argsPSMS += " STLF";

                            const string closePSMSProcs = "PSMSServerService etuaserver etapspm opcdemo opcdemo1 opcdemo2 opcdemo3 opcarsql";

                            // Local PSMS first
                            if (isLocalServer)
                            {
                                // Each tool goes into the first free ToolN slot after the given
                                // index. Writing in this order therefore places the local run and
                                // close tools ahead of the online tools in a file with no tools
                                // yet.
                                AddTool(sectApp, f, @"&Run local PSMS", "pscmd_PSMS_RunPMServer", "-manual", 0);
                                AddTool(sectApp, f, @"Close local PSMS", "pscmd_EndProcesses", closePSMSProcs, 0);
                            }

                            int goOnlineindex = 0;
                            if (cs.advConsole.AcceptPrimary > 0)
                            {
                                // The slot used by the online tool becomes the starting point for
                                // the offline tool, so the offline tool lands after it. When no
                                // online tool was written, for example because the command was
                                // already present, the index is 0 and the search starts at Tool1.
                                goOnlineindex = AddTool(sectApp, f, @"Online (&primary)", "pscmd_PSMS_GoOnline", argsPSMS, 0);
                            }
                            if (isLocalServer)
                                AddTool(sectApp, f, @"Offline (close local PSMS)", "pscmd_PSMS_GoOffline", closePSMSProcs, goOnlineindex);

                            AddTool(sectApp, f, @"Restart PSMS", "pscmd_Restart", "", 0);

                            if (!string.IsNullOrEmpty(cs.localPath))
                            {
                                // The config tool entry is added only when cs.localPath is set and
                                // EtConfig.exe sits beside the ini. With replace on, an existing
                                // entry with the same description is rewritten rather than added a
                                // second time.
                                var f1 = Path.Combine(Path.GetDirectoryName(f), "EtConfig.exe");
                                if (File.Exists(f1))
                                    AddTool(sectApp, f, @"ET Confi&g", @"%e\EtConfig.exe|%e\EtConfig.xml", "", 0, true);
                            }
                        }
                    }
                }

                //ADDED for compatbility with both SC and PM MongoDB connection strings.
                else if (f.EndsWith("\\NorritixHmiViewer.exe", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Only the event logging connection string is updated. Passing true means this
                    // runs whenever the config file exists, with no further data check.
                    if (ShowFile(f + ".config", true))
                    {
                        Configuration c = ConfigurationManager.OpenExeConfiguration(f);

                        SetConfigValueCS("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);

                        SaveAndCopyDown(c, f);
                    }
                }

                else if (f.EndsWith("\\etapspm.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Server settings are written only for a positive server number, so serverNum
                    // 0 skips the file.
                    if (ShowFile(f, (cs.serverNum > 0)))
                    {
                        const string sectINT = "PMINTS";
                        const string sectTEXT = "PMTEXT";
                        // Same section name as sectTEXT, so every value written with either
                        // constant lands in PMTEXT.
                        const string sectGENTEXT = "PMTEXT";

                        WritePrivateProfileString(sectINT, "Server Number", cs.serverNum.ToString(), f);
                        WritePrivateProfileString(sectINT, "Delay OPC Clients", cs.advServer.OPCClientDelay.ToString(), f);
                        WritePrivateProfileString(sectINT, "Delay OPC Groups", cs.advServer.OPCGroupDelay.ToString(), f);
                        WritePrivateProfileString(sectINT, "FUNL Delay", cs.advServer.FunlDelay.ToString(), f);
                        WritePrivateProfileString(sectINT, "Count Changes", cs.advServer.CountChanges ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Persist Commands Enabled", cs.advServer.PersistCommands ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate Primary", cs.serverConsoles.AllowPrimary ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate ILS", cs.serverConsoles.AllowILS ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate AGC", cs.serverConsoles.AllowAGC ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate ITS", cs.serverConsoles.AllowITS ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate SSM", cs.serverConsoles.AllowSSM ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "Activate STLF", cs.serverConsoles.AllowSTLF ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "ControlEnabled", cs.serverConsoles.AllowControl ? "1" : "0", f);
                        WritePrivateProfileString(sectTEXT, "Primary Consoles", cs.serverConsoles.Primary, f);
                        WritePrivateProfileString(sectTEXT, "ILS Consoles", cs.serverConsoles.ILS, f);
                        WritePrivateProfileString(sectTEXT, "AGC Consoles", cs.serverConsoles.AGC, f);
                        WritePrivateProfileString(sectTEXT, "ITS Consoles", cs.serverConsoles.ITS, f);
                        WritePrivateProfileString(sectTEXT, "SSM Consoles", cs.serverConsoles.SSM, f);
                        WritePrivateProfileString(sectTEXT, "STLF Consoles", cs.serverConsoles.STLF, f);
                        WritePrivateProfileString(sectTEXT, "Control Consoles", cs.serverConsoles.Control, f);
                        WritePrivateProfileString(sectINT, "LogSLE", cs.sle.LogFlag ? "1" : "0", f);
                        // The value is inverted: RunFlag true writes "0" to Raw Data, and false
                        // writes "1".
                        WritePrivateProfileString(sectINT, "Raw Data", cs.sle.RunFlag ? "0" : "1", f);
                        WritePrivateProfileString(sectINT, "SLE Timeout", cs.sle.Timeout.ToString(), f);
                        WritePrivateProfileString(sectINT, "SLE CycleTime", cs.sle.CycleTime.ToString(), f);
                        // The format fixes the number of decimals: F2 turns 1.5 into "1.50", and
                        // the F8 and F6 formats below give eight and six decimals.
                        WritePrivateProfileString(sectGENTEXT, "ObjMultiplier", cs.sle.ObjMultiplier.ToString("F2"), f);
                        WritePrivateProfileString(sectGENTEXT, "LoadWeight", cs.sle.LoadWeight.ToString("F8"), f);
                        WritePrivateProfileString(sectGENTEXT, "PerUnitTiePDResistance", cs.sle.TiePDResistance.ToString("F6"), f);
                        WritePrivateProfileString(sectGENTEXT, "PerUnitTiePDReactance", cs.sle.TiePDReactance.ToString("F6"), f);
                        WritePrivateProfileString(sectINT, "Console_ServerScanTimeoutAlarm", cs.sle.ConsoleTimeoutAlarm.ToString(), f);
                        WritePrivateProfileString(sectINT, "Console_ServerScanTimeoutWarning", cs.sle.ConsoleTimeoutWarning.ToString(), f);
                        WritePrivateProfileString(sectINT, "Enable Server ILS", cs.serverConsoles.AllowILS ? "1" : "0", f);
                        WritePrivateProfileString(sectTEXT, "ILS PLC CB Address", cs.ils.PlcCbTag, f);
                        WritePrivateProfileString(sectINT, "ILS Delay", cs.ils.IlsDelay.ToString(), f);
                        WritePrivateProfileString(sectINT, "PLC Uses Array", cs.ils.PlcUsesArray ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "PLC Word Buffer", cs.ils.PlcWordBuffer.ToString(), f);
                        WritePrivateProfileString(sectINT, "Initial Mirror", cs.multiServer.InitialMirroring ? "1" : "0", f);
                        WritePrivateProfileString(sectTEXT, "Activator Script", cs.multiServer.CommandActivate, f);
                        WritePrivateProfileString(sectTEXT, "Deactivator Script", cs.multiServer.CommandDeactivate, f);
                        WritePrivateProfileString(sectTEXT, "RemoteLink Script", cs.multiServer.CommandRemoteLink, f);
                        WritePrivateProfileString(sectTEXT, "Mirror Changed Script", cs.multiServer.CommandMirrorChange, f);
                        WritePrivateProfileString(sectTEXT, "Image Dir", cs.multiServer.PMServerImageDir, f);
                        WritePrivateProfileString(sectINT, "SyncRead Cache", cs.advServer.SyncReadCache ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "InitialCompleteScanRate", cs.advServer.PMServerScanRate.ToString(), f);
                        WritePrivateProfileString(sectTEXT, "StartMode", cs.multiServer.Startup, f);

                        // Compute log flag values
                        uint logFlags = 0;
                        // Only bit 0x0001 is defined, so LogFlags is written as "0x0000" or
                        // "0x0001".
                        if (cs.eventLogging.IncludePrimaryConsoleWhenLogging)
                            logFlags |= 0x0001;

                        WritePrivateProfileString(sectINT, "LogFlags", string.Format("0x{0:x4}", logFlags), f);

                        // Bits for promotion and demotion logging, where AGC uses 0x0004 and ILS
                        // uses 0x0008. Example: server status changes, primary and AGC set give
                        // 0x0001|0x0002|0x0004 = 0x0007, written as "0x0007". With all seven set
                        // the value is 0x007f.
                        uint promoDemoFlags = 0;
                        if (cs.eventLogging.LogServerStatusChanges)
                            promoDemoFlags |= 0x0001;
                        if (cs.eventLogging.LogConsolePromotionPrimary)
                            promoDemoFlags |= 0x0002;
                        if (cs.eventLogging.LogConsolePromotionILS)
                            promoDemoFlags |= 0x0008;
                        if (cs.eventLogging.LogConsolePromotionAGC)
                            promoDemoFlags |= 0x0004;
                        if (cs.eventLogging.LogConsolePromotionITS)
                            promoDemoFlags |= 0x0010;
                        if (cs.eventLogging.LogConsolePromotionSSM)
                            promoDemoFlags |= 0x0020;
                        if (cs.eventLogging.LogConsolePromotionSTLF)
                            promoDemoFlags |= 0x0040;

                        WritePrivateProfileString(sectINT, "LogPromoteDemoteEvents", string.Format("0x{0:x4}", promoDemoFlags), f);

                        // The trace value is written in the same four-digit lowercase hex form, so
                        // 255 becomes "0x00ff".
                        WritePrivateProfileString(sectINT, "PMServerTrace", string.Format("0x{0:x4}", cs.eventLogging.PMServerTrace), f);

                        WritePrivateProfileString(sectINT, "AutoAcknowledgeAlarms", cs.advServer.AutoAcknowledgeAlarms ? "1" : "0", f);
                        WritePrivateProfileString(sectINT, "InitialLoadCategory", cs.advServer.InitialLoadCategory.ToString(), f);
                        WritePrivateProfileString(sectINT, "UpdateInitialLoadCategory", cs.advServer.UpdateInitialLoadCategory ? "1" : "0", f);
                    }
                }
                else if (f.EndsWith("\\opcdemo.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (ShowFile(f, cs.CanProcessOpcDemo()))
                    {
                        const string sectFILES = "Files";
                        const string sectSERVER = "Server";
                        const string sectDATABASE = "Database";
                        WritePrivateProfileString(sectFILES, "Data", cs.opcDemoTxt, f);
                        WritePrivateProfileString(sectFILES, "MonitorTextFile", cs.advServer.OPCDemoMonitorTextFile, f);
                        // InitRate is written only for a positive scan rate. Otherwise the value
                        // already in the file stays as it is.
                        if (cs.advServer.OPCDemoScanRate > 0)
                            WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.OPCDemoScanRate.ToString(), f);
                        // Each connection string is cut down to the single host entry for this
                        // machine before it is stored, as traced in SelectingEntry.
                        WritePrivateProfileString(sectDATABASE, "EventLoggingConnectionString", SelectingEntry(cs.storageLimits.MongoDBConnection, cs), f);
                        WritePrivateProfileString(sectDATABASE, "ScadaConfigurationConnectionString", SelectingEntry(cs.storageLimits.SC_MongoDBConnection, cs), f);

                    }
                }
                else if (f.EndsWith("\\opcarsql.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (ShowFile(f, cs.CanProcessOpcarsql()))
                    {
                        // The snapshot machine comes from this server's entry, with serverNum
                        // counted from 1, so serverNum 2 reads servers[1]. The database name is
                        // fixed.
                        WritePrivateProfileString("MSSQL", "Machine", cs.servers[cs.serverNum - 1].snapshotDB, f);
                        WritePrivateProfileString("MSSQL", "Database", "ETSnapshot", f);

                        const string sectSERVER = "Server";
                        WritePrivateProfileString(sectSERVER, "MaxNumDaysAttached", cs.storageLimits.ArcDaysAttached.ToString(), f);
                        WritePrivateProfileString(sectSERVER, "MaxNumDaysStorage", cs.storageLimits.ArcDaysTotal.ToString(), f);
                        WritePrivateProfileString(sectSERVER, "MaxNumMonthsAttached", cs.storageLimits.ArcMonthsAttached.ToString(), f);
                        WritePrivateProfileString(sectSERVER, "MaxNumMonthsStorage", cs.storageLimits.ArcMonthsTotal.ToString(), f);

                        if (cs.advServer.OPCDemoScanRate > 0)
                            WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.OPCDemoScanRate.ToString(), f);

                        if (cs.advServer.OPCLogFileDays > 0)
                            WritePrivateProfileString(sectSERVER, "LogDays", cs.advServer.OPCLogFileDays.ToString(), f);
                    }
                }

                else if (f.EndsWith("\\etpb.ini", StringComparison.InvariantCultureIgnoreCase) ||
                            f.EndsWith("\\etpbd.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    // This file is obsolete, but gets set for consistency
                    if (ShowFile(f, cs.CanProcessPlayback()))
                    {
                        // Writes the server count and names, then removes keys that are no longer
                        // read.
                        WritePrivateProfileString("INTS", "PM Server Count", cs.numServers.ToString(), f);

                        for (int i = 0; i < cs.numServers; i++)
                            WritePrivateProfileString("TEXT", $"PM Server{i + 1}", cs.servers[i].pmServerMachine, f);

                        WritePrivateProfileString("TEXT", "AdditionalOPCServers", cs.multiServer.AdditionalOPCServers, f);

                        WritePrivateProfileString("INTS", "GetFullSnapshotsEveryXIterations", cs.playback.FullSnapshotsIterations.ToString(), f);

                        // Remove ini file entries that are ignored (T3 16969)
                        WritePrivateProfileString("INTS", "AttachedDBs", null, f);
                        // Passing null as the value makes the profile API delete the key, so each
                        // of these calls removes its entry if present.
                        WritePrivateProfileString("INTS", "ClientNumber", null, f);
                        WritePrivateProfileString("TEXT", "ClientPipeName", null, f);
                        WritePrivateProfileString("TEXT", "ServerPipeName", null, f);
                        WritePrivateProfileString("TEXT", "DBServer", null, f);
                        WritePrivateProfileString("TEXT", "DBServerDataPath", null, f);
                    }
                }
                else if (f.EndsWith("\\etuaserver.ini", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Runs only when cs.opcua.ConsoleNum is positive, and that same number is
                    // written as ClientNumber.
                    if (ShowFile(f, cs.opcua.ConsoleNum > 0))
                    {
                        WritePrivateProfileString("INTS", "PM Server Count", cs.numServers.ToString(), f);

                        for (int i = 0; i < cs.numServers; i++)
                            WritePrivateProfileString("TEXT", $"PM Server{i + 1}", cs.servers[i].pmServerMachine, f);

                        WritePrivateProfileString("INTS", "ClientNumber", cs.opcua.ConsoleNum.ToString(), f);

                        // New group template fields
                        WritePrivateProfileString("TEXT", "GroupTemplateServerStatusView", cs.opcua.GroupTemplateServerStatusView, f);
                        WritePrivateProfileString("TEXT", "GroupTemplateServerStatusSet", cs.opcua.GroupTemplateServerStatusSet, f);
                        WritePrivateProfileString("TEXT", "GroupTemplateNodeView", cs.opcua.GroupTemplateNodeView, f);
                        WritePrivateProfileString("TEXT", "GroupTemplateTagView", cs.opcua.GroupTemplateTagView, f);
                        WritePrivateProfileString("TEXT", "GroupTemplateTagWrite", cs.opcua.GroupTemplateTagWrite, f);

                        // Multi-server parameters
                        WritePrivateProfileString("TEXT", "Image Dir", cs.multiServer.PMServerImageDir, f);	// Need this in case syncread cache is off
                    }
                }
                else if (inNorritixDir)
                {
                    if (f.EndsWith("\\dalvivan.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\DALVIVAN64.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\etapsd.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\ETEAView.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\RalmeRix.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\OpcarSQL.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\PeldaNia.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\ETUAServer.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\EtTrend.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\OtiEventPrintService_ELQ.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\eteps64.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\eteps64d.exe", StringComparison.InvariantCultureIgnoreCase)){
                        // copyINI is decided before ShowFile, so the companion ini is still
                        // processed when this config file is skipped or missing.
                        copyINI = f.EndsWith("\\dalvivan.exe", StringComparison.InvariantCultureIgnoreCase) || f.EndsWith("\\etapsd.exe", StringComparison.InvariantCultureIgnoreCase) || f.EndsWith("\\OpcarSQL.exe", StringComparison.InvariantCultureIgnoreCase) || f.EndsWith("\\eteps64.exe", StringComparison.InvariantCultureIgnoreCase) || f.EndsWith("\\eteps64d.exe", StringComparison.InvariantCultureIgnoreCase); 
                        if (ShowFile(f + ".config", cs.HaveInfoToSetServersAndDatabases()))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);

                            if (f.EndsWith("\\OpcarSQL.exe", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // This process only handles one server
                                SetConfigValueInt("PM Server Count", 1, c);
                                registerFile = shouldRegisterDlls;          // Force opcarsql to re-register if we need new time functions
                            }
                            else
                            {
                                SetConfigValueInt("PM Server Count", cs.numServers, c);
                            }

                            // Every server's name is written, even for OpcarSQL, whose count is
                            // forced to 1. The Interchange and Snapshot connection strings are
                            // rebound only where the file already has them.
                            for (int i = 0; i < cs.numServers; i++)
                            {
                                SetConfigValue($"PM Server{i + 1}", cs.servers[i].pmServerMachine, c);
                                SetConnectionServer($"Interchange{i + 1}", cs.servers[i].interchangeDB, c);
                                SetConnectionServer($"Snapshot{i + 1}", cs.servers[i].snapshotDB, c);
                            }

                            // ETUAServer also keeps its client number, group templates and image
                            // folder in its config, matching what the etuaserver.ini branch
                            // writes.
                            if (f.EndsWith("\\ETUAServer.exe", StringComparison.InvariantCultureIgnoreCase))
                            {
                                SetConfigValueInt("ClientNumber", cs.opcua.ConsoleNum, c);

                                // New group template fields - need this here too because values are not copied from 
                                // old template fields in ConfigState.cs like other fields are
                                SetConfigValue("GroupTemplateServerStatusView", cs.opcua.GroupTemplateServerStatusView, c);
                                SetConfigValue("GroupTemplateServerStatusSet", cs.opcua.GroupTemplateServerStatusSet, c);
                                SetConfigValue("GroupTemplateNodeView", cs.opcua.GroupTemplateNodeView, c);
                                SetConfigValue("GroupTemplateTagView", cs.opcua.GroupTemplateTagView, c);
                                SetConfigValue("GroupTemplateTagWrite", cs.opcua.GroupTemplateTagWrite, c);

                                // Need this here too in case syncread cache is off - not settable in Config-Tool - should always be
                                // set to one Image Directory accessible by ALL OPC clients (but could be different from PM Server Image Dir)
                                SetConfigValue("Image Dir", cs.multiServer.PMServerImageDir, c);
                            }

                            // Added should the file be a setting connection string case for ETUAServer.  T3 25947
                            if (f.EndsWith("\\ETUAServer.exe", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each call saves the file immediately. SaveAndCopyDown below
                                // saves again and mirrors the result into the project folders.
                                SetConfigValueCS("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                                SetConfigValueCS("ScadaConfigurationConnectionString", cs.storageLimits.SC_MongoDBConnection, c);
                            }

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\EtPb.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\EtPbD.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OPCDemo.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // EtPb, EtPbD and OPCDemo need no config edit here, only the ini
                        // follow-up. Only OPCDemo.exe is registered, and only when registration is
                        // on.
                        copyINI = true;
                        registerFile = shouldRegisterDlls && f.EndsWith("\\OPCDemo.exe", StringComparison.InvariantCultureIgnoreCase);
                    }
                    else if (f.EndsWith("\\OPCDemo1.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OPCDemo2.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OPCDemo3.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OPCenum.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OPCdsql1.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OtiComDNP.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OtiComIEC61850.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OtiComModbus.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OtiComDevMon.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\opcproxy.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\opccomn_ps.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\opcdaauto.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\opcdaex.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\etsle.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\psmsxd4v.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\psmsxdps.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\psmsxdno.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\psmsxdnt.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\psmsxdvm.dll", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\pseventd.dll", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // These files need no edits. They are only registered, and only when
                        // shouldRegisterDlls is set.
                        registerFile = shouldRegisterDlls;
                    }
                    else if (f.EndsWith("\\psevent.dll", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Do not register psevent if pseventd is present
                        string pseventdCandidate = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(f), "pseventd.dll");
                        // The check looks in the same folder as psevent.dll. When both files
                        // exist, registration of psevent.dll is skipped and a warning is logged.
                        bool debugExists = File.Exists(pseventdCandidate);
                        registerFile = shouldRegisterDlls && !debugExists;

                        if (debugExists)
                        {
                            string StMsg = $"Warning: '{f}' - pseventd.dll also exists.";
                            msgSink.AddMessageToLog(StMsg);
                        }
                    }
                    else if (f.EndsWith("\\EventViewer.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Here the connection string is written as an appSettings key, not under
                        // connectionStrings. Apart from the file existing, no data gate applies.
                        if (ShowFile(f + ".config"))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            SetConfigValue("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\ZalleTorIntegrator.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f + ".config"))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            // Three connection strings go to connectionStrings, each saved as it
                            // is set, while the binaries folder goes to appSettings.
                            SetConfigValueCS("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                            SetConfigValueCS("ScadaConfigurationConnectionString", cs.storageLimits.SC_MongoDBConnection, c);
                            SetConfigValueCS("ScadaLibraryConnectionString", cs.storageLimits.SL_MongoDBConnection, c);
                            SetConfigValue("MongoBinariesFolder", cs.storageLimits.MongoBinariesFolder, c);
                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\OtiDSMon.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\OtiDiskSpaceMonitor.exe", StringComparison.InvariantCultureIgnoreCase) || 
                             f.EndsWith("\\OtiDiskSpaceMonitorService.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Disk monitors are configured only when a playback database server name
                        // is set.
                        if (ShowFile(f + ".config", !String.IsNullOrEmpty(cs.playback.DBServer)))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            // Percentages and the delete flag are stored as integer text, so
                            // CanDeleteSummaryDBs becomes "1" or "0".
                            SetConfigValueInt("WarningPercentage", cs.storageLimits.DiskSpaceMarginal, c);
                            SetConfigValueInt("CriticalPercentage", cs.storageLimits.DiskSpaceCritical, c);
                            SetConfigValueInt("ExtraDeletePercentage", cs.storageLimits.DiskSpaceExtra, c);
                            SetConfigValue("SqlServerInstanceName", cs.playback.DBServer, c);
                            SetConfigValueInt("CanDeleteSummaryDBs", cs.storageLimits.DSDeleteSummaryDbs ? 1 : 0, c);
                            SetConfigValue("SqlDataPath", cs.sqlDataPath, c);
                            SetConfigValue("PBSqlDataPath", cs.playback.SqlDataPath, c);
                            SetConfigValue("SqlLogsDataPath", cs.sqlLogsDataPath, c);
                            SetConfigValue("PBSqlLogsDataPath", cs.playback.SqlLogsDataPath, c);
                            SetConfigValue("AdditionalPathsToMonitor", cs.storageLimits.AdditionalPathsToMonitor, c);
                            SetConfigValue("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\DalvivanPM.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The ini follow-up is requested even when the config edit below is
                        // skipped.
                        copyINI = true;

                        if (ShowFile(f + ".config", cs.KnowServerNames() && cs.serverNum > 0))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            RemoveConfigValue("RoundTrip", c);  // These were never used
                            RemoveConfigValue("PMTimeout", c);  // These were never used
                            RemoveConfigValue("SKASend", c);    // Moved to SelroVan (pmTimers)
                            RemoveConfigValue("KATimeout", c);  // Moved to SelroVan (pmTimers)
                            // The count written is LastNonDummyServer, which can be lower than
                            // numServers, while the loop below still writes every slot.
                            SetConfigValueInt("PM Server Count", cs.LastNonDummyServer, c);
                            SetConfigValueInt("Server Number", cs.serverNum, c);

                            // Each slot gets the real machine name if the server exists, or
                            // "Dummy" if not, and a port of BasePort plus the slot's zero-based
                            // position. BasePort 5000 with three servers gives PM ConfigPort1 to 3
                            // as 5000, 5001 and 5002.
                            for (int i = 0; i < cs.numServers; i++)
                            {
                                string s = null;
                                if (cs.servers[i].exists)
                                    s = cs.servers[i].pmServerMachine;
                                else
                                    s = "Dummy";
                                SetConfigValue($"PM Server{i + 1}", s, c);
                                SetConfigValueInt($"PM ConfigPort{i + 1}", (cs.multiServer.BasePort + i), c);
                            }

                            // Slots past numServers, up to MaxServers, are removed so that a
                            // smaller server count leaves no stale entries. With numServers 2 and
                            // MaxServers 4, PM Server3, PM Server4, PM ConfigPort3 and PM
                            // ConfigPort4 are removed.
                            for (int i = cs.numServers; i < ConfigState.MaxServers; i++)
                            {
                                RemoveConfigValue($"PM Server{i + 1}", c);
                                RemoveConfigValue($"PM ConfigPort{i + 1}", c);
                            }

                            SetConfigValueInt("Remote", cs.multiServer.IsRemote ? 1 : 0, c);
                            // SKACount is the number of servers outside this group.
                            SetConfigValueInt("SKACount", (cs.numServers - cs.NumServersInThisGroup), c);

                            string tagSKA = string.Empty;
                            if (cs.multiServer.IsRemote)
                                tagSKA = cs.multiServer.SKARemoteTag;
                            else
                                tagSKA = cs.multiServer.SKABaseTag;

                            // Each server that does not exist here gets the next SKA number, but
                            // its port uses the server's own position. BasePort 5000, with server
                            // 1 present and servers 2 and 3 absent, gives SKAName1 = server 2 on
                            // port 5001 and SKAName2 = server 3 on port 5002.
                            int skaIdx = 0;
                            for (int i = 0; i < cs.numServers; i++)
                            {
                                if (!cs.servers[i].exists)
                                {
                                    skaIdx++;
                                    SetConfigValue($"SKAName{skaIdx}", cs.servers[i].pmServerMachine, c);
                                    SetConfigValueInt($"SKAPort{skaIdx}", (cs.multiServer.BasePort + i), c);
                                    SetConfigValue($"SKAGroupTag{skaIdx}", tagSKA, c);
                                }
                            }

                            // Clears the SKA slots after the last one written, up to MaxServers,
                            // for the same reason as the server slots above.
                            for (int i = skaIdx; i < ConfigState.MaxServers; i++)
                            {
                                RemoveConfigValue($"SKAName{i + 1}", c);
                                RemoveConfigValue($"SKAPort{i + 1}", c);
                                RemoveConfigValue($"SKAGroupTag{i + 1}", c);
                            }

                            // A mismatch between the count of absent servers and the outside-group
                            // count is only logged. The values written above stay.
                            if (skaIdx != (cs.numServers - cs.NumServersInThisGroup))
                                msgSink.AddMessageToLog($"Error: SKA mismatch - expected {cs.numServers - cs.NumServersInThisGroup}, got {skaIdx}");

                            // For PSMS, the consoles must use the name specified
                            ControlSection sPD = c.GetSection("pdControls") as ControlSection;
                            // The as casts give null when a section is absent or of another type.
                            // The Clear calls then throw into the outer handler, which reports the
                            // error, and this file is not saved.
                            ControlSection sGC = c.GetSection("generatorControls") as ControlSection;
                            ControlSection sGCM = c.GetSection("generatorModeControls") as ControlSection;
                            // All three console lists are rebuilt from the active ControlItems, so
                            // inactive or removed consoles disappear from the file.
                            sPD.Consoles.Clear();
                            sGC.Consoles.Clear();
                            sGCM.Consoles.Clear();
                            foreach (var con in cs.ControlItems)
                            {
                                if (con.active)
                                {
                                    // Cleanup runs on each item before its fields are read, so
                                    // whatever it changes shows in all three sections.
                                    con.Cleanup();
                                    AddConsole(sPD, con.consoleNum, con.PD_A, con.PD_Z, con.PD_R);
                                    AddConsole(sGC, con.consoleNum, con.GC_A, con.GC_Z, con.GC_R);
                                    AddConsole(sGCM, con.consoleNum, con.GCM_A, con.GCM_Z, con.GCM_R);
                                }
                            }

                            // Multi-server timing parameters
                            TimerSection sTimers = c.GetSection("pmTimers") as TimerSection;
                            // The timer values are set on the pmTimers section object in memory.
                            // They reach the file when SaveAndCopyDown saves the configuration.
                            sTimers.PMTiming.PMRoundTrip = cs.multiServer.pmRoundTrip;
                            sTimers.PMTiming.PMTimeout = cs.multiServer.pmTimeout;
                            sTimers.PMTiming.SKASend = cs.multiServer.skaSend;
                            sTimers.PMTiming.KATimeout = cs.multiServer.kaTimeout;

                            SetConfigValueCS("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                            SetConfigValueCS("ScadaConfigurationConnectionString", cs.storageLimits.SC_MongoDBConnection, c);

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\EtPMStatus.exe", StringComparison.InvariantCultureIgnoreCase) ||
                             f.EndsWith("\\ETGEMultilin.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f + ".config", cs.KnowServerNames()))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            SetConfigValueInt("PM Server Count", cs.numServers, c);

                            for (int i = 0; i < cs.numServers; i++)
                                SetConfigValue($"PM Server{i + 1}", cs.servers[i].pmServerMachine, c);

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith(".sql", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Rewrites a SQL script line by line. It replaces the server, data path,
                        // log path, snapshot file names and grant statements with this server's
                        // values, and saves only when a line changed.
                        if (ShowFile(f, cs.CanProcessSqlFile()))
                        {
                            ArrayList outStrings = new ArrayList();
                            bool changeSqlFile = false;

                            // ';' allowed in sqlConnectPermission - for some reason, it showed up in B142_RegisteredUser
                            string sqlServer = $"ETSET server={cs.servers[cs.serverNum - 1].snapshotDB}";
                            // The paths get a trailing backslash here. sqlServer uses this
                            // server's snapshot machine, with serverNum counted from 1.
                            string sqlPath = $"ETSET filepath={cs.sqlDataPath}\\";
                            string sqlLogPath = $"ETSET logfilepath={cs.sqlLogsDataPath}\\";
                            string sqlPathName = $"FILENAME='{cs.sqlDataPath}\\ETSnapshot.mdf'";
                            string sqlLogPathName = $"FILENAME='{cs.sqlLogsDataPath}\\ETSnapshot_log.LDF'";
                            // An empty permission list defaults to guest, and that default is
                            // stored back into cs.storageLimits, where later use sees it.
                            if (String.IsNullOrEmpty(cs.storageLimits.sqlConnectPermission))
                                cs.storageLimits.sqlConnectPermission = "guest";
                            string[] permissions = cs.storageLimits.sqlConnectPermission.Split(';');
                            string sqlPermissions = "";
                            // Each ';'-separated name becomes its own grant, with single quotes
                            // doubled. "guest;a'b" gives "EXEC sp_grantdbaccess 'guest' EXEC
                            // sp_grantdbaccess 'a''b' " as one line of text.
                            for (int i = 0; i < permissions.Length; i++)
                            {
                                sqlPermissions += $"EXEC sp_grantdbaccess '{permissions[i].Replace("'", "''")}' ";
                            }

                            using (StreamReader inputFile = new StreamReader(f))
                            {
                                string lineIn, lineOut;
                                while ((lineIn = inputFile.ReadLine()) != null)
                                {
                                    // Regex is used to keep case-insensitivity for the fixed patterns.
                                    // We're processing a handful of lines in a handful of files.
                                    lineOut = Regex.Replace(lineIn, @"ETSET\s+server\s*=[^\n\r]*", sqlServer);
                                    lineOut = Regex.Replace(lineOut, @"ETSET\s+filepath\s*=[^\n\r]*", sqlPath);
                                    lineOut = Regex.Replace(lineOut, @"ETSET\s+logfilepath\s*=[^\n\r]*", sqlLogPath);
                                    lineOut = Regex.Replace(lineOut, @"FILENAME\s*=\s*'[^\n\r']*ETSnapshot.mdf'", sqlPathName);
                                    lineOut = Regex.Replace(lineOut, @"FILENAME\s*=\s*'[^\n\r']*ETSnapshot_log.LDF'", sqlLogPathName);
                                    // A script with several grant lines gets the full grant list
                                    // on each of them.
                                    lineOut = Regex.Replace(lineOut, @"EXEC\s+sp_grantdbaccess\s+[^\n\r]*", sqlPermissions);
                                    if (lineOut != lineIn)
                                        changeSqlFile = true;

                                    outStrings.Add(lineOut);
                                }
                            }
                            // Files with no changed line are left untouched. A changed file is
                            // rewritten with StreamWriter's default UTF-8 encoding, and every line
                            // gets a line break.
                            if (changeSqlFile)
                            {
                                using (StreamWriter outputFile = new StreamWriter(f))
                                {
                                    foreach (string line in outStrings)
                                        outputFile.WriteLine(line);
                                }
                            }
                        }
                    }
                    else if (f.EndsWith("\\OtiComModbus.ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // These ini files share the OPCDemo gate, but InitRate here comes from the
                        // PM server scan rate rather than the OPCDemo rate.
                        if (ShowFile(f, cs.CanProcessOpcDemo()))
                        {
                            const string sectSERVER = "Server";
                            if (cs.advServer.PMServerScanRate > 0)
                                WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.PMServerScanRate.ToString(), f);

                            if (cs.advServer.OPCLogFileDays > 0)
                                WritePrivateProfileString(sectSERVER, "LogDays", cs.advServer.OPCLogFileDays.ToString(), f);


                            const string sectDATABASE = "Database";
                            //not necessary to chop down for the comp classes.
                            WritePrivateProfileString(sectDATABASE, "EventLoggingConnectionString", SelectingEntry(cs.storageLimits.MongoDBConnection, cs), f);
                            WritePrivateProfileString(sectDATABASE, "ScadaConfigurationConnectionString", SelectingEntry(cs.storageLimits.SC_MongoDBConnection, cs), f);
                        }
                    }
                    else if (f.EndsWith("\\OtiComIEC61850.ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f, cs.CanProcessOpcDemo()))
                        {
                            const string sectSERVER = "Server";
                            if (cs.advServer.PMServerScanRate > 0)
                                WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.PMServerScanRate.ToString(), f);

                            if (cs.advServer.OPCLogFileDays > 0)
                                WritePrivateProfileString(sectSERVER, "LogDays", cs.advServer.OPCLogFileDays.ToString(), f);

                            const string sectDATABASE = "Database";
                            WritePrivateProfileString(sectDATABASE, "EventLoggingConnectionString", SelectingEntry(cs.storageLimits.MongoDBConnection, cs), f);
                            WritePrivateProfileString(sectDATABASE, "ScadaConfigurationConnectionString", SelectingEntry(cs.storageLimits.SC_MongoDBConnection, cs), f);
                        }
                    }
                    else if (f.EndsWith("\\OtiComDNP.ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f, cs.CanProcessOpcDemo()))
                        {
                            const string sectMSSQL = "MSSQL";
                            // The DNP ini also records this server's snapshot machine, indexed by
                            // serverNum counted from 1.
                            WritePrivateProfileString(sectMSSQL, "Machine", cs.servers[cs.serverNum - 1].snapshotDB, f);

                            const string sectSERVER = "Server";
                            if (cs.advServer.PMServerScanRate > 0)
                                WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.PMServerScanRate.ToString(), f);

                            if (cs.advServer.OPCLogFileDays > 0)
                                WritePrivateProfileString(sectSERVER, "LogDays", cs.advServer.OPCLogFileDays.ToString(), f);

                            const string sectDATABASE = "Database";
                            WritePrivateProfileString(sectDATABASE, "EventLoggingConnectionString", SelectingEntry(cs.storageLimits.MongoDBConnection, cs), f);
                            WritePrivateProfileString(sectDATABASE, "ScadaConfigurationConnectionString", SelectingEntry(cs.storageLimits.SC_MongoDBConnection, cs), f);
                        }
                    }
                    else if (f.EndsWith("\\OtiComDevMon.ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f, cs.CanProcessOpcDemo()))
                        {
                            const string sectSERVER = "Server";
                            if (cs.advServer.PMServerScanRate > 0)
                                WritePrivateProfileString(sectSERVER, "InitRate", cs.advServer.PMServerScanRate.ToString(), f);

                            if (cs.advServer.OPCLogFileDays > 0)
                                WritePrivateProfileString(sectSERVER, "LogDays", cs.advServer.OPCLogFileDays.ToString(), f);

                            const string sectDATABASE = "Database";
                            WritePrivateProfileString(sectDATABASE, "EventLoggingConnectionString", SelectingEntry(cs.storageLimits.MongoDBConnection, cs), f);
                            WritePrivateProfileString(sectDATABASE, "ScadaConfigurationConnectionString", SelectingEntry(cs.storageLimits.SC_MongoDBConnection, cs), f);
                        }
                    }
                    else if (f.EndsWith("\\WaveformViewer.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f + ".config"))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);
                            // Only the event logging connection string is updated, as an
                            // appSettings key.
                            SetConfigValue("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);
                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\OtiLightningEventDownloadService.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\OtiLightningEventDownload.exe", StringComparison.InvariantCultureIgnoreCase) ||
                        f.EndsWith("\\ET_NX1250Comtrade.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f + ".config"))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);

                            SetConfigValue("EventLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\ET_NXComtrade.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (ShowFile(f + ".config"))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);

                            // This program receives the event logging connection under its own key
                            // name.
                            SetConfigValue("ProjectLoggingConnectionString", cs.storageLimits.MongoDBConnection, c);

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\ETComtradeRetrieve.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Unlike the other config files, the value sits in an applicationSettings
                        // section that is reached through the settings object model. If the
                        // section is missing or of another type, the cast or lookup throws into
                        // the outer handler.
                        if (ShowFile(f + ".config", true))
                        {
                            Configuration c = ConfigurationManager.OpenExeConfiguration(f);

                            // These are encrypted in V9, so we can't just change the value in the .config file,
                            // we have to use the object model used by the application to get it.
                            ConfigurationSectionGroup csg = c.GetSectionGroup("applicationSettings");
                            ConfigurationSection cs2 = csg.Sections["ETComtradeRetrieve.Properties.Settings"];

                            ClientSettingsSection css = (ClientSettingsSection)cs2;
                            SettingElement se = css.Settings.Get("EventLoggingConnectionString");
                            // The new text replaces the contents of the value element. ForceSave
                            // makes the modified-only save write this section even when it is not
                            // otherwise marked as changed.
                            se.Value.ValueXml.InnerText = cs.storageLimits.MongoDBConnection;
                            cs2.SectionInformation.ForceSave = true;

                            SaveAndCopyDown(c, f);
                        }
                    }
                    else if (f.EndsWith("\\ET_NXComtradeConfig.xml", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The XML file is edited directly, without ShowFile, so it is not logged,
                        // copied in or made writable first. Only the first conn_string element
                        // changes, and a file without one throws into the outer handler.
                        string conn = cs.storageLimits.MongoDBConnection;

                        XmlDocument XmlDoc = new XmlDocument();
                        // With no resolver, external DTDs and entities are not fetched while the
                        // document loads.
                        XmlDoc.XmlResolver = null;
                        XmlDoc.Load(f);

                        XmlNodeList elements = XmlDoc.GetElementsByTagName("conn_string");
                        elements[0].InnerText = conn;

                        XmlDoc.Save(f);
                    }
                }

                // DLLs go through regsvr32 with retries. Executables register themselves with
                // -regserver, and OpcarSQL gets an extra -silent.
                if (registerFile)
                {
                    if (f.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                        RegSvr32_withRetry(f);
                    else
                    {
                        msgSink.AddMessageToLog(string.Format("Registering '{0}'", f));
                        bool isOtiOpc = false;
                        // For the four communication server executables, a missing sibling ini
                        // turns on the ini follow-up, and a failed registration turns it back off.
                        if (f.EndsWith("\\OtiComDNP.exe", System.StringComparison.InvariantCultureIgnoreCase) ||
                            f.EndsWith("\\OtiComIEC61850.exe", System.StringComparison.InvariantCultureIgnoreCase) ||
                            f.EndsWith("\\OtiComModbus.exe", System.StringComparison.InvariantCultureIgnoreCase) ||
                            f.EndsWith("\\OtiComDevMon.exe", System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            isOtiOpc = true;

                            string OtiOpcINITestPath = System.IO.Path.ChangeExtension(f, "ini");
                            if (!File.Exists(OtiOpcINITestPath))
                            {
                                copyINI = true;
                            }
                        }

                        string command = "-regserver";
                        if (f.EndsWith("\\OpcarSQL.exe", System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            command = "-silent -regserver";
                        }

                        int returnCode = WaitForProcess(f, command);

                        // Only these four executables clear copyINI on failure. Other executables
                        // keep their copyINI setting whatever the exit code.
                        if (isOtiOpc && returnCode != 0)
                        {
                            if (copyINI)
                            {
                                copyINI = false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string StMsg = $"Error updating file {f}: {e.Message}";
                MessageBox.Show(StMsg);
                msgSink.AddMessageToLog(StMsg);
            }

            // Runs after the try block, so the ini follow-up also happens when the update above
            // threw. It acts only when the sibling ini is missing, and processing it lets ShowFile
            // copy one in from the source before editing. An .ini name never sets copyINI, so the
            // recursion goes one level deep.
            if (copyINI)
            {
                string iniName = Path.ChangeExtension(f, "ini");

                if (!File.Exists(iniName))	// See T3 30128: There are a number of problems with:
                                            //                       1. OPCDemo copying INIs for non-OTI OPC servers from the \Etap12 directory
                                            //                       2. The win2k8 install unsupported OPC servers to c:\Program Files when they should go into (x86)
                                            //                       3. Copy down is supposed to be mainly for user binaries, not for any NorritixX directory files (see end of call chain)
                    ProcessFile(iniName, cs, inNorritixDir);
            }
        }

        /// <summary>
        /// Writes the playback client settings into one opened key, and a null key is ignored. For
        /// machine PC1 and console 2 the pipe name becomes \\PC1\pipe\dalvivan_console2. Errors are
        /// shown and logged, and values already written stay.
        /// </summary>
        unsafe private void WritePlaybackSettingsToKey(RegistryKey playbackKey, ConfigState cs)
        {
            if (playbackKey != null)
            {
                try
                {
                    playbackKey.SetValue("ClientNumber", cs.playback.ConsoleNum, RegistryValueKind.DWord);
                    playbackKey.SetValue("ClientPipeName", $"\\\\{cs.machine}\\pipe\\dalvivan_console{cs.playback.ConsoleNum}");
                    // Passing false lets the delete succeed quietly when the value is absent.
                    playbackKey.DeleteValue("ServerPipeName", false);
                    playbackKey.SetValue("DBServer", cs.playback.DBServer);
                    playbackKey.SetValue("DBServerDataPath", cs.playback.SqlDataPath);
                    playbackKey.SetValue("DBServerLogDataPath", cs.playback.SqlLogsDataPath);
                    playbackKey.SetValue(@"AttachedDBs", cs.storageLimits.PBDaysAttached, RegistryValueKind.DWord);
                    playbackKey.SetValue(@"TotalDBs", cs.storageLimits.PBDaysTotal, RegistryValueKind.DWord);
                }
                catch (Exception e)
                {
                    string StMsg = $"Error updating registry for playback settings {e.GetType().Name}: {e.Message}";
                    MessageBox.Show(StMsg);
                    msgSink.AddMessageToLog(StMsg);
                }
            }
        }

        /// <summary>
        /// Opens the local machine hive, or the one on cs.machine over the network, and writes the
        /// same settings under the native SOFTWARE path and under its Wow6432Node counterpart. This
        /// way both 32-bit and 64-bit readers find them.
        /// </summary>
        unsafe private void ProcessPlaybackRegistry(ConfigState cs)
        {
            msgSink.AddMessageToLog($"Applying Playback settings to registry on machine '{cs.machine}'");
            // RegistryKeyString is updated before each step so that the error message names the
            // key being opened when something threw.
            string RegistryKeyString = string.Empty;
            RegistryKey remoteKey = null;
            try
            {
                if (cs.IsLocalMachine())
                {
                    RegistryKeyString = "LM base key";
                    remoteKey = Registry.LocalMachine;
                }
                else
                {
                    // Remote Registry service must be running on the remote machine for this to work
                    RegistryKeyString = $"LM base key for '{cs.machine}' - requires Remote Registry service be running on that machine";
                    remoteKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, cs.machine);
                }

                RegistryKeyString = @"SOFTWARE\Operation Technology, Inc.\PSMS Playback\3.0\Configuration";
                // CreateSubKey opens the key or creates it, so the native copy is always written.
                using (RegistryKey playbackKey = remoteKey.CreateSubKey(RegistryKeyString))
                {
                    WritePlaybackSettingsToKey(playbackKey, cs);
                }

                // Added 14 July 2014 to handle processing registry keys when accessing a 64-bit registry key from a 32-bit program
                RegistryKeyString = @"SOFTWARE\Wow6432Node";
                // The Wow6432Node key is opened but never created, so on a machine without it that
                // copy is skipped.
                using (RegistryKey baseKey = remoteKey.OpenSubKey(RegistryKeyString, true))
                {
                    if (baseKey != null)
                    {
                        RegistryKeyString = @"Operation Technology, Inc.\PSMS Playback\3.0\Configuration";
                        using (RegistryKey playbackKey = baseKey.CreateSubKey(RegistryKeyString))
                        {
                            WritePlaybackSettingsToKey(playbackKey, cs);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string StMsg = $"Error opening registry for playback settings {e.GetType().Name}: {e.Message} - Key: {RegistryKeyString}";
                MessageBox.Show(StMsg);
                msgSink.AddMessageToLog(StMsg);
            }

            finally
            {
                // Skipped when opening the base key failed before remoteKey was assigned.
                if (remoteKey != null)
                    remoteKey.Close();
            }
        }

        /// <summary>
        /// Follows the same local or remote pattern as the playback writer. Both paths are only
        /// opened, never created, so only engine keys that already exist on the machine are
        /// touched.
        /// </summary>
        unsafe private void ProcessMaxLocksPerFileRegistry(ConfigState cs)
        {
            msgSink.AddMessageToLog($"Checking MaxLocksPerFile registry entry on machine '{cs.machine}'");
            string RegistryKeyString = string.Empty;
            RegistryKey remoteKey = null;
            try
            {
                if (cs.IsLocalMachine())
                {
                    RegistryKeyString = "LM base key";
                    remoteKey = Registry.LocalMachine;
                }
                else
                {
                    // Remote Registry service must be running on the remote machine for this to work
                    RegistryKeyString = $"LM base key for '{cs.machine}' - requires Remote Registry service be running on that machine";
                    remoteKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, cs.machine);
                }

                // A) For 32 bit on a 32-bit machine, the key is in the calculated location - in which case the WOW6432Node does not exist
                // B) For 32 bit on a 64 bit machine, the key is in the WOW6432Node location
                // C) For 64 bit, the key is in the same place as A, so the WOW6432Node does not exist
                RegistryKeyString = @"SOFTWARE\Microsoft\Jet\4.0\Engines\Jet 4.0";
                using (RegistryKey jetKey = remoteKey.OpenSubKey(RegistryKeyString, true))
                {
                    if(jetKey != null )
                        WriteMaxLocksPerFileSettingsToKey(jetKey, cs, RegistryKeyString);
                }
                

                // Added 14 July 2014 to handle processing registry keys when accessing a 64-bit registry key from a 32-bit program
                RegistryKeyString = @"SOFTWARE\Wow6432Node\Microsoft\Jet\4.0\Engines\Jet 4.0";
                using (RegistryKey jetKey = remoteKey.OpenSubKey(RegistryKeyString, true))
                {
                    if (jetKey != null)
                        WriteMaxLocksPerFileSettingsToKey(jetKey, cs, RegistryKeyString);
                }

            }
            catch (Exception e)
            {
                string StMsg = $"Error opening registry for MaxLocksPerFile settings {e.GetType().Name}: {e.Message} - Key: {RegistryKeyString}";
                MessageBox.Show(StMsg);
                msgSink.AddMessageToLog(StMsg);
            }

            finally
            {
                if (remoteKey != null)
                    remoteKey.Close();
            }
        }

        unsafe private void WriteMaxLocksPerFileSettingsToKey(RegistryKey jetKey, ConfigState cs, string keyString)
        {
            // jetKey = The registry key corresponding to a specific jet engine version
            object value = jetKey.GetValue("MaxLocksPerFile");
            // Only raises the value. With 9500 stored, a setting of 200000 is written and a
            // setting of 5000 is ignored. A missing value is left missing, and a value that is not
            // a DWORD makes the cast throw to the caller's handler.
            if (value != null)
            {
                int maxLocksPerFile = (int)value;
                if (cs.advConsole.MaxLocksPerFile > maxLocksPerFile)
                {
                    msgSink.AddMessageToLog($"Updating MaxLocksPerFile in '{keyString}' from {maxLocksPerFile} to {cs.advConsole.MaxLocksPerFile}");
                    jetKey.SetValue("MaxLocksPerFile", cs.advConsole.MaxLocksPerFile, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Applies one identity to one class id. A blank id is skipped, and braces are added when
        /// missing, so "ABC" becomes "{ABC}". With the helper path set, the helper runs with the
        /// identity and password on its command line. Otherwise RunAs is set or removed under
        /// HKCR\AppId\{id}.
        /// </summary>
        private void ApplyDcomIdentity(string clsid, string description,
                                       string identityString, string DcomPassword)
        {
            if (!string.IsNullOrEmpty(clsid))
                clsid = clsid.Trim();

            if (!string.IsNullOrEmpty(clsid))
            {
                msgSink.AddMessageToLog(string.Format("    clsid '{0}' - '{1}'", clsid, description));
                if (!clsid.StartsWith("{"))
                    clsid = "{" + clsid + "}";

                if (!string.IsNullOrEmpty(dcomperm_exe_path))
                {
                    string dcomCmdLine = $@"-runas {clsid} ""{identityString}"" ""{DcomPassword}""";
                    WaitForProcess(dcomperm_exe_path, dcomCmdLine);
                }
                else
                {
                    RegistryKey rk = Registry.ClassesRoot;
                    string s = $@"AppId\{clsid}";
                    using (RegistryKey k = rk.CreateSubKey(s))
                    {
                        // An empty identity or the launching-user keyword removes RunAs. The
                        // interactive-user keyword is stored as "Interactive User", and any other
                        // text is stored as the account name.
                        if (string.IsNullOrEmpty(identityString) ||
                            identityString.Equals(DCOMSettings.LaunchingUserString, System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            k.DeleteValue("RunAs", false);
                        }
                        else
                        {
                            bool isInteractiveUser = identityString.Equals(DCOMSettings.InteractiveUserString, System.StringComparison.InvariantCultureIgnoreCase);
                            if (isInteractiveUser)
                                identityString = "Interactive User";

                            k.SetValue("RunAs", identityString, RegistryValueKind.String);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// For a specific-user identity, it first requires the helper executable beside this
        /// program and asks for a password. It stops with a log line if the helper is missing, and
        /// silently if the dialog is cancelled. The identity then goes to the fixed class id list,
        /// the dcomServers entries, or both, depending on the two flags. A null cs does nothing.
        /// </summary>
        public void ApplyDcomIdentity(ConfigState cs, Form parentForm)
        {
            string DcomPassword = string.Empty;
            if (cs != null)
            {
                string identityString = cs.dcom.IdentityString;

                // If this is a specific user, request the password first
                if (cs.dcom.IsSpecificUser)
                {
                    string strExeFilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    // Setting the static path here routes this and every later identity call
                    // through the helper instead of the registry.
                    dcomperm_exe_path = System.IO.Path.Combine(strExeFilePath, "dcomperm.exe");
                    if (!File.Exists(dcomperm_exe_path))
                    {
                        dcomperm_exe_path = string.Empty;
                        msgSink.AddMessageToLog($"Error: Cannot set DCOM identity - dcomperm.exe not found");
                        return;
                    }

                    FormPassword fp = new FormPassword();
                    fp.UserName = identityString;
                    System.Windows.Forms.DialogResult result = fp.ShowDialog(parentForm);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        DcomPassword = fp.Password;
                    }
                    else
                        return;
                }

                if (cs.dcom.SetIdentityForAllLordelinOpc)
                {
                    msgSink.AddMessageToLog($"Applying DCOM identity '{identityString}' for OTI OPC components:");

                    // These are the values for OTI OPC objects from oti_guids.h
                    ApplyDcomIdentity("{13486D44-4821-11D2-A494-3CB306C10000}", "OpcEnum", identityString, DcomPassword);
                    ApplyDcomIdentity("{4C3AF7B2-5A75-4D81-BC8F-52831BDE73BB}", "OTI OPCARSQL", identityString, DcomPassword);
                    ApplyDcomIdentity("{3AE01C55-6255-11d4-AFDB-00105A8116FF}", "OTI OPCDemo", identityString, DcomPassword);
                    ApplyDcomIdentity("{3AE01C50-6255-11d4-AFDB-00105A8116FF}", "OTI OPCDemo1", identityString, DcomPassword);
                    ApplyDcomIdentity("{3AE01C51-6255-11d4-AFDB-00105A8116FF}", "OTI OPCDemo2", identityString, DcomPassword);
                    ApplyDcomIdentity("{3AE01C52-6255-11d4-AFDB-00105A8116FF}", "OTI OPCDemo3", identityString, DcomPassword);
                    ApplyDcomIdentity("{3AE01C6A-6255-11d4-AFDB-00105A8116FF}", "OTI OPCDSQL1", identityString, DcomPassword);
                    ApplyDcomIdentity("{4C3AF7B3-6A75-4D81-BC8F-52831BDE73BB}", "OTI ComDNP", identityString, DcomPassword);
                    ApplyDcomIdentity("{4C3AF7B4-6A75-4D81-BC8F-52831BDE73BB}", "OTI COMMODBUS", identityString, DcomPassword);
                    ApplyDcomIdentity("{4C3AF7B4-6A75-4D81-BC8F-52831BDE73BC}", "OTI ComIEC61850", identityString, DcomPassword);
                    ApplyDcomIdentity("{4C3AF7B5-6A75-4d81-BC8F-52831BDE73BB}", "OTI ComDevMon", identityString, DcomPassword);
                }

                // Entries come from the static dcomServers map, with the key used as class id and
                // the value as description.
                if (cs.dcom.SetIdentityForAllUsedOpc)
                {
                    msgSink.AddMessageToLog($"Applying DCOM identity '{identityString}' for OPC servers referenced by PM Server:");
                    foreach (KeyValuePair<string, string> de in dcomServers)
                    {
                        ApplyDcomIdentity(de.Key, de.Value, identityString, DcomPassword);
                    }
                }
            }
            DcomPassword = string.Empty;
        }

        /// <summary>
        /// Returns the server executable path only for the local machine. It prefers
        /// psmssvr\etapspm.exe under the processing folder, then etapspm.exe in the folder itself.
        /// An empty string means not local, not found, or cs null. PathToProcess is joined without
        /// a separator, so "C:\App\" gives "C:\App\psmssvr\etapspm.exe".
        /// </summary>
        public static string GetPSMSPath(ConfigState cs)
        {
            // Run PSMS from the executable directory to be sure we are not late-binding to some other copy of PSMS that may have been left behind
            string fileToRun = string.Empty;
            if (cs != null)
            {
                if (cs.IsLocalMachine())
                {
                    // The check for psmssvr has been moved to legacy support only.  If the file is found in the sub folder, it will
                    // remain local.  If not, we will search for it in the root folder.  This supports both older installations that 
                    // have the file in psmssvr while the newer ones have the file in the root just like the other fiels.

                    string dir1 = $@"{(cs.PathToProcess())}psmssvr\etapspm.exe";
                    if (File.Exists(dir1))
                        fileToRun = dir1;
                    else
                    {
                        dir1 = $@"{(cs.PathToProcess())}etapspm.exe";

                        if(File.Exists(dir1))
                            fileToRun = dir1;
                    }
                }
            }
            return fileToRun;
        }

        /// <summary>
        /// Re-registers the service by running the server executable with -remove, waiting three
        /// seconds, running it with -install, and waiting again. Exit codes are not checked.
        /// Nothing happens when GetPSMSPath finds no executable.
        /// </summary>
        public void InstallPSMSService(ConfigState cs)
        {
            string fileToRun = GetPSMSPath(cs);

            if (!String.IsNullOrEmpty(fileToRun))
            {
                // Per T3 12110, we can uninstall with '-remove'
                string cmdArgs = @"-remove";
                msgSink.AddMessageToLog($"Uninstalling PM Server service via '{fileToRun}'");
                WaitForProcess(fileToRun, cmdArgs);

                // Let things settle this way for 3 seconds
                System.Threading.Thread.Sleep(3000);

                cmdArgs = @"-install";
                msgSink.AddMessageToLog($"Installing PM Server service via '{fileToRun}'");
                WaitForProcess(fileToRun, cmdArgs);

                // Let things settle this way for 3 seconds
                System.Threading.Thread.Sleep(3000);

                // Dependencies are given one service name per line, so text with A and B on
                // separate lines becomes the two-string value [A, B] under DependOnService. The
                // key is always written on the local machine, which matches GetPSMSPath's
                // local-only rule.
                if (!string.IsNullOrEmpty(cs.advServer.PMServerServiceDependencies))
                {
                    msgSink.AddMessageToLog($"Adding PM Server service dependencies");
                    RegistryKey remoteKey = null;
                    string RegistryKeyString = @"SYSTEM\CurrentControlSet\Services\PowerStation PSMS Service";
                    try
                    {
                        remoteKey = Registry.LocalMachine;

                        using (RegistryKey playbackKey = remoteKey.CreateSubKey(RegistryKeyString))
                        {
                            string[] serviceDependencies = cs.advServer.PMServerServiceDependencies.Split(new char[] { '\n' });
                            playbackKey.SetValue("DependOnService", serviceDependencies, RegistryValueKind.MultiString);
                        }
                    }
                    catch (Exception e)
                    {
                        string StMsg = $"Error opening registry for PM Server service settings {e.GetType().Name}: {e.Message} - Key: {RegistryKeyString}";
                        MessageBox.Show(StMsg);
                        msgSink.AddMessageToLog(StMsg);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Handles every ini under &lt;folder&gt;\OTI\DALVIVAN\12.5.0, recursively. Any exception,
        /// including one from a single file, quietly ends the whole folder.
        /// </summary>
        private void ProcessIniFilesInFolder(Environment.SpecialFolder folderEnum, ConfigState cs)
        {
            try
            {
                // Narrow the search from the user's application data folder to the ET_Sw related subdirs.
                string norritixSubDir = @"OTI\DALVIVAN\12.5.0";
                string appDataDir = Environment.GetFolderPath(folderEnum);
                string combinedFolderPath = Path.Combine(appDataDir, norritixSubDir);
                if (Directory.Exists(combinedFolderPath))
                {
                    // Apply to all user files in subfolders
                    string[] configFiles = Directory.GetFiles(combinedFolderPath, "*.ini", SearchOption.AllDirectories);
                    foreach (string f in configFiles)
                    {
                        // Passing false limits these files to the named ini cases. Other ini names
                        // in the tree fall through every branch untouched.
                        ProcessFile(f, cs, false);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        // Public functions

        public void ProcessConfig(ConfigState cs)
        {

            // Runs one configuration over its install tree in a fixed order. The order is the top
            // folder, psmssvr, SQL SCRIPTS, ZalleTor, ZalleTorIntegrator and its WaveformViewer
            // folder, and ETTrend. For the local machine it then does the Windows and user ini
            // files, followed by the registry and toolbar steps. Only the user data folders are
            // searched recursively.
            msgSink.AddMessageToLog("Processing config: " + cs.configName);
            msgSink.SetLabelText(string.Empty);
            // Stored in the static field before any ProcessFile call, because MaybeCopyFileIn
            // builds its backup-folder path from it.
            dirToProcess = cs.PathToProcess();
            if (!string.IsNullOrEmpty(dirToProcess) && Directory.Exists(dirToProcess))
            {
                // The list is taken before the Logs folder is created. It holds files only, so
                // folders are never passed to ProcessFile.
                string[] configFiles = Directory.GetFiles(dirToProcess);
                string psms = dirToProcess + "psmssvr\\";

                // A Logs folder is created under psmssvr when that folder exists, otherwise under
                // the top folder.
                if (Directory.Exists(psms))
                {
                    string dirLogsPSMS = psms + "Logs\\";
                    if (!Directory.Exists(dirLogsPSMS))
                        Directory.CreateDirectory(dirLogsPSMS);
                }
                else if (Directory.Exists(dirToProcess))
                {
                    string dirLogs = dirToProcess + "Logs\\";
                    if (!Directory.Exists(dirLogs))
                        Directory.CreateDirectory(dirLogs);
                }

                foreach (string f in configFiles)
                {
                    ProcessFile(f, cs, true);
                }

                // No need to worry about Dalvivan here, just PSMS stuff
                if (Directory.Exists(psms))
                {
                    configFiles = Directory.GetFiles(psms);
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, true);
                    }
                }

                string SQLScripts = dirToProcess + "SQL SCRIPTS\\";
                if (Directory.Exists(SQLScripts))
                {

                    configFiles = Directory.GetFiles(SQLScripts);
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, true);
                    }
                }

                string zalleTor = dirToProcess + "ZalleTor\\";
                if (Directory.Exists(zalleTor))
                {
                    configFiles = Directory.GetFiles(zalleTor);
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, true);
                    }
                }

                string zalleTorInteg = dirToProcess + "ZalleTorIntegrator\\";
                if (Directory.Exists(zalleTorInteg))
                {
                    configFiles = Directory.GetFiles(zalleTorInteg);
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, true);
                    }

                    // Add in WaveformViewer
                    zalleTorInteg += "WaveformViewer\\";
                    if (Directory.Exists(zalleTorInteg))
                    {
                        configFiles = Directory.GetFiles(zalleTorInteg);
                        foreach (string f in configFiles)
                        {
                            ProcessFile(f, cs, true);
                        }
                    }
                }

                string pseTrend = dirToProcess + "ETTrend\\"; //the new EtPSETrend executable folder
                if (Directory.Exists(pseTrend))
                {
                    configFiles = Directory.GetFiles(pseTrend);
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, true);
                    }
                }

                // Process global ini files
                if (cs.IsLocalMachine())                // LocalMachine returns true if we are unable to determine the mac
                {
                    // Apply to \windows folder
                    configFiles = Directory.GetFiles(Environment.GetEnvironmentVariable("windir"), "*.ini");
                    // Only *.ini files directly in the Windows folder are listed, and with false
                    // passed, only the named ini cases apply to them.
                    foreach (string f in configFiles)
                    {
                        ProcessFile(f, cs, false);
                    }

                    // Apply to some user folders
                    ProcessIniFilesInFolder(Environment.SpecialFolder.LocalApplicationData, cs);
                    ProcessIniFilesInFolder(Environment.SpecialFolder.ApplicationData, cs);
                    ProcessIniFilesInFolder(Environment.SpecialFolder.CommonApplicationData, cs);
                }

                // The playback registry is written only when the configuration has playback data.
                // Otherwise a skip is logged.
                if (cs.CanProcessPlayback())
                    ProcessPlaybackRegistry(cs);
                else
                    msgSink.AddMessageToLog("Skipping processing the Playback registry entries");

                // The lock limit is raised only on a console machine that has a positive setting.
                if (cs.consoleNum > 0 && cs.advConsole.MaxLocksPerFile > 0)
                    ProcessMaxLocksPerFileRegistry(cs);

                // Online toolbar configuration
                // Must test for overwrite after processing else overwrite flag will always be reset to false
                if (cs.olToolbar.Overwrite)
                {
                    // The toolbar file sits in OnlineViewer, next to the data file's folder. When
                    // it is missing, its folder and an empty file are created first, so
                    // ProcessXamlFile always receives an existing file.
                    string toolBarFile = Path.GetDirectoryName(cs.opcDemoTxt) + "\\OnlineViewer\\OnlineToolbar.xaml";
                    if (File.Exists(toolBarFile))
                    {
                        msgSink.AddMessageToLog("Processing " + toolBarFile);
                        this.msgSink.SetLabelText("Processing " + toolBarFile);
                        OnlineToolbarData.ProcessXamlFile(toolBarFile, cs);

                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(Path.GetDirectoryName(toolBarFile));
                        msgSink.AddMessageToLog("Creating " + toolBarFile);
                        this.msgSink.SetLabelText("Creating " + toolBarFile);
                        // The using block closes the new empty file at once, so it is not held
                        // open when ProcessXamlFile reads it.
                        using (File.Create(toolBarFile)) { }

                        msgSink.AddMessageToLog("Processing " + toolBarFile);
                        this.msgSink.SetLabelText("Processing " + toolBarFile);
                        OnlineToolbarData.ProcessXamlFile(toolBarFile, cs);

                    }
                }
                else
                {
                    msgSink.AddMessageToLog("Skipping OnlineToolbar.xaml process");
                }
            }
            else
            {
                msgSink.AddMessageToLog("Cannot process dir for config: " + cs.configName);
            }

            // Clears the status label and leaves a blank log line between runs.
            ShowFile(String.Empty);
            msgSink.AddMessageToLog("");
        }
    }
}
