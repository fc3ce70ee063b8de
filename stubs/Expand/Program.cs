// Stand-in of the Windows cabinet tool expand.exe, for the calls the converters make:
//   expand "<cab>" -D                      lists the files, one "<cab in lower case>: <name>" line each
//   expand "<cab>" -F:<name> "<dest file>"  extracts one file under a new name
//   expand "<cab>" -F:* "<folder>"          extracts every file into a folder
// The cabinet is read by cabextract (Debian package cabextract).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Expand
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: expand <cab> -D | expand <cab> -F:<name|*> <dest>");
                return 1;
            }
            string cab = Native(args[0]);
            if (string.Equals(args[1], "-D", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string name in List(cab)) Console.Write("{0}: {1}\r\n", args[0].ToLower(), name);
                return 0;
            }
            if (args[1].StartsWith("-F:", StringComparison.OrdinalIgnoreCase) && args.Length > 2)
            {
                string pattern = args[1].Substring(3);
                string dest = Native(args[2]);
                if (pattern == "*")
                {
                    Directory.CreateDirectory(dest);
                    return Run("-q -d \"" + dest + "\" \"" + cab + "\"", out _);
                }
                string tmp = Path.Combine(Path.GetTempPath(), "expand" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(tmp);
                try
                {
                    int rc = Run("-q -d \"" + tmp + "\" -F \"" + pattern + "\" \"" + cab + "\"", out _);
                    string extracted = Path.Combine(tmp, pattern);
                    if (rc != 0 || !File.Exists(extracted)) return rc == 0 ? 2 : rc;
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dest)));
                    File.Copy(extracted, dest, true);
                    return 0;
                }
                finally
                {
                    Directory.Delete(tmp, true);
                }
            }
            Console.WriteLine("expand: unknown option " + args[1]);
            return 1;
        }

        /// <summary>The file names cabextract lists ("size | date time | name" lines below a header).</summary>
        static List<string> List(string cab)
        {
            var names = new List<string>();
            string output;
            if (Run("-l \"" + cab + "\"", out output) != 0) return names;
            foreach (string line in output.Split('\n'))
            {
                string[] cols = line.Split('|');
                if (cols.Length == 3 && cols[0].Trim().Length > 0 && char.IsDigit(cols[0].Trim()[0]))
                    names.Add(cols[2].Trim());
            }
            return names;
        }

        static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static int Run(string arguments, out string output)
        {
            var psi = new ProcessStartInfo("cabextract", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
