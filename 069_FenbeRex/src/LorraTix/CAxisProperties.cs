/*
 * Holds the settings for one chart axis: scale type, range, tic style and count, number format,
 * label text, colours, fonts, which minor tic numbers to show, and per-slot scale factors, base
 * values, kV display modes and bus identifiers. The same state is persisted two ways. Binary
 * serialization writes every field, including the arrays. XML serialization writes the public
 * fields plus wrapper properties that expose only the first slot of each array and spread a value
 * read back over four slots. The copy methods run in a fixed order so that per-slot arrays survive
 * a copy.
 */
using RenvaRex;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Security.Permissions;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Grouping = Syncfusion.Grouping;
using System.Data.SqlServerCe;


namespace LorraTix
{


	[Serializable]
	public partial class CAxisProperties : CComponentProperties
	{
		#region Instance Variables...
		/// <summary>
		/// The three shared presets have ten entries, matching the indices 0 to 9 that
		/// MinorTicDisplayString accepts; instances point at these objects directly, and
		/// MinorTicDisplayString recognises them by reference, not by content.
		/// </summary>
		[XmlIgnore]internal static BitArray AxisDisplayNoMinorTicNumbers = new BitArray(10, false);
		[XmlIgnore]internal static BitArray AxisDisplayAllMinorTicNumbers = new BitArray(10, true);
		/// <summary>
		/// The Standard preset has only indices 3 and 5 set.
		/// </summary>
		[XmlIgnore]internal static BitArray AxisDisplayStandardMinorTicNumbers = new BitArray(new bool[10] { false, false, false, true, false, true, false, false, false, false });		
		
		[XmlAttribute("LogScale")]
		public bool m_LogScale = true;

		[XmlAttribute("Digits")]
		public int m_nDigits = 4;

		[XmlAttribute("Format")]
		public string m_Format = "G4";
		
		[XmlAttribute("TicStyle")]
		public AxisTicStyleEnum m_TicStyle;

		[XmlAttribute("AxisMinValue")]
		public float m_AxisMinValue = 1.0f;

		[XmlAttribute("AxisMaxValue")]
		public float m_AxisMaxValue = 100.0f;

		[XmlAttribute("Tics")]
		public int m_nTics = 1;

		[XmlAttribute("AxisLabel")]
		public string m_AxisLabel = FenbeRex.ResourceText.GetText("Axis_units");

		[XmlAttribute("ForeColor")]
		public string m_ForeColor = Color.Black.Name;

		[XmlAttribute("LabelColor")]
		public string m_LabelColor = Color.Black.Name;

		[XmlElement("LabelFont")]
		public CFontProperties m_LabelFont = new CFontProperties("Arial", 9.75f);

		[XmlElement("TicNumberFont")]
		public CFontProperties m_TicNumberFont = new CFontProperties("Arial", 6);

		/// <summary>
		/// Defaults to the shared Standard instance itself rather than a copy, so
		/// MinorTicDisplayString reports "Standard" until another set is assigned.
		/// </summary>
		[XmlIgnore]internal BitArray m_MinorTicDisplayFlags = AxisDisplayStandardMinorTicNumbers;
		/// <summary>
		/// The per-slot arrays are XmlIgnore; XML carries only the single-value wrappers
		/// ScaleFactorXML, BaseValueXML and DisplaykVXML, so per-slot differences are lost in an
		/// XML round trip.
		/// </summary>
		[XmlIgnore]public DisplaykVEnum[] m_displaykVs = null;
		[XmlIgnore]internal DBID[] m_BusDbids = null;
		[XmlIgnore]internal float[] m_ScaleFactors = null;				
		[XmlIgnore]internal float[] m_BaseValues = null;
		[XmlIgnore]private bool m_BaseValuesUpdated;

		/// <summary>
		/// Default-constructed instance that Convert uses when a base or override argument is null.
		/// </summary>
		private static readonly CAxisProperties s_Blank = new CAxisProperties();
		#endregion
		#region Constructors...
		public CAxisProperties() : base(){}

