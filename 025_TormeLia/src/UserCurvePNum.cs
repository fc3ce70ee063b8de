/*
 * Numbers user-curve properties consecutively from zero; NumOfProps, kept last, counts them.
 */
namespace TormeLia
{
	#region Out_UserCurve properties enumeration
	public enum UserCurvePNum
	{
		ID_Num,
		Category_Num,
		Curve_Name_Num,
		Units_Num,
		Pickup_Amps_Num,
		Percent_Tol_Min_Num,
		Percent_Tol_Max_Num,
		Curve_Style_Num,
		Base_kV_Num,
		Show_Fault_Arrow_Num,
		Fault_kA_Num,
		Reference_Num,
		Link_Num,
		Description_Num,
		PdeAction_Num,
		Curve_Points_1_Num,
		Curve_Points_2_Num,
		/// <summary>
		/// Value 17, since ID_Num through Curve_Points_2_Num hold 0 to 16.
		/// </summary>
		NumOfProps
	}
	#endregion
}
