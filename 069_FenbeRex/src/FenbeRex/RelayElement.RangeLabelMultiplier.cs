using System.Globalization;

namespace FenbeRex
{
	public abstract partial class RelayElement
	{
		/// <summary>
		/// The multiplier a range label names, e.g. "x2", "2x" or "2 x FLA" give 2; a label without
		/// a number (plain amps) gives 1. A relay's scale factors apply it (UpdateMultipliers).
		/// </summary>
		internal static float RangeLabelMultiplier(string RangeLabel)
		{
			if (string.IsNullOrEmpty(RangeLabel))
				return 1f;
			int start = -1, end = -1;
			for (int i = 0; i < RangeLabel.Length; i++)
			{
				char c = RangeLabel[i];
				bool part = char.IsDigit(c) || ('.' == c && 0 <= start);
				if (part && start < 0)
					start = i;
				if (!part && 0 <= start)
				{
					end = i;
					break;
				}
			}
			if (start < 0)
				return 1f;
			if (end < 0)
				end = RangeLabel.Length;
			float value;
			if (float.TryParse(RangeLabel.Substring(start, end - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && 0f < value)
				return value;
			return 1f;
		}
	}
}