		/// <summary>
		/// Reads fields by the same keys GetObjectData writes, gated on m_Version as it stands
		/// after the base constructor; below 0.1 nothing here is read and the field initializers'
		/// defaults stay.
		/// </summary>
		protected CAxisProperties(SerializationInfo si, StreamingContext context) : base(si, context)
		{
			if(m_Version >= 0.1f)
			{ 
				m_LogScale = si.GetBoolean("LogScale");
				m_nDigits = si.GetInt32("Digits");
				m_Format = si.GetString("Format");
				m_TicStyle = (AxisTicStyleEnum) si.GetValue("TicStyle", typeof(AxisTicStyleEnum));
				m_AxisMinValue = si.GetSingle("AxisMinValue");
				m_AxisMaxValue = si.GetSingle("AxisMaxValue");
				m_nTics = si.GetInt32("Tics");
				m_AxisLabel = si.GetString("AxisLabel");
				m_ForeColor = si.GetString("ForeColor");
				m_LabelColor = si.GetString("LabelColor");
				m_LabelFont = (CFontProperties) si.GetValue("LabelFont", typeof(CFontProperties));
				m_TicNumberFont = (CFontProperties) si.GetValue("TicNumberFont", typeof(CFontProperties));
				m_MinorTicDisplayFlags = (BitArray) si.GetValue("MinorTicDisplayFlags", typeof(BitArray));
				if(m_Version >= 5.03032f)
				{
					m_ScaleFactors = si.GetValue("ScaleFactors", typeof(float[])) as float[];
					m_BaseValues = si.GetValue("BaseValues", typeof(float[])) as float[];
				}
				else
				{
					// Data below 5.03032 holds one scale factor and one base value, and each is
					// copied into all four slots, e.g. ScaleFactor 2 gives {2,2,2,2}.
					float scaleFactor = si.GetSingle("ScaleFactor");
					float baseValue = si.GetSingle("BaseValue");
					m_ScaleFactors = new float[4];
					m_BaseValues = new float[4];
					for(int i=0; i<4; ++i)
					{
						m_ScaleFactors[i] = scaleFactor;
						m_BaseValues[i] = baseValue;
					}
				}
				// Below 5.57007 neither kV nor bus data is read, so m_displaykVs and m_BusDbids
				// stay null.
				if(m_Version >= 5.57007f)
				{
					if(m_Version >= 5.57033f)
					{
						m_displaykVs = si.GetValue("DisplaykVs", typeof(DisplaykVEnum[])) as DisplaykVEnum[];
					}
					else
					{
						// A single stored kV mode is spread over four slots, as with the scale
						// factors.
						DisplaykVEnum displaykV = (DisplaykVEnum)si.GetValue("DisplaykV", typeof(DisplaykVEnum));
						m_displaykVs = new DisplaykVEnum[4] { displaykV, displaykV, displaykV, displaykV };
					}
					if(m_Version >= 5.57025f)
					{
						m_BusDbids = si.GetValue("BusDbids", typeof(DBID[])) as DBID[];
					}
					else
					{
						string busId = si.GetString("BusId");
						// Only data at exactly 5.57007 is trimmed to its first two comma-separated
						// parts, e.g. "A,B,C" becomes "A,B"; a single part or an empty string
						// passes through unchanged.
						if(m_Version == 5.57007f && busId.Length > 0)
						{
							string[] newBusIds = busId.Split(",".ToCharArray());
							if(1 < newBusIds.Length)
							{
								busId = string.Format("{0},{1}", newBusIds[0], newBusIds[1]);
							}
						}
						// Older bus data is parsed and handed to ReferenceBus instead of being
						// assigned to m_BusDbids directly.
						ReferenceBus(DBID.Parse(busId));
					}
				}
			}
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			base.GetObjectData(si, context);
			si.AddValue("LogScale", m_LogScale);
			si.AddValue("Digits", m_nDigits);
			si.AddValue("Format", m_Format);
			si.AddValue("TicStyle", m_TicStyle);
			si.AddValue("AxisMinValue", m_AxisMinValue);
			si.AddValue("AxisMaxValue", m_AxisMaxValue);
			si.AddValue("Tics", m_nTics);
			si.AddValue("AxisLabel", m_AxisLabel);
			si.AddValue("ForeColor", m_ForeColor);
			si.AddValue("LabelColor", m_LabelColor);
			si.AddValue("LabelFont", m_LabelFont);
			si.AddValue("TicNumberFont", m_TicNumberFont);
			si.AddValue("MinorTicDisplayFlags", m_MinorTicDisplayFlags);
			si.AddValue("ScaleFactors", m_ScaleFactors);
			si.AddValue("BaseValues", m_BaseValues); 
			si.AddValue("DisplaykVs", m_displaykVs);
			si.AddValue("BusDbids", m_BusDbids);
		}
		#endregion
		#region Public Functions...
		/// <summary>
		/// Builds a fresh instance and fills it through CopyFrom; the result is typed as Object, so
		/// callers cast it.
		/// </summary>
		internal Object Clone()
		{
			CAxisProperties result = new CAxisProperties();
			result.CopyFrom(this);
			return result;
		}
		/// <summary>
		/// Only when m_Version is at most 5.02 is the label passed to ReplaceStringIfEqual together
		/// with the base and override labels, a null argument being replaced by s_Blank with its
		/// default label; the base conversion runs in every case.
		/// </summary>
		internal void Convert(CAxisProperties pBase, CAxisProperties pOverride, ref bool bRecalc)
		{
			if(m_Version <= 5.02)
			{
				if(pBase == null)
					pBase = s_Blank;
				if(pOverride == null)
					pOverride = s_Blank;
				CGraphProperties.ReplaceStringIfEqual(pBase.m_AxisLabel, pOverride.m_AxisLabel, ref m_AxisLabel, ref bRecalc);			
			}
			base.Convert(pBase, pOverride, ref bRecalc);
		}
		internal void CopyFrom(CAxisProperties Other)
		{
			// The reference check makes copying an instance onto itself a no-op.
			if(this != Other)
			{
				base.Copy(Other);
				CopyClassProperties(Other);
			}
		}
		/// <summary>
		/// Copies the mode and then, through CopyCommon, the per-slot arrays element by element.
		/// </summary>
		internal void CopyAxisMode(CAxisProperties Other)
		{
			if(this != Other)
			{
				m_AxisMode = Other.m_AxisMode;
				CopyCommon(Other);
			}
		}
		internal void CopyAppearanceFrom(CAxisProperties Other)
		{
			if(this != Other)
			{
				base.Copy(Other);
				m_ForeColor = Other.m_ForeColor;
				m_LabelFont.Copy(Other.m_LabelFont);
				m_LabelColor = Other.m_LabelColor;
				m_TicNumberFont.Copy(Other.m_TicNumberFont);

				m_LogScale = Other.m_LogScale;
				m_nDigits = Other.m_nDigits;
				m_Format = Other.m_Format;
				// Shares Other's BitArray object instead of cloning it, so the reference checks in
				// MinorTicDisplayString still recognise the shared presets.
				m_MinorTicDisplayFlags = Other.m_MinorTicDisplayFlags;
				m_TicStyle = Other.m_TicStyle;
				m_AxisMinValue = Other.m_AxisMinValue;
				m_AxisMaxValue = Other.m_AxisMaxValue;
				m_nTics = Other.m_nTics;
				m_AxisLabel = Other.m_AxisLabel;
				// These setters broadcast Other's slot-0 value to all four slots, and
				// ScaleFactor() turns a slot-0 value of zero or less into 1; CopyAxisMode, run
				// afterwards by CopyClassProperties, restores the exact arrays when Other has
				// them.
				ScaleFactor(Other.ScaleFactor());
				BaseValue(Other.BaseValue());
				kV(Other.kV());
				DisplaykV(Other.DisplaykV());
			}
		}
		protected void CopyClassProperties(CAxisProperties Other)
		{
			// Order matters: Other.m_ScaleFactors {-1,2,2,2} becomes {1,1,1,1} after
			// CopyAppearanceFrom and {-1,2,2,2} again after CopyAxisMode; in the reverse order the
			// flattened values would remain.
			CopyAppearanceFrom(Other); 
			CopyAxisMode(Other);
		}

