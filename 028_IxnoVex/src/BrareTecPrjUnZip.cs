/*
 * Extracts a compressed project file into a folder by running expand.exe twice in hidden windows.
 * The first run lists the archive with -D, and the captured output is scanned for lines naming the
 * archive to find the entry names and count them. With exactly one entry, that entry is extracted
 * under the fixed name EZP.d in the target folder; otherwise every entry is extracted under its
 * own name with -F:*. The method returns true only when folder\EZP.d exists after the second run.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Security.Principal;

namespace IxnoVex
{
    public class BrareTecPrjUnZip
    {
        public BrareTecPrjUnZip()
        {
        }
        public bool ExpandFolder(string compressedFile, string folder)
        {
            Process proc = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = "expand.exe";
            startInfo.Arguments = "\"" + compressedFile + "\" -D ";
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            proc.StartInfo = startInfo;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.Start();
            // Output is read before WaitForExit, so a listing large enough to fill the pipe buffer
            // does not block the child process.
            string outputReader = proc.StandardOutput.ReadToEnd();
            proc.WaitForExit();

            string[] lines = outputReader.Split('\r');
            string filetobeextracted = string.Empty;
            int filecount = 0;
            foreach (string line in lines)
            {
                // Only lines containing the lowercased archive path are counted; for a one-entry
                // archive the last such line gives the entry name.
                if (line.Contains(compressedFile.ToLower()))
                {
                    // Skips the colon and the character after it: for a line "c:\p\a.cab: x.ezp",
                    // taking the text from the last ':' plus 2 gives "x.ezp".
                    int startindex = line.LastIndexOf(':') + 2;
                    int endindex = line.Length;
                    filetobeextracted = line.Substring(line.LastIndexOf(':') + 2, endindex - startindex);
                    filecount++;
                }
            }

            startInfo.FileName = "expand.exe";
            if (filecount == 1)
            {
                if (filetobeextracted.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || filetobeextracted.EndsWith("\\"))
                {
                    proc.Close();
                    proc.Dispose();
                    proc = null;
                    return false;
                }
                startInfo.Arguments = "\"" + compressedFile + "\" -F:\"" + filetobeextracted + "\" \"" + folder + "\\EZP.d\"";
            }
            else
            {
                // With zero or several entries, all are extracted under their own names, so true
                // comes back only if folder\EZP.d exists afterwards.
                startInfo.Arguments = "\"" + compressedFile + "\" -F:* \"" + folder + "\"";
            }
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            proc.Refresh();
            proc.StartInfo = startInfo;
            proc.Start();
            {
                string tempezpfile = folder + "\\EZP.d";
                // startInfo is the same object with RedirectStandardOutput still set, so the
                // output is drained here before waiting.
                proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                if (File.Exists(tempezpfile))
                {
                    proc.Close();
                    proc.Dispose();
                    proc = null;
                    return true;
                }
                else
                {
                    proc.Close();
                    proc.Dispose();
                    proc = null;
                    return false;
                }
            }
        }
    }
}
