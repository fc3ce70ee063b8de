namespace LorraTix
{
	public partial class CThermalLimitElement
	{
		/// <summary>Which of the motor's thermal limits this is: 0 hot, 1 cold (the motor's order).</summary>
		protected int m_Marker;
	}
}
