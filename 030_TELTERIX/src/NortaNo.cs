/*
 * Shared state and helpers for a data exchange step that writes an XML import file for a host
 * window and then hands the file names to that window. ProcessArgs fills the project folder,
 * project name, target window handle and mode flags from prefixed arguments, and setting InputFile
 * derives the data, filter and log paths from one input path. DataSW and LogSW open their files on
 * first read and write headers from whatever fields are set by then, so configuration has to come
 * first. SendDataToNORRITIX checks that those files which exist load as XML, then sends their
 * quoted names in a WM_COPYDATA message to the stored handle. Around this sit device-number lookup
 * tables, device-class tests, XML escaping, culture-invariant number conversion, a progress
 * window, and a pass that fills in missing Orientation attributes from connection geometry.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using Enums = TELTERIX;

namespace TELTERIX
{
	public class NortaNo
	{    
        #region Win32 API Functions
        /// <summary>
        /// Standard Win32 message for handing a block of bytes to another window;
        /// SendDataToNORRITIX sends it with a COPYDATASTRUCT whose lpData holds the quoted file
        /// names.
        /// </summary>
        const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Not sent as a message number: SendDataToNORRITIX stores it in the dwData field of the
        /// COPYDATASTRUCT, which the receiving window reads to tell what the bytes carry.
        /// </summary>
        const int WM_LORDELIN_PDEIMPORT = 0x00000C5E;
             
        [DllImport("kernel32.dll",EntryPoint="RtlMoveMemory")]
		   private static  extern  void CopyMemory( IntPtr hpvDest , IntPtr hpvSource , int bCopy );
        /// <summary>
        /// SendMessage is synchronous: it returns only after the target window has handled the
        /// message, so the unmanaged buffers passed in lParam are in use until it returns.
        /// </summary>
        [DllImportAttribute("user32.dll", CharSet=CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd,int Msg,IntPtr wParam,IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "WinHelpW", CharSet = CharSet.Unicode)]
        private static extern int WinHelp(int hwnd, string lpszHelp, uint uCommand, ulong dwData);
        /// <summary>
        /// Entry point NORRITIXHelp uses to open a compiled help file at a numeric context ID.
        /// </summary>
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(int hwnd, string file, uint uCommand, uint dwData);
      #endregion

      /// <summary>
      /// Separator LogMsgs splits its text on; each piece becomes one log line.
      /// </summary>
      private const char mk_Sep = ';';
      private const string mk_FirstDev = "FIRST_ELEMENT";
      private const string mk_LastDev = "LAST_ELEMENT";

      /// <summary>
      /// Writer for the data XML, created on the first DataSW read and cleared again by SetSWNull.
      /// </summary>
      private System.IO.StreamWriter m_DataSW;
      private System.IO.StreamWriter m_LogSW;
      /// <summary>
      /// Append flag LogSW passes when it opens the log; false, the default, overwrites the file.
      /// </summary>
      private bool m_AppendLog;
      /// <summary>
      /// ProcessArgs (-f) sets this field directly, so only the InputFile setter derives the
      /// filter, data and log names from an input path.
      /// </summary>
      private string m_InputFile;
      private string m_DataName;
      private string m_FilterName;
      private string m_LogName;
      private string m_LogFileName;
      /// <summary>
      /// When not blank, WriteInitialPDEInfo names this file as PdeLog with PdeLogAppend "No"
      /// instead of using m_LogName.
      /// </summary>
      private string m_XmlLogName;
      /// <summary>
      /// Counter behind UniqueNum; starts at 1 and rises by one per read.
      /// </summary>
      private long m_UniqueNum;
      /// <summary>
      /// Message texts and error IDs come from here; RaiseError, FileInUse and ProcessArgs read it.
      /// The finalizer releases it.
      /// </summary>
      private System.Resources.ResourceManager m_RM;
      /// <summary>
      /// m_Flat and m_Layout become the Flat and Layout attributes of the PDE header; both start at
      /// 1.
      /// </summary>
      private int m_Flat;
      private int m_Layout;
      private bool m_IsDataEx;
      /// <summary>
      /// Device numbers run from m_FirstDevNum (100) to m_LastDevNum (189); m_CompNames is indexed
      /// by number minus 100.
      /// </summary>
      private int m_FirstDevNum;
      private int m_LastDevNum;
      /// <summary>
      /// DevXMLTag(string, bool) maps distribution name index 0 to number m_DistElement + 1, which
      /// is 169.
      /// </summary>
      private int m_DistElement;
      /// <summary>
      /// Progress form; null until ShowProgress, or a set of ProgressMsg or ProgressCaption,
      /// creates it, and null again after HideProgress.
      /// </summary>
      private Progress m_Prog;
      private string m_ProjectName;
      private string m_NORRITIXProjectDir;
      private string m_XMLFromPS;
      private string m_NORRITIXPresentation;
      private string m_DataExFile;
      private string m_GISDataFrame;
      private string m_GISGeoNet;
      private string m_User;
      private string m_PWD;
      private string m_StorageFile;
      private string m_versionArgument;
      /// <summary>
      /// Set by -t: "1" gives IEC, any other value ANSI; until then it holds the enum default, ANSI
      /// (0).
      /// </summary>
      private ElectricalStandards m_NORRITIXProjectStandard;
      /// <summary>
      /// Set by -a: only "1" gives true.
      /// </summary>
      private bool m_ShowMappingUIOnly;
      /// <summary>
      /// True means import; ETAPPDEExport reads and writes the inverse of this same field. Both -e
      /// and -c set it, so whichever comes later in the arguments wins.
      /// </summary>
      private bool m_ETAPPDEImport;
      /// <summary>
      /// Minimum argument count ProcessArgs demands; it stays 0, so no minimum, unless set through
      /// ExpArgs.
      /// </summary>
      private int m_ExpArgs;
      /// <summary>
      /// Window that receives WM_COPYDATA; ProcessArgs sets it from the numeric -h value.
      /// </summary>
      private IntPtr m_WinHandle;
      private Enums.ExcelDataXType m_TypeOfExcelDataX;
      private string m_ThirdPartyName;
      private string m_NORRITIXVersion;
      /// <summary>
      /// Counter behind UniqueRefEntry, used for REF ENTRY numbers; starts at 1.
      /// </summary>
      private long m_UniqueRefEntry;
      /// <summary>
      /// When false, the PdeLog attribute in the data header is written empty.
      /// </summary>
      private bool m_ShowLog;
      /// <summary>
      /// Merge mode: InputFile then derives only one .xml data name, and SendDataToNORRITIX
      /// validates and sends m_MergeDataFilePathAndName alone.
      /// </summary>
      protected bool m_IsProjectMerge;
      protected string m_MergeDataFilePathAndName;

      /// <summary>
      /// The values 0 and 1 match the digits the -t argument accepts.
      /// </summary>
      public enum ElectricalStandards
      {
         ANSI = 0,
         IEC = 1
      }
 
/// **************************** Global Utility Functions *************************************/ 

      public static string CableInstallations( Enums.Installations InstNum ) 
      {
         // Installation value 0 gives "Magnetic"; every other value gives "Non-Mag.".
         if (InstNum == 0)
            return "Magnetic";
         else
            return "Non-Mag.";
      }
     
      /// <summary>
      /// Property names IsEnumeratedProp looks up after upper-casing its argument, so entries must
      /// stay upper case to be found; a repeated entry does no harm to the lookup.
      /// </summary>
      private string[] m_EnumeratedProps = new string[]
         {
            "ANSIMF", "RATINGTYPE",  "CABLELIBFLAG", "TEST",
            "CONFIGTYPE", "CYCLES", "DATATYPE",
            
            "PRIMGROUNDINGTYPE", "SECGROUNDINGTYPE", "TERGROUNDINGTYPE",
            "GROUNDINGTYPE", "GROUNDINGCONNECTION", "PRIMCONNECTIONBUTTON", 
            "SECCONNECTIONBUTTON", "TERCONNECTIONBUTTON", "GROUNDINGTYPE",
            "IECEXCITATIONTYPE", "IMPEDANCEUNITS", "INSERVICE", "OHMSPERLENGTHUNIT",
            "CABLELENGTHUNIT",  "LIBDATAACCESSED", "LIBDATAMODIFIED",
            "ANSILIBMODIFIED", "IECLIBMODIFIED", "KVABUTTON", "MVABUTTON",
            "KWBUTTON", "HP_KW", "MWBUTTON",
            
            "TRIPDEVICETYPE", "TYPEOFBREAKER",
            
            "PHASE", "PHASENAME", "PHASESHIFTTYPE", "PHASECONNECTION",
            "TYPEOFGENERATOR", 
            
            "ELECTRICALSTANDARD", "STANDARD", "XFMRSTANDARD", "STARTTYPE",
            "TYPICALDATAFLAG",
            
            "PRIMCHECKBOX", "SECCHECKBOX", "TERCHECKBOX",
            "PRIMARYKVTAPBUTTON", "SECONDARYKVTAPBUTTON", "TERTIARYKVTAPBUTTON",
            "PRIMKVFIXEDTAPBUTTON", "SECKVFIXEDTAPBUTTON", "TAPBUTTON",
            "RADIOBUTTONS", "UNITSBUTTON", "DCKWBUTTON", 
            "DELTAYBUTTON", "PERCENTVBUTTON"
         };


      
      /// <summary>
      /// Position encodes the device number: index = number - 100, so entry 0 is number 100 and
      /// "Bus" at index 3 is number 103. Inserting or removing an entry renumbers every later
      /// device for DevName, DevXMLTag, IsMotor and IsStLoad.
      /// </summary>
      protected string[] m_CompNames = new string[]
         {
            //These device names are NOT translatable and should not be changed
            "NV NULL", "NV AMMETER", "Battery", "Bus",
            "Cable", "Capacitor", "Charger", "Contactor",
            "CXFORM", "Composite Motor", "Composite Network", "DC Bus",
            "NV DCCB", "DC Converter", "NV DCDOUBLESWITCH",	"NV DCFUSE",
            "NV DCIMPEDANCE",	"NV DCLUMPLOAD",	"NV DCMACHINE", "NV DCSINGLESWITCH",
            "NV DCSTLOAD",	"NV DOUBLESWITCH", "NV EHS", "NV ELEMENTARYDIAGRAM",
            "NV FRELAY", "Fuse", "HARMFILTER",	"HVCB",
            "Impedance", "Induction Motor", "NV INVERTER", "Lumped Load",
            "LVCB", "MOV", "NV MULTIMETER", "NV OCRELAY",
            "NV PXFORM", "Reactor", "ST Switch",	"Static Load",
            "Synchronous Generator", "Synchronous Motor", "UPS", "Power Grid",
            "VFD", "NV VOLTMETER", "NV VRELAY",	"Two Winding Transformer",
            "Three Winding Transformer",	"Transmission Line",
            "NV MTRRELAY", "PANEL", "NV RELAY32", "NV SPFEEDER",
            "NV OCCOMBRELAY", "Multi-Function Relay", "NV MVSSTRELAY", "Overload Heater",
            "NV CSDWIRE", "NV CSDDUTYCONTACT", "NV CSDDEVICE",
            "NV CSDNODE", "NV CSDSOURCE", "NV CSDCONTROLCABLE",			
            "STATICVAR", "Recloser","BusDuct"
         };

      /// <summary>
      /// Looked up apart from m_CompNames even where a name appears in both: DevName(E_Num, bool)
      /// maps number DIST_ELEMENT + 1 to index 0, and DevXMLTag(string, bool) maps index 0 back to
      /// number 169.
      /// </summary>
      protected string[] m_DistCompNames = new string[]
         {
            //These device names are NOT translatable and should not be changed
            "DISTBREAKER", "DISTCABLE", "DISTCUT", "DISTDISTRIBUTEDLOAD",
            "DISTEDGE", "DISTFUSE", "DISTIMPEDANCE", "DISTJUMPER",
            "DISTJUNCTION", "DISTLINE", "DISTMETER", "DISTRELAY",
            "DISTRISER", "DISTSPOTLOAD", "DISTSWITCH", "DISTXFMR",
            "DISTSUBSTATION", "DISTSWSTATION", "DISTOPENPOINT", "DISTSPLICE",
            "Bus", "HVCB", "Two Winding Transformer", "Lumped Load",
            "Induction Motor", "Synchronous Motor",  "Power Grid", "Synchronous Generator",
            "ST Switch", "SINGLESWITCH", "BusDuct"
         };

      /// <summary>
      /// Starts both counters at 1, fixes the device numbering range, defaults to import mode with
      /// the log shown and no Excel exchange type, and loads the resource manager used for
      /// messages.
      /// </summary>
      public NortaNo()
      {
         m_UniqueNum = 1; 
         m_UniqueRefEntry = 1;

         m_Flat = 1;
         m_Layout = 1;
         m_IsDataEx = false;
         m_XMLFromPS = m_NORRITIXProjectDir = m_ProjectName = m_LogName = string.Empty;
         m_RM = new System.Resources.ResourceManager("TELTERIX.TELTERIX",
                   typeof(NortaNo).Assembly);

         m_LastDevNum = 189;
         m_FirstDevNum = 100;
         m_DistElement = 168;
         m_WinHandle = System.Runtime.InteropServices.Marshal.AllocHGlobal( System.Runtime.InteropServices.Marshal.SizeOf(m_WinHandle) );
         m_AppendLog = false;
         m_User = m_PWD = m_XmlLogName = string.Empty;
         m_ThirdPartyName = "Selvevio1.0";
         m_ShowLog = true;
         m_Prog = null;
         m_ShowMappingUIOnly = false;
         m_ETAPPDEImport = true;
         m_TypeOfExcelDataX = Enums.ExcelDataXType.NotSet;
      }

      /// <summary>
      /// Finalizer: releases the resource sets m_RM has cached. It runs on the finalizer thread and
      /// touches only this field.
      /// </summary>
      ~NortaNo()
      {
         if (m_RM != null)
         {
            m_RM.ReleaseAllResources();
            m_RM = null;
         }
      }


      /// <summary>
      /// GetProcessesByName also returns the current process, so an upper bound above 0 means at
      /// least one other process of the same name is running; then an error box is shown and true
      /// returned.
      /// </summary>
      public static bool PrevInstance()
      {
         if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).GetUpperBound(0) > 0)
         {
            System.Windows.Forms.MessageBox.Show("NORRITIX Data Exchange is already running!", "NORRITIX Data Exchange", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return true;
         }
         else
            return false;
      }

      /// <summary>
      /// Copies the template database into the exchange folder, creating the folder if needed. With
      /// ProjectDir "C:\P", ProjectName "Net" and an empty exchange name the copy goes to
      /// "C:\P\DataEx\Net.mdb"; with name "X" to "C:\P\DataEx_X\Net.mdb". File.Copy does not
      /// overwrite, so an existing target raises an IOException.
      /// </summary>
      public void CreateProjectFile(string TemplateDBName, string XChangeName)
      {
         string XChangeFolder;
         string FileName;

         XChangeFolder = string.Empty;
         FileName = string.Empty;

         if (XChangeName == string.Empty)
         {
            XChangeFolder = string.Format("{0}\\DataEx", this.NORRITIXProjectDir);
         }
         else
         {
            XChangeFolder = string.Format("{0}\\DataEx_{1}", this.NORRITIXProjectDir, XChangeName);
         }

         FileName = string.Format("{0}\\{1}.mdb", XChangeFolder, this.ProjectName);


         // For this one exchange name the target is DataExFile instead, while the DataEx_ folder
         // is still created.
         if (XChangeName == "ArcGIS")
         {
            FileName = this.DataExFile;
         }


         // Both branches copy; the folder is created only when missing.
         if (System.IO.Directory.Exists(XChangeFolder))
         {
            System.IO.File.Copy(TemplateDBName, FileName);
         }
         else
         {
            System.IO.Directory.CreateDirectory(XChangeFolder);
            System.IO.File.Copy(TemplateDBName, FileName);
         }

         //make it reaadonly = false
         //for some reason the file is coming as "ReadOnly" during copy 
         if (System.IO.File.Exists(FileName))
         {
            System.IO.FileAttributes attr = System.IO.File.GetAttributes(FileName);
            // Only the ReadOnly bit is masked off; every other attribute is written back
            // unchanged.
            if ((attr & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
               attr &= ~System.IO.FileAttributes.ReadOnly;
               System.IO.File.SetAttributes(FileName, attr);
            }
         }
      }

      /// <summary>
      /// An empty exchange name selects the plain DataEx folder.
      /// </summary>
      public void CreateProjectFile(string TemplateDBName)
      {
         this.CreateProjectFile(TemplateDBName, "");
      }

      /// <summary>
      /// Returns the array itself, not a copy, so a caller that changes it changes DevName and
      /// DevXMLTag results too.
      /// </summary>
      public string[] ElementNames
      {
         get { return this.m_CompNames; }                 
      }



      public string[] DistElementNames
      {
         get { return this.m_DistCompNames;}
      }

      /// <summary>
      /// Writes each ';'-separated piece as its own line: "A;B;" writes "A", "B" and an empty line,
      /// and an empty string writes one empty line. The writer must already be open; it is not
      /// reassigned despite ref.
      /// </summary>
      public void LogMsgs(ref System.IO.StreamWriter sw, string ListOfMsgs)
      {
         string[] Msgs;
         int cnt;

         Msgs = ListOfMsgs.Split(mk_Sep);
         if (Msgs.Length > 0)
         {
            for (cnt = 0; cnt < Msgs.Length; cnt++)
            {
               sw.WriteLine(Msgs[cnt]);
            }
         }
      }

      /// <summary>
      /// Parses with the current culture after trimming, so whether "1.5" or "1,5" counts as a
      /// number depends on machine settings. val must not be null.
      /// </summary>
      public bool IsNumber(string val)
      {
         string sVal;
         double NumVal;

         sVal = val.Trim();
         bool success = double.TryParse(sVal, out NumVal);
         return success;
      }

      /// <summary>
      /// A lone "/" counts as a number. null is treated as an empty string, which fails to parse
      /// and gives false; other text is parsed with the current culture.
      /// </summary>
      public bool IsNumberOrSlash(string val)
      {
         if (val == null)
            val = "";
         if (val == "/")
            return true;
         try
         {
            double.Parse(val);
            return true;
         }
         catch (FormatException)
         {
            return false;
         }
      }

      /// <summary>
      /// True only when the text parses as base 16 and contains at least one letter A to F in
      /// either case: "1F" gives true, "10" gives false although it is valid hex, and "G1" fails to
      /// parse and gives false.
      /// </summary>
      public bool IsHexNumber(string val)
      {
         if (val == null)
            return false;
         try
         {
            UInt64 NumVal = Convert.ToUInt64(val, fromBase: 16);
            string sVal = val.Trim().ToUpper();

            if (sVal.IndexOf('A') > -1 || sVal.IndexOf('B') > -1 || sVal.IndexOf('C') > -1 || sVal.IndexOf('D') > -1 || sVal.IndexOf('E') > -1 || sVal.IndexOf('F') > -1)
               return true;

            return false;
         }
         catch (ArgumentException)
         {
            return false;
         }
         catch (System.Exception)
         {
            return false;
         }
      }
      
      public bool IsXmlNumber(string val)
      {
         if (val == null)
            val = "";
         try
         {
            System.Xml.XmlConvert.ToDouble(val);
            return true;
         }
         catch (FormatException)
         {
           return false;
         }
         catch (OverflowException)
         {
            return false;
         }
         catch (ArgumentNullException)
         {
            return false;
         }
         catch (System.Exception)
         {
            return false;
         }
      }

      /// <summary>
      /// Returns the sign of comparing ExtVal with NORRITIXVal after both are rounded to a
      /// precision chosen from the size of NORRITIXVal, and rewrites both ref strings to that mask.
      /// NumericPropIsZero tells whether ExtVal, at its own number of decimals, is zero. Example:
      /// "12.341" against "12.3" uses two decimals, rewrites them to "12.34" and "12.30", and
      /// returns a positive value.
      /// </summary>
      public int CompareNumbersByValue(ref string ExtVal, ref string NORRITIXVal, out bool NumericPropIsZero)
      {
         decimal cNum, cNORRITIXNum, cDiff;
         int Decs;
         int colonPos;
         string MaskStr;
         // Decimals in ExtVal are counted after the current culture's currency decimal separator;
         // "12.341" gives 3 where that separator is '.', and a value without it gives 0.
         string sep = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;

         ExtVal = ExtVal.Trim();
         NORRITIXVal = NORRITIXVal.Trim();
         // An empty external value counts as zero, so NumericPropIsZero comes out true.
         if (ExtVal.Length == 0)
            ExtVal = "0";

         colonPos = ExtVal.IndexOf(sep);
         Decs = colonPos != -1 ? (ExtVal.Length - (colonPos + 1)) : 0;

         try
         {
            // decimal.Parse rejects exponent forms such as "1E-3", which double.Parse then
            // accepts; text neither can read becomes 0. The same fallback chain repeats for each
            // parse below.
            cNum = decimal.Parse(ExtVal);
         }
         catch (FormatException)
         {
            try
            {
               double d = double.Parse(ExtVal);
               cNum = new decimal(d);
            }
            catch (System.Exception)
            {
               cNum = new decimal(0);
            }
         }
         cNum = Math.Round(cNum, Decs);
         cDiff = Math.Round(decimal.Parse("0"), Decs);

         // The zero test keeps ExtVal's own precision: "0.000" is zero, while "0.0004" keeps four
         // decimals and is not.
         NumericPropIsZero = decimal.Compare(cNum, cDiff) == 0 ? true : false;

         //get formatting mask
         try
         {
            cNORRITIXNum = decimal.Parse(NORRITIXVal);
         }
         catch (FormatException)
         {
            try
            {
               double d = double.Parse(NORRITIXVal);
               cNORRITIXNum = new decimal(d);
            }
            catch (System.Exception)
            {
               cNORRITIXNum = new decimal(0);
            }
         }

         // Mask precision falls as magnitude grows: above 1000 none, above 100 one, from 1 to 100
         // two, below 1 (and negatives) three. Example: stored 250 gives "0.0", so 250.04 and
         // 250.0 both print as 250.0. The comparison uses both values rounded to those decimals.
         if (cNORRITIXNum > 1000)
         {
            Decs = 0;
            MaskStr = "0";
         }
         else if (cNORRITIXNum > 100)
         {
            Decs = 1;
            MaskStr = "0.0";
         }
         else if (cNORRITIXNum >= 1)
         {
            Decs = 2;
            MaskStr = "0.00";
         }
         else
         {
            Decs = 3;
            MaskStr = "0.000";
         }

         try
         {
            // ExtVal is parsed again because cNum was rounded above; the mask is applied to the
            // unrounded value.
            cNum = decimal.Parse(ExtVal);
         }
         catch (FormatException)
         {
            try
            {
               double d = double.Parse(ExtVal);
               cNum = new decimal(d);
            }
            catch (System.Exception)
            {
               cNum = new decimal(0);
            }
         }
         // The caller receives the masked text, such as "12.30" for "12.3" under a two-decimal
         // mask.
         ExtVal = cNum.ToString(MaskStr);

         try
         {
            cNORRITIXNum = decimal.Parse(NORRITIXVal);
         }
         catch (FormatException)
         {
            try
            {
               double d = double.Parse(NORRITIXVal);
               cNORRITIXNum = new decimal(d);
            }
            catch (System.Exception)
            {
               cNORRITIXNum = new decimal(0);
            }
         }
         NORRITIXVal = cNORRITIXNum.ToString(MaskStr);

         // AwayFromZero moves a midpoint outward: 2.345 to two decimals gives 2.35, where the
         // default to-even rounding would give 2.34.
         return decimal.Compare(Math.Round(cNum, Decs, MidpointRounding.AwayFromZero), Math.Round(cNORRITIXNum, Decs, MidpointRounding.AwayFromZero));
      }

      /// <summary>
      /// Case-insensitive because the name is upper-cased first; PropName must not be null.
      /// </summary>
      public bool IsEnumeratedProp(string PropName)
      {
         if (System.Array.IndexOf(m_EnumeratedProps, PropName.ToUpper()) == -1)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Post-increment: the first read returns 1 and leaves 2 for the next, so every read uses up
      /// a number.
      /// </summary>
      public long UniqueNum
      {
         get
         {     
            return m_UniqueNum++;     
         }
      }

      /// <summary>
      /// Same pattern as UniqueNum; GetRefNode with the out parameter takes one number per call.
      /// </summary>
      public long UniqueRefEntry
      {
         get
         {
            return m_UniqueRefEntry++;
         }
      }
      
      /// <summary>
      /// A missing file also shows a message box naming it before false is returned.
      /// </summary>
      public bool FileExists(string FileName)
      {
         bool blnExists;

         blnExists = System.IO.File.Exists(FileName);

         if (blnExists == false)
         {
            System.Windows.Forms.MessageBox.Show("Invalid File: " + FileName);
         }
               
         return blnExists;
      }

      /// <summary>
      /// Tests by opening the file with OpenOrCreate, so a missing file is created empty and
      /// reported as not in use. Each catch branch recognises its case from the exception message
      /// text and rethrows when the expected phrase is absent; a recognised case shows a resource
      /// message with the file name and returns true.
      /// </summary>
      public bool FileInUse(string filePathAndName, string appName)
      {
         System.IO.FileInfo fi = new System.IO.FileInfo(filePathAndName);
         string fileName = fi.Name;
         System.IO.FileStream fs = null;

         try
         {
            fs = new System.IO.FileStream(filePathAndName, System.IO.FileMode.OpenOrCreate);
            fs.Close();
            return false;
         }
         catch (System.UnauthorizedAccessException err)
         {
            string errMsg = err.Message.ToString();
            if (errMsg.IndexOf("Access to the path") > -1)
            {
               System.Windows.Forms.MessageBox.Show(string.Format(m_RM.GetString("ReadOnlyFile"), fileName), appName, System.Windows.Forms.MessageBoxButtons.OK);
               return true;
            }
            else
               throw;
         }
         catch (System.IO.IOException ioErr)
         {
            string iOError = ioErr.Message.ToString();
            if (iOError.IndexOf("The process cannot access the file") > -1)
            {
               System.Windows.Forms.MessageBox.Show(string.Format(m_RM.GetString("FileAlreadyOpen"), fileName), appName, System.Windows.Forms.MessageBoxButtons.OK);
               return true;
            }
            else
               throw;
         }
         finally
         {
            // Only the local reference is cleared; the stream was already closed on the success
            // path and is never assigned when the constructor throws.
            fs = null;
         }
      }

      public bool FileInUse(string filePathAndName)
      {
         return this.FileInUse(filePathAndName, "NORRITIX Data Exchange");
      }

      public string NORRITIXVersion
      {
         get
         {
            return m_NORRITIXVersion;
         }
         set
         {
            m_NORRITIXVersion = value;
         }
      }

      /// <summary>
      /// Setting "C:\P\net.mdb" yields "C:\P\net_FILTER.XML", "C:\P\net_PDC.XML" and
      /// "C:\P\net_LOG.TXT"; in merge mode only the data name changes, to "C:\P\net.xml".
      /// m_IsProjectMerge must therefore be set before this setter runs.
      /// </summary>
      public string InputFile
      {	
         get
         {
            return m_InputFile;
         }
         set
         {
            m_InputFile = value;
            string MdbName = System.IO.Path.GetFileNameWithoutExtension(value);
            string FileFullPath = System.IO.Path.GetDirectoryName(value);

            if (!(this.m_IsProjectMerge))
            {
               m_FilterName = FileFullPath + @"\" + MdbName + @"_FILTER.XML";
               m_DataName = FileFullPath + @"\" + MdbName + @"_PDC.XML";
               m_LogName = FileFullPath + @"\" + MdbName + @"_LOG.TXT";
            }
            else
            {
               m_DataName = FileFullPath + @"\" + MdbName + ".xml";
            }
         }
      }

      /// <summary>
      /// Begin, SetRange and Increment forward to the progress form without a null check, so
      /// ShowProgress must have run first.
      /// </summary>
      public void Begin(int min, int max)
      {     
         m_Prog.Begin(min, max);
      }

      public void SetRange(int rangeStart, int rangeStop, int rangeCount)
      {
         m_Prog.SetRange(rangeStart, rangeStop, rangeCount);
      }

      public void Increment()
      {
         m_Prog.Increment();
      }

      public string FilterName
      {	
         get
         {
            return m_FilterName;
         }
         set
         {	
            m_FilterName = value;
         }
      }

      public string DataName
      {	
         get
         {
            return m_DataName;
         }
         set
         {
            m_DataName = value;
         }
      }
      
      public bool IsDataEx
      {
         get
         {
            return m_IsDataEx;
         }
         set
         {
            m_IsDataEx = value;
         }
      }

      public int Flat
      {
         get
         {
            return m_Flat;
         }
         set
         {
            m_Flat = value;
         }
      }

      public int Layout
      {
         get
         {
            return m_Layout;
         }
         set
         {
            m_Layout = value;
         }
      }

      public string NORRITIXProjectDir
      {
         get
         {
            return m_NORRITIXProjectDir;
         }
         set
         {
            m_NORRITIXProjectDir = value;
         }
      }
      
      public string ProjectName
      {
         get
         {
            return m_ProjectName;
         }
         set
         {
            m_ProjectName = value;
         }
      }
      
      public string VersionArgument
      {
         get
         {
            return m_versionArgument;
         }
         set
         {
            m_versionArgument = value;
         }
      }

      public string XMLFromPS
      {
         get
         {
            return m_XMLFromPS;
         }
         set
         {
            m_XMLFromPS = value;
         }
      }

      /// <summary>
      /// int view of m_WinHandle; the setter wraps the value in a new IntPtr.
      /// </summary>
      public int WinHandle
      {
         get
         {
            return (int)m_WinHandle;
         }
         set
         {
            m_WinHandle = new System.IntPtr(value);
         }
      }

      public ElectricalStandards NORRITIXProjectStandard
      {
         get
         {
            return m_NORRITIXProjectStandard;
         }
         set
         {
            m_NORRITIXProjectStandard = value;
         }
      }

      public bool ShowMappingUIOnly
      {
         get
         {
            return m_ShowMappingUIOnly;
         }

         set
         {
            m_ShowMappingUIOnly = value;
         }
      }

      //DataEx
      public bool ETAPPDEImport
      {
         get
         {
            return m_ETAPPDEImport;
         }

         set
         {
            m_ETAPPDEImport = value;
         }
      }

      /// <summary>
      /// No field of its own: reading gives the inverse of ETAPPDEImport and writing stores the
      /// inverse, so the two properties can never disagree.
      /// </summary>
      public bool ETAPPDEExport
      {
         get
         {
            return !(m_ETAPPDEImport);
         }

         set
         {
            m_ETAPPDEImport = !(value);
         }
      }

      public string NORRITIXPresentation
      {
         get
         {
            return m_NORRITIXPresentation;
         }
         set
         {
            m_NORRITIXPresentation = value;
         }
      }

      
      public string DataExFile
      {
         get
         {
            return m_DataExFile;
         }
         set
         {
            m_DataExFile = value;
         }
      }



      public string GISDataFrame
      {
         get
         {
            return m_GISDataFrame;
         }
         set
         {
            m_GISDataFrame = value;
         }
      }

      public string GISGeoNet
      {
         get
         {
            return m_GISGeoNet;
         }
         set
         {
            m_GISGeoNet = value;
         }
      }

      public string User
      {
         get
         {
            return m_User;
         }
         set
         {
            m_User = value;
         }
      }

      public string PWD
      {
         get
         {
            return m_PWD;
         }
         set
         {
            m_PWD = value;
         }
      }

      public string StorageFile
      {
         get
         {
            return m_StorageFile;
         }
         set
         {
            m_StorageFile = value;
         }
      }

      public int ExpArgs
      {
         get
         {
            return m_ExpArgs;
         }
         set
         {
            m_ExpArgs = value;
         }
      }



      public Enums.ExcelDataXType TypeofExcelDataX
      {
         get
         {
            return m_TypeOfExcelDataX;
         }
         set
         {
            m_TypeOfExcelDataX = value;
         }
      }


      /// <summary>
      /// Opens the data file on first read, overwriting any existing file, and writes its header;
      /// later reads return the same writer. An empty DataName gives null, and DataName starts out
      /// null, so InputFile or DataName has to be set first. Access denied shows a message and
      /// rethrows.
      /// </summary>
      public System.IO.StreamWriter DataSW
      {
         get
         {
            if (m_DataSW == null)
            {
               if (m_DataName.Length > 0)
               {
                  try
                  {
                     m_DataSW = new System.IO.StreamWriter(m_DataName, false);
                     // The header is written at creation, so Flat, Layout, IsDataEx, ShowLog,
                     // LogName, XmlLogName and ThirdPartyName must be set before the first DataSW
                     // read; later changes do not reach the file.
                     WriteInitialPDEInfo();
                     return m_DataSW;

                  }
                  catch (System.UnauthorizedAccessException err)
                  {
                     System.Windows.Forms.MessageBox.Show("Unable to open the file " + m_DataName + " for editing. Access is denied.");
                     throw err;
                  }
               }
               else
               {
                  return null;
               }
            }
            else
               return m_DataSW;
         }
      }

      /// <summary>
      /// Writes the XML declaration, the PDE start tag and the COMPONENTS start tag. Without
      /// IsDataEx and with the defaults the start tag is just &lt;PDE Flat="1" Layout="1"&gt;; with
      /// IsDataEx, log, client and header attributes follow. The matching end tags are not written
      /// here.
      /// </summary>
      private void WriteInitialPDEInfo()
      {
         m_DataSW.WriteLine(string.Format("<?xml version={0} encoding=\"UTF-8\"?>", InDoubleQuotes("1.0")));
         System.Text.StringBuilder sb = new System.Text.StringBuilder("<PDE");
         sb.AppendFormat(" Flat={0}", InDoubleQuotes(Convert.ToString(m_Flat)));
         sb.AppendFormat(" Layout={0}", InDoubleQuotes(Convert.ToString(m_Layout)));
         if (m_IsDataEx)
         {
            // A blank XmlLogName selects m_LogName with append "Yes"; otherwise XmlLogName with
            // append "No". When ShowLog is false the chosen name is replaced by an empty string in
            // either case.
            if (m_XmlLogName.Trim().Length == 0)
            {
               sb.AppendFormat(" PdeLog={0}", InDoubleQuotes(CXML(this.m_ShowLog ? this.m_LogName : string.Empty)));
               sb.AppendFormat(" PdeLogAppend={0}", InDoubleQuotes("Yes"));
            }
            else
            {
               sb.AppendFormat(" PdeLog={0}", InDoubleQuotes(CXML(this.m_ShowLog ? this.m_XmlLogName : string.Empty)));
               sb.AppendFormat(" PdeLogAppend={0}", InDoubleQuotes("No"));
            }
            sb.AppendFormat(" PdeClient={0}", InDoubleQuotes(CXML(m_ThirdPartyName)));
            sb.AppendFormat(" PdeLogHeader1={0}", InDoubleQuotes(DateTime.Today.ToLongDateString()));
            sb.AppendFormat(" PdeLogHeader2={0}", InDoubleQuotes(DateTime.Today.ToLongTimeString()));
            sb.AppendFormat(" PdeLogHeader3={0}", InDoubleQuotes("Msg from NORRITIX while importing data."));
            sb.AppendFormat(" PdeDumpster={0}", InDoubleQuotes("Yes"));
         }
         sb.Append(">");
         m_DataSW.WriteLine(sb.ToString());
         m_DataSW.WriteLine("<COMPONENTS>");
      }

      public string LogName
      {
         get
         {
            return m_LogName;
         }
         set
         {
            m_LogName = value;
         }
      }
      
      public string LogFileName
      {
         get
         {
            return m_LogFileName;
         }
         set
         {
            m_LogFileName = value;
         }
      }
      
      public bool ShowLog
      {
         get
         {
            return m_ShowLog;
         }
         set
         {
            m_ShowLog = value;
         }
      }

      public string XmlLogName
      {
         get
         {
            return m_XmlLogName;
         }
         set
         {
            m_XmlLogName = value;
         }
      }

      public bool AppendLog
      {
         get
         {
            return m_AppendLog;
         }
         set
         {
            m_AppendLog = value;
         }
      }

      /// <summary>
      /// Opens the log on first read, appending or overwriting as AppendLog says, and writes a
      /// banner with the current date and time. An empty LogName gives null. Assigning through the
      /// setter replaces the writer without a banner; assigning null makes the next read open the
      /// file again and write another banner.
      /// </summary>
      public System.IO.StreamWriter LogSW
      {
         get
         {
            if (m_LogSW == null)
            {
               if (m_LogName.Length > 0)
               {
                  try
                  {
                     m_LogSW = new System.IO.StreamWriter(m_LogName, m_AppendLog);
                     m_LogSW.WriteLine("\n**********************************************************");
                     m_LogSW.WriteLine("This Log File was created \\ appended on " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                     m_LogSW.WriteLine("");
                     return m_LogSW;
                  }
                  catch (System.UnauthorizedAccessException err)
                  {
                     System.Windows.Forms.MessageBox.Show("Unable to open the file " + m_LogFileName + " for editing. Access is denied.");
                     throw err;
                  }
               }
               else
               {
                  return null;
               }
            }
            else
               return m_LogSW;
         }
         set
         {
            m_LogSW = value;
         }
      }
 
      public string ThirdPartyName
      {
         get
         {
            return m_ThirdPartyName;
         }
         set
         {
            m_ThirdPartyName = value;
         }
      }


      /// <summary>
      /// The exception message is either a resource ID or "ID,argument". "ER_X,Bus1" formats
      /// resource ER_X with Bus1 as {0}; parts after the second are ignored. An unknown ID goes
      /// through ResVal, which shows an error box and yields an empty text.
      /// </summary>
      public string LogError(System.Resources.ResourceManager RM, System.Exception s)
      {
         string Msg;
         string[] Arg;

         Msg = s.Message;
         Arg = Msg.Split(',');
         if (Arg.GetUpperBound(0) == 0)
            Msg = ResVal(RM, Arg[0]);
         else
            Msg = string.Format(ResVal(RM,Arg[0]), Arg[1]);

         return Msg;
      }

      /// <summary>
      /// "ID;a,b" looks up ID and fills {0} with a and {1} with b; only the first two ';' parts are
      /// used. ProcessArgs builds its error messages in this shape, such as
      /// "ER_InsufficientArgs;2".
      /// </summary>
      public static string GetRes(System.Resources.ResourceManager RM, string ResID)
      {
         if (ResID.IndexOf(";") < 0)
            return GetRes(RM, ResID, null);
         else
         {
            string[] res;
            res = ResID.Split(';');
            return GetRes(RM, res[0], res[1]);
         }
      }

      /// <summary>
      /// A missing resource raises an exception, and every exception here, including a
      /// FormatException when the resource has more placeholders than arguments, is rethrown with
      /// Source set to name this method.
      /// </summary>
      public static string GetRes(System.Resources.ResourceManager RM, string ResID, string Args)
      {
         string[] arrArgs;
         string ResVal;

         try
         {
            ResVal = RM.GetString(ResID);
            if (ResVal == null)
            {
               throw new System.Exception("Resource " + ResID + " was not found");
            }
            else
            {
               if (Args != null)
               {
                  arrArgs = Args.Split(',');
                  ResVal = string.Format(ResVal, arrArgs);
               }

               return ResVal;
            }
         }
         catch (System.Exception ex)
         {
            ex.Source = "TELTERIX: GetRes";
            throw ex;
         }
      }

      /// <summary>
      /// Unlike GetRes this does not throw: a missing ID, or any SystemException from the lookup,
      /// is reported through RaiseError and an empty string returned.
      /// </summary>
      public string ResVal(System.Resources.ResourceManager RM, string ResID)
      {
         string Val;
         
         try
         {
            Val = RM.GetString(ResID);
            if (Val == null)
            {
               throw new System.SystemException("ER_ItemNotInResource");
            }
            else
               return (Val);
         }
         catch (System.SystemException err)
         {
            RaiseError(err);
            return (string.Empty);
         }
      }
      
      /// <summary>
      /// The exception message is itself treated as a resource ID in m_RM; an unknown ID is shown
      /// with a fixed prefix instead. The box uses this type's full name as caption.
      /// </summary>
      private void RaiseError(System.SystemException s)
      {

         string Msg;

         Msg = m_RM.GetString(s.Message);
         if (Msg == null)
            Msg = "Value for error ID " + s.Message;

         System.Windows.Forms.MessageBox.Show(Msg, this.GetType().FullName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
   
      public string GetAmp(double r, double x, double kV)
      {
         double i;
         double z;

         i = 0;
         z = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(x, 2));
         if (z > 0)
            i = (kV * 1000) / (z * Math.Sqrt(3));

         return Convert.ToString(i);
      }

      /// <summary>
      /// Same as GetAmp without the sqrt(3) factor: r = 3, x = 4, kV = 0.48 gives 480 / 5 = 96. A
      /// zero impedance returns "0".
      /// </summary>
      public string GetAmp1P(double r, double x, double kV)
      {
         double i;
         double z;

         i = 0;
         z = Math.Sqrt(Math.Pow(r, 2) + Math.Pow(x, 2)); //Since this is 1Ph i = V / Z
         if (z > 0)
            i = (kV * 1000) / (z);
         
         return Convert.ToString(i);
      }

      /// <summary>
      /// Index = number - 100, so 103 gives "Bus". Numbers at or past the end of the array, 167 and
      /// above, return an empty string.
      /// </summary>
      public string DevName(E_Num DevNum)
      {
         if (((int)DevNum - (int)m_FirstDevNum) >= m_CompNames.Length)
            return string.Empty;
         else
            return m_CompNames[(int)DevNum - (int)m_FirstDevNum];
      }

      /// <summary>
      /// Parses the number with Convert.ToInt32, so "103" gives "Bus" and non-numeric text raises a
      /// FormatException.
      /// </summary>
      public string DevName(string DevNum)
      {
         if ((Convert.ToInt32(DevNum) - (int)m_FirstDevNum) >= m_CompNames.Length)
            return string.Empty;
         else
            return m_CompNames[Convert.ToInt32(DevNum) - (int)m_FirstDevNum];
      }

      /// <summary>
      /// Distribution names are indexed from one past DIST_ELEMENT, hence the extra -1 in the
      /// index. Numbers outside the array give an empty string.
      /// </summary>
      public string DevName(E_Num DevNum, bool norritixDist)
      {
            int distElement = Convert.ToInt32(E_Num.DIST_ELEMENT);
            int index = (int)DevNum - distElement - 1;
            if (index >= m_DistCompNames.Length || index < 0)
                return string.Empty;
            else
                return m_DistCompNames[index];
      }

      /// <summary>
      /// This overload hands the number on to the E_Num overload, so both give the same result
      /// for the same number.
      /// </summary>
      public string DevName(string DevNum, bool norritixDist)
      {
            return DevName((E_Num)Convert.ToInt32(DevNum), norritixDist);
      }

      public string DevNameFromTag(string XmlTag)
      {
         string tag;

         // Enum member names carry an "norritix" prefix that XML tags lack; the match is
         // case-insensitive and covers numbers 100 to 189 only.
         tag = string.Format("norritix{0}", XmlTag).ToUpper();
         // A number with no enum member turns into plain digits, which never equal the prefixed
         // tag, so gaps in the numbering are passed over.
         for (int i = m_FirstDevNum; i <= m_LastDevNum; i++)
         {
            if (((E_Num)i).ToString().ToUpper() == tag)
            {
               return DevName((E_Num)i);               
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Compares display names such as "Induction Motor", not XML tags; the match is exact and
      /// case-sensitive.
      /// </summary>
      public bool IsMotor(string CompName)
      {
         if (m_CompNames[(int)E_Num.norritixINDMOTOR - (int)m_FirstDevNum].CompareTo(CompName) == 0) //129 is Induction Motor
            return true;
         else if (m_CompNames[(int)E_Num.norritixDCMACHINE - (int)m_FirstDevNum].CompareTo(CompName) == 0) //141 is DC Machine
            return true;
         else if (m_CompNames[(int)E_Num.norritixSYNMOTOR - (int)m_FirstDevNum].CompareTo(CompName) == 0) //144 is Synchronous Motor
            return true;
         else
            return false;
      }

      /// <summary>
      /// Display-name test like IsMotor, for the single static load entry.
      /// </summary>
      public bool IsStLoad(string CompName)
      {
         if (m_CompNames[(int)E_Num.norritixSTLOAD - (int)m_FirstDevNum].CompareTo(CompName) == 0) //139 is Static Load
            return true;
         else
            return false;
      }

      /// <summary>
      /// The XML tag is the enum member name with the "norritix" prefix removed. A number with no
      /// enum member gives the number itself as text.
      /// </summary>
      public string DevXMLTag(E_Num DevNum)
      {
         return ((E_Num)DevNum).ToString().Replace("norritix", "");
      }

      /// <summary>
      /// A cast to E_Num accepts any int, so an undefined number such as 999 comes back as "999".
      /// </summary>
      public string DevXMLTag(int DevNum)
      {
         return Convert.ToString((E_Num)DevNum).Replace("norritix", "");
      }

      /// <summary>
      /// Reverse lookup from display name to tag: "Bus" is found at index 3, becomes number 103,
      /// and that number's tag is returned. The loop stops at the end of the array, before its
      /// bound of 89 is reached; an unknown name gives an empty string.
      /// </summary>
      public string DevXMLTag(string CompName)
      {
         for (int i = 0, loopTo = m_LastDevNum - m_FirstDevNum; i <= loopTo; i++)
         {
            if (i >= m_CompNames.Length)
            {
               break;
            }

            if (m_CompNames[i].CompareTo(CompName) == 0)
            {
               return DevXMLTag(i + m_FirstDevNum);
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Distribution version: a match at index i maps to number i + 169, so "DISTBREAKER" gives
      /// the tag of 169. Only indexes 0 to 21 (189 - 168) are searched, so "HVCB" at index 21 is
      /// found while names from index 22 on give an empty string.
      /// </summary>
      public string DevXMLTag(string DistComName, bool distribution)
      {
         for (int i = 0, loopTo = m_LastDevNum - m_DistElement; i <= loopTo; i++)
         {
             if (i >= m_DistCompNames.Length)
             {
                 break;
             }

             if (m_DistCompNames[i].CompareTo(DistComName) == 0)
            {
               return DevXMLTag(i + m_DistElement + 1);
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Takes an XML tag, not a display name. Each test rebuilds the tag from the enum name and
      /// compares exactly and case-sensitively; null returns false.
      /// </summary>
      public bool IsOneTermDev(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCLUMPLOAD)) == 0) //10001 is DC Lumped Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCMACHINE)) == 0) //141 is DC Machine
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCSTLOAD)) == 0) //142 is DC Static Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixINDMOTOR)) == 0) //129 is Induction Motor
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixLUMPEDLOAD)) == 0) //128 is Lumped Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSTLOAD)) == 0) //139 is ST Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSYNGEN)) == 0) //138 is Syn. Gen.
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSYNMOTOR)) == 0) //144 is Syn. Motor
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixUTIL)) == 0) //147 is Util.
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCAPACITOR)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSTATICVAR)) == 0) //175 is Static VAR
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixMOV)) == 0) //149 is MOV
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// DOUBLESWITCH also passes IsPD and IsBranch, and XFORM3W also passes IsBranch, so these
      /// classes overlap and the order in which a caller tests them decides which applies.
      /// </summary>
      public bool IsThreeTermDev(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixXFORM3W)) == 0) //146 is 3W Transformer
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixMTRRELAY)) == 0) //167 is Meter Relay
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixMULTIMETER)) == 0) //151 is Meter
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixUNIVERSALRELAY)) == 0) //157 is Multi-Function Relay
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCXFORM)) == 0) //135 is C. Xfrm.
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDOUBLESWITCH)) == 0)
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// UpdatePSXmlXOrientation skips elements whose tag passes this test.
      /// </summary>
      public bool IsCTConnectableRelay(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixOCRELAY)) == 0) //152 is OC Relay
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixMTRRELAY)) == 0) //167 is Meter Relay
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixRELAY32)) == 0) //168 is Relay32
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixUNIVERSALRELAY)) == 0) //157 is Multi-Function Relay
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixMVSSTRELAY)) == 0) //174 is MVSST Relay
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// Every tag accepted here also passes IsOneTermDev; SYNGEN, UTIL, STATICVAR and MOV are
      /// one-terminal but not loads.
      /// </summary>
      public bool IsLoad(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCLUMPLOAD)) == 0) //10001 is DC Lumped Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCMACHINE)) == 0) //141 is DC Machine
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDCSTLOAD)) == 0) //142 is DC Static Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixINDMOTOR)) == 0) //129 is Induction Motor
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixLUMPEDLOAD)) == 0) //128 is Lumped Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSTLOAD)) == 0) //139 is ST Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSYNMOTOR)) == 0) //144 is Syn. Motor
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCAPACITOR)) == 0)
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// Accepts three of the load tags: induction motor, lumped load and synchronous motor.
      /// </summary>
      public bool IsVFDConnectable(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixINDMOTOR)) == 0) //129 is Induction Motor
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixLUMPEDLOAD)) == 0) //128 is Lumped Load
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSYNMOTOR)) == 0) //144 is Syn. Motor
               return true;
            else
               return false;
         }

         return false;
      }

      /// <summary>
      /// UpdatePSXmlXOrientation turns its single-neighbour rule around for elements that pass this
      /// test.
      /// </summary>
      public bool IsSource(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSYNGEN)) == 0) //138 is Syn. Gen.
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixUTIL)) == 0) //147 is Util.
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// Switching and protective tags; CXFORM and DOUBLESWITCH here also pass IsThreeTermDev.
      /// </summary>
      public bool IsPD(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCXFORM)) == 0) //135 is Transformer Cluster
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixLVCB)) == 0) //130 is LVCB
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixHVCB)) == 0) //150 is HVCB
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixFUSE)) == 0) //131 is Fuse
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDOUBLESWITCH)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixSINGLESWITCH)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixOVERLOADHEATER)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixRECLOSER)) == 0)
               return true;
            else
               return false;
         }
         else
            return false;
      }

      /// <summary>
      /// Tags treated as branches; XFORM3W and DOUBLESWITCH also pass IsThreeTermDev.
      /// </summary>
      public bool IsBranch(string DevTag)
      {
         if ((DevTag != null))
         {
            if (DevTag.CompareTo(DevXMLTag(E_Num.norritixIMPEDANCE)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCABLE)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixREACTOR)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixXFORM2W)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixXFORM3W)) == 0) //146 is 3W Transformer
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixXLINE)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixDOUBLESWITCH)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixINVERTER)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixUPS)) == 0)
               return true;
            else if (DevTag.CompareTo(DevXMLTag(E_Num.norritixCHARGER)) == 0)
               return true;
            else
               return false;
         }

         return false;
      }
    
      public int FirstDevNum
      {
         get
         {
            return m_FirstDevNum;
         }
      }

      public int LastDevNum
      {
         get
         {
            return m_LastDevNum;
         }
      }

      /// <summary>
      /// Builds one attribute as Tag="value" with the value trimmed and XML-escaped: ("kV", " 13.8
      /// ") gives kV="13.8". Outside exchange mode a blank value gives an empty string so the
      /// attribute is left out; in exchange mode it is kept as Tag="".
      /// </summary>
      public string FormatPropVal(string PropTag, string PropVal, bool IsExchange)
      {
         string prop;

         prop = string.Empty;
         if (!IsExchange)
         {
            if (PropVal.Trim().Length > 0)
            {
               prop = string.Format("{0}={1}", PropTag, InDoubleQuotes(CXML(PropVal.Trim())));
            }
         }
         else
         {
            prop = string.Format("{0}={1}", PropTag, InDoubleQuotes(CXML(PropVal.Trim())));
         }

         return prop;
      }

      public string FormatPropVal(string PropTag, string PropVal)
      {
         return this.FormatPropVal(PropTag, PropVal, false);
      }

      /// <summary>
      /// Wraps the text as is, without escaping; callers pass values already run through CXML.
      /// </summary>
      public string InDoubleQuotes(string vData)
      {
         string val;
         string dblQuotes;

         dblQuotes = "\"";
         val = string.Format("{0}{1}{0}", dblQuotes, vData);

         return val;
      }

      public string InDoubleQuotes()
      {
         return this.InDoubleQuotes(string.Empty);
      }

      /// <summary>
      /// Escapes &amp;, ", ', &gt; and &lt; while keeping the references &amp;#x09;, &amp;#x0A; and
      /// &amp;#x0D;. Those are swapped for numbered placeholders, the text is escaped, and the
      /// placeholders are swapped back: A&amp;B"&amp;#x0A; becomes A&amp;amp;B&amp;quot;&amp;#x0A;.
      /// The pattern needs the leading zero, so &amp;#xA; is escaped to &amp;amp;#xA;.
      /// </summary>
      public string CXML(string sVal)
      {
         //Character references for tab, line feed and carriage return
         //are kept as they are while the other special characters are encoded.
         System.Text.RegularExpressions.Regex r =
            new System.Text.RegularExpressions.Regex("&#x[0][9AD];");
         System.Text.RegularExpressions.MatchCollection m =
            r.Matches(sVal);
         int i;
         string KeyVal;

         for (i = 0; i < m.Count; i++)
         {
            // The placeholder holds none of the escaped characters, so the replacements below
            // leave it unchanged. A reference that occurs twice is replaced on its first pass, and
            // its later pass finds nothing.
            KeyVal = string.Format("{0}{1}_", "_K_E_Y_", i);
            sVal = sVal.Replace(m[i].ToString(), KeyVal);
         }
         
         // & must be encoded before the other entities; done later, it would double-encode the &
         // of &quot; and the other entities added here.
         sVal = sVal.Replace("&", "&amp;");
         sVal = sVal.Replace("\"", "&quot;");
         sVal = sVal.Replace("'", "&apos;");
         sVal = sVal.Replace(">", "&gt;");
         sVal = sVal.Replace("<", "&lt;");

         //restore the kept character references
         for (i = 0; i < m.Count; i++)
         {
            KeyVal = string.Format("{0}{1}_", "_K_E_Y_", i);
            sVal = sVal.Replace(KeyVal, m[i].ToString());
         }   

         return sVal;
      }

      /// <summary>
      /// Numeric character references such as &amp;#x0A; are left as they are.
      /// </summary>
      public string CText(string sVal)
      {
         sVal = sVal.Replace("&quot;", "\"");
         sVal = sVal.Replace("&apos;", "'");
         sVal = sVal.Replace("&gt;", ">");
         sVal = sVal.Replace("&lt;", "<");        
         // &amp; is decoded last so that text such as "&amp;lt;" becomes "&lt;" and not "<"; this
         // is CXML in reverse order.
         sVal = sVal.Replace("&amp;", "&");

         return sVal;
      }

      /// <summary>
      /// Turns FormatPropVal output back into the plain value.
      /// </summary>
      public string UnFormat(string Prop)
      {
         int n;
         int m;
         string Val;

         // Takes the text between the first double quote and the last character, which is taken to
         // be the closing quote. Example: Name="A&amp;B" gives A&B. A value with no quote gives n
         // = 0 and drops only the last character.
         n = Prop.IndexOf("\"") + 1;
         m = Prop.Length - n - 1;
         Val = Prop.Substring(n, m);

         return CText(Val);
      }
      
      /// <summary>
      /// Splits on the delimiter keeping empty pieces: "a,,b" gives {"a", "", "b"} and an empty
      /// string gives one empty item. The first pass counts delimiters so the array has exactly
      /// count + 1 slots.
      /// </summary>
      private string[] ConvertStringToArray(string sItems, char Delimiter)
      {
          string[] Items;
          int n;
          int vPos1;
          int vPos2;
          int i;

          i = 0;
          n = 0;
          vPos2 = 0;
          vPos1 = -1;
          System.CharEnumerator enumerator = sItems.GetEnumerator();
          while (enumerator.MoveNext())
          {
              if (enumerator.Current == Delimiter)
              {
                  n = n + 1;
              }
          }

          Items = new string[n + 1];

          do
          {
              vPos2 = vPos1 + 1;
              vPos1 = sItems.IndexOf(System.Convert.ToString(Delimiter), vPos2);
              if (vPos1 > -1)
              {
                  Items[i++] = sItems.Substring(vPos2, vPos1 - vPos2);
              }
              else
              {
                  Items[i++] = sItems.Substring(vPos2);
              }
          } while (vPos1 > -1);
          return Items;
      }

      private string[] ConvertStringToArray(string sItems)
      {
         return ConvertStringToArray(sItems, ',');
      }

      /// <summary>
      /// Splits fixed-width fields separated by one character: "AB,CDE" with sizes {2, 3} gives
      /// "AB" and "CDE". The separator is skipped without being checked, and text shorter than the
      /// widths raises an ArgumentOutOfRangeException.
      /// </summary>
      public string[] ConvertStringToArray(string sItems, int[] ItemSize)
      {
         int m;
         int cnt;
         string[] Items;

         m = ItemSize.Length - 1;
         Items = new string[m + 1];

         for (cnt = 0; cnt <= m; cnt++)
         {
            Items[cnt] = sItems.Substring(0, ItemSize[cnt]);
            if (cnt < m)
               sItems = sItems.Substring(ItemSize[cnt] + 1); //account for ,
         }

         return Items;
      }

      /// <summary>
      /// Joins with the delimiter, but a delimiter is added only once the result is non-empty:
      /// {"a", "b"} gives "a,b", while {"", "a"} gives "a" and {"a", ""} gives "a,".
      /// </summary>
      public string ConvertArrayToString(string[] Items, char Delimiter)
      {
         int n;
         int cnt;
         string sItems;

         sItems = string.Empty;
         n = Items.GetUpperBound(0);
         for (cnt = 0; cnt <= n; cnt++)
         {
               sItems = sItems + (sItems.Length == 0 ? "" : System.Convert.ToString(Delimiter)) + Items[cnt];
         }

         return sItems;
      }


      public string ConvertArrayToString(string[] Items)
      {
         return ConvertArrayToString(Items, ',');
      }

      /// <summary>
      /// Cuts consecutive fixed-width fields with no separator: "ABCDE" with sizes {2, 2, 3} gives
      /// "AB", "CD" and null, since the third field would run past the end and the loop stops
      /// there. Exceptions are rethrown with Source set.
      /// </summary>
      public string[] NoDelStringtoArray(string Props, int[] PropSize)
      {
         int n;
         int cnt;
         int p;

         p = 0;

         try
         {
            n = PropSize.Length;
            string[] Arr = new string[n];

            for (cnt = 0; cnt < n; cnt++)
            {
               if ((p + PropSize[cnt]) > Props.Length)
                  break;
               Arr[cnt] = Props.Substring(p, PropSize[cnt]);
               p += PropSize[cnt];
            }

            return Arr;
         }
         catch (System.Exception ex)
         {
            ex.Source = this.ToString() + ": NoDelStringToArray";
            throw ex;
         }
      }

      /// <summary>
      /// Culture-independent parse: "1.5" reads as 1.5 on every machine. null or blank gives 0
      /// silently; unparsable text shows an error box and also gives 0.
      /// </summary>
      public double CDouble(string sVal)
      {
         try
         {
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
               return Convert.ToDouble(sVal.Trim(), System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to double. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CDouble", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }

      /// <summary>
      /// Same rules as CDouble, for single precision.
      /// </summary>
      public float CSingle(string sVal)
      {
         try
         {
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
               return Convert.ToSingle(sVal, System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to single. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CSingle", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }

      /// <summary>
      /// Parses with the current culture, then Convert.ToInt32 rounds halves to the even neighbour:
      /// where '.' is the decimal separator, "2.5" gives 2 and "3.5" gives 4. null or blank gives
      /// 0; failures show a box and give 0.
      /// </summary>
      public int CInt(string sVal)
      {
         try
         {
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
               return Convert.ToInt32(double.Parse(sVal), System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to integer. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CInt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }

      /// <summary>
      /// Invariant culture keeps '.' as decimal separator, so 1.5 becomes "1.5" on every machine.
      /// </summary>
      public string CString(double val)
      {
         try
         {
            return Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0:G}' to string. Assuming it to be \"0.0\"", val)
               , "NORRITIX Data Exchange: :CString", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return "0.0";
         }
      }

      public string CString(float val)
      {
         try
         {
            return Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0:G}' to string. Assuming it to be \"0.0\"", val)
               , "NORRITIX Data Exchange: :CString", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return "0.0";
         }
      }

      public string CString(uint val)
      {
         try
         {
            return Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0:G}' to string. Assuming it to be \"0.0\"", val)
               , "NORRITIX Data Exchange: :CString", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return "0.0";
         }
      }

      /// <summary>
      /// Keeps only digits and '.', dropping spaces, letters and signs: "12.5 kV" gives "12.5" and
      /// "-5" gives "5". No kept character, a lone ".", or null or blank input gives "0".
      /// </summary>
      public string CVal(string sVal)
      {
         //'Strip off any alpha characters

         char[] aryVal;
         string rVal = "";
         int i;

         char[] allowables = new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.' };

         const char decPoint = '.';
         //not sure of numbering in non english languages, current code
         //may break for some languages.

         if ((sVal == null) || sVal.Trim().Length == 0)
            return "0";

         //remove spaces
         sVal = sVal.Replace(" ", "");
         aryVal = sVal.ToCharArray();

         i = sVal.IndexOfAny(allowables);
         if (i < 0)
            return "0";
         while (i >= 0)
         {
            rVal += aryVal[i];
            i = sVal.IndexOfAny(allowables, i + 1);
         }
         if (rVal.CompareTo(".") == 0)
            return "0";

         // With more than one point the text is cut at the last one: "1.2.3" becomes "1.2".
         if (rVal.IndexOf(decPoint) != rVal.LastIndexOf(decPoint))
            rVal = rVal.Substring(0, rVal.LastIndexOf(decPoint));

         return rVal;

      }


      public double CXmlDouble(string sVal)
      {
         double dVal;
         try
         {
            // Parses with invariant rules, as CXmlString writes; unparsable text gives 0 without
            // any message.
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
            {
               // AllowThousands lets "1,234.5" read as 1234.5.
               bool success = double.TryParse(sVal, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dVal);
               if (success)
                  return dVal;
               else
                  return 0;
            }
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to double. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CXmlDouble", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }


      /// <summary>
      /// XmlConvert.ToInt64 takes integer text only, so "1.0" shows an error box and gives 0, as
      /// does a value outside the long range.
      /// </summary>
      public long CXmlLong(string sVal)
      {
         try
         {
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
               return System.Xml.XmlConvert.ToInt64(sVal);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to long. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CXmlLong", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }

      /// <summary>
      /// Same rules as CXmlLong, for single precision; UpdatePSXmlXOrientation reads LocX and LocY
      /// through it.
      /// </summary>
      public float CXmlSingle(string sVal)
      {
         try
         {
            if ((sVal == null) || (sVal.Trim().Length == 0))
               return 0;
            else
               return System.Xml.XmlConvert.ToSingle(sVal);
         }
         catch (System.Exception)
         {
            System.Windows.Forms.MessageBox.Show(string.Format("Unable to convert value '{0}' to single. Assuming it to be 0.", sVal)
               , "NORRITIX Data Exchange: :CSingle", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return 0;
         }
      }

      /// <summary>
      /// Decimal places grow as the magnitude shrinks, keeping about fifteen significant digits:
      /// 1234.5678901234567 is rounded to 11 places and written "1234.56789012346". Values of 1E12
      /// and above keep 2 places, and values below 0.1 are written unrounded.
      /// </summary>
      public string CXmlString(double Val)
      {
         double Value2Round;

         Value2Round = Math.Abs(Val);

         if (Value2Round >= 1E12)
         {
            return System.Xml.XmlConvert.ToString(Math.Round(Val, 2));
         }
         else
         {
            if (Value2Round >= 1E11)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 3));
            else if (Value2Round >= 1E10)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 4));
            else if (Value2Round >= 1E9)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 5));
            else if (Value2Round >= 1E8)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 6));
            else if (Value2Round >= 10000000)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 7));
            else if (Value2Round >= 1E6)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 8));
            else if (Value2Round >= 1E5)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 9));
            else if (Value2Round >= 1E4)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 10));
            else if (Value2Round >= 1E3)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 11));
            else if (Value2Round >= 100)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 12));
            else if (Value2Round >= 10)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 13));
            else if (Value2Round >= 1)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 14));
            else if (Value2Round >= 0.1)
               return System.Xml.XmlConvert.ToString(Math.Round(Val, 15));
            else
               return System.Xml.XmlConvert.ToString(Val);
         }
               
      }

      /// <summary>
      /// Rounds to the given places with the default to-even rule: 2.5 with 0 places gives "2".
      /// </summary>
      public string CXmlString(double Val, int Decimals)
      {
         return System.Xml.XmlConvert.ToString(Math.Round(Val, Decimals));
      }

      /// <summary>
      /// Float version keeps fewer digits: 1E5 and above round to whole numbers, then one more
      /// place per lower decade down to 4 places from 10; values below 10 are written unrounded.
      /// </summary>
      public string CXmlString(float Val)
      {
         float fValue2Round;

         fValue2Round = Math.Abs(Val);

         if (fValue2Round >= 1E5)
            return System.Xml.XmlConvert.ToString(Math.Round(Val));
         else if (fValue2Round >= 1E4)
            return System.Xml.XmlConvert.ToString(Math.Round(Val, 1));
         else if (fValue2Round >= 1E3)
            return System.Xml.XmlConvert.ToString(Math.Round(Val, 2));
         else if (fValue2Round >= 100)
            return System.Xml.XmlConvert.ToString(Math.Round(Val, 3));
         else if (fValue2Round >= 10)
            return System.Xml.XmlConvert.ToString(Math.Round(Val, 4));
         else
            return System.Xml.XmlConvert.ToString(Val);
      }

      public string CXmlString(float Val, int Decimals)
      {
         return System.Xml.XmlConvert.ToString(Math.Round(Val, Decimals));
      }

      public string CXmlString(long Val)
      {
         return System.Xml.XmlConvert.ToString(Val).Trim();
      }

      public string CXmlString(int Val)
      {
         return System.Xml.XmlConvert.ToString(Val).Trim();
      }

      /// <summary>
      /// Returns the first item whose text, ignoring case, appears again later: {"Bus1", "CB",
      /// "bus1"} gives "Bus1". null items are skipped, and an empty result means no duplicate, so
      /// repeated empty strings go unreported.
      /// </summary>
      public string FindDuplicates(string[] Items)
      {
         int n;
         int cnt;
         int cnt2;
         string Nm;

         Nm = string.Empty;
         n = Items.GetUpperBound(0);

         for (cnt = 0; cnt <= n; cnt++)
         {
            for (cnt2 = cnt + 1; cnt2 <= n; cnt2++)
            {
               if ((Items[cnt] != null) && (Items[cnt2] != null) && (Items[cnt].ToUpper().CompareTo(Items[cnt2].ToUpper()) == 0))
               {
                  Nm = Items[cnt];
                  break;
               }
            }
            // The break above ends only the inner loop; this one ends the outer loop once a
            // duplicate is found.
            if (Nm.Length > 0)
               break;
         }

         return Nm;
      }

      /// <summary>
      /// Impedance base change: Z_new = Z_old * (MVA_new / MVA_old) * (kV_old / kV_new)^2. 0.1 on
      /// 10 MVA moved to 20 MVA at the same kV gives 0.2; 0.1 moved from 10 kV to 20 kV gives
      /// 0.025.
      /// </summary>
      public string ZNew(double ZOld, double MVAOld, double MVANew, double kVOld, double kVNew)
      {
         return Convert.ToString(ZOld * (MVANew / MVAOld) * (Math.Pow(kVOld, 2) / Math.Pow(kVNew, 2)));
      }

      /// <summary>
      /// Changes one base only, passing 1 and 1 for the other: MVABase true rescales by MVA, false
      /// by kV.
      /// </summary>
      public string ZNew(double ZOld, double MVAOrkVOld, double MVAOrkVNew, bool MVABase)
      {
         if (MVABase == true)
            return ZNew(ZOld, MVAOrkVOld, MVAOrkVNew, 1, 1);
         else
            return ZNew(ZOld, 1, 1, MVAOrkVOld, MVAOrkVNew);
      }

      /// <summary>
      /// Database reader helpers: DBNull maps to an empty or zero value, anything else goes through
      /// the matching converter. Here DBNull gives "" and other values Convert.ToString.
      /// </summary>
      public string stringReader(object val)
      {
         if (val != System.DBNull.Value)
            return System.Convert.ToString(val);
         else
            return "";
      }

      /// <summary>
      /// Non-null values are turned into text with ToString and parsed by CDouble, so a failure
      /// shows CDouble's box and gives 0.
      /// </summary>
      public double doubleReader(object val)
      {
         if (val == System.DBNull.Value)
            return CDouble("0");
         else
            return CDouble(val.ToString());
      }

      public float singleReader(object val)
      {
         if (val == System.DBNull.Value)
            return CSingle("0");
         else
            return CSingle(val.ToString());
      }

      /// <summary>
      /// DBNull gives false; other values go to Convert.ToBoolean, which reads "True" or "False"
      /// text and treats non-zero numbers as true.
      /// </summary>
      public bool boolReader(object val)
      {
         if (val == System.DBNull.Value)
            return false;
         else
            return System.Convert.ToBoolean(val);
      }

      public int intReader(object val)
      {
         if (val == System.DBNull.Value)
            return CInt("0");
         else
            return CInt(val.ToString());
      }

      /// <summary>
      /// XML-form readers: DBNull gives 0, other values use the invariant XML parsers; unparsable
      /// double text gives 0 without a message.
      /// </summary>
      public double doubleXmlReader(object val)
      {
         if (val == System.DBNull.Value)
            return 0;
         else
            return CXmlDouble(val.ToString());
      }

      public float singleXmlReader(object val)
      {
         if (val == System.DBNull.Value)
            return 0;
         else
            return CXmlSingle(val.ToString());
      }

      /// <summary>
      /// Sets merge mode and the merge file before sending. The flag stays set afterwards, so later
      /// InputFile sets and sends also run in merge mode.
      /// </summary>
      public void SendDataToNORRITIX(bool IsProjectMerge, string DataFilePathAndName)
      {
         m_MergeDataFilePathAndName = DataFilePathAndName;
         m_IsProjectMerge = IsProjectMerge;

         SendDataToNORRITIX();
      }

      /// <summary>
      /// Sends with the success message enabled.
      /// </summary>
      public void SendDataToNORRITIX()
      {
         this.SendDataToNORRITIX(true);
      }

      /// <summary>
      /// Validates the files, then sends their quoted names to the target window; when validation
      /// fails nothing is sent. The bytes and the structure go into unmanaged memory because
      /// WM_COPYDATA carries pointers, and SendMessage waits for the receiver while they are in
      /// use.
      /// </summary>
      public void SendDataToNORRITIX(bool showMsg)
      {
         if (this.DataAndFilterIsValid() == false)
            return;

         COPYDATASTRUCT cpd = default(COPYDATASTRUCT);
         IntPtr msgPtr;
         System.IntPtr pData;
         byte[] b;
         string s;

         if (!(this.m_IsProjectMerge))
         {
            // Payload example: "C:\P\net_PDC.XML" "C:\P\net_FILTER.XML" followed by a zero
            // character, so the receiver gets both names quoted in one terminated string.
            s = "\"" + DataName + "\"" + " " + "\"" + FilterName + "\"" + '\0';
         }
         else
         {
            s = "\"" + this.m_MergeDataFilePathAndName + "\"" + '\0';
         }

         // Encoding.Default is the system ANSI code page on .NET Framework; cbData below counts
         // every byte, including the terminating zero.
         b = System.Text.Encoding.Default.GetBytes(s);
         pData = System.Runtime.InteropServices.Marshal.AllocHGlobal(b.Length);
         System.Runtime.InteropServices.Marshal.Copy(b, 0, pData, b.Length);

         cpd.dwData = new System.IntPtr(WM_LORDELIN_PDEIMPORT);
         cpd.cbData = b.Length;
         // The pointer is passed at its full width, so it holds in 32-bit and 64-bit processes.
         cpd.lpData = pData;

         msgPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(cpd));
         System.Runtime.InteropServices.Marshal.StructureToPtr(cpd, msgPtr, false);

         // The handle comes from the -h argument via ProcessArgs or from the WinHandle property.
         SendMessage(m_WinHandle, WM_COPYDATA, System.IntPtr.Zero, msgPtr);

         // The success box is shown only outside merge mode and only when showMsg is true.
         if (!(this.m_IsProjectMerge))
         {
            if (showMsg == true)
            {
               System.Windows.Forms.MessageBox.Show("Exchange successful.", "NORRITIX Data Exchange",
                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
         }
      }

      /// <summary>
      /// Opens the compiled help file stored beside the running executable at the topic mapped to
      /// dwData; HH_HELP_CONTEXT is the HtmlHelp command that selects a topic by numeric context
      /// ID.
      /// </summary>
      public static void NORRITIXHelp(IntPtr hwnd, ulong dwData)
      {
         const uint HH_HELP_CONTEXT = 0x000F;
         string strPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
         int fStart = strPath.LastIndexOf('\\');

         strPath = strPath.Substring(0, fStart+1);

         string HelpFile = "DalviVan.chm";

         HelpFile = strPath + HelpFile;
         uint uCommand = HH_HELP_CONTEXT;
         // The context ID is cut to its low 32 bits to fit HtmlHelp's parameter.
         uint ID = (uint)dwData;

         HtmlHelp((int)hwnd, HelpFile, uCommand, ID);
      }

      /// <summary>
      /// Returns false, after a message box, only when a file exists but does not load as XML.
      /// Missing files pass, .ota merge files are not loaded, and exceptions other than
      /// XmlException propagate.
      /// </summary>
      private bool DataAndFilterIsValid()
      {
         try
         {
            System.Xml.XmlDocument xDoc;

            if (!(m_IsProjectMerge))
            {

               if (System.IO.File.Exists(this.DataName))
               {
                  xDoc = new System.Xml.XmlDocument();
                  // With no resolver, loading does not fetch external DTDs or entities.
                  xDoc.XmlResolver = null;
                  xDoc.Load(this.DataName);
               }

               if (System.IO.File.Exists(this.FilterName))
               {
                  xDoc = new System.Xml.XmlDocument();
                  xDoc.XmlResolver = null;
                  xDoc.Load(this.FilterName);
               }
            }
            else if ((System.IO.File.Exists(this.m_MergeDataFilePathAndName)))
                 {
               if (System.IO.Path.GetExtension(m_MergeDataFilePathAndName).ToLower().CompareTo(".ota") != 0)
               {
                  xDoc = new System.Xml.XmlDocument();
                  xDoc.XmlResolver = null;
                  xDoc.Load(m_MergeDataFilePathAndName);
               }
            }

            xDoc = null;
            return true;
         }
         catch (System.Xml.XmlException)
         {
            System.Windows.Forms.MessageBox.Show("Data and / or filter file are not valid XML files. Message will not be passed to NORRITIX", "NORRITIX Data Exchange", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return false;
         }
      }

      /// <summary>
      /// Creates and shows the progress form on first use and sets the wait cursor; later calls
      /// only update message and caption.
      /// </summary>
      public void ShowProgress(string Msg, string Caption)
      {
         if (m_Prog == null)
         {
            m_Prog = new Progress();
            m_Prog.Text = Caption;
            m_Prog.ProgressMsg = Msg;
            m_Prog.Show();
            m_Prog.Refresh();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
         }
         else
         {
            m_Prog.ProgressMsg = Msg;
            m_Prog.Text = Caption;
            m_Prog.Refresh();
         }
      }

      /// <summary>
      /// Messages ending in "XML Merge File..." get the merge caption; all others the data exchange
      /// caption.
      /// </summary>
      public void ShowProgress( string Msg )
      {
         if (Msg.EndsWith("XML Merge File..."))
         {
            ShowProgress(Msg, "NORRITIX - Merge & Sync");
         }
         else
         {
            
            ShowProgress(Msg, "NORRITIX Data Exchange");
            
         }
      }

      public void ShowProgress()
      {
         ShowProgress("Processing Data. Please Wait...", "NORRITIX Data Exchange"); //default msg
      }

      /// <summary>
      /// Getters return an empty string when no form exists. Setters create the form through
      /// ShowProgress when none exists and then apply the value, so setting either property also
      /// shows the window.
      /// </summary>
      public string ProgressMsg
      {
         get
         {
            if (m_Prog == null)
               return "";
            else
               return m_Prog.ProgressMsg;
         }
         set
         {
            if (m_Prog == null)
               ShowProgress(value);
            m_Prog.ProgressMsg = value;
            m_Prog.Refresh();
         }
      }

      public string ProgressCaption
      {
         get
         {
            if (m_Prog == null)
               return "";
            else
               return m_Prog.Text;
         }
         set
         {
            if (m_Prog == null)
               ShowProgress("Processing Data. Please Wait...", value);
            m_Prog.Text = value;
            m_Prog.Refresh();
         }
      }


      /// <summary>
      /// A second call finds no form and only resets the cursor.
      /// </summary>
      public void HideProgress()
      {
         if (m_Prog != null)
         {
            m_Prog.Close();
            m_Prog.Dispose();
            m_Prog = null;
         }
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// Reads arguments of the form prefix plus value with no space, such as -dC:\P, -nNet and
      /// -h1234, either case of the letter. Later arguments override earlier ones for the same
      /// field, and arguments of two characters or fewer set nothing. -d, -n and -h are required;
      /// errors are reported from resources and rethrown.
      /// </summary>
      public void ProcessArgs(string[] args)
      {
         string sDebug;

         sDebug = "";

         try
         {
            // The error text carries the actual count after ';', which GetRes formats into the
            // resource message.
            if (args.Length < m_ExpArgs)
               throw new System.ApplicationException("ER_InsufficientArgs" + ";" + args.Length);

            string MsgID;
            foreach (string s in args)
            {
               MsgID = string.Empty;
               if (s.Length > 2)
               {
                  // Each prefix is tested with IndexOf(...) == 0. -t, -a, -e and -c map fixed
                  // values as described at their fields; -l must name an ExcelDataXType member,
                  // ignoring case, or an ApplicationException carrying the value is thrown; -b, -z
                  // and -y are accepted and ignored. -f and the rest store the value as given.
                  if (s.IndexOf("-d") == 0 || s.IndexOf("-D") == 0)
                     m_NORRITIXProjectDir = s.Substring(2);
                  else if (s.IndexOf("-n") == 0 || s.IndexOf("-N") == 0)
                     m_ProjectName = s.Substring(2);
                  else if (s.IndexOf("-x") == 0 || s.IndexOf("-X") == 0)
                     m_XMLFromPS = s.Substring(2);
                  else if (s.IndexOf("-h") == 0 || s.IndexOf("-H") == 0)
                     sDebug = s.Substring(2);
                  else if (s.IndexOf("-p") == 0 || s.IndexOf("-P") == 0)
                     m_NORRITIXPresentation = s.Substring(2);
                  else if (s.IndexOf("-i") == 0 || s.IndexOf("-I") == 0)
                     m_DataExFile = s.Substring(2);
                  else if (s.IndexOf("-f") == 0 || s.IndexOf("-F") == 0)
                     m_InputFile = s.Substring(2);
                  else if (s.IndexOf("-m") == 0 || s.IndexOf("-M") == 0)
                     m_GISDataFrame = s.Substring(2);
                  else if (s.IndexOf("-g") == 0 || s.IndexOf("-G") == 0)
                     m_GISGeoNet = s.Substring(2);
                  else if (s.IndexOf("-u") == 0 || s.IndexOf("-U") == 0)
                     m_User = s.Substring(2);
                  else if (s.IndexOf("-w") == 0 || s.IndexOf("-W") == 0)
                     m_PWD = s.Substring(2);
                  else if (s.IndexOf("-s") == 0 || s.IndexOf("-S") == 0)
                     m_StorageFile = s.Substring(2);
                  else if (s.IndexOf("-v") == 0 || s.IndexOf("-V") == 0)
                     m_versionArgument = s.Substring(2);
                  else if (s.IndexOf("-t") == 0 || s.IndexOf("-T") == 0)
                     if (s.Substring(2) == "0")
                        m_NORRITIXProjectStandard = ElectricalStandards.ANSI;
                     else if (s.Substring(2) == "1")
                        m_NORRITIXProjectStandard = ElectricalStandards.IEC;
                     else
                        m_NORRITIXProjectStandard = ElectricalStandards.ANSI;
                  else if (s.IndexOf("-a") == 0 || s.IndexOf("-A") == 0)
                     if (s.Substring(2) == "0")
                        m_ShowMappingUIOnly = false;
                     else if (s.Substring(2) == "1")
                        m_ShowMappingUIOnly = true;
                     else
                        m_ShowMappingUIOnly = false;
                  else if (s.IndexOf("-e") == 0 || s.IndexOf("-E") == 0)
                     if (s.Substring(2) == "0")
                        m_ETAPPDEImport = false;
                     else
                        m_ETAPPDEImport = true;
                  else if (s.IndexOf("-l") == 0 || s.IndexOf("-L") == 0)
                     if (string.Compare(s.Substring(2), Enums.ExcelDataXType.ExportDatasheet.ToString(), true) == 0)
                        m_TypeOfExcelDataX = Enums.ExcelDataXType.ExportDatasheet;
                     else
                        if (string.Compare(s.Substring(2), Enums.ExcelDataXType.ExportDataTables.ToString(), true) == 0)
                        m_TypeOfExcelDataX = Enums.ExcelDataXType.ExportDataTables;
                     else
                        if (string.Compare(s.Substring(2), Enums.ExcelDataXType.Import.ToString(), true) == 0)
                        m_TypeOfExcelDataX = Enums.ExcelDataXType.Import;
                     else
                        throw new ApplicationException("ER_InvalidArgExcelDataXType" + ";" + s.Substring(2));
                  else if (s.IndexOf("-c") == 0 || s.IndexOf("-C") == 0)
                     if (s.Substring(2) == "export" || s.Substring(2) == "Export")
                        m_ETAPPDEImport = false;
                     else
                        m_ETAPPDEImport = true;
                  else if (s.IndexOf("-b") == 0 || s.IndexOf("-B") == 0 || s.IndexOf("-z") == 0 || s.IndexOf("-Z") == 0 || s.IndexOf("-y") == 0 || s.IndexOf("-Y") == 0)
                        //Throw away merge flags as this is detected by command string
                  {
                  }
               }
               //Insufficient arguments was causing the exception when the importer was called using external source (merge)

               else if (s.IndexOf("-b") != 0 && s.IndexOf("-B") != 0 && s.IndexOf("-d") != 0 && s.IndexOf("-D") != 0 && s.ToUpper() != "-U" &&
                        s.ToUpper() != "-W" && s.ToUpper() != "-G")
               {
                  MsgID = s.Length == 2 ? "MSG_MissingArg" : "MSG_InvalidArg";
               }
            }
            // Project folder, project name and the -h value must all be non-blank; all three start
            // as empty strings, so absent arguments end up at this check.
            if (m_NORRITIXProjectDir.Trim().Length == 0 | m_ProjectName.Trim().Length == 0 | sDebug.Trim().Length == 0)
               throw new System.ApplicationException("ER_InvalidArgs");
            // The -h value becomes the target window handle; non-numeric text raises a
            // FormatException, which the catch below does not handle.
            this.m_WinHandle = (IntPtr)(Convert.ToInt32(sDebug));
         }
         catch (System.ApplicationException err)
         {
            // Shows the resource text, formatted with any ';' argument, then rethrows so the
            // caller still stops.
            System.Windows.Forms.MessageBox.Show(GetRes(m_RM, err.Message), "NORRITIX Data Exchange", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            throw err;
         }
      }

      /// <summary>
      /// Takes the next REF entry number, returned through RefEntry, and builds a self-closing REF
      /// element. ID is escaped with SecurityElement.Escape; Category and IID are inserted as
      /// given. ("Bus", "B&amp;1", "") on a first call gives &lt;REF ENTRY="1" CAT="Bus"
      /// ID="B&amp;amp;1" /&gt;.
      /// </summary>
      public string GetRefNode(string Category, string ID, string IID, out string RefEntry)
      {
        
         string IdString;
            string RefNode;

            RefEntry = this.UniqueRefEntry.ToString();
            IdString = IID.Length > 0 ? string.Format("IID=\"{0}\"", IID) : string.Empty;
            ID = System.Security.SecurityElement.Escape(ID);
            RefNode = string.Format("<REF ENTRY=\"{0}\" CAT=\"{1}\" ID=\"{2}\" {3}/>", RefEntry, Category, ID, IdString);

            return RefNode;
        
      }

      public string GetRefNode(string Category, string ID, string RefEntry)
      {
         string RefNode;

         // This overload escapes ID for XML, and does not use up a UniqueRefEntry
         // number.
         RefNode = string.Format("<REF ENTRY=\"{0}\" CAT=\"{1}\" ID=\"{2}\"/>", RefEntry, Category, System.Security.SecurityElement.Escape(ID));
         return RefNode;
      }

      /// <summary>
      /// Each attribute goes through FormatPropVal without exchange mode, so blank values are left
      /// out. With Levels "6" and every other value blank the result is &lt;LAYOUT Levels="6"&gt;.
      /// Only the start tag is returned.
      /// </summary>
      public string GetLayoutNodeHeader(string Levels, string ThresholdCXMotor,
                                        string ThresholdCXMotorDC, string ConnectionsCXNet,
                                        string BusToNode, string LayoutMode, string LocX, string LocY)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder("<LAYOUT ");
         sb.AppendFormat("{0} ", FormatPropVal("Levels", Levels, false));                           //default count 6
         sb.AppendFormat("{0} ", FormatPropVal("ThresholdCXMotor", ThresholdCXMotor, false));      // default count 0.2
         sb.AppendFormat("{0} ", FormatPropVal("ThresholdCXMotorDC", ThresholdCXMotorDC, false));  // default count 0.2
         sb.AppendFormat("{0} ", FormatPropVal("ConnectionsCXNet", ConnectionsCXNet, false));      // default count 0.2
         sb.AppendFormat("{0} ", FormatPropVal("BusToNode", BusToNode, false));                     //default count 0
         sb.AppendFormat("{0} ", FormatPropVal("LayoutMode", LayoutMode, false));                   //default count 0
         sb.AppendFormat("{0} ", FormatPropVal("LocX", LocX, false));                               //default 0
         sb.AppendFormat("{0} ", FormatPropVal("LocY", LocY, false));                               //default 0
         // Trim removes the trailing space and those left by skipped attributes at the end; gaps
         // between attributes stay.
         string layout = string.Format("{0}>", sb.ToString().Trim());
         
         return layout;
      }

      /// <summary>
      /// Loads the XML file and, for each element in its COMPONENTS or LAYOUT section without a
      /// valid Orientation, finds the devices wired to its pins 0 and 1 through CONNECT elements,
      /// derives 0, 90, 180 or 270 from their LocX and LocY, and saves the file only if some
      /// orientation was set.
      /// </summary>
      public void UpdatePSXmlXOrientation(string toPsXmlFile)
      {
         System.Xml.XmlDocument XmlDocTo;
         System.Xml.XmlNodeList Nodes;
         System.Xml.XmlNode NodeFrom;
         System.Xml.XmlNode NodeTo;
         System.Xml.XmlNode ptrFromNodeTo;
         string ConnectorTag = null;
         bool hasConnect;
         string Xpath;
         long cnt;
         string Orientation;
        string fromid_temp;
        string toid_temp;
        float X, Y, X1, Y1, X2, Y2;
        string NewOrtn;

         hasConnect = false;
         cnt = 0;
         XmlDocTo = new System.Xml.XmlDocument();
         XmlDocTo.XmlResolver = null;
         XmlDocTo.Load(toPsXmlFile);
        System.Xml.XmlElement root = XmlDocTo.DocumentElement;

        if (root == null || !root.HasChildNodes)
            return;

        // The root needs a CONNECTIONS child with content and a COMPONENTS or LAYOUT child with
        // content; names are compared upper-cased. When both sections exist, the later one decides
        // ConnectorTag.
        for (int i = 0; i < root.ChildNodes.Count; i++)
        {
            if (root.ChildNodes[i].Name.ToUpper() == "CONNECTIONS")
            {
                if (root.ChildNodes[i].HasChildNodes)
                {
                    hasConnect = true;
                    continue;
                }
            }
            else if (root.ChildNodes[i].Name.ToUpper() == "COMPONENTS")
            {
                if (root.ChildNodes[i].HasChildNodes)
                {
                    ConnectorTag = "COMPONENTS";
                    continue;
                }
            }
            else if (root.ChildNodes[i].Name.ToUpper() == "LAYOUT" && root.ChildNodes[i].HasChildNodes)
            {
                ConnectorTag = "LAYOUT";
                continue;
            }
        }

        if (hasConnect != true || ConnectorTag == null)
            return;

        root = null;
        Xpath = string.Format("//{0}/*", ConnectorTag);
        Nodes = XmlDocTo.SelectNodes(Xpath);
        foreach (System.Xml.XmlNode n in Nodes)
        {
            // Buses and CT-connectable relays keep their orientation, as does any element already
            // holding 0, 90, 180 or 270.
            if (n.Name == DevXMLTag(E_Num.norritixBUS) || IsCTConnectableRelay(n.Name) != false)
                continue;
            if (n.Attributes["Orientation"] != null)
            {
                Orientation = n.Attributes["Orientation"].Value.Trim();
                if (Orientation == "0" || Orientation == "90" || Orientation == "180" || Orientation == "270")
                    continue;
            }

            // Elements without an ID, or with an empty one, are left unchanged.
            if (n.Attributes["ID"] != null && n.Attributes["ID"].Value.Length != 0)
            {
                fromid_temp = null;
                toid_temp = null;
                Xpath = string.Format("//CONNECT[(@FromID='{0}' and  @FromPin='0')]", n.Attributes["ID"].Value);
                // An ID containing an apostrophe cannot sit inside a '...' XPath literal, so
                // ApostropheID builds a concat() expression instead.
                if (n.Attributes["ID"].Value.Contains("'"))
                {
                   string strID = ApostropheID(n.Attributes["ID"].Value);
                   Xpath = string.Format("//CONNECT[(@FromID={0} and  @FromPin='0')]", strID);
                }

                // For pin 0 the neighbour is the far end of the first CONNECT leaving from that
                // pin, or else of the first one arriving at it; pin 1 below works the same way.
                ptrFromNodeTo = XmlDocTo.SelectSingleNode(Xpath);
                if (ptrFromNodeTo != null)
                {
                    fromid_temp = ptrFromNodeTo.Attributes["ToID"].Value;
                }
                else
                {
                    Xpath = string.Format("//CONNECT[(@ToID='{0}' and  @ToPin='0')]", n.Attributes["ID"].Value);
                    if (n.Attributes["ID"].Value.Contains("'"))
                    {
                        string strID = ApostropheID(n.Attributes["ID"].Value);
                        Xpath = string.Format("//CONNECT[(@ToID={0} and  @ToPin='0')]", strID);
                    }
                    ptrFromNodeTo = XmlDocTo.SelectSingleNode(Xpath);
                    if (ptrFromNodeTo != null)
                    {
                        fromid_temp = ptrFromNodeTo.Attributes["FromID"].Value;
                    }
                }
                ptrFromNodeTo = null;

                Xpath = string.Format("//CONNECT[(@FromID='{0}' and  @FromPin='1')]", n.Attributes["ID"].Value);
                if (n.Attributes["ID"].Value.Contains("'"))
                {
                    string strID = ApostropheID(n.Attributes["ID"].Value);
                    Xpath = string.Format("//CONNECT[(@FromID={0} and  @FromPin='1')]", strID);
                }
                ptrFromNodeTo = XmlDocTo.SelectSingleNode(Xpath);
                if (ptrFromNodeTo != null)
                {
                    toid_temp = ptrFromNodeTo.Attributes["ToID"].Value;
                }
                else
                {
                    Xpath = string.Format("//CONNECT[(@ToID='{0}' and  @ToPin='1')]", n.Attributes["ID"].Value);
                    if (n.Attributes["ID"].Value.Contains("'"))
                    {
                        string strID = ApostropheID(n.Attributes["ID"].Value);
                        Xpath = string.Format("//CONNECT[(@ToID={0} and  @ToPin='1')]",strID);
                    }
                    ptrFromNodeTo = XmlDocTo.SelectSingleNode(Xpath);
                    if (ptrFromNodeTo != null)
                    {
                        toid_temp = ptrFromNodeTo.Attributes["FromID"].Value;
                    }

                }
                ptrFromNodeTo = null;

                //the devices connected to pin 0 and pin 1
                Xpath = string.Format("//{0}/*[@ID='{1}']", ConnectorTag, fromid_temp == null ? "" : fromid_temp);
                if (fromid_temp != null && fromid_temp.Contains("'"))
                    Xpath = string.Format("//{0}/*[@ID={1}]", ConnectorTag, ApostropheID(fromid_temp));
                // Neighbours are looked up by ID in the same section; a missing neighbour searches
                // for an empty ID and finds nothing.
                NodeFrom = XmlDocTo.SelectSingleNode(Xpath);
                Xpath = string.Format("//{0}/*[@ID='{1}']", ConnectorTag, toid_temp == null ? "" : toid_temp);
                if (toid_temp != null && toid_temp.Contains("'"))
                    Xpath = string.Format("//{0}/*[@ID={1}]", ConnectorTag, ApostropheID(toid_temp));
                NodeTo = XmlDocTo.SelectSingleNode(Xpath);

                if (NodeFrom != null || NodeTo != null)
                {
                    // The element and every neighbour found must carry LocX and LocY; a missing
                    // attribute raises an exception.
                    X = CXmlSingle(n.Attributes["LocX"].Value);
                    Y = CXmlSingle(n.Attributes["LocY"].Value);
                    NewOrtn = null;

                    // With both neighbours on about the same row, the element between them gets 90
                    // when the pin 0 neighbour has the smaller X and 270 when it has the larger;
                    // outside that span nothing is set. Otherwise: neighbours at Y 50 and Y 150
                    // with the element at Y 100 give 0; outside the Y span, 0 if Y1 < Y2 and 180
                    // if Y1 > Y2.
                    if (NodeFrom != null && NodeTo != null)
                    {
                        X1 = CXmlSingle(NodeFrom.Attributes["LocX"].Value);
                        Y1 = CXmlSingle(NodeFrom.Attributes["LocY"].Value);
                        X2 = CXmlSingle(NodeTo.Attributes["LocX"].Value);
                        Y2 = CXmlSingle(NodeTo.Attributes["LocY"].Value);

                        if (Math.Abs(Y1 - Y2) < 5f)   // both connected devices on about the same row
                        {
                            if (X1 < X && X < X2)
                                NewOrtn = "90";
                            else if (X2 < X && X < X1)
                                NewOrtn = "270";
                        }
                        else if (Y1 < Y && Y < Y2)
                            NewOrtn = "0";
                        else if (Y2 < Y && Y < Y1)
                            NewOrtn = "180";
                        else if (Y1 < Y2)
                            NewOrtn = "0";
                        else if (Y1 > Y2)
                            NewOrtn = "180";
                    }
                    else if (NodeFrom != null)
                    {
                        // Only the pin 0 neighbour: 0 when its Y is smaller than the element's,
                        // else 180; a neighbour at Y 50 and the element at Y 100 give 0.
                        X1 = CXmlSingle(NodeFrom.Attributes["LocX"].Value);
                        Y1 = CXmlSingle(NodeFrom.Attributes["LocY"].Value);
                        if (Y1 < Y)
                            NewOrtn = "0";
                        else
                            NewOrtn = "180";

                        // For sources the rule is turned around, so the same positions give 180.
                        if (IsSource(n.Name))
                        {
                            if (Y1 > Y)
                                NewOrtn = "0";
                            else
                                NewOrtn = "180";
                        }
                    }
                    else if (NodeTo != null)
                    {
                        // Only the pin 1 neighbour: 0 when the element's Y is smaller than the
                        // neighbour's, else 180.
                        X2 = CXmlSingle(NodeTo.Attributes["LocX"].Value);
                        Y2 = CXmlSingle(NodeTo.Attributes["LocY"].Value);
                        if (Y < Y2)
                            NewOrtn = "0";
                        else
                            NewOrtn = "180";
                    }

                    NodeFrom = null;
                    NodeTo = null;

                    // Counts changes and creates the Orientation attribute when absent; cnt
                    // decides whether the file is saved.
                    if (NewOrtn != null)
                    {
                        cnt += 1;
                        if (n.Attributes["Orientation"] != null)
                        {
                            n.Attributes["Orientation"].Value = NewOrtn;
                        }
                        else
                        {
                            System.Xml.XmlAttribute ANew = XmlDocTo.CreateAttribute("Orientation");
                            ANew.Value = NewOrtn;
                            n.Attributes.Append(ANew);
                        }
                    }
                }
            }
        } //foreach lop
        
        // Unchanged files are not rewritten.
        if (cnt > 0)
        {
            XmlDocTo.Save(toPsXmlFile);
        }
      
      }
        /// <summary>
        /// Builds an XPath concat() that rebuilds an ID containing apostrophes: B'1 becomes
        /// concat("B","'","1"). Each apostrophe becomes a separate "'" argument, so an ID with one
        /// always yields at least the two arguments concat needs.
        /// </summary>
        public string ApostropheID(string ID)
        {
            string format = "";
            string vs = ID;
            string[] vss;
            vss= vs.Split('\'');
            foreach (string vsss in vss)
            {
                if (format != "")
                {
                    format += ",\"'\",";
                }
                format += "\"" + vsss + "\"";
            }

            return ("concat(" + format + ")");
        }
        /// <summary>
        /// Only the reference is cleared; the writer is not closed here. The next DataSW read opens
        /// DataName again, overwriting it and writing a new header.
        /// </summary>
        public void SetSWNull()
        {
            try
            {
                m_DataSW = null;
            }
            catch (System.Exception)
            {
            }
        }

    }
}
