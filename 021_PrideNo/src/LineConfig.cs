/*
 * Ten small mutable classes, each tying a GIS code to display text or codes on the GIS and ETAP
 * sides. LineConfig, CondType, CondInsulation, CondClass, CondInstallation, CondMaterial,
 * CondFrequency and XFMRGroundConfig take a GIS code, a GIS display string and an ETAP display
 * string, in that order. CondSize and CondSource take only a GIS code and an ETAP code. The
 * classes have no access modifier, so they are internal to the assembly, and none of them trims or
 * checks its values.
 */
namespace PrideNo 
{
	class LineConfig
	{
		private string _gisLineConfigCode;
		private string _gisLineConfigDisplay;
		private string _etapLineConfigDisplay;
		
		/// <summary>
		/// Stores the three strings as passed, so null or padded values stay as they are, unlike
		/// VoltageMap, which trims.
		/// </summary>
		public LineConfig(string glcc, string glcd, string elcd) 
		{
			_gisLineConfigCode =glcc;
			_gisLineConfigDisplay= glcd;
			_etapLineConfigDisplay = elcd;
		}
		/// <summary>
		/// Any value can be set, null included, and nothing keeps the code and the two display
		/// strings in step.
		/// </summary>
		public string GISLineConfigCode 
		{
			get 
			{
				return _gisLineConfigCode;
			}
			set 
			{
				_gisLineConfigCode = value;
			}
		}
		public string GISLineConfigDisplay 
		{
			get 
			{
				return _gisLineConfigDisplay;
			}
			set 
			{
				_gisLineConfigDisplay = value;
			}
		}
		public string ETAPLineConfigDisplay 
		{
			get 
			{
				return _etapLineConfigDisplay;
			}
			set 
			{
				_etapLineConfigDisplay = value;
			}
		}
	}

	/// <summary>
	/// Same shape as LineConfig: a GIS code, its GIS display text and the ETAP display text, all
	/// settable.
	/// </summary>
	class CondType 
	{
		private string _gisCondTypeCode;
		private string _gisCondTypeDisplay;
		private string _etapCondTypeDisplay;
		
		/// <summary>
		/// All three parameters are strings, so swapping two of them still compiles; callers must
		/// keep the order code, GIS display, ETAP display.
		/// </summary>
		public CondType(string gctc, string gctd, string ectd) 
		{
			_gisCondTypeCode =gctc;
			_gisCondTypeDisplay= gctd;
			_etapCondTypeDisplay= ectd;
		}

		public string GISCondTypeCode 
		{
			get 
			{
				return _gisCondTypeCode;
			}
			set 
			{
				_gisCondTypeCode = value;
			}
		}

		public string GISCondTypeDisplay 
		{
			get 
			{
				return _gisCondTypeDisplay;
			}
			set 
			{
				_gisCondTypeDisplay = value;
			}
		}

		public string ETAPCondTypeDisplay 
		{
			get 
			{
				return _etapCondTypeDisplay;
			}
			set 
			{
				_etapCondTypeDisplay = value;
			}
		}
	}
	/// <summary>
	/// Holds two codes instead of a code and two display strings, so a size is matched directly
	/// from the GIS code to the ETAP code.
	/// </summary>
	class CondSize 
	{
		private string _gisCondSizeCode;
		private string _etapCondSizeCode;
		
		/// <summary>
		/// Takes the GIS code first and the ETAP code second; both are plain strings, so the order
		/// is not checked.
		/// </summary>
		public CondSize(string gcsc, string ecsc) 
		{
			_gisCondSizeCode =gcsc;
			_etapCondSizeCode = ecsc;
		}
		public string GISCondSizeCode 
		{
			get 
			{
				return _gisCondSizeCode;
			}
			set 
			{
				_gisCondSizeCode = value;
			}
		}
		public string ETAPCondSizeCode 
		{
			get 
			{
				return _etapCondSizeCode;
			}
			set 
			{
				_etapCondSizeCode = value;
			}
		}
	}
	/// <summary>
	/// Three-string form like LineConfig: a GIS insulation code with its GIS and ETAP display text.
	/// </summary>
	class CondInsulation 
	{
		private string _gisCondInsulationCode;
		private string _gisCondInsulationDisplay;
		private string _etapCondInsulationDisplay;
		
