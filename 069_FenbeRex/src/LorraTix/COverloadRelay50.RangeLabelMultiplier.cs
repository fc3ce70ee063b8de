namespace LorraTix
{
	public partial class COverloadRelay50
	{
		/// <summary>
		/// The multiplier a range label names, e.g. "x2", "2x" or "2 x FLA" give 2; a label without
		/// a number (plain amps) gives 1.
		/// </summary>
		internal float a(string RangeLabel)
		{
			return RangeLabelMultiplier(RangeLabel);
		}
	}
}
