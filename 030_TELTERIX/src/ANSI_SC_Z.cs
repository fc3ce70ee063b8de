namespace TELTERIX
{
	/// <summary>
	/// Summary description for ANSI_SC_Z.
	/// </summary>
	public enum ANSI_SC_Z
	{
		/// <summary>
		/// Explicit values; zero, the default, is ASCZ_UseStdMF.
		/// </summary>
		ASCZ_UseStdMF = 0,
		ASCZ_UseXsc = 1
	};
}
