/*
 * Finds the folder holding the HMI viewer executable next to this assembly and starts the viewer
 * on a named page. Both methods take the folder of the executing assembly's file and look first in
 * its ZalleTor subfolder, then in ZalleTor\Binaries. LaunchScadaView repeats that search itself
 * before starting the process. It reports any exception in a message box rather than throwing it.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.IO;
using System.Reflection;

namespace ZalbeTec
{
    public class ScadaViewHelper
    {
        #region Public Function

        /// <summary>
        /// Returns the viewer folder with a trailing backslash, checking ZalleTor before
        /// ZalleTor\Binaries. Returns empty if neither holds the executable. Example: assembly
        /// at C:\App\Tool.dll gives "C:\App\ZalleTor\".
        /// </summary>
        public string Get_ZALLETOR_FilePath()
        {
            #region Get Assembly dll's path
            Assembly a = Assembly.GetExecutingAssembly();

            string  codeBase = a.Location;
            // Cuts the path at its last backslash, dropping the file name and that backslash; a
            // path with no backslash makes Substring throw.
            string exepath = codeBase.Substring(0, codeBase.LastIndexOf('\\'));
            #endregion

            #region Process the path
            string filePath1 = exepath + "\\ZalleTor\\NorritixHmiViewer.exe";
            string filePath2 = exepath + "\\ZalleTor\\Binaries\\NorritixHmiViewer.exe";
            string filePath = string.Empty;
            if (File.Exists(filePath1))
            {
                filePath = exepath + "\\ZalleTor\\";
            }
            else if (File.Exists(filePath2))
            {
                filePath = exepath + "\\ZalleTor\\Binaries\\";
            }
            #endregion
            return filePath;
        }

        public void LaunchScadaView(string viewPageInfo)
        {
            try
            {
                // Spaces are encoded before the page name goes into the argument text: "Main Page"
                // becomes "Main%20Page".
                viewPageInfo = viewPageInfo.Replace(" ", "%20");
                #region Get Assembly dll's path
                Assembly a = Assembly.GetExecutingAssembly();

                string codeBase = a.Location;
                string exepath = codeBase.Substring(0, codeBase.LastIndexOf('\\'));
                #endregion

                #region Process the path
                string filePath = exepath + "\\ZalleTor\\NorritixHmiViewer.exe";
                string filePath2 = exepath + "\\ZalleTor\\Binaries\\NorritixHmiViewer.exe";

                string scadaPath = Get_ZALLETOR_FilePath();
               
                // When either file exists, these checks set scadaPath themselves, replacing the
                // value returned by Get_ZALLETOR_FilePath.
                if (File.Exists(filePath))
                {
                    scadaPath = exepath + "\\ZalleTor\\";
                }
                else if (File.Exists(filePath2))
                {
                    scadaPath = exepath + "\\ZalleTor\\Binaries\\";
                }
                else if (filePath == string.Empty)
                {
                    MessageBox.Show("ScadaView doesn't exist: " + scadaPath);
                    return;
                }
                #endregion

                #region Launch norritix ScadaView
                ProcessStartInfo startInfo = new ProcessStartInfo(scadaPath + "NorritixHmiViewer.exe");
                // With UseShellExecute false the executable is started directly, so the path must
                // name the file itself.
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = scadaPath;
                // Wraps the page name in the quoted form 'page':'NAME.xml'; "Main Page" gives
                // 'page':'Main%20Page.xml'.
                startInfo.Arguments = "'page':'" + viewPageInfo + ".xml'";
                Process.Start(startInfo);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: when launch Scada View -- " + ex.Message);
            }
        }
        #endregion
    }//class
}//namespace
