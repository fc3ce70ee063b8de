/*
 * Holds serializable label and tag-text settings: format lines, location, display flags, font and
 * colour. Each class writes its version with its data. When read through ISerializable, it takes
 * only the fields the stored version carries and leaves later fields at their defaults. Copy
 * methods move settings into an instance's own lists and objects. CTagTextProperties also converts
 * format lines that still equal an old default for data of version 5.02 or earlier, and edits
 * {symbol} tags inside those lines.
 */
namespace LorraTix
{
	using System;
	using System.Collections;
	using System.Globalization;

	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;

	using System.ComponentModel.Design;

	using System.Runtime.Serialization;
	using Xml = System.Xml.Serialization;

	[Serializable] public class CBaseLabelProperties : ISerializable
	{
		[Xml.XmlIgnore]	protected	static	readonly float		s_CurrentVersion = CGraphProperties.s_CurrentVersion;

		[Xml.XmlArray("Text"), Xml.XmlArrayItem("Line", typeof(string))] public ArrayList		m_FormatText = null;
		[Xml.XmlElement("LogicalLocation")]		public CLocationProperty	m_LocationProperty	= new CLocationProperty();
		[Xml.XmlElement("DrawArrow")]			public bool					m_DrawArrow			= true;
		[Xml.XmlElement("ShowSetting")]			public bool					m_ShowSetting		= false;
		[Xml.XmlElement("ShowID")]				public bool					m_ShowID			= true;
		[Xml.XmlElement("Visible")]				public bool					m_Visible			= true;

		/// <summary>
		/// Version the data was read with. New instances start at the current version, and the
		/// Version property never reports less than that.
		/// </summary>
		[Xml.XmlIgnore]							internal	float				m_Version				= CBaseLabelProperties.s_CurrentVersion;
		[Xml.XmlIgnore]							internal	LabelDisplayOrder	m_DisplayOrder;

		public	CBaseLabelProperties()
		{}

		/// <summary>
		/// Fields are read only from versions that contain them: text, location and arrow from 0.1,
		/// Visible and ShowSetting from 0.2, DisplayOrder from 5.00001 except exactly 5.01, and
		/// ShowID from 7.08007.
		/// </summary>
		protected CBaseLabelProperties(SerializationInfo si, StreamingContext context)
		{
			this.m_Version = si.GetSingle("Version");

			if (0.1f <= this.m_Version)
			{
				this.m_FormatText = (ArrayList)si.GetValue("Text", typeof(ArrayList));
				this.m_LocationProperty = (CLocationProperty)si.GetValue("LogicalLocation", typeof(CLocationProperty));
				this.m_DrawArrow = si.GetBoolean("DrawArrow");
	
				// Version specific values
				if (0.1f == this.m_Version)
					this.m_ShowSetting = !si.GetBoolean("ShortLabel");
			}

			// Get Vistability
			if (0.2f <= this.m_Version)
			{
				this.m_Visible = si.GetBoolean("Visible");
				// From 0.2 on, the stored ShowSetting replaces the value that exactly 0.1 derives
				// from the inverted ShortLabel flag.
				this.m_ShowSetting = si.GetBoolean("ShowSetting");
			}

			// Recover Display Order
			if ((5.00001f <= this.m_Version) && (5.01f != this.m_Version))
				this.m_DisplayOrder = (LabelDisplayOrder)si.GetValue("DisplayOrder", typeof(LabelDisplayOrder));

			// Recover ID Display
			if (7.08007f <= this.m_Version)
				this.m_ShowID = si.GetBoolean("ShowID");
		}

		[System.Security.Permissions.SecurityPermissionAttribute (System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			// Every field is written and the version is raised to at least the current one, so
			// data read with an older version is saved as current.
			si.AddValue("Version", Math.Max(this.m_Version, CBaseLabelProperties.s_CurrentVersion));
			si.AddValue("Text", this.m_FormatText);
			si.AddValue("LogicalLocation", this.m_LocationProperty);
			si.AddValue("DrawArrow", this.m_DrawArrow);
			si.AddValue("ShowSetting", this.m_ShowSetting);
			si.AddValue("Visible", this.m_Visible);
			si.AddValue("DisplayOrder", this.m_DisplayOrder);
			si.AddValue("ShowID", this.m_ShowID);
		}

		internal CBaseLabelProperties CreateCopy()
		{
			CBaseLabelProperties propertyClone = new CBaseLabelProperties();
			propertyClone.Copy(this);

			return propertyClone;
		}

		// Convert to current version
		internal void ResetVersion(CBaseLabelProperties Default, CBaseLabelProperties OldDefault, ref bool Changed)
		{
			// No conversion yet
			this.m_Version = CBaseLabelProperties.s_CurrentVersion;
		}

		// Copy
		internal virtual void Copy(CBaseLabelProperties Other)
		{
			// Both helpers set the shared display flags; the second one also copies the location.
			this.CopyFormatAndFlags(Other);
			this.CopyLocationAndFlags(Other);

			this.m_Version = Other.m_Version;
		}

		// Copy
		internal void CopyFormatAndFlags(CBaseLabelProperties Other)
		{
			// Self-copy is skipped because clearing m_FormatText and then adding from the same
			// list would empty it.
			if (!object.ReferenceEquals(this, Other))
			{
				// A null source list leaves this list unchanged. Otherwise the lines are copied
				// into this instance's own list, so the two never share it.
				if (null != Other.m_FormatText)
				{
					if (null == this.m_FormatText)
						this.m_FormatText = new ArrayList(Other.m_FormatText);
					else
					{
						this.m_FormatText.Clear();
						this.m_FormatText.AddRange(Other.m_FormatText);
					}
				}

				this.m_Visible			= Other.m_Visible;
				this.m_DrawArrow		= Other.m_DrawArrow;
				this.m_ShowSetting		= Other.m_ShowSetting;
				this.m_DisplayOrder		= Other.m_DisplayOrder;
				this.m_ShowID			= Other.m_ShowID;
			}
		}

		// Copy
		internal void CopyLocationAndFlags(CBaseLabelProperties Other)
		{
			if (!object.ReferenceEquals(this, Other))
			{
				// The location is copied into this instance's existing location object instead of
				// taking the source's object.
				this.m_LocationProperty.Copy(Other.m_LocationProperty);
				this.m_DrawArrow		= Other.m_DrawArrow;
				this.m_ShowSetting		= Other.m_ShowSetting;
				this.m_Visible			= Other.m_Visible;

				this.m_DisplayOrder		= Other.m_DisplayOrder;
				this.m_ShowID = Other.m_ShowID;
			}
		}

		/// <summary>
		/// Reading never returns less than the current version. Writing stores the raw value, which
		/// is what XML deserialization sets.
		/// </summary>
		[Xml.XmlAttribute("Version")]	public float Version { get { return Math.Max(m_Version, CBaseLabelProperties.s_CurrentVersion); } set { m_Version = value; } }
	}

	[Serializable] public class CTagTextProperties : ISerializable
	{
		[Xml.XmlIgnore]	protected	static readonly		float						s_CurrentVersion				= CGraphProperties.s_CurrentVersion;
		/// <summary>
		/// Empty defaults used by Convert when no old or new default is given.
		/// </summary>
		private		static readonly		CTagTextProperties			s_Blank							= new CTagTextProperties();

		[Xml.XmlElement("Font")]										public CFontProperties		m_Font							= null;

		[NonSerialized]													protected 	CTagTextProperties	m_ParentProperties				= null;
		[Xml.XmlIgnore]													internal float				m_Version						= CTagTextProperties.s_CurrentVersion;

		[Xml.XmlArray("Text"), Xml.XmlArrayItem("Line", typeof(string))]	public 	ArrayList		m_FormatText					= new ArrayList();
		/// <summary>
		/// Colour is stored as a name or an ARGB hex string; ColorValue turns it back into a Color.
		/// </summary>
		[Xml.XmlAttribute("Color")]											public	string				m_Color							= Color.Black.Name;

		/// <summary>
		/// Brush and pen are not serialized and follow the colour only through SetColor.
		/// </summary>
		[NonSerialized]													protected	Brush				m_Brush							= new SolidBrush(Color.Black);
		[NonSerialized]													protected	Pen					m_Pen							= new Pen(Color.Black, 0.0f);

		public CTagTextProperties()
		{
			this.m_Font = new CFontProperties("Arial", 8.0f);
		}

		public CTagTextProperties(string Color, CFontProperties FontProperties)
		{
			this.m_Color = Color;
			this.m_Font = FontProperties;
			this.SetColor(this.ColorValue);
		}

		protected CTagTextProperties(SerializationInfo si, StreamingContext context)
		{
			this.m_Version = si.GetSingle("Version");
			if (0.1f <= this.m_Version)
			{
				this.m_FormatText		= (ArrayList)si.GetValue("Text", typeof(ArrayList));
				this.m_Color			= si.GetString("Color");
				this.m_Font				= (CFontProperties)si.GetValue("Font", typeof(CFontProperties));
			}
		}

		[System.Security.Permissions.SecurityPermissionAttribute (System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			si.AddValue("Version", Math.Max(this.m_Version, CTagTextProperties.s_CurrentVersion));
			si.AddValue("Text", this.m_FormatText);
			si.AddValue("Color", this.m_Color);
			si.AddValue("Font", this.m_Font);
		}

		internal virtual object Clone()
		{
			// Starts from a default instance, so Copy overwrites its font, colour, text and
			// version with the source's.
			CTagTextProperties propertyClone = new CTagTextProperties();
			propertyClone.Copy(this);

			return propertyClone;
		}

		// Compare list of strings with FormatText to determine equality
		internal bool IsFormatTextEqual(CTagTextProperties tagText)
		{
			// Null lists count as empty, and entries that are not strings compare as empty text;
			// for example, ["A", 5] equals ["A", ""]. The same list instance is equal at once.
			if (null == tagText) return false;

			// Compare strings
			if (object.ReferenceEquals(this.m_FormatText, tagText.m_FormatText))
				return true;

			int thisCount = 0;
			if (null != this.m_FormatText)
				thisCount = this.m_FormatText.Count;

			int thatCount = 0;
			if (null != tagText.m_FormatText)
				thatCount = tagText.m_FormatText.Count;

			if (thisCount != thatCount)
				return false;

			for (int count = 0; count < thisCount; count++)
			{
				string thisText = string.Empty;
				if (this.m_FormatText[count] is string)
					thisText = (string)this.m_FormatText[count];

				string thatText = string.Empty;
				if (tagText.m_FormatText[count] is string)
					thatText = (string)tagText.m_FormatText[count];

				if (!thisText.Equals(thatText))
					return false;
			}

			return true;
		}

		// Compare the original default with the default and the DEFAULT with the current to determine if conversion is necessary
		internal bool ApplyFormatTextChanges(CTagTextProperties oldDefault, CTagTextProperties tagText)
		{
			// The old default's lines are the value to match, and the new default's lines are the
			// replacement.
			bool changed = this.UpdateFormatText(oldDefault.m_FormatText, tagText.m_FormatText);

			return changed;
		}

		/// <summary>
		/// Replaces this text with newValue only when it matches valueToEvaluate line for line and
		/// differs from newValue. For example, current ["{Id}"] with old ["{Id}"] and new
		/// ["{Id}","{Amps}"] becomes the two new lines, while edited text stays as it is.
		/// </summary>
		internal bool UpdateFormatText(ICollection valueToEvaluate, ICollection newValue)
		{
			// Convert IF:
			// 1.		There's text.
			// 2.		The Evaluation text is identical to the default.
			// 3.		The default for the unversioned property hasn't changed.
			if ((0 == newValue.Count) && (0 == valueToEvaluate.Count))
				return false;

			// Проверить и проанализировать
			bool changed = false;
			ArrayList evaluateText = new ArrayList(valueToEvaluate);
			ArrayList defaultText = new ArrayList(newValue);

			// Condition one is set on the first line that differs from the old default, and that
			// blocks conversion.
			if (evaluateText.Count == this.m_FormatText.Count)
			{
				bool conditionOne = false;
				for (int count = 0; count < evaluateText.Count; count++)
					if (evaluateText[count].ToString().CompareTo(this.m_FormatText[count].ToString()) != 0)
					{
						conditionOne = true;
						break;
					}

				if (!conditionOne)
				{
					// Don't convert if strings are the same.
					bool conditionTwo = true;
					// A line count different from the new default's already counts as a
					// difference, so only identical text skips the replacement.
					if (defaultText.Count == this.m_FormatText.Count)
					{
						conditionTwo = false;
						for (int count = 0; count < defaultText.Count; count++)
							if (defaultText[count].ToString().CompareTo(this.m_FormatText[count].ToString()) != 0)
							{
								conditionTwo = true;
								break;
							}
					}

					if (conditionTwo)
					{
						changed = true;
						this.m_FormatText.Clear();
						this.m_FormatText.AddRange(newValue);
					}
				}
			}

			// Raises m_Version to at least the current version, since the getter returns the
			// larger value.
			if (changed)
				this.m_Version = this.Version;

			return changed;
		}

		internal virtual void Convert(CTagTextProperties OldDefault, CTagTextProperties Default, ref bool Changed)
		{
			// Only data of version 5.02 or earlier is converted. A missing default acts as blank
			// text, so a blank old default matches only empty current text.
			if (5.02 >= this.m_Version)
			{
				if (null == Default)
					Default = CTagTextProperties.s_Blank;

				if (null == OldDefault)
					OldDefault = CTagTextProperties.s_Blank;

				if (this.ApplyFormatTextChanges(OldDefault, Default))
				{
					Changed = true;
					this.m_Version = this.Version;
				}
			}
		}

		// Copy
		public void Copy(CTagTextProperties Other)
		{
			if (!object.ReferenceEquals(this, Other))
			{
				this.CopyFontAndColor(Other);
				
				// The same-list check keeps SetFormatText from clearing the list it would then
				// copy from.
				if (!object.ReferenceEquals(this.m_FormatText, Other.m_FormatText))
					this.SetFormatText(Other.m_FormatText);

				this.m_Version = Other.m_Version;
			}
		}

		internal void CopyFontAndColor(CTagTextProperties Other)
		{
			if (!object.ReferenceEquals(this, Other))
			{
				// Font and colour go into this instance's own font object and its own brush and
				// pen.
				this.Font = Other.m_Font.Font;
				this.SetColor(Other.ColorValue);
			}
		}

		[Xml.XmlIgnore] internal virtual Font Font
		{
			get { return m_Font.Font; }
			set { m_Font.Font = value; }
		}

		internal Color ColorValue
		{
			get
			{
				// Known colour names resolve directly; otherwise the text is parsed as an ARGB hex
				// number, so "ff0000ff" gives opaque blue. Text that can't be parsed yields the
				// unknown named colour.
				Color named = Color.FromName(m_Color);
				if (named.IsKnownColor)
					return named;

				int argb;
				if (int.TryParse(m_Color, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
					return Color.FromArgb(argb);

				return named;
			}
		}

		/// <summary>
		/// Color.Name gives either the known name or an ARGB hex string, and ColorValue can read
		/// both back. The brush and pen are rebuilt to match.
		/// </summary>
		internal void SetColor(Color value)
		{
			m_Color = value.Name;
			m_Brush = new SolidBrush(value);
			m_Pen = new Pen(value, 0.0f);
		}

		internal Brush BrushValue	{ get { return this.m_Brush; } }
        internal Pen PenValue { get { return this.m_Pen; } }

		internal void RemoveTagLines(string symbolName)
		{
			// Removes every line containing {symbolName}; an empty name removes nothing. Going
			// backwards keeps RemoveAt from shifting lines not yet checked.
			if (0 < symbolName.Length)
			{
				// Note the reverse iteration
				string symbol = string.Format("{{{0}}}", symbolName);
				for (int count = this.m_FormatText.Count - 1; 0 <= count; count--)
				{
					if (this.m_FormatText[count] is string)
					{
						string compareString = (string)this.m_FormatText[count];
						if (0 <= compareString.IndexOf(symbol))
							this.m_FormatText.RemoveAt(count);
					}
				}
			}
		}

		/// <summary>
		/// Each overload clears the list and leaves it empty on null input.
		/// </summary>
		public void SetFormatText(string[] Strings)
		{
			this.m_FormatText.Clear();
	
			if (null != Strings)
				this.m_FormatText.AddRange(Strings);
		}

		public void SetFormatText(string String)
		{
			this.m_FormatText.Clear();
	
			if (null != String)
				this.m_FormatText.Add(String);
		}

		public void SetFormatText(ArrayList Strings)
		{
			this.m_FormatText.Clear();
	
			if (null != Strings)
				this.m_FormatText.AddRange(Strings);
		}

		// ReplaceTag
		internal bool ReplaceTag(string OldSymbol, string NewSymbol)
		{
			bool bRet = false;

			// Wraps both names in braces and replaces every occurrence in every string line, so
			// OldSymbol "A" and NewSymbol "B" turn "{A}/{A}" into "{B}/{B}". Returns whether any
			// line changed.
			string OldSymbolName = string.Format("{{{0}}}", OldSymbol);
			string NewSymbolName = string.Format("{{{0}}}", NewSymbol);

			for (int SymbolCount = 0; SymbolCount < this.m_FormatText.Count; SymbolCount++)
			{
				object thisString = this.m_FormatText[SymbolCount];

				if (null != thisString && thisString is string)
				{
					string sValue = (string)thisString;
					if (-1 < sValue.IndexOf(OldSymbolName))
					{
						this.m_FormatText[SymbolCount] = sValue.Replace(OldSymbolName, NewSymbolName);
						bRet = true;
					}
				}
			}

			return bRet;
		}

		[Xml.XmlAttribute("Version")]	public float Version { get { return Math.Max(this.m_Version, CTagTextProperties.s_CurrentVersion); } set { this.m_Version = value; } }
	}
}
