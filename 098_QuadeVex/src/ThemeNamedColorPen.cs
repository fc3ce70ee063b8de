/*
 * Adds pen settings (style, line thickness and active flag) to a theme colour that serializes by
 * name; the pen index is stored in the base colour index by casting between the two enums.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace QuadeVex
{
	public class ThemeNamedColorPen : ThemeNamedColor, IThemePen
	{
		protected PenStyles m_Style;
		protected float m_LineThickness = 1.0F;
		protected bool m_Active = true;

		public ThemeNamedColorPen() {}
		public ThemeNamedColorPen(ThemePenIndexEnum _Index,
								  Color _Color,
								  PenStyles _Style) :
								  base((ThemeColorIndexEnum)_Index, _Color)
		{
			m_Style = _Style;
		}
		/// <summary>
		/// LineThickness and Active are copied along with the colour and style.
		/// </summary>
		internal override object Clone()
		{
			ThemeNamedColorPen NewThemeNamedColorPen = new ThemeNamedColorPen((ThemePenIndexEnum)m_Index, m_Color, m_Style);
			NewThemeNamedColorPen.m_LineThickness = m_LineThickness;
			NewThemeNamedColorPen.m_Active = m_Active;
			return NewThemeNamedColorPen;
		}

		[XmlAttribute("Style")]
		public PenStyles Style { get { return m_Style; } set { m_Style = value; } }

		[XmlAttribute("LineThickness")]
		public float LineThickness { get { return m_LineThickness; } set { m_LineThickness = value; } }

		[XmlAttribute("Active")]
		public bool Active { get { return m_Active; } set { m_Active = value; } }

		/// <summary>
		/// When the colour changes between known and not known, the result is a pen of the other
		/// kind with the same index, style, thickness and Active flag; otherwise the colour is
		/// changed in place. For example, replacing Color.Red with Color.FromArgb(1, 2, 3) returns
		/// a new ThemeColorPen.
		/// </summary>
		internal override ThemeBaseColor ReplaceColor(Color NewColor)
		{
			if (NewColor.IsKnownColor)
			{
				// named color replaces our unnamed one
				if (!m_Color.IsKnownColor)
					return new ThemeNamedColorPen((ThemePenIndexEnum)m_Index, NewColor, m_Style)
						{ LineThickness = m_LineThickness, Active = m_Active };
			}
			else
				if (m_Color.IsKnownColor)
					return new ThemeColorPen((ThemePenIndexEnum)m_Index, NewColor, m_Style)
						{ LineThickness = m_LineThickness, Active = m_Active };

			m_Color = NewColor;
			return this;
		}
	}

} // end namespace
