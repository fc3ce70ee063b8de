namespace TELTERIX
{
	/// <summary>
	/// Summary description for Cycles.
	/// </summary>
	public enum Cycles
	{
		/// <summary>
		/// Values do not follow cycle count: C_2 is 3, not 0.
		/// </summary>
		C_3 = 0,
		C_5 = 1,
		C_8 = 2,
		C_2 = 3
	};
}
