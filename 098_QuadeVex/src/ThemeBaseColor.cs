/*
 * Base for a theme colour slot: an index plus a Color that subclasses serialize in their own way.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace QuadeVex
{
	public abstract class ThemeBaseColor
	{
		protected Color m_Color = Color.Black;
		protected ThemeColorIndexEnum m_Index = ThemeColorIndexEnum.ThemeColorCount;

		public ThemeBaseColor()
		{
		}
		public ThemeBaseColor(ThemeColorIndexEnum _Index, Color _Color)
		{
			m_Index = _Index;
			m_Color = _Color;
		}

		[XmlAttribute("Index")]
		public ThemeColorIndexEnum Index { get { return m_Index; } set { m_Index = value; } }

		[XmlIgnore]
		public Color Color { get { return m_Color; } }

		internal abstract object Clone();

		/// <summary>
		/// Callers must use the return value: if NewColor and the current colour differ in being
		/// known colours, a new object of the other kind with the same index comes back and this
		/// one stays unchanged.
		/// </summary>
		internal virtual ThemeBaseColor ReplaceColor(Color NewColor)
		{
			if (NewColor.IsKnownColor)
			{
				// named color replaces our unnamed one
				if (!m_Color.IsKnownColor)
					return new ThemeNamedColor(m_Index, NewColor);
			}
			else
				if (m_Color.IsKnownColor)
					return new ThemeColor(m_Index, NewColor);

			m_Color = NewColor;
			return this;
		}
	}

} // end namespace
