/*
 * Util gathers static helpers for a tool that reads exported electrical project data. ProcessArgs
 * reads the command-line switches into an ArgsObj and derives the project XML path from them,
 * marking the project as new when that file does not yet exist. GetMsg and the one-argument GetRes
 * split an "id;args" string and pass the parts to the three-argument GetRes, which formats the
 * resource text with comma-separated arguments. The other helpers check a data file path with
 * message boxes, map short element IDs to display names, turn a phase string into a code and read
 * XML attribute values.
 */
using FenteRio;
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace FenteRio
{
    public static class Util
    {
        public const float m_ScaleFactor = 1300;
        #region ProcessArgs1
        /// <summary>
        /// Holds the switch values and the paths derived from them. String fields start empty and
        /// IsNewProject starts true until ProcessArgs overwrites them, while Handle and Standard
        /// stay 0 when their switch is absent.
        /// </summary>
        public class ArgsObj
        {
            public String NORRITIXProjectDir;
            public String ProjectName;
            public String ProjectPath;
            public String ProjectPathAndName;
            public String XMLFromPS;
            public bool IsNewProject;
            public String NORRITIXProjectName;
            public Int32 Handle;
            public Int32 Standard;
            public String previousFileName;

            public ArgsObj()
            {
                NORRITIXProjectDir = String.Empty;
                ProjectName = String.Empty;
                ProjectPath = String.Empty;
                ProjectPathAndName = String.Empty;
                XMLFromPS = String.Empty;
                IsNewProject = true;
                previousFileName = String.Empty;
               
            }
        }
        public static ArgsObj ProcessArgs()
        {
            // The first element is normally the program path; it goes through the same loop but is
            // only used if it happens to begin with a switch prefix.
            String[] args = System.Environment.GetCommandLineArgs();
            ArgsObj ArgsDis = new ArgsObj();

            foreach (String Arg in args)
            {
                // A switch carries its value with no space, so "-dC:\Proj" gives "C:\Proj"; a bare
                // switch such as "-d" is ignored. When a switch repeats, the later value
                // overwrites the earlier one.
                if (Arg.Length > 2)
                {
                    if (Arg.IndexOf("-d") == 0 || Arg.IndexOf("-D") == 0)
                    {
                        ArgsDis.NORRITIXProjectDir = Arg.Substring(2);
                    }
                    else if (Arg.IndexOf("-n") == 0 || Arg.IndexOf("-N") == 0)
                    {
                        ArgsDis.ProjectName = Arg.Substring(2);
                    }
                    else if (Arg.IndexOf("-x") == 0 || Arg.IndexOf("-X") == 0)
                    {
                        ArgsDis.XMLFromPS = Arg.Substring(2);
                    }
                    else if (Arg.IndexOf("-h") == 0 || Arg.IndexOf("-H") == 0)
                    {
                        // Int32.Parse throws FormatException for a non-numeric value such as
                        // "-habc", and nothing in this method catches it.
                        ArgsDis.Handle = Int32.Parse(Arg.Substring(2));
                    }
                    else if (Arg.IndexOf("-t") == 0 || Arg.IndexOf("-T") == 0)
                    {
                        ArgsDis.Standard = Int32.Parse(Arg.Substring(2));
                    }
                    

                }
            }


            // This must run before the next line so that the raw name is kept before the "_pde"
            // suffix is added.
            ArgsDis.NORRITIXProjectName = ArgsDis.ProjectName;
            ArgsDis.ProjectName = ArgsDis.ProjectName + "_pde";
            ArgsDis.ProjectPath = ArgsDis.NORRITIXProjectDir + @"\DataEx_SPEL";
            // Example: "-dC:\P" and "-nPlant" give "C:\P\DataEx_SPEL\Plant_pde.xml". Without -d,
            // the path begins at "\DataEx_SPEL".
            ArgsDis.ProjectPathAndName = ArgsDis.ProjectPath + "\\" + ArgsDis.ProjectName + ".xml";
            ArgsDis.IsNewProject = File.Exists(ArgsDis.ProjectPathAndName) ? false : true;
            // previousFileName is set only when the XML file already exists; otherwise it stays
            // empty.
            if(!ArgsDis.IsNewProject)
            {
                ArgsDis.previousFileName = ArgsDis.ProjectPathAndName;
            }
            return ArgsDis;
        }

        #endregion ProcessArgs1

        #region DataFileIsOK
        /// <summary>
        /// The path must not be null, because Trim is called on it. A false result means a dialog
        /// has already been shown, so callers need no message of their own.
        /// </summary>
        public static bool DataFileIsOK(String txtDataFile)
        {
            if (txtDataFile.Trim().Length == 0)
            {
                MessageBox.Show("The name of data file exported from SmartPlant Electrical cannot be left blank.",
                    "Data File Exported From SmartPlant Electrical",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
                return false;
            }
            else if (!File.Exists(txtDataFile.Trim()))
            {
                MessageBox.Show("The file specified for SmartPlant Electrical doesn't exist.",
                    "Data File Exported From SmartPlant Electrical",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
                return false;

            }
            return true;
        }
        #endregion DataFileIsOK

        #region Gets a message from resx file exmple msg;args
        /// <summary>
        /// Only the first two ';' parts are used. For example, "ErrX;a,b" becomes GetRes(RM,
        /// "ErrX", "a,b"), and any further ';' segments are dropped.
        /// </summary>
        public static String GetMsg(ResourceManager RM, String Msg)
        {
            String[] st = Msg.Split(';');
            String str;

            if (st.Length == 1)
                str = GetRes(RM, Msg);
            else
                str = GetRes(RM, st[0], st[1]);

            return str;
        }
        #endregion Gets a message from resx file exmple msg;args

      #region GetRes
        /// <summary>
        /// This performs the same split as GetMsg; text without ';' is looked up with null
        /// arguments, so it is returned unformatted.
        /// </summary>
        public static String GetRes( ResourceManager RM, String ResID)
        {
            if (ResID.IndexOf(";") < 0)
                return GetRes(RM, ResID, null);
            String[] st = ResID.Split(';');
            return GetRes(RM, st[0], st[1]);
        }
        #endregion GetRes

        #region GetRes
        /// <summary>
        /// The arguments are split on ',' and used as String.Format values. For example, the text
        /// "File {0} in {1}" with "a.xml,C:\d" gives "File a.xml in C:\d". An argument cannot
        /// itself contain a comma.
        /// </summary>
        public static String GetRes(ResourceManager RM, String ResID, String Args)
        {
            try
            {
                String[] ss;
                String s = RM.GetString(ResID);
                if (s != null)
                {
                    if (Args != null)
                    {
                        ss = Args.Split(',');
                        s = String.Format(s, ss);
                    }
                    return s;
                }
                  // A missing resource, or a format error from having fewer arguments than
                  // placeholders, ends in the catch below, which tags Source and throws again.
                  throw new Exception("Resource " + ResID + " was not found");
            }
            catch (Exception ex)
            {
                ex.Source = "Util: GetRes";
                throw ex;
            }
        }
        #endregion GetRes

        #region Default checkProjDefineElements
        /// <summary>
        /// The comparison ignores case through ToUpper. An ID that is not listed returns false and
        /// leaves type as "".
        /// </summary>
        public static bool EqualsDefaultETAPID(String ToPSID, out string type)
        {
            bool bRes = false;
            type = "";
            switch (ToPSID.ToUpper())
            {
                case "BUS":
                    type = "Bus";
                    bRes = true;
                    break;
                case "CABLE":
                    type = "Cable";
                    bRes = true;
                    break;
                case "CAP":
                    type = "Capacitor";
                    bRes = true;
                    break;
                case "CHARGER":
                    type = "Charger";
                    bRes = true;
                    break;
                case "CONT":
                    type = "Contactor";
                    bRes = true;
                    break;
                case "CT":
                    type = "Current Transformer";
                    bRes = true;
                    break;
                case "DCBUS":
                    type = "DC Bus";
                    bRes = true;
                    break;
                case "FUSE":
                    type = "Fuse";
                    bRes = true;
                    break;
                case "GEN":
                    type = "Generator";
                    bRes = true;
                    break;
                case "CB":
                    type = "Circuit Breaker";
                    bRes = true;
                    break;
                case "Z":
                    type = "Impedance";
                    bRes = true;
                    break;
                case "MTR":
                    type = "Ind Motor";
                    bRes = true;
                    break;
                case "LUMP":
                    type = "Lump Load";
                    bRes = true;
                    break;
                case "LOAD":
                    type = "Static Load";
                    bRes = true;
                    break;
                case "MOV":
                    type = "Motor Operated Valve";
                    bRes = true;
                    break;
                case "OL":
                    type = "Overload Heater/Relay";
                    bRes = true;
                    break;
                case "PANEL":
                    type = "Panel";
                    bRes = true;
                    break;
                case "REC":
                    type = "Recloser";
                    bRes = true;
                    break;
                case "SYN":
                    type = "Syn Motor";
                    bRes = true;
                    break;
                case "T":
                    type = "2/3-W Transformer";
                    bRes = true;
                    break;
                case "UPS":
                    type = "UPS";
                    bRes = true;
                    break;
                case "VFD":
                    type = "VFD";
                    bRes = true;
                    break;
            }
            return bRes;
        }
        #endregion Default checkProjDefineElements

        /// <summary>
        /// Phase_3 is 0 and Phase_1 is 1, and GetPhase returns these numbers as strings.
        /// </summary>
        private enum Phase1Or3 { Phase_3 = 0, Phase_1 };



        public static string GetPhase(string SPELPhase)
        {
            // Only the exact string "1" maps to "1". Null, "3", " 1" and any other value map to
            // "0".
            if (SPELPhase != null && SPELPhase.Equals("1"))
                return ((int)Phase1Or3.Phase_1).ToString("d");
            else
                return ((int)Phase1Or3.Phase_3).ToString("d");
        }

        #region  AttribVal

        public static string AttribVal(string AttribName,  XmlNode node)
        {
            XmlAttribute xmlatt = null;
            // The union finds the attribute either on the node itself or on any descendant. For
            // example, "Name" gives "@Name| .//@Name", and SelectSingleNode returns the first
            // match in document order.
            String QueryStr = "@" + AttribName + "| .//@" + AttribName;
            
            xmlatt = (XmlAttribute)node.SelectSingleNode(QueryStr);
            // A missing attribute returns "" instead of null, so callers cannot tell an absent
            // attribute from an empty one.
            if (xmlatt == null) return "";
            return xmlatt.Value;
        }
        #endregion AttribVal
    }
}
