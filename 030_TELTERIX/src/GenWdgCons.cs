namespace TELTERIX
{
	/// <summary>
	/// Summary description for GenWdgCons.
	/// </summary>
	public enum GenWdgCons
	{
		/// <summary>
		/// Explicit values; zero, the default, is Gen_Star.
		/// </summary>
		Gen_Star = 0,
		Gen_Delta = 1
	}
}
