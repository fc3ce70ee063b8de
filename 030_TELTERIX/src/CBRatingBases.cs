namespace TELTERIX
{
	/// <summary>
	/// Summary description for CBRatingBases.
	/// </summary>
	public enum CBRatingBases
	{
		/// <summary>
		/// Explicit values; zero, the default, is CBRB_TOT.
		/// </summary>
		CBRB_TOT = 0,
		CBRB_SYM = 1
	};
}
