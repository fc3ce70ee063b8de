using System.Drawing;
using System.Xml.Serialization;
using RenvaRex;

namespace LorraTix
{
    public partial class CFontProperties
    {
        [XmlIgnore] private Font m_Cached;

        /// <summary>the font of these settings, kept until a setting changes (callers don't dispose it)</summary>
        [XmlIgnore]
        public Font m_Font
        {
            get
            {
                if (m_Cached == null || m_Cached.Name != m_Name || m_Cached.SizeInPoints != m_Size || m_Cached.Style != m_Style)
                    m_Cached = GetFont();
                return m_Cached;
            }
        }

        internal Font GetF() { return m_Font; }
        internal void SetF(Font font) { SetFont(font); }
        internal Font a() { return m_Font; }
        internal void a(Font font) { SetFont(font); }

        internal void Copy(CFontProperties other) { AssignFontSettings(other); }

        internal void AssignFontSettings(CFontProperties other)
        {
            m_Name = other.m_Name;
            m_Size = other.m_Size;
            m_Style = other.m_Style;
        }

        internal void AssignFontSettings(Font font) { SetFont(font); }
    }

    public partial class CTransparentColor
    {
        /// <summary>the colour with its alpha</summary>
        internal Color a() { return GetColor(); }
        /// <summary>the opaque named base colour</summary>
        internal Color b() { return GetNamedColor(); }
        internal void b(Color c) { SetBaseColor(c); }

        [XmlIgnore]
        public Color DefaultColor { get { return GetNamedColor(); } set { SetBaseColor(value); } }
        internal void SetDefaultColor(Color c) { SetBaseColor(c); }
    }

    public partial class CComponentProperties
    {
        internal void Copy(CComponentProperties c) { CopyFrom(c); }
        internal void CopyProperties(CComponentProperties c) { CopyFrom(c); }
        internal void Merge(CComponentProperties c) { CopyFrom(c); }
    }

    public partial class CAxisProperties
    {
        internal void Copy(CAxisProperties other) { CopyFrom(other); }

        /// <summary>how the reference voltage is shown (kept in every slot, as the XML values are)</summary>
        internal DisplaykVEnum DisplaykV()
        {
            return (m_displaykVs == null || m_displaykVs.Length == 0) ? DisplaykVEnum.UserDefined : m_displaykVs[0];
        }
        internal void DisplaykV(DisplaykVEnum value)
        {
            if (m_displaykVs == null) m_displaykVs = new DisplaykVEnum[4];
            for (int i = 0; i < m_displaykVs.Length; ++i) m_displaykVs[i] = value;
        }
        internal void DisplayMode(DisplaykVEnum value) { DisplaykV(value); }

        /// <summary>the bus whose voltage the axis refers to</summary>
        internal DBID ReferenceBus()
        {
            return (m_BusDbids == null || m_BusDbids.Length == 0 || m_BusDbids[0] == null) ? DBID.Empty : m_BusDbids[0];
        }
        internal void ReferenceBus(DBID value)
        {
            if (m_BusDbids == null) m_BusDbids = new DBID[4];
            for (int i = 0; i < m_BusDbids.Length; ++i) m_BusDbids[i] = value;
        }
        internal DBID kV() { return ReferenceBus(); }
        internal void kV(DBID value) { ReferenceBus(value); }

        internal void SetColor(Color c) { ForeColor(c); }
    }

    public partial class CGridProperties
    {
        internal void Copy(CGridProperties other) { CopyFrom(other); }
        internal void SetMajorColor(Color c) { MajorPenColor(c); }
        internal void SetMinorColor(Color c) { MinorPenColor(c); }
        internal Color a() { return MajorPenColor(); }
        internal Color b() { return MinorPenColor(); }
    }

    public partial class CLegendProperties
    {
        internal void Copy(CLegendProperties from) { CopyLegendFrom(from); }
        internal void SetTitleFont(Font f) { TitleFont = f; }
        internal void SetTextFont(Font f) { LeftFont = f; }
        /// <summary>font of the legend text</summary>
        internal Font a() { return LeftFont; }
        /// <summary>font of the legend title</summary>
        internal Font b() { return TitleFont; }
    }
}

namespace FenbeRex
{
    public partial class CGrid
    {
        public void SetGridProperties(LorraTix.CGridProperties p) { GridProperties = p; }
    }
}
