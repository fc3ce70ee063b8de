/*
 * Holds seven Allow flags and seven strings with matching suffixes, all serialized as attributes
 * of a ServerConsoles element. Every flag defaults to true and every string to empty.
 * CopyValuesFrom overwrites all fourteen fields from another instance, which must not be null.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("ServerConsoles")]
	public class ServerConsoleSettings
	{
		[XmlAttribute("AllowPrimary")]
        public bool AllowPrimary = true;
		[XmlAttribute("AllowILS")]
        public bool AllowILS = true;
		[XmlAttribute("AllowAGC")]
        public bool AllowAGC = true;
		[XmlAttribute("AllowITS")]
        public bool AllowITS = true;
		[XmlAttribute("AllowSSM")]
        public bool AllowSSM = true;
		[XmlAttribute("AllowSTLF")]
        public bool AllowSTLF = true;
		[XmlAttribute("AllowControl")]
        public bool AllowControl = true;
		/// <summary>
		/// These strings are kept exactly as read. Nothing in this class validates or normalizes
		/// them.
		/// </summary>
		[XmlAttribute("Primary")]
        public string Primary = string.Empty;
		[XmlAttribute("ILS")]
        public string ILS = string.Empty;
		[XmlAttribute("AGC")]
        public string AGC = string.Empty;
		[XmlAttribute("ITS")]
        public string ITS = string.Empty;
		[XmlAttribute("SSM")]
        public string SSM = string.Empty;
		[XmlAttribute("STLF")]
        public string STLF = string.Empty;
		[XmlAttribute("Control")]
        public string Control = string.Empty;
        
        public void CopyValuesFrom(ServerConsoleSettings src)
	    {
	        this.AllowPrimary = src.AllowPrimary;
	        this.AllowILS = src.AllowILS;
	        this.AllowAGC = src.AllowAGC;
	        this.AllowITS = src.AllowITS;
	        this.AllowSSM = src.AllowSSM;
	        this.AllowSTLF = src.AllowSTLF;
	        this.AllowControl = src.AllowControl;
	        this.Primary = src.Primary;
	        this.ILS = src.ILS;
	        this.AGC = src.AGC;
	        this.ITS = src.ITS;
	        this.SSM = src.SSM;
	        this.STLF = src.STLF;
	        this.Control = src.Control;
	    }
	}
}
