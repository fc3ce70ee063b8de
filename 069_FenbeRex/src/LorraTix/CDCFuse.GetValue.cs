namespace LorraTix
{
	public partial class CDCFuse
	{
		/// <summary>A fault current in kA as the arrow update reads it: an unset, negative or
		/// unbounded value counts as no current.</summary>
		private static float getValue(float kA)
		{
			return CMathLib.ValidLogFloat(kA) && float.MaxValue != kA ? kA : 0f;
		}
	}
}
