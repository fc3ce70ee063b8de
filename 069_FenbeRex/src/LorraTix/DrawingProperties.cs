using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// Line pen of a graph element: colour (by name, so it serializes), style and width.
    /// </summary>
    [Serializable]
    public class CPenProperties : ICloneable
    {
        [XmlAttribute("Color")] public string m_Color = "Black";
        [XmlAttribute("Style")] public LORDELINLineStyleEnum m_Style = LORDELINLineStyleEnum.Solid;
        [XmlAttribute("Width")] public float m_Width = 1.0f;

        public CPenProperties() { }

        public CPenProperties(Color color, LORDELINLineStyleEnum style, float width)
        {
            SetColor(color);
            m_Style = style;
            m_Width = width;
        }

        public CPenProperties(string color, LORDELINLineStyleEnum style, float width)
        {
            m_Color = color;
            m_Style = style;
            m_Width = width;
        }

        public Color GetColor() { return ColorTranslator.FromHtml(m_Color); }
        public void SetColor(Color color) { m_Color = ColorTranslator.ToHtml(color); }
        public LORDELINLineStyleEnum GetStyle() { return m_Style; }
        public void SetStyle(LORDELINLineStyleEnum style) { m_Style = style; }
        public float GetWidth() { return m_Width; }
        public void SetWidth(float width) { m_Width = width; }

        [XmlIgnore]
        public LORDELINLineStyleEnum Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        [XmlIgnore]
        public Pen Pen
        {
            get { return GetPen(); }
            set { SetPen(value); }
        }

        /// <summary>a new GDI+ pen of these settings (the caller disposes it)</summary>
        public Pen GetPen()
        {
            Pen pen = new Pen(GetColor(), m_Width);
            pen.DashStyle = ToDashStyle(m_Style);
            if (m_Style >= LORDELINLineStyleEnum.WideDot) pen.DashPattern = WidePattern(m_Style);
            return pen;
        }

        public void SetPen(Pen pen)
        {
            SetColor(pen.Color);
            m_Width = pen.Width;
            m_Style = FromDashStyle(pen.DashStyle);
        }

        public static DashStyle ToDashStyle(LORDELINLineStyleEnum style)
        {
            switch (style)
            {
                case LORDELINLineStyleEnum.Dash: return DashStyle.Dash;
                case LORDELINLineStyleEnum.Dot: return DashStyle.Dot;
                case LORDELINLineStyleEnum.DashDot: return DashStyle.DashDot;
                case LORDELINLineStyleEnum.DashDotDot: return DashStyle.DashDotDot;
                case LORDELINLineStyleEnum.Solid: return DashStyle.Solid;
                default: return DashStyle.Custom;
            }
        }

        public static LORDELINLineStyleEnum FromDashStyle(DashStyle style)
        {
            switch (style)
            {
                case DashStyle.Dash: return LORDELINLineStyleEnum.Dash;
                case DashStyle.Dot: return LORDELINLineStyleEnum.Dot;
                case DashStyle.DashDot: return LORDELINLineStyleEnum.DashDot;
                case DashStyle.DashDotDot: return LORDELINLineStyleEnum.DashDotDot;
                default: return LORDELINLineStyleEnum.Solid;
            }
        }

        private static float[] WidePattern(LORDELINLineStyleEnum style)
        {
            switch (style)
            {
                case LORDELINLineStyleEnum.WideDot: return new float[] { 1, 3 };
                case LORDELINLineStyleEnum.WideDash: return new float[] { 6, 4 };
                case LORDELINLineStyleEnum.WideDashDot: return new float[] { 6, 3, 1, 3 };
                default: return new float[] { 6, 3, 1, 3, 1, 3 };
            }
        }

        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Fill brush of a graph element: fore/back colour and an optional hatch.
    /// </summary>
    [Serializable]
    public class CBrushProperties : ICloneable
    {
        [XmlAttribute("ForeColor")] public string m_ForeColor = "White";
        [XmlAttribute("BackColor")] public string m_BackColor = "White";
        [XmlAttribute("Hatched")] public bool m_Hatched = false;
        [XmlAttribute("HatchStyle")] public HatchStyle m_HatchStyle = HatchStyle.Horizontal;

        public CBrushProperties() { }

        public CBrushProperties(Color color) : this(color, color) { }

        public CBrushProperties(Color foreColor, Color backColor)
        {
            m_ForeColor = ColorTranslator.ToHtml(foreColor);
            m_BackColor = ColorTranslator.ToHtml(backColor);
        }

        public CBrushProperties(Color foreColor, Color backColor, HatchStyle style) : this(foreColor, backColor)
        {
            m_Hatched = true;
            m_HatchStyle = style;
        }

        public Color GetColor() { return ColorTranslator.FromHtml(m_ForeColor); }
        public void SetColor(Color color) { m_ForeColor = ColorTranslator.ToHtml(color); }
        public Color GetBackColor() { return ColorTranslator.FromHtml(m_BackColor); }
        public void SetBackColor(Color color) { m_BackColor = ColorTranslator.ToHtml(color); }

        [XmlIgnore]
        public Brush Brush
        {
            get { return GetBrush(); }
            set { SetBrush(value); }
        }

        /// <summary>a new GDI+ brush of these settings (the caller disposes it)</summary>
        public Brush GetBrush()
        {
            if (m_Hatched) return new HatchBrush(m_HatchStyle, GetColor(), GetBackColor());
            return new SolidBrush(GetColor());
        }

        public void SetBrush(Brush brush)
        {
            HatchBrush hatch = brush as HatchBrush;
            if (hatch != null)
            {
                m_Hatched = true;
                m_HatchStyle = hatch.HatchStyle;
                SetColor(hatch.ForegroundColor);
                SetBackColor(hatch.BackgroundColor);
            }
            else if (brush is SolidBrush)
            {
                m_Hatched = false;
                SetColor(((SolidBrush)brush).Color);
            }
        }

        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Font of a label or axis: face, size in points, style.
    /// </summary>
    [Serializable]
    public partial class CFontProperties : ICloneable
    {
        [XmlAttribute("Name")] public string m_Name = "Arial";
        [XmlAttribute("Size")] public float m_Size = 8.0f;
        [XmlAttribute("Style")] public FontStyle m_Style = FontStyle.Regular;

        public CFontProperties() { }

        public CFontProperties(string name, float size) : this(name, size, FontStyle.Regular) { }

        public CFontProperties(string name, float size, FontStyle style)
        {
            m_Name = name;
            m_Size = size;
            m_Style = style;
        }

        public CFontProperties(Font font) : this(font.Name, font.SizeInPoints, font.Style) { }

        /// <summary>a new font of these settings (the caller disposes it)</summary>
        public Font GetFont() { return new Font(m_Name, m_Size, m_Style); }

        public void SetFont(Font font)
        {
            m_Name = font.Name;
            m_Size = font.SizeInPoints;
            m_Style = font.Style;
        }

        [XmlIgnore]
        public Font Font
        {
            get { return GetFont(); }
            set { SetFont(value); }
        }

        /// <summary>size in points</summary>
        [XmlIgnore]
        public float Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        [XmlIgnore]
        public FontStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        public object Clone() { return MemberwiseClone(); }
    }
}
