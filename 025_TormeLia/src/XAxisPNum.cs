/*
 * Indexes two axis properties from zero; NumOfProps equals 2, their count.
 */
namespace TormeLia
{
	#region Out_XAxis properties enumeration
	public enum XAxisPNum
	{
		ScaleFactor_Num,
		BaseValue_Num,
		NumOfProps
	}
	#endregion
}
