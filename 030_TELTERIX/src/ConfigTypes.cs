namespace TELTERIX
{
	/// <summary>
	/// Summary description for ConfigTypes.
	/// </summary>
	public enum ConfigTypes
	{
		/// <summary>
		/// Explicit values 0 to 5; default is CT_Horizontal.
		/// </summary>
		CT_Horizontal = 0,
		CT_Vertical = 1,
		CT_Triangular = 2,
		CT_ParallelVertical = 3,
		CT_ParallelHorizontal = 4,
		CT_General = 5
	};
}