		/// <summary>
		/// For each array, a null on Other's side leaves this side unchanged; otherwise an existing
		/// array here is reused and overwritten from index 0, and a new one of Other's length is
		/// made only when this side is null.
		/// </summary>
		private void CopyCommon(CAxisProperties Other)
		{
			if(Other.m_ScaleFactors != null)
			{
				if(m_ScaleFactors == null)
				{
					m_ScaleFactors = new float[Other.m_ScaleFactors.Length];
				}
				Other.m_ScaleFactors.CopyTo(m_ScaleFactors, 0);
			}
			if(Other.m_BaseValues != null)
			{
				if(m_BaseValues == null)
				{
					m_BaseValues = new float[Other.m_BaseValues.Length];
				}
				Other.m_BaseValues.CopyTo(m_BaseValues, 0);
			}
			if(Other.m_displaykVs != null)
			{
				if(m_displaykVs == null)
				{
					m_displaykVs = new DisplaykVEnum[Other.m_displaykVs.Length];
				}
				Other.m_displaykVs.CopyTo(m_displaykVs, 0);
			}
			if(Other.m_BusDbids != null)
			{
				if(m_BusDbids == null)
				{
					m_BusDbids = new DBID[Other.m_BusDbids.Length];
				}
				Other.m_BusDbids.CopyTo(m_BusDbids, 0);
			}
		}
		/// <summary>
		/// Same as CopyFrom except that it starts from base.CopyProperties instead of base.Copy.
		/// </summary>
		internal void CopyAllFrom(CAxisProperties Other)
		{
			if(this != Other)
			{
				base.CopyProperties(Other);
				CopyClassProperties(Other);
			}
		}
		#endregion
		#region Properties...
		[XmlIgnore]
		public bool BaseValuesUpdated
		{
			get {return m_BaseValuesUpdated;}
			set {m_BaseValuesUpdated = value;}
		}
		/// <summary>
		/// The getter returns slot 0, or -1 when the array is null or empty; the setter makes a
		/// four-slot array when none exists and writes the value into the first four slots.
		/// </summary>
		[XmlAttribute("BaseValue")]
		public float BaseValueXML 
		{
			get {return BaseValue();}
			set 
			{
				if(m_BaseValues == null)
				{
					m_BaseValues = new float[4];
				}
				for(int i=0; i < 4; ++i)
				{
					m_BaseValues[i] = value;
				}
			}
		}

