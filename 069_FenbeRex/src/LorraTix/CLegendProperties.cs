/*
 * Holds a legend's settings: show flags, free-text fields such as circuit, date and revision, left
 * and right title and logo choices, and four CTagTextProperties blocks (title, left, right,
 * bottom) that carry fonts and lists of format strings. It persists in two ways: through the
 * ISerializable pair (the protected constructor and GetObjectData) and through XML attributes on
 * its public fields. The deserializing constructor branches on m_Version: from 0.4 it reads the
 * current keys, and from 0.2 up to 0.4 it maps older key names and rebuilds the text blocks from
 * the static format lists. CreateCopy goes through CopyLegendFrom, and ConvertLegendStyles hands
 * style conversion to each text block before calling the base.
 */
using System;
using System.Runtime.Serialization;
using FenbeRex;
using System.Xml.Serialization;

namespace LorraTix
{
	//-----------------------------------------------------------------------
	// CLegendProperties class
	//-----------------------------------------------------------------------

	[Serializable]
		public partial class CLegendProperties : CComponentProperties
	{
		/// <summary>
		/// Static fields initialize in textual order, so this instance is built before the
		/// resource-based format strings below are set. That works only because the constructor
		/// uses just the const GraphTitleFormat. ConvertLegendStyles uses this instance in place of
		/// a null argument.
		/// </summary>
		private static readonly CLegendProperties s_Blank = new CLegendProperties();

		// Plot Annotation Formats
		internal static readonly string ETAPVersionFormat = ResourceText.GetText("ETAP_STAR_AppVersion");
		internal const string GraphTitleFormat = "{STARName}";

		internal static readonly string ProjectTitleFormat = ResourceText.GetText("Project_ProjectTitle");

		internal static readonly string LocationFormat = ResourceText.GetText("Location_Site");

		internal static readonly string ContractFormat = ResourceText.GetText("Contract_Contract");

		internal static readonly string EngineerFormat = ResourceText.GetText("Engineer_Engineer");

		internal static readonly string FilenameFormat = ResourceText.GetText("Filename_ProjectFile");

		internal static readonly string DateRevFormat = ResourceText.GetText("Date_Date_Rev");

		internal static readonly string SerialNumberFormat = ResourceText.GetText("SN_SerialNumber");

		internal static readonly string RevisionFormat = ResourceText.GetText("Rev_CurrentRevisionLevel");

		internal static readonly string FaultFormat = ResourceText.GetText("Fault_Fault");

		internal static readonly string CircuitFormat = ResourceText.GetText("Circuit_Circuit");

		internal static readonly string ReportName = ResourceText.GetText("LordelinGr_Report_Name_ReportName");

		internal static readonly string ProjectRemarksFormat = "{ProjectRemarks}";

		internal static readonly string StudyRemarksFormat = "{StudyRemarks}";

		/// <summary>
		/// Sets the defaults for a new legend: a bold 8-point title, 7-point left, right and bottom
		/// text, and the graph title format as the title's only format line. The deserializing
		/// constructor does not apply these.
		/// </summary>
		public CLegendProperties() 
		{
			// Text Label font
			m_TitleTextProperties.m_Font.Size = 8;
			m_TitleTextProperties.m_Font.Style = System.Drawing.FontStyle.Bold;

			// Left/Right and Bottom Title Fonts
			m_LeftTextProperties.m_Font.Size = 7;

			m_RightTextProperties.m_Font.Size = 7;

			m_BottomTextProperties.m_Font.Size = 7;

			// Set initial titles
			m_TitleTextProperties.SetFormatText(GetGraphTitleFormats());
		}