		public CondInsulation(string gcic, string gcid, string ecid) 
		{
			_gisCondInsulationCode =gcic;
			_gisCondInsulationDisplay= gcid;
			_etapCondInsulationDisplay = ecid;
		}
		public string GISCondInsulationCode 
		{
			get 
			{
				return _gisCondInsulationCode;
			}
			set 
			{
				_gisCondInsulationCode = value;
			}
		}
		public string GISCondInsulationDisplay 
		{
			get 
			{
				return _gisCondInsulationDisplay;
			}
			set 
			{
				_gisCondInsulationDisplay = value;
			}
		}
		public string ETAPCondInsulationDisplay 
		{
			get 
			{
				return _etapCondInsulationDisplay;
			}
			set 
			{
				_etapCondInsulationDisplay = value;
			}
		}
	}
	/// <summary>
	/// Two-string form like CondSize: the GIS source code and the ETAP source code, stored as
	/// given.
	/// </summary>
	class CondSource 
	{
		private string _gisCondSourceCode;
		private string _etapCondSourceCode;
		
		public CondSource(string gcsc, string ecsc) 
		{
			_gisCondSourceCode =gcsc;
			_etapCondSourceCode = ecsc;
		}
		public string GISCondSourceCode 
		{
			get 
			{
				return _gisCondSourceCode;
			}
			set 
			{
				_gisCondSourceCode = value;
			}
		}
		public string ETAPCondSourceCode 
		{
			get 
			{
				return _etapCondSourceCode;
			}
			set 
			{
				_etapCondSourceCode = value;
			}
		}
	}

	/// <summary>
	/// Three-string form: a GIS class code with its GIS and ETAP display text, all settable.
	/// </summary>
	class CondClass 
	{
		private string _gisCondClassCode;
		private string _gisCondClassDisplay;
		private string _etapCondClassDisplay;
		
		public CondClass(string gccc, string gccd, string eccd) 
		{
			_gisCondClassCode =gccc;
			_gisCondClassDisplay= gccd;
			_etapCondClassDisplay = eccd;
		}
		public string GISCondClassCode 
		{
			get 
			{
				return _gisCondClassCode;
			}
			set 
			{
				_gisCondClassCode = value;
			}
		}
		public string GISCondClassDisplay 
		{
			get 
			{
				return _gisCondClassDisplay;
			}
			set 
			{
				_gisCondClassDisplay = value;
			}
		}
		public string ETAPCondClassDisplay 
		{
			get 
			{
				return _etapCondClassDisplay;
			}
			set 
			{
				_etapCondClassDisplay = value;
			}
		}
	}
	
	/// <summary>
	/// Three-string form for installation: a GIS code, a GIS display string and an ETAP display
	/// string.
	/// </summary>
	class CondInstallation 
	{
		private string _gisCondInstallationCode;
		private string _gisCondInstallationDisplay;
		private string _etapCondInstallationDisplay;
		
		public CondInstallation(string gcic, string gcid, string ecid) 
		{
			_gisCondInstallationCode =gcic;
			_gisCondInstallationDisplay= gcid;
			_etapCondInstallationDisplay = ecid;
		}
		public string GISCondInstallationCode 
		{
			get 
			{
				return _gisCondInstallationCode;
			}
			set 
			{
				_gisCondInstallationCode = value;
			}
		}
		public string GISCondInstallationDisplay 
		{
			get 
			{
				return _gisCondInstallationDisplay;
			}
			set 
			{
				_gisCondInstallationDisplay = value;
			}
		}
		public string ETAPCondInstallationDisplay 
		{
			get 
			{
				return _etapCondInstallationDisplay;
			}
			set 
			{
				_etapCondInstallationDisplay = value;
			}
		}
	}
	/// <summary>
	/// Three-string form for material; the constructor takes code, GIS display and ETAP display in
	/// that order.
	/// </summary>
	class CondMaterial 
	{

