namespace TELTERIX
{
	/// <summary>
	/// Summary description for ChkBoxVals.
	/// </summary>
	public enum ChkBoxVals
	{
		/// <summary>
		/// Zero is UnChecked, so the default reads as unchecked.
		/// </summary>
		UnChecked = 0,
		Checked = 1
	}
}