		/// <summary>
		/// Below version 0.2 neither branch runs, so every field keeps its initializer value,
		/// without the font sizes or title format set by the public constructor.
		/// </summary>
		protected CLegendProperties(SerializationInfo si, 
			StreamingContext context) : base(si, context)
		{
			// These keys must match those written by GetObjectData. A field added to one list
			// needs the same key in the other.
			if(m_Version >= 0.4)
			{
				m_ShowName = si.GetBoolean("ShowName");

				m_Circuit = si.GetString("Circuit");
				m_ShowCircuit = si.GetBoolean("ShowCircuit");

				m_TopFont = (CFontProperties)si.GetValue("TopFont", typeof(CFontProperties));

				m_RightTitle = si.GetString("RightTitle");
				m_ShowRightTitle = si.GetBoolean("ShowRightTitle");
				m_RightLogo = si.GetString("RightLogo");
				m_RightTitleType = (TitleTypeEnum)si.GetValue("RightTitleType", typeof(TitleTypeEnum));

				m_LeftTitle = si.GetString("LeftTitle");
				m_ShowLeftTitle = si.GetBoolean("ShowLeftTitle");
				m_LeftLogo = si.GetString("LeftLogo");
				m_LeftTitleType = (TitleTypeEnum)si.GetValue("LeftTitleType", typeof(TitleTypeEnum));

				// Project
				m_ShowProjectTitle = si.GetBoolean("ShowProjectTitle");
				m_ShowLocation = si.GetBoolean("ShowLocation");
				m_ShowContract = si.GetBoolean("ShowContract");
				m_ShowFilename = si.GetBoolean("ShowFilename");		
				m_ShowEngineer = si.GetBoolean("ShowEngineer");
				m_ShowProjectRemarks = si.GetBoolean("ShowProjectRemarks");

				// Date
				m_ShowDateRev = si.GetBoolean("ShowDateRev");
				m_Date = si.GetString("Date");
				m_Rev = si.GetString("Rev");

				// Serial
				m_ShowSerialNumber = si.GetBoolean("ShowSerialNumber");
				m_ShowRevision = si.GetBoolean("ShowRevision");
				m_StudyRemarks = si.GetString("StudyRemarks");
				m_ShowStudyRemarks = si.GetBoolean("ShowStudyRemarks");
				m_ShowFault = si.GetBoolean("ShowFault");

				// Add the contents properties
				m_TitleTextProperties = (CTagTextProperties)si.GetValue("ContentsTitle", typeof(CTagTextProperties));

				m_LeftTextProperties = (CTagTextProperties)si.GetValue("ContentsLeft", typeof(CTagTextProperties));

				m_RightTextProperties = (CTagTextProperties)si.GetValue("ContentsRight", typeof(CTagTextProperties));

				m_BottomTextProperties = (CTagTextProperties)si.GetValue("ContentsBottom", typeof(CTagTextProperties));
			}
			else if(m_Version >= (float)0.2)
			{
				// The 0.2 format used older names: Remark2 for the study remarks, ShowRemark1 for
				// the project remarks, Logo and ShowLogo for the right side, and ShowDate.
				// TopFont, the left title fields, Date and Rev are not read, so they keep their
				// initializers.
				m_ShowName = si.GetBoolean("ShowName");

				m_Circuit = si.GetString("Circuit");
				m_ShowCircuit = si.GetBoolean("ShowCircuit");

				m_StudyRemarks = si.GetString("Remark2");
				m_ShowStudyRemarks = si.GetBoolean("ShowRemark2");

				m_RightLogo = si.GetString("Logo");
				m_ShowRightTitle = si.GetBoolean("ShowLogo");

				// Older data had only a logo on the right, so the type is fixed to Logo.
				m_RightTitleType = TitleTypeEnum.Logo;

				// Project
				m_ShowProjectTitle = si.GetBoolean("ShowProjectTitle");
				m_ShowLocation = si.GetBoolean("ShowLocation");
				m_ShowContract = si.GetBoolean("ShowContract");
				m_ShowFilename = si.GetBoolean("ShowFilename");		
				m_ShowEngineer = si.GetBoolean("ShowEngineer");
				m_ShowProjectRemarks = si.GetBoolean("ShowRemark1");

				// Date
				m_ShowDateRev = si.GetBoolean("ShowDate");

				// Serial
				m_ShowSerialNumber = si.GetBoolean("ShowSerialNumber");
				m_ShowRevision = si.GetBoolean("ShowRevision");
				m_ShowFault = si.GetBoolean("ShowFault");

				// Add the contents properties

				SetLeftFormats(GetProjectHeaderFormats());
				SetTitleFormats(GetGraphTitleFormats());
				SetRightFormats(GetRevisionBlockFormats());
				SetBottomFormats(GetRemarksFormats());

				CTagTextProperties Contents = (CTagTextProperties)si.GetValue("ContentsMid", typeof(CTagTextProperties));
				// Only the font of the stored ContentsMid block is kept; its format text is
				// replaced by the title formats set just above.
				m_TitleTextProperties.m_Font = Contents.m_Font;
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
			public override void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			base.GetObjectData(si, context);
			
			string Type = string.Empty;
			if(context.Context != null && context.Context is string)
			{
				Type = (string)context.Context;
			}

			// Writes only the key names read by the version 0.4 branch. Older names such as
			// Remark2 or ContentsMid are never produced.
			si.AddValue("ShowName", m_ShowName);

			si.AddValue("Circuit", m_Circuit);
			si.AddValue("ShowCircuit", m_ShowCircuit);

			si.AddValue("StudyRemarks", m_StudyRemarks);
			si.AddValue("ShowStudyRemarks", m_ShowStudyRemarks);

			si.AddValue("TopFont", m_TopFont);

			si.AddValue("RightTitle", m_RightTitle);
			si.AddValue("ShowRightTitle", m_ShowRightTitle);
			si.AddValue("RightLogo", m_RightLogo);
			si.AddValue("RightTitleType", m_RightTitleType);

			si.AddValue("LeftTitle", m_LeftTitle);
			si.AddValue("ShowLeftTitle", m_ShowLeftTitle);
			si.AddValue("LeftLogo", m_LeftLogo);
			si.AddValue("LeftTitleType", m_LeftTitleType);

			// Project
			si.AddValue("ShowProjectTitle", m_ShowProjectTitle);
			si.AddValue("ShowLocation", m_ShowLocation);
			si.AddValue("ShowContract", m_ShowContract);
			si.AddValue("ShowFilename", m_ShowFilename);
			si.AddValue("ShowEngineer", m_ShowEngineer);
			si.AddValue("ShowProjectRemarks", m_ShowProjectRemarks);

			// Date
			si.AddValue("ShowDateRev", m_ShowDateRev);
			si.AddValue("Date", m_Date);
			si.AddValue("Rev", m_Rev);

			// Serial
			si.AddValue("ShowSerialNumber", m_ShowSerialNumber);
			si.AddValue("ShowRevision", m_ShowRevision);
			si.AddValue("ShowFault", m_ShowFault);
	
			// Add the contents properties
			si.AddValue("ContentsTitle", m_TitleTextProperties);
			si.AddValue("ContentsLeft", m_LeftTextProperties);
			si.AddValue("ContentsRight", m_RightTextProperties);
			si.AddValue("ContentsBottom", m_BottomTextProperties);
		}

		/// <summary>
		/// success is passed by ref through every Convert call, so any block can change it for the
		/// caller.
		/// </summary>
		internal void ConvertLegendStyles(CLegendProperties New, CLegendProperties Original, ref bool success)
		{
			// The text blocks are converted only for data at version 5.02 or below; base.Convert
			// runs for every version.
			if(m_Version <= 5.02)
			{
				// A missing New or Original falls back to s_Blank, so each block's Convert gets
				// two non-null sources.
				if(Original == null)
					Original = s_Blank;

				if(New == null)
					New = s_Blank;
			
				m_TitleTextProperties.Convert(New.m_TitleTextProperties, Original.m_TitleTextProperties, ref success);
				m_LeftTextProperties.Convert(New.m_LeftTextProperties, Original.m_LeftTextProperties, ref success);
				m_RightTextProperties.Convert(New.m_RightTextProperties, Original.m_RightTextProperties, ref success);
				m_BottomTextProperties.Convert(New.m_BottomTextProperties, Original.m_BottomTextProperties, ref success);
			}
			
			base.Convert(New, Original, ref success);
		}

		internal static string[] GetETAPVersionFormats()
		{
			return new string[] {CLegendProperties.ETAPVersionFormat};
		}

		internal static string[] GetGraphTitleFormats()
		{
			return new string[] {CLegendProperties.GraphTitleFormat};
		}

		/// <summary>
		/// Each call builds a new array, so a caller can change its copy without affecting other
		/// callers.
		/// </summary>
		internal static string[] GetProjectHeaderFormats()
		{
			return new string[] {ProjectTitleFormat, LocationFormat, ContractFormat, EngineerFormat, FilenameFormat};
		}

		internal static string[] GetRevisionBlockFormats()
		{
			return new string[] {DateRevFormat, SerialNumberFormat, RevisionFormat, FaultFormat, CircuitFormat};
		}

        /// <summary>
        /// Matches GetRevisionBlockFormats except that ReportName takes FaultFormat's fourth slot.
        /// </summary>
        internal static string[] GetReportBlockFormats()
        {
            return new string[] { DateRevFormat, SerialNumberFormat, RevisionFormat, ReportName, CircuitFormat };
        }

		internal static string[] GetRemarksFormats()
		{
			return new string[] {ProjectRemarksFormat, StudyRemarksFormat};
		}

		/// <summary>
		/// The constructor's defaults are applied first, then CopyLegendFrom overwrites everything
		/// it copies.
		/// </summary>
		internal object CreateCopy()
		{
			CLegendProperties New = new CLegendProperties();
			New.CopyLegendFrom(this);

			return New;
		}

		/// <summary>
		/// The text blocks are copied into this object's existing instances through Copy, while the
		/// plain fields are assigned directly.
		/// </summary>
		internal void CopyLegendFrom(CLegendProperties From)
		{
			base.Copy(From);

			m_ShowName = From.m_ShowName;

			m_TitleTextProperties.Copy(From.m_TitleTextProperties);
			m_LeftTextProperties.Copy(From.m_LeftTextProperties);
			m_RightTextProperties.Copy(From.m_RightTextProperties);
			m_BottomTextProperties.Copy(From.m_BottomTextProperties);

			m_Circuit = From.m_Circuit;
			m_ShowCircuit = From.m_ShowCircuit;

			m_ShowStudyRemarks = From.m_ShowStudyRemarks;
			m_StudyRemarks = From.m_StudyRemarks;
			// Assigned directly, unlike the text blocks, which go through Copy.
			m_TopFont = From.m_TopFont;

			m_RightTitle = From.m_RightTitle;
			m_ShowRightTitle = From.m_ShowRightTitle;
			m_RightLogo = From.m_RightLogo;
			m_RightTitleType = From.m_RightTitleType;

			m_LeftTitle = From.m_LeftTitle;
			m_ShowLeftTitle = From.m_ShowLeftTitle;
			m_LeftLogo = From.m_LeftLogo;
			m_LeftTitleType = From.m_LeftTitleType;

			// Project
			m_ShowProjectTitle = From.m_ShowProjectTitle;
			m_ShowLocation = From.m_ShowLocation;
			m_ShowContract = From.m_ShowContract;
			m_ShowFilename = From.m_ShowFilename;
			m_ShowEngineer = From.m_ShowEngineer;
			m_ShowProjectRemarks = From.m_ShowProjectRemarks;

			// Date
			m_ShowDateRev = From.m_ShowDateRev;
			m_Date = From.m_Date;
			m_Rev = From.m_Rev;

			// Serial
			m_ShowSerialNumber = From.m_ShowSerialNumber;
			m_ShowRevision = From.m_ShowRevision;
			m_ShowFault = From.m_ShowFault;
		}

		#region CFont of Contents
		/// <summary>
		/// The brush and pen come from the left block only; the right and bottom blocks are not
		/// consulted.
		/// </summary>
		internal System.Drawing.Brush CBrush
		{
			get {return m_LeftTextProperties.BrushValue;}
		}
		
		internal System.Drawing.Pen CPen
		{
			get {return m_LeftTextProperties.PenValue;}
		}

		internal System.Drawing.Font LeftFont
		{
			get {return m_LeftTextProperties.Font;}
			set
			{
				// One font is applied to the left, right and bottom blocks together, while the
				// getter reads the left one only.
				m_LeftTextProperties.Font = value;
				m_RightTextProperties.Font = value;
				m_BottomTextProperties.Font = value;
			}
		}

		/// <summary>
		/// These setters are write-only and marked XmlIgnore, so XML serialization writes the
		/// backing m_ fields, which carry the XmlAttribute names.
		/// </summary>
		[Editable]
		[XmlIgnore]
		public string Circuit
		{
			set {m_Circuit = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowCircuit
		{
			set {m_ShowCircuit = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowStudyRemarks
		{
			set {m_ShowStudyRemarks = value;}
		}

		[Editable]
		[XmlIgnore]
		public string StudyRemarks
		{
			set {m_StudyRemarks = value;}
		}

		[XmlIgnore]
		[Editable]
		public string RightTitle
		{
			set {m_RightTitle = value;}
		}

		[XmlIgnore]
		[Editable]
		public string LeftTitle
		{
			set {m_LeftTitle = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowRightTitle
		{
			set {m_ShowRightTitle = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowLeftTitle
		{
			set {m_ShowLeftTitle = value;}
		}

		[Editable]
		[XmlIgnore]
		public string RightLogo
		{
			set {m_RightLogo = value;}
		}

		[XmlIgnore]
		[Editable]
		public string LeftLogo
		{
			set {m_LeftLogo = value;}
		}

		[Editable]
		[XmlIgnore]
		public TitleTypeEnum RightTitleType
		{
			set {m_RightTitleType = value;}
		}

		[XmlIgnore]
		[Editable]
		public TitleTypeEnum LeftTitleType
		{
			set {m_LeftTitleType = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowProjectTitle
		{
			set {m_ShowProjectTitle = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowLocation
		{
			set {m_ShowLocation = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowContract
		{
			set {m_ShowContract = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowFilename
		{
			set {m_ShowFilename = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowEngineer
		{
			set {m_ShowEngineer = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowProjectRemarks
		{
			set {m_ShowProjectRemarks = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowDateRev
		{
			set {m_ShowDateRev = value;}
		}
		
		[Editable]
		[XmlIgnore]
		public string Date
		{
			set {m_Date = value;}
		}

		[XmlIgnore]
		[Editable]
		public string Rev
		{
			set {m_Rev = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowSerialNumber
		{
			set {m_ShowSerialNumber = value;}
		}

		[Editable]
		[XmlIgnore]
		public bool ShowRevision
		{
			set {m_ShowRevision = value;}
		}

		[XmlIgnore]
		[Editable]
		public bool ShowFault
		{
			set {m_ShowFault = value;}
		}
		#endregion CFont of Contents

		#region CFont of Title
		/// <summary>
		/// m_TitleTextProperties is XmlIgnore, so this font is the only part of the title block
		/// that XML serialization keeps, under the element name TitleFont.
		/// </summary>
		[XmlElement("TitleFont")]
		public CFontProperties TitleFontProperties
		{
			get {return m_TitleTextProperties.m_Font;}
			set {m_TitleTextProperties.m_Font = value;}
		}

		internal System.Drawing.Font TitleFont
		{
			get {return m_TitleTextProperties.Font;}
			set {m_TitleTextProperties.Font = value;}
		}
		#endregion CFont of Title

		#region CFont of Top Left
		internal System.Drawing.Font TopFont
		{
			get {return m_TopFont.a();}
			set {m_TopFont.a(value);}
		}
		#endregion CFont of Top Left

		internal void SetTitleFormats(string[] value)
		{
			m_TitleTextProperties.SetFormatText(value);
		}

		internal void SetLeftFormats(string[] value)
		{
			m_LeftTextProperties.SetFormatText(value);
		}

		internal void SetRightFormats(string[] value)
		{
			m_RightTextProperties.SetFormatText(value);
		}

		internal void SetBottomFormats(string[] value)
		{
			m_BottomTextProperties.SetFormatText(value);
		}
		#region Attributes
		/// <summary>
		/// In XML these attribute names match the ISerializable keys, and the initializers give the
		/// defaults for any value left unset.
		/// </summary>
		[XmlAttribute("ShowName")] 
		public bool m_ShowName = true;

		[XmlIgnore]
		internal CTagTextProperties m_TitleTextProperties = new CTagTextProperties();

		[XmlElement("TopFont")]
		public CFontProperties m_TopFont = new CFontProperties("Arial", 7.5f);

		[XmlElement("ContentsLeft")]
		public CTagTextProperties m_LeftTextProperties = new CTagTextProperties();

		[XmlElement("ContentsRight")]
		public CTagTextProperties m_RightTextProperties = new CTagTextProperties();

		[XmlElement("ContentsBottom")]
		public CTagTextProperties m_BottomTextProperties = new CTagTextProperties();

		[XmlAttribute("Circuit")] 
		public string m_Circuit = string.Empty;
        
		[XmlAttribute("ShowCircuit")] 
		public bool m_ShowCircuit;

		[XmlAttribute("ShowStudyRemarks")] 
		public bool m_ShowStudyRemarks;
        
		[XmlAttribute("StudyRemarks")] 
		public string m_StudyRemarks = string.Empty;
        
		[XmlAttribute("RightTitle")] 
		public string m_RightTitle = string.Empty;

		[XmlAttribute("LeftTitle")] 
		public string m_LeftTitle = string.Empty;
        
		[XmlAttribute("ShowRightTitle")] 
		public bool m_ShowRightTitle;

		[XmlAttribute("ShowLeftTitle")] 
		public bool m_ShowLeftTitle;

		[XmlAttribute("RightLogo")] 
		public string m_RightLogo = string.Empty;

		[XmlAttribute("LeftLogo")] 
		public string m_LeftLogo = string.Empty;

		/// <summary>
		/// The right side starts as a logo; m_LeftTitleType has no initializer and starts at the
		/// enum's zero value.
		/// </summary>
		[XmlAttribute("RightTitleType")] 
		public TitleTypeEnum m_RightTitleType = TitleTypeEnum.Logo;
        
		[XmlAttribute("LeftTitleType")] 
		public TitleTypeEnum m_LeftTitleType;
        
		/// <summary>
		/// The show flags from here on default to true, while ShowCircuit, ShowStudyRemarks and
		/// both ShowTitle flags above start false.
		/// </summary>
		[XmlAttribute("ShowProjectTitle")] 
		public bool m_ShowProjectTitle = true;

		[XmlAttribute("ShowLocation")] 
		public bool m_ShowLocation = true;
        
		[XmlAttribute("ShowContract")] 
		public bool m_ShowContract = true;
        
		[XmlAttribute("ShowFilename")] 
		public bool m_ShowFilename = true;

		[XmlAttribute("ShowEngineer")] 
		public bool m_ShowEngineer = true;

		[XmlAttribute("ShowProjectRemarks")] 
		public bool m_ShowProjectRemarks = true;

		[XmlAttribute("ShowDateRev")] 
		public bool m_ShowDateRev = true;

		[XmlAttribute("Date")] 
		public string m_Date = string.Empty;
        
		[XmlAttribute("Rev")] 
		public string m_Rev = string.Empty;

		[XmlAttribute("ShowSerialNumber")] 
		public bool m_ShowSerialNumber = true;
        
		[XmlAttribute("ShowRevision")] 
		public bool m_ShowRevision = true;
        
		[XmlAttribute("ShowFault")] 
		public bool m_ShowFault = true;
		#endregion Attributes
	}
}
