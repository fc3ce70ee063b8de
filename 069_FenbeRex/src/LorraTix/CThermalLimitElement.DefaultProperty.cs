namespace LorraTix
{
	/// <summary>The state CThermalLimitElement keeps: its property keys, drag mode and default properties.</summary>
	public partial class CThermalLimitElement
	{
		/// <summary>Keys of the top and bottom curve factors and of the colour in the extra properties.</summary>
		protected string m_TopKey;
		protected string m_BottomKey;
		protected string m_ColorKey;
		/// <summary>What a drag moves: 0 nothing, 1 the top, 2 the whole limit, 3 the bottom.</summary>
		protected int m_MovingMode;
		/// <summary>Properties of the element type, when set; they supply the curve's default properties.</summary>
		protected CGraphElementProperties defaultProperty;
	}
}
