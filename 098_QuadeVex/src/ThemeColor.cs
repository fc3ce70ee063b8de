/*
 * Serializes a theme colour that is not a known colour as a Win32 COLORREF; known colours write 0,
 * and reading back gives an opaque colour, so alpha is lost.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace QuadeVex
{
	public class ThemeColor : ThemeBaseColor
	{
		public ThemeColor() { }
		public ThemeColor(ThemeColorIndexEnum _Index, Color _Color) :
						 base(_Index, _Color)
						 { }

		internal override object Clone()
		{
			ThemeColor NewThemeColor = new ThemeColor(m_Index, m_Color);
			return NewThemeColor;
		}

		[XmlAttribute("COLORREF")]
		public int COLORREF
		{
			get { return (!m_Color.IsKnownColor) ? ColorTranslator.ToWin32(m_Color): 0; }
			set { m_Color = ColorTranslator.FromWin32((int)value); }
		}
	}

} // end namespace