		/// <summary>
		/// Colours are kept as name strings so the XML attribute holds a name; they are converted
		/// on each call.
		/// </summary>
		internal Color ForeColor() 
		{
			return Color.FromName(m_ForeColor);
		}
		internal void ForeColor(Color c)
		{
			m_ForeColor = c.Name;
		}
		internal Color LabelColor() 
		{
			return Color.FromName(m_LabelColor);
		}
		internal void LabelColor(Color c)
		{
			m_LabelColor = c.Name;
		}

		[XmlAttribute("DisplaykV")]
		public DisplaykVEnum DisplaykVXML
		{
			get { return DisplaykV();}
			set { DisplaykV(value);}
		}

		/// <summary>
		/// Only slot 0 is read: {0.5,2,2,2} gives 0.5, while {0,2,2,2} gives 1.
		/// </summary>
		internal float ScaleFactor()
		{
			// the defaults store -1 (no scaling chosen): the axis then shows plain amps
			return (null == m_ScaleFactors || 0 == m_ScaleFactors.Length || 0 >= m_ScaleFactors[0]) ? 1.0f : m_ScaleFactors[0];
		}
		internal void ScaleFactor(float value)
		{
			ScaleFactorXML = value;
		}
		internal string AxisLabel()
		{
			return string.Empty;
		}
		internal void AxisLabel(string cat)
		{
		}
		internal string SecondaryText()
		{
			return string.Empty;
		}
		internal void SecondaryText(string id)
		{
		}
		internal float BaseValue()
		{
			return (null == m_BaseValues || 0 == m_BaseValues.Length) ? -1 : m_BaseValues[0];
		}
		internal void BaseValue(float value)
		{
			BaseValueXML = value;
		}

