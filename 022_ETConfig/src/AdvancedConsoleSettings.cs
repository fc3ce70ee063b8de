/*
 * Holds console-side options that XmlSerializer reads and writes as attributes of an
 * AdvancedConsole element. Field initializers supply the values kept when an attribute is absent.
 * CopyValuesFrom overwrites every serialized field from another instance. Cleanup reduces the two
 * free-text fields to a known Logon word and to argument text made only of letters, digits and
 * single spaces.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("AdvancedConsole")]
	public class AdvancedConsoleSettings
	{
		[XmlAttribute("PSMSMode")]
		public bool PSMSMode = true;
		[XmlAttribute("Logon")]
		public string Logon = "Normal";
		[XmlAttribute("AcceptPrimary")]
		public int AcceptPrimary = 1;
		[XmlAttribute("AcceptILS")]
		public int AcceptILS = 1;
		[XmlAttribute("AcceptAGC")]
		public int AcceptAGC = 1;
		[XmlAttribute("AcceptITS")]
		public int AcceptITS = 1;
		[XmlAttribute("AcceptSSM")]
		public int AcceptSSM = 1;
		[XmlAttribute("AcceptSTLF")]
		public int AcceptSTLF = 1;
		[XmlAttribute("CanControl")]
		public bool CanControl = true;
		[XmlAttribute("CreateOnlineTools")]
		public bool CreateOnlineTools;
		[XmlAttribute("ShowRTToolbars")]
		public bool ShowRTToolbars = true;
		[XmlAttribute("GoDirectlyOnlineIfServerActive")]
		public bool GoDirectlyOnlineIfServerActive = true;
		[XmlAttribute("OverrideGoOnlineArguments")]
		public string OverrideGoOnlineArguments = string.Empty;
		[XmlAttribute("MaxLocksPerFile")]
		public int MaxLocksPerFile;
		[XmlAttribute("TransformerTapTagsByPercent")]
		public bool TransformerTapTagsByPercent = true;
		[XmlAttribute("TransformerTapTagsMinPosition")]
		public int TransformerTapTagsMinPosition;

        /// <summary>
        /// Matches each run of characters other than ASCII letters and digits. It is shared by all
        /// instances and used only by CleanupOnlineArgs.
        /// </summary>
        public static Regex invalidArgumentChars = new Regex("[^0-9A-Za-z]+");

	    /// <summary>
	    /// Copies all sixteen serialized fields from src, which must not be null. The static regex
	    /// is not part of the copy.
	    /// </summary>
	    public void CopyValuesFrom(AdvancedConsoleSettings src)
	    {
	        this.PSMSMode = src.PSMSMode;
	        this.Logon = src.Logon;
	        this.AcceptPrimary = src.AcceptPrimary;
	        this.AcceptILS = src.AcceptILS;
	        this.AcceptAGC = src.AcceptAGC;
	        this.AcceptITS = src.AcceptITS;
	        this.AcceptSSM = src.AcceptSSM;
	        this.AcceptSTLF = src.AcceptSTLF;
	        this.CanControl = src.CanControl;
	        this.CreateOnlineTools = src.CreateOnlineTools;
	        this.ShowRTToolbars = src.ShowRTToolbars;
	        this.GoDirectlyOnlineIfServerActive = src.GoDirectlyOnlineIfServerActive;
	        this.OverrideGoOnlineArguments = src.OverrideGoOnlineArguments;
	        this.MaxLocksPerFile = src.MaxLocksPerFile;
	        this.TransformerTapTagsByPercent = src.TransformerTapTagsByPercent;
	        this.TransformerTapTagsMinPosition = src.TransformerTapTagsMinPosition;
	    }

	    /// <summary>
	    /// Picks one of three words by the first letter of Logon, ignoring case: "sel" becomes
	    /// "Selectable", "on" becomes "Online", and "" or "x" become "Normal". Logon must be
	    /// non-null, because StartsWith is called on it.
	    /// </summary>
	    public void CleanupLogon()
	    {
            if(Logon.StartsWith("S", StringComparison.InvariantCultureIgnoreCase))
            {
                Logon = "Selectable";
            }
            else if(Logon.StartsWith("O", StringComparison.InvariantCultureIgnoreCase))
            {
                Logon = "Online";
            }
            else
            {
                Logon = "Normal";
            }
	    }

        public void CleanupOnlineArgs()
        {
            if(OverrideGoOnlineArguments == null)
            {
                OverrideGoOnlineArguments = string.Empty;
            }
            else
            {
                // Each run of disallowed characters turns into one space before the trim. For
                // example, "-port=5 /fast" becomes " port 5 fast" and then "port 5 fast".
                OverrideGoOnlineArguments = invalidArgumentChars.Replace(OverrideGoOnlineArguments, " ").Trim();
            }
        }
        
        /// <summary>
        /// Runs both normalizers. They touch separate fields, so their order does not change the
        /// result.
        /// </summary>
        public void Cleanup()
	    {
            CleanupLogon();
            CleanupOnlineArgs();
        }
	}
}
