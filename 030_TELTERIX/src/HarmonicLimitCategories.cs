namespace TELTERIX
{
	/// <summary>
	/// Summary description for eHarmonicLimitCategory.
	/// </summary>
	public enum HarmonicLimitCategories
	{
		/// <summary>
		/// Explicit values 0 to 4; default is HLC_General.
		/// </summary>
		HLC_General = 0,
		HLC_Special = 1,
		HLC_Dedicated = 2,
		HLC_PCC = 3,
		HLC_Other = 4
	};
}