		internal void MinorTicDisplayFlags(BitArray value)
		{
			m_MinorTicDisplayFlags = value;
		}
		internal BitArray MinorTicDisplayFlags()
		{
			return m_MinorTicDisplayFlags;
		}
		[XmlAttribute("MinorTicDisplayString")]
		public string MinorTicDisplayString
		{
			get 
			{
				string result = string.Empty;
				// The comparisons are by reference: a separate array with only bits 3 and 5 set is
				// written as "3 5", not "Standard".
				if(m_MinorTicDisplayFlags == AxisDisplayAllMinorTicNumbers)
					result = AxisMinorTicDisplayEnum.All.ToString();
				else if(m_MinorTicDisplayFlags == AxisDisplayNoMinorTicNumbers)
					result = AxisMinorTicDisplayEnum.None.ToString();
				else if(m_MinorTicDisplayFlags == AxisDisplayStandardMinorTicNumbers)
					result = AxisMinorTicDisplayEnum.Standard.ToString();
				else
				{
					// Lists the set indices separated by spaces, e.g. bits 1 and 4 give "1 4";
					// with no set bits the result is an empty string.
					for(int i=0; i<m_MinorTicDisplayFlags.Length; ++i)
					{
						if(m_MinorTicDisplayFlags[i])
						{
							if(result.Length == 0)
								result = i.ToString();
							else
								result += " " + i.ToString();
						}
					}
				}
				return result;}
			set 
			{
				if(value == AxisMinorTicDisplayEnum.All.ToString())
					m_MinorTicDisplayFlags = AxisDisplayAllMinorTicNumbers;
				else if(value == AxisMinorTicDisplayEnum.None.ToString())
					m_MinorTicDisplayFlags = AxisDisplayNoMinorTicNumbers;
				else if(value == AxisMinorTicDisplayEnum.Standard.ToString())
					m_MinorTicDisplayFlags = AxisDisplayStandardMinorTicNumbers;
				else
				{
					// A custom set starts from a clone of the all-false preset, so setting bits
					// never changes the shared static.
					m_MinorTicDisplayFlags = (BitArray) AxisDisplayNoMinorTicNumbers.Clone();
					// Unparseable parts, including empty ones from adjacent separators, are
					// swallowed by the catch, and numbers outside 0–9 are skipped: "1, 4;x 12"
					// sets bits 1 and 4 only; an empty string yields a cloned all-false set, which
					// the getter writes back as "" rather than "None".
					string[] parts = value.Split(" ,;".ToCharArray());
					foreach(string part in parts)
					{
						try
						{
							int i = int.Parse(part);
							if(i >= 0 && i <= 9)
								m_MinorTicDisplayFlags[i] = true;
						}
						catch {}
					}
				}
			}
		}
		internal Font LabelFont()
		{
			return m_LabelFont.Font;
		}
		internal void LabelFont(Font value)
		{
			m_LabelFont.Font = value;
		}
		/// <summary>
		/// Works like BaseValueXML, but the getter goes through ScaleFactor(), so XML writes 1
		/// wherever slot 0 is zero or negative.
		/// </summary>
		[XmlAttribute("ScaleFactor")]
		public float ScaleFactorXML 
		{
			get { return ScaleFactor();}
			set 
			{
				if(m_ScaleFactors == null)
				{
					m_ScaleFactors = new float[4];
				}
				for(int i=0; i < 4; ++i)
				{
					m_ScaleFactors[i] = value;
				}
			}
		}
		internal Font TicNumberFont()
		{
			return m_TicNumberFont.Font;
		}
		internal void TicNumberFont(Font value)
		{
			m_TicNumberFont.Font = value;
		}
		#endregion
	}
}
