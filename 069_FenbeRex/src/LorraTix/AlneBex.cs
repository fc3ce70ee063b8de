/*
 * Holds serializable color settings for graphs: a color stored as a name plus an alpha value, a
 * per-device cycle of line pen and fill brush pairs, and base component properties with a
 * background color. Each type writes a "Version" value that is the larger of its stored version
 * and the current version. Its serialization constructor reads older "m_"-prefixed keys when the
 * stored version is below 5.02001, and the unprefixed keys otherwise. The colors table entry hands
 * out pen and brush settings by index, falls back to shared static defaults when an index is out
 * of range, and moves a wrapping cursor through its sequence.
 */
namespace LorraTix
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using System.Xml.Serialization;

	[Serializable]
	public partial class CTransparentColor : FenbeRex.CurveValue, ICloneable, IComparable, ISerializable
	{
		protected static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion; // initialize to LorraTix current version

		/// <summary>
		/// Version this object was created or deserialized with; GetObjectData and CopyFrom carry
		/// it along.
		/// </summary>
		[XmlIgnore()]
		internal float m_Version = s_CurrentVersion;

		/// <summary>
		/// The color is stored by name and rebuilt through Color.FromName in GetColor and
		/// GetNamedColor. By default it is the name of the Control system color.
		/// </summary>
		[XmlAttribute("BaseColor")]
		public string m_BaseColor = KnownColor.Control.ToString();
		/// <summary>
		/// Opacity applied on top of the named base color, where 255 is opaque. GetColor passes it
		/// to Color.FromArgb, which throws for values outside 0 to 255.
		/// </summary>
		[XmlAttribute("Alpha")]
		public int m_Alpha = 255;

		public CTransparentColor()
		{
		}

		/// <summary>
		/// Splits the color into its alpha and an opaque base color name through SetColor.
		/// </summary>
		public CTransparentColor(Color TheColor)
		{
			this.SetColor(TheColor);
		}

		/// <summary>
		/// Stores the name and alpha exactly as given, without the normalization SetBaseColor
		/// applies; Clone relies on this to copy values verbatim.
		/// </summary>
		internal CTransparentColor(string _BaseColor, int _Alpha)
		{
			this.m_BaseColor = _BaseColor;
			this.m_Alpha = _Alpha;
		}

		public Object Clone()
		{
			return new CTransparentColor(this.m_BaseColor, this.m_Alpha);
		}

		protected CTransparentColor(SerializationInfo si, StreamingContext context)
		{
			this.m_Version = CGraphProperties.GetVersion(si);

			// Data saved below this version used the older field-prefixed key names.
			if (this.m_Version < 5.02001f)
			{
				this.m_BaseColor = si.GetString("m_BaseColor");
				this.m_Alpha = si.GetInt32("m_Alpha");
			}
			else
			{
				this.m_BaseColor = si.GetString("BaseColor");
				this.m_Alpha = si.GetInt32("Alpha");
			}
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			// The keys written are the unprefixed names. The version written is never below the
			// running version, so a reader takes the unprefixed-key branch for them.
			si.AddValue("Version", Math.Max(m_Version, s_CurrentVersion));
			si.AddValue("BaseColor", m_BaseColor);
			si.AddValue("Alpha", m_Alpha);
		}

		internal Color GetColor()
		{
			return Color.FromArgb(m_Alpha, Color.FromName(m_BaseColor));
		}

		internal void SetColor(Color c)
		{
			// Alpha is taken first because SetBaseColor keeps only the opaque part of the color.
			this.m_Alpha = c.A;
			this.SetBaseColor(c);
		}
		internal Color GetNamedColor()
        {
			return Color.FromName(m_BaseColor);
        }
		internal void SetBaseColor(Color c)
        {
			// An opaque named color keeps its name directly. Any other color, including
			// translucent ones such as Color.FromArgb(128, Color.Red) or Color.Transparent, is
			// made opaque first. The name then comes from FenbeRex.ValueFormatter.ToNamedColor,
			// because Color.FromArgb results carry no name of their own.
			if (c.A == 255 && c.IsNamedColor)
			{
				this.m_BaseColor = c.Name;
			}
			else
            {
				this.m_BaseColor = FenbeRex.ValueFormatter.ToNamedColor(Color.FromArgb(255, c)).Name;
            }
        }
		internal int GetAlpha()
		{
			return this.m_Alpha;
		}

		internal void SetAlpha(int c)
        {
			// Stored without a range check; an out-of-range value only fails later, when GetColor
			// builds the Color.
			this.m_Alpha = c;
        }

		/// <summary>
		/// Copies values into this existing instance, so holders of this object see the change.
		/// </summary>
		internal void CopyFrom(CTransparentColor c)
		{
			this.m_BaseColor = c.m_BaseColor;
			this.m_Alpha = c.m_Alpha;
			this.m_Version = c.m_Version;
		}

		/// <summary>
		/// Orders by base color name first and by alpha only when the names are equal. Null or any
		/// other type compares as -1, so this object sorts before it.
		/// </summary>
		public int CompareTo(Object obj)
		{
			CTransparentColor c = obj as CTransparentColor;
			int result = -1;

			if (c != null)
			{
				result = this.m_BaseColor.CompareTo(c.m_BaseColor);
				if (result == 0)
				{
					result = this.m_Alpha.CompareTo(c.m_Alpha);
				}
			}

			return result;
		}
	}
		
	[Serializable]
	public partial class CGraphElementColorsTableEntry : ISerializable
	{
		protected static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion; // initialize to LorraTix current version
		/// <summary>
		/// One shared instance is returned by every fallback in every entry, and the same holds for
		/// the default pen below.
		/// </summary>
		static CBrushProperties m_DefaultBrushProperties = new CBrushProperties(Color.Yellow);
		static CPenProperties m_DefaultPenProperties = new CPenProperties(Color.Black, LORDELINLineStyleEnum.Solid, 1.0f);
		
		[XmlElement("DeviceName")]
		public string m_DeviceName;
		[XmlArray("DeviceColorSequence")]
		[XmlArrayItem("ColorProperty", typeof(CGraphElementColorFillProperty))]
		public CGraphElementColorFillProperty[] m_DeviceColorSequence;

		/// <summary>
		/// Cursor into m_DeviceColorSequence for the next element to hand out. It wraps in
		/// AdvanceColorIndex and is serialized under "NextIndex".
		/// </summary>
		protected int m_NextColorIndex;

		[XmlIgnore()]
		internal float m_Version = s_CurrentVersion;

		public CGraphElementColorsTableEntry()
		{
		}

		/// <summary>
		/// Shares the other entry's array and its fill property objects rather than copying them;
		/// CopyColorFills gives an entry its own copies.
		/// </summary>
		public CGraphElementColorsTableEntry(CGraphElementColorsTableEntry Other)
		{
			m_DeviceName = Other.m_DeviceName;
			m_NextColorIndex = Other.m_NextColorIndex;
			m_DeviceColorSequence = Other.m_DeviceColorSequence;
			m_Version = Other.m_Version;
		}

		public CGraphElementColorsTableEntry(string _DeviceName, params CGraphElementColorFillProperty[] _DeviceColorSequence)
		{
			m_DeviceName = _DeviceName;
			m_DeviceColorSequence = _DeviceColorSequence;
		}

		/// <summary>
		/// Only the device name and cursor are read here, with key names chosen by the stored
		/// version.
		/// </summary>
		protected CGraphElementColorsTableEntry(SerializationInfo si, StreamingContext context)
		{
			m_Version = CGraphProperties.GetVersion(si);

			if (m_Version < 5.02001f)
			{
				m_DeviceName = si.GetString("m_DeviceName");
				m_NextColorIndex = si.GetInt32("m_NextColorIndex");
			}
			else
			{
				m_DeviceName = si.GetString("DeviceName");
				m_NextColorIndex = si.GetInt32("NextIndex");
			}
		}
		
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			si.AddValue("Version", Math.Max(m_Version, s_CurrentVersion));
			si.AddValue("DeviceName", m_DeviceName);
			si.AddValue("NextIndex", m_NextColorIndex);
		}

		internal Object Clone()
		{
			CGraphElementColorsTableEntry result = new CGraphElementColorsTableEntry(this);
			return result;
		}
		internal CGraphElementColorFillProperty[] GetDeviceColorSequence()
        {
			return m_DeviceColorSequence;
        }
		internal void SetDeviceColorSequence(CGraphElementColorFillProperty[] value)
        {
			m_DeviceColorSequence = value;
        }
		/// <summary>
		/// Entries for unfilled shapes keep each fill brush matched to its line pen color. Whether
		/// the entry is filled is decided by IsFilledShape.
		/// </summary>
		internal void SyncColorFills()
		{
			if (IsFilledShape() == false && m_DeviceColorSequence != null)
			{
				for (int i = 0; i < m_DeviceColorSequence.Length; ++i)
				{
					m_DeviceColorSequence[i].SyncFillBrushWithPen();
				}
			}
		}

		/// <summary>
		/// Returns the current cursor, then moves it forward with wraparound. For example, with 3
		/// elements and the cursor at 2, it returns 2 and sets the cursor to 0. A null or empty
		/// sequence returns -1 and leaves the cursor unchanged.
		/// </summary>
		internal int AdvanceColorIndex()
		{
			if (m_DeviceColorSequence == null || m_DeviceColorSequence.Length <= 0)
				return -1;

			int result = m_NextColorIndex;
			m_NextColorIndex = (m_NextColorIndex + 1) % m_DeviceColorSequence.Length;
			return result;
		}
		internal static CBrushProperties GetDefaultBrushProperties()
        {
			return m_DefaultBrushProperties;
        }
		/// <summary>
		/// An index outside the sequence, such as the -1 from AdvanceColorIndex, gets the shared
		/// default brush.
		/// </summary>
		internal Brush GetFillBrush(int index)
		{
			if (0 <= index && index < m_DeviceColorSequence.Length)
				return m_DeviceColorSequence[index].m_FillBrushProperties.GetBrush();

			return m_DefaultBrushProperties.GetBrush();
		}
		
		internal CBrushProperties GetFillBrushProperties(int index)
        {
			if (0 <= index && index < m_DeviceColorSequence.Length)
				return m_DeviceColorSequence[index].m_FillBrushProperties;


			return m_DefaultBrushProperties;
        }

		/// <summary>
		/// Reads the cursor without advancing it. The range check covers a cursor restored from
		/// serialized data that may not fit the current sequence.
		/// </summary>
		internal CBrushProperties GetNextFillBrushProperties()
		{
			if (m_DeviceColorSequence == null || m_DeviceColorSequence.Length <= 0)
				return m_DefaultBrushProperties;

			if (0 <= m_NextColorIndex && m_NextColorIndex < m_DeviceColorSequence.Length)
				return m_DeviceColorSequence[m_NextColorIndex].m_FillBrushProperties;

			return m_DefaultBrushProperties;
		}

		/// <summary>
		/// A missing or empty sequence counts as filled, so SyncColorFills does nothing for it.
		/// </summary>
		internal bool IsFilledShape()
		{
			return m_DeviceColorSequence == null || 0 >= m_DeviceColorSequence.Length ||
				   // Assume consistency, test filled status from first element only
				   m_DeviceColorSequence[0].m_IsFilledShape;
		}

		internal static CPenProperties GetDefaultPenProperties()
        {
			return m_DefaultPenProperties;
        }
		/// <summary>
		/// Out-of-range indexes get the shared default pen, matching GetFillBrush.
		/// </summary>
		internal Pen GetLinePen(int index)
		{
			if (0 <= index && index < m_DeviceColorSequence.Length)
				return m_DeviceColorSequence[index].m_LinePenProperties.GetPen();

			return m_DefaultPenProperties.GetPen();
		}
		
		internal CPenProperties GetLinePenProperties(int index)
        {
			if (0 <= index && index < m_DeviceColorSequence.Length)
				return m_DeviceColorSequence[index].m_LinePenProperties;

			return m_DefaultPenProperties;
        }
		internal CPenProperties GetNextLinePenProperties()
		{
			if (m_DeviceColorSequence == null || m_DeviceColorSequence.Length <= 0)
				return m_DefaultPenProperties;

			if (0 <= m_NextColorIndex && m_NextColorIndex < m_DeviceColorSequence.Length)
			{
				return m_DeviceColorSequence[m_NextColorIndex].m_LinePenProperties;
			}

			return m_DefaultPenProperties;
		}

		/// <summary>
		/// Peeks at the cursor without moving it; returns -1 under the same empty conditions as
		/// AdvanceColorIndex.
		/// </summary>
		internal int GetNextColorIndex()
		{
			if (m_DeviceColorSequence == null || m_DeviceColorSequence.Length <= 0)
				return -1;

			return m_NextColorIndex;
		}

		/// <summary>
		/// Replaces the array with clones of every element, so later SetFillBrush and SetLinePen
		/// calls no longer reach objects shared with an entry copied through the copy constructor.
		/// </summary>
		internal void CopyColorFills()
		{
			CGraphElementColorFillProperty[] temp = new CGraphElementColorFillProperty[m_DeviceColorSequence.Length];
			for (int i = 0; i < m_DeviceColorSequence.Length; ++i)
            {
				temp[i] = m_DeviceColorSequence[i].Clone() as CGraphElementColorFillProperty;
			}
			m_DeviceColorSequence = temp;
        }

		/// <summary>
		/// An index outside the sequence is ignored silently; the same applies to SetLinePen.
		/// </summary>
		internal void SetFillBrush(int z,Brush temp)
        {
			if (0 <= z && z < m_DeviceColorSequence.Length)
				m_DeviceColorSequence[z].m_FillBrushProperties.SetBrush(temp);
        }
		internal void SetLinePen(int z, Pen temp)
		{
			if (0 <= z && z < m_DeviceColorSequence.Length)
				m_DeviceColorSequence[z].m_LinePenProperties.SetPen(temp);
		}
	}
		
	[Serializable]
	public class CGraphElementColorFillProperty : ISerializable
	{
		protected static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion; // initialize to LorraTix current version
		/// <summary>
		/// Background for previews of unfilled elements, using the ControlLightLight system color.
		/// </summary>
		static Brush m_WhiteBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ControlLightLight));

		[XmlElement("LinePen")]
		public CPenProperties m_LinePenProperties;
		[XmlElement("FillBrush")]
		public CBrushProperties m_FillBrushProperties;
		
		/// <summary>
		/// Set only by the constructors that take a back color or hatch style, and by the copy
		/// constructor. It is neither XML-serialized nor written by GetObjectData, so a
		/// deserialized instance has false.
		/// </summary>
		[XmlIgnore()]
		internal bool m_IsFilledShape;

		[XmlIgnore()]
		internal float m_Version = s_CurrentVersion;

		/// <summary>
		/// Line-only constructor: the element is not filled, and the fill brush takes the pen
		/// color.
		/// </summary>
		public CGraphElementColorFillProperty(Color ForeColor)
		{
			m_LinePenProperties = new CPenProperties(ForeColor, LORDELINLineStyleEnum.Solid, 1.0f);
			m_FillBrushProperties = new CBrushProperties(ForeColor);
		}

		public CGraphElementColorFillProperty(Color ForeColor, LORDELINLineStyleEnum Style, float Width)
		{
			m_LinePenProperties = new CPenProperties(ForeColor, Style, Width);
			m_FillBrushProperties = new CBrushProperties(ForeColor);
		}

		/// <summary>
		/// Filled constructors mark the shape as filled and build the brush from fore and back
		/// colors, with a hatch style where one is given.
		/// </summary>
		public CGraphElementColorFillProperty(Color ForeColor, Color BackColor, HatchStyle Style)
		{
			m_IsFilledShape = true;
			m_LinePenProperties = new CPenProperties(ForeColor, LORDELINLineStyleEnum.Solid, 1.0f);
			m_FillBrushProperties = new CBrushProperties(ForeColor, BackColor, Style);
		}

		public CGraphElementColorFillProperty(Color ForeColor, Color BackColor)
		{
			m_IsFilledShape = true;
			m_LinePenProperties = new CPenProperties(ForeColor, LORDELINLineStyleEnum.Solid, 1.0f);
			m_FillBrushProperties = new CBrushProperties(ForeColor, BackColor);
		}
		public CGraphElementColorFillProperty(Color ForeColor, LORDELINLineStyleEnum Style, float Width, Color BackColor)
		{
			m_IsFilledShape = true;
			m_LinePenProperties = new CPenProperties(ForeColor, Style, Width);
			m_FillBrushProperties = new CBrushProperties(ForeColor, BackColor);
		}
		public CGraphElementColorFillProperty(Color LineColor, LORDELINLineStyleEnum LineStyle, float Width, Color ForeColor, Color BackColor)
		{
			m_IsFilledShape = true;
			m_LinePenProperties = new CPenProperties(LineColor, LineStyle, Width);
			m_FillBrushProperties = new CBrushProperties(ForeColor, BackColor);
		}

		public CGraphElementColorFillProperty(Color LineColor, LORDELINLineStyleEnum LineStyle, float Width, Color ForeColor, Color BackColor, HatchStyle FillStyle)
		{
			m_IsFilledShape = true;
			m_LinePenProperties = new CPenProperties(LineColor, LineStyle, Width);
			m_FillBrushProperties = new CBrushProperties(ForeColor, BackColor, FillStyle);
		}

		/// <summary>
		/// Defaults to a 1-pixel solid ControlText pen and a yellow fill, not marked as filled.
		/// </summary>
		public CGraphElementColorFillProperty()
		{
			m_LinePenProperties = new CPenProperties(SystemColors.ControlText, LORDELINLineStyleEnum.Solid, 1.0f);
			m_FillBrushProperties = new CBrushProperties(Color.Yellow);
		}

		/// <summary>
		/// Clones the pen and brush settings so the copy can be edited independently.
		/// </summary>
		public CGraphElementColorFillProperty(CGraphElementColorFillProperty Other)
		{
			m_LinePenProperties = Other.m_LinePenProperties.Clone() as CPenProperties;
			m_FillBrushProperties = Other.m_FillBrushProperties.Clone() as CBrushProperties;
			
			m_IsFilledShape = Other.m_IsFilledShape;
			m_Version = Other.m_Version;
		}

		/// <summary>
		/// Only the pen and brush settings are restored here; m_IsFilledShape keeps its default.
		/// </summary>
		protected CGraphElementColorFillProperty(SerializationInfo si, StreamingContext context)
		{
			m_Version = CGraphProperties.GetVersion(si);

			if (m_Version < 5.02001f)
			{
				m_LinePenProperties = si.GetValue("m_LinePenProperties", typeof(CPenProperties)) as CPenProperties;
				m_FillBrushProperties = si.GetValue("m_FillBrushProperties", typeof(CBrushProperties)) as CBrushProperties;
			}
			else
			{
				m_LinePenProperties = si.GetValue("LinePen", typeof(CPenProperties)) as CPenProperties;
				m_FillBrushProperties = si.GetValue("FillBrush", typeof(CBrushProperties)) as CBrushProperties;
			}
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			si.AddValue("Version", Math.Max(m_Version, s_CurrentVersion));
			si.AddValue("LinePen", m_LinePenProperties);
			si.AddValue("FillBrush", m_FillBrushProperties);
		}

		internal Object Clone()
		{
			return new CGraphElementColorFillProperty(this);
		}

		/// <summary>
		/// Acts only when the brush color differs from the pen color. A missing or solid brush is
		/// replaced by a solid brush in the pen color.
		/// </summary>
		internal void SyncFillBrushWithPen()
		{
			if (m_LinePenProperties != null && m_FillBrushProperties != null &&
				m_FillBrushProperties.GetColor() != m_LinePenProperties.GetColor())
			{
				if (m_FillBrushProperties.GetBrush() == null || m_FillBrushProperties.GetBrush() as SolidBrush != null)
					m_FillBrushProperties = new CBrushProperties(m_LinePenProperties.GetColor());
				// else - leave hatched styles as they are
			}
		}

		/// <summary>
		/// Returns a new 32x32 bitmap that the caller owns; the Graphics used to draw it is
		/// disposed here.
		/// </summary>
		internal Bitmap CreatePreviewBitmap(bool IsFilledShape)
		{
			Bitmap thumb = new Bitmap(32, 32, PixelFormat.Format16bppRgb555);
			Graphics g = Graphics.FromImage(thumb);

			if (IsFilledShape)
			{
				g.FillRectangle(m_FillBrushProperties.GetBrush(), 0, 0, 32, 32);
				// The outline ends at 31 because DrawRectangle covers width plus one pixel, so 32
				// would fall outside the bitmap.
				g.DrawRectangle(m_LinePenProperties.GetPen(), 0, 0, 31, 31);
			}
			else
			{
				g.FillRectangle(m_WhiteBrush, 0, 0, 32, 32);
				// Unfilled elements show as a horizontal line across the middle, from x 4 to 28 at
				// y 16.
				g.DrawLine(m_LinePenProperties.GetPen(), 4, 16, 28, 16);
			}

			g.Dispose();

			return thumb;
		}
	}
		
	[Serializable]
	public partial class CComponentProperties : ISerializable
	{
		[XmlIgnore()]
		protected static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion; // initialize to LorraTix current version

		[XmlIgnore()]
		internal float m_Version = s_CurrentVersion;

		/// <summary>
		/// Ignored as a field for XML; the Visible property carries it as an attribute instead.
		/// </summary>
		[XmlIgnore()]
		internal bool m_Visible = true;

		/// <summary>
		/// Defaults to Color.Transparent, which yields an alpha of 0.
		/// </summary>
		[XmlElement("BackColor")]
		public CTransparentColor m_BackColor = new CTransparentColor(Color.Transparent);

		public CComponentProperties()
		{
		}

		protected CComponentProperties(SerializationInfo si, StreamingContext context)
		{
			// The version is read directly, and the remaining values only when it is at least 0.1;
			// otherwise the field defaults stay.
			m_Version = si.GetSingle("Version");

			if (0.1f <= m_Version)
			{
				m_Visible = si.GetBoolean("Visible");
				m_BackColor = (CTransparentColor)si.GetValue("BackColor", typeof(CTransparentColor));
			}
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			si.AddValue("Version", Version);
			si.AddValue("Visible", m_Visible);
			si.AddValue("BackColor", m_BackColor);
		}

		/// <summary>
		/// The base implementation only raises m_Version to the value of Version.
		/// </summary>
		internal virtual void Convert(CComponentProperties OldDefault, CComponentProperties Default, ref bool Changed)
		{
			m_Version = this.Version;
		}

		/// <summary>
		/// Copies the background into the existing m_BackColor instance instead of sharing c's
		/// object.
		/// </summary>
		internal void CopyFrom(CComponentProperties c)
        {
			this.m_BackColor.CopyFrom(c.m_BackColor);
			this.m_Visible = c.m_Visible;
			this.m_Version = c.m_Version;
        }
		internal void CopyBackColor(CComponentProperties c)
		{
			this.m_BackColor.CopyFrom(c.m_BackColor);
		}
		/// <summary>
		/// The getter never reports less than the running version, while the setter stores the
		/// value as given, as happens during XML deserialization.
		/// </summary>
		[XmlAttribute("Version")]
		public float Version
		{
			get
			{
				return Math.Max(m_Version, s_CurrentVersion);
			}
			set
			{
				m_Version = value;
			}
		}
		[XmlAttribute("Visible")]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}
	};
}
