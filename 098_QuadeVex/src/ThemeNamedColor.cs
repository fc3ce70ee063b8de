/*
 * Serializes a theme colour by its known-colour name; a colour that is not known writes an empty
 * name, and reading a name goes through Color.FromName.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace QuadeVex
{
	public class ThemeNamedColor : ThemeBaseColor
	{
		public ThemeNamedColor() {}
		public ThemeNamedColor(ThemeColorIndexEnum _Index, Color _Color) :
							  base(_Index, _Color)
							  {}

		internal override object Clone()
		{
			ThemeNamedColor NewThemeNamedColor = new ThemeNamedColor(m_Index, m_Color);
			return NewThemeNamedColor;
		}

		[XmlAttribute("Name")]
		public string Name
		{
			get { return (m_Color.IsKnownColor) ? m_Color.Name : string.Empty; }
			set { m_Color = Color.FromName(value); }
		}
	}

} // end namespace
