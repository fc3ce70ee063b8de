/*
 * Checks COMTRADE file paths and works out which configuration revision a recording uses, so a
 * reader can be chosen. GetIEEEStandard first runs CheckFile on the .cfg path and then looks only
 * at the first configuration line. Both readers also call CheckFile before each file they open.
 * Every failure is printed to the console and reported through the return value, never thrown.
 */
using System;
using System.IO;

namespace ComtradeReader
{
    public class ComtradeHelper
    {
        public static IEEEStandard GetIEEEStandard(string configFile)
        {
            if(!CheckFile(configFile, ".cfg"))
            {
                return IEEEStandard.INVALID;
            }

            try
            {
                string[] firstLine = File.ReadAllLines(configFile);
                // Only the first line is used. With fewer than three comma fields there is no
                // revision year, so the file counts as 1991. An empty file makes firstLine[0]
                // throw, which returns INVALID.
                firstLine = firstLine[0].Split(',');
                if (firstLine.Length < 3)
                {
                    return IEEEStandard.IEEE1991;
                }
                else
                {
                    string temp = firstLine[2].Trim();
                    // The year field is trimmed and compared exactly: "1999" selects IEEE1999, and
                    // any other text falls through to IEEE1991.
                    if (temp == "1999")
                        return IEEEStandard.IEEE1999;
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                return IEEEStandard.INVALID;
            }

            return IEEEStandard.IEEE1991;
        }

        public static bool CheckFile(string fileName, string extension)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                Console.WriteLine("File is not specified");
                return false;
            }
            
            // The extension must include the dot and is compared without regard to case, so
            // "RECORD1.CFG" passes a check for ".cfg".
            if (Path.GetExtension(fileName).ToLower() != extension.ToLower())
            {
                Console.WriteLine("Invalid file extension");
                return false;
            }
            
            if (!File.Exists(fileName))
            {
                Console.WriteLine("File does not exist");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Splits the file name at the first underscore
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string[] ParseFileName(string fileName)
        {
            int i = fileName.IndexOf('_');
            if (i != -1)
            {
                // "480_A.HDR" gives "480" and "A.HDR"; any later underscores stay in the second
                // part, and a null name throws at IndexOf.
                return new string[2] { fileName.Substring(0, i), fileName.Substring(i + 1) };
            }
            else
            {
                return new string[2] { "", fileName };
            }
        }
    }
}