		private string _gisCondMaterialCode;
		private string _gisCondMaterialDisplay;
		private string _etapCondMaterialDisplay;
		
		public CondMaterial(string gcmc, string gcmd, string ecmd) 
		{
			_gisCondMaterialCode =gcmc;
			_gisCondMaterialDisplay= gcmd;
			_etapCondMaterialDisplay = ecmd;
		}
		public string GISCondMaterialCode 
		{
			get 
			{
				return _gisCondMaterialCode;
			}
			set 
			{
				_gisCondMaterialCode = value;
			}
		}
		public string GISCondMaterialDisplay 
		{
			get 
			{
				return _gisCondMaterialDisplay;
			}
			set 
			{
				_gisCondMaterialDisplay = value;
			}
		}
		public string ETAPCondMaterialDisplay 
		{
			get 
			{
				return _etapCondMaterialDisplay;
			}
			set 
			{
				_etapCondMaterialDisplay = value;
			}
		}
	}

	/// <summary>
	/// Three-string form for frequency; values are kept as text, so a number such as 60 is stored
	/// as the string "60".
	/// </summary>
	class CondFrequency 
	{
		private string _gisCondFrequencyCode;
		private string _gisCondFrequencyDisplay;
		private string _etapCondFrequencyDisplay;
		
		public CondFrequency(string gcfc, string gcfd, string ecfd) 
		{
			_gisCondFrequencyCode =gcfc;
			_gisCondFrequencyDisplay= gcfd;
			_etapCondFrequencyDisplay = ecfd;
		}
		public string GISCondFrequencyCode 
		{
			get 
			{
				return _gisCondFrequencyCode;
			}
			set 
			{
				_gisCondFrequencyCode = value;
			}
		}
		public string GISCondFrequencyDisplay 
		{
			get 
			{
				return _gisCondFrequencyDisplay;
			}
			set 
			{
				_gisCondFrequencyDisplay = value;
			}
		}
		public string ETAPCondFrequencyDisplay 
		{
			get 
			{
				return _etapCondFrequencyDisplay;
			}
			set 
			{
				_etapCondFrequencyDisplay = value;
			}
		}
	}

	/// <summary>
	/// Three-string form for transformer ground configuration: a GIS code with its GIS and ETAP
	/// display text.
	/// </summary>
	class XFMRGroundConfig 
	{
		private string _gisXFMRGroundConfigCode;
		private string _gisXFMRGroundConfigDisplay;
		private string _etapXFMRGroundConfigDisplay;
		
		/// <summary>
		/// Stores the three strings unchanged; there is no trimming or null check here either.
		/// </summary>
		public XFMRGroundConfig(string gxgcc, string gxgcd, string exgcd) 
		{
			_gisXFMRGroundConfigCode =gxgcc;
			_gisXFMRGroundConfigDisplay= gxgcd;
			_etapXFMRGroundConfigDisplay = exgcd;
		}
		public string GISXFMRGroundConfigCode 
		{
			get 
			{
				return _gisXFMRGroundConfigCode;
			}
			set 
			{
				_gisXFMRGroundConfigCode = value;
			}
		}
		public string GISXFMRGroundConfigDisplay 
		{
			get 
			{
				return _gisXFMRGroundConfigDisplay;
			}
			set 
			{
				_gisXFMRGroundConfigDisplay = value;
			}
		}
		public string ETAPXFMRGroundConfigDisplay 
		{
			get 
			{
				return _etapXFMRGroundConfigDisplay;
			}
			set 
			{
				_etapXFMRGroundConfigDisplay = value;
			}
		}
	}
}
