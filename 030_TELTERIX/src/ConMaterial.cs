namespace TELTERIX
{
	/// <summary>
	/// Summary description for ConMaterial.
	/// </summary>
	public enum ConMaterial
	{
		/// <summary>
		/// Explicit values; zero, the default, is CM_AL.
		/// </summary>
		CM_AL = 0,
		CM_CU = 1,
		CM_Steel = 2
	};
}
