/*
 * Holds multi-server link options, serialized under a MultiServer element: a base port, tags,
 * keep-alive timings, command file names and a startup mode. AdditionalOPCServers is cleaned on
 * every assignment, so separator and path characters become single semicolons.
 * CleanupPMServerStartup folds Startup to one of four words. SetDefaults resets the instance to
 * fixed values, including command file names and an image directory that the field initializers
 * leave empty. CopyValuesFrom overwrites every field from another instance.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("MultiServer")]
	public class MultiServerSettings
	{
		/// <summary>
		/// A character class of space, square brackets, both slashes, double quote, colon,
		/// semicolon, pipe, angle brackets, plus, equals, comma, question mark and asterisk. A run
		/// of any mix of these matches as one.
		/// </summary>
		public static Regex invalidChars = new Regex(@"[] /\\["":;|<>+=,?*]+");
		public static char[] semicolon = new char[] { ';' };
		
		[XmlAttribute("BasePort")]
		public int BasePort = 11021;
		[XmlAttribute("SKABaseTag")]
		public string SKABaseTag = "ComToRemote";
		[XmlAttribute("SKARemoteTag")]
		public string SKARemoteTag = "ComToBase";
		[XmlAttribute("CommandActivate")]
		public string CommandActivate = string.Empty;
		[XmlAttribute("CommandDeactivate")]
		public string CommandDeactivate = string.Empty;
		[XmlAttribute("CommandRemoteLink")]
		public string CommandRemoteLink = string.Empty;
		[XmlAttribute("CommandMirrorChange")]
		public string CommandMirrorChange = string.Empty;
		[XmlAttribute("pmRoundTrip")]
		public int pmRoundTrip = 2000;
		[XmlAttribute("pmTimeout")]
		public int pmTimeout = 8000;
		[XmlAttribute("skaSend")]
		public int skaSend = 6000;
		[XmlAttribute("kaTimeout")]
		public int kaTimeout = 3000;
		[XmlAttribute("PMServerImageDir")]
		public string PMServerImageDir = string.Empty;
		[XmlElement("AdditionalOPCServers")]
		private string _AdditionalOPCServers = string.Empty;
		[XmlAttribute("Startup")]
		public string Startup = "Manual";
		[XmlAttribute("IsRemote")]
		public bool IsRemote;
		[XmlAttribute("InitialMirroring")]
		public bool InitialMirroring;

		/// <summary>
		/// The setter replaces each matched run with one semicolon and trims semicolons at both
		/// ends. For example, "srv1, srv2;" becomes "srv1;srv2;" and then "srv1;srv2".
		/// Regex.Replace throws on a null value, so assign string.Empty instead of null.
		/// </summary>
		public string AdditionalOPCServers
		{
            get
            {
                return _AdditionalOPCServers;
            }
            set
            {
                _AdditionalOPCServers = invalidChars.Replace(value, ";").Trim(semicolon);
            }
		}

		/// <summary>
		/// Sets the same values as the field initializers, except that the four command files and
		/// the image directory get fixed names. The string.Empty assignment goes through the
		/// cleaning setter and stays empty.
		/// </summary>
		public void SetDefaults()
		{
			this.IsRemote = false;
			this.BasePort = 11021;
			this.SKABaseTag = "ComToRemote";
			this.SKARemoteTag = "ComToBase";
			this.InitialMirroring = false;
			this.CommandActivate = "activator.cmd";
			this.CommandDeactivate = "deactivator.cmd";
			this.CommandRemoteLink = "remotelink.cmd";
			this.CommandMirrorChange = "mirror.cmd";
			this.pmRoundTrip = 2000;
			this.pmTimeout = 8000;
			this.skaSend = 6000;
			this.kaTimeout = 3000;
			this.PMServerImageDir = ".\\Image";
			this.AdditionalOPCServers = string.Empty;
			this.Startup = "Manual";
		}

        public void CopyValuesFrom(MultiServerSettings src)
	    {
	        IsRemote = src.IsRemote;
	        BasePort = src.BasePort;
	        SKABaseTag = src.SKABaseTag;
	        SKARemoteTag = src.SKARemoteTag;
	        InitialMirroring = src.InitialMirroring;
	        CommandActivate = src.CommandActivate;
	        CommandDeactivate = src.CommandDeactivate;
	        CommandRemoteLink = src.CommandRemoteLink;
	        CommandMirrorChange = src.CommandMirrorChange;
	        pmRoundTrip = src.pmRoundTrip;
	        pmTimeout = src.pmTimeout;
	        skaSend = src.skaSend;
	        kaTimeout = src.kaTimeout;
	        PMServerImageDir = src.PMServerImageDir;
	        // Goes through the setter, so the copied text is cleaned again. Text that is already
	        // clean comes out unchanged.
	        AdditionalOPCServers = src.AdditionalOPCServers;
	        Startup = src.Startup;
	    }

        /// <summary>
        /// Chooses by first letter, ignoring case: "auto" becomes "Active", "w" becomes "Warm",
        /// "cold" becomes "Cold", and "" or anything else becomes "Manual".
        /// </summary>
        public void CleanupPMServerStartup()
        {
            if(Startup.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                Startup = "Active";
            }
            else if(Startup.StartsWith("W", StringComparison.InvariantCultureIgnoreCase))
            {
                Startup = "Warm";
            }
            else if(Startup.StartsWith("C", StringComparison.InvariantCultureIgnoreCase))
            {
                Startup = "Cold";
            }
            else
            {
                Startup = "Manual";
            }
        }
        
        /// <summary>
        /// Only Startup is normalized here, because the AdditionalOPCServers setter already cleans
        /// that value.
        /// </summary>
        public void Cleanup()
        {
            CleanupPMServerStartup();
        }
	}
}
