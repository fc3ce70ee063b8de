/*
 * Left-positioned label for a graph element, built from the owner's label properties, whose text
 * is refreshed at construction only in standard calculation mode.
 */
using System.Windows.Forms;

namespace FenbeRex
{
	/// <summary>
	/// Left label showing the full load amps
	/// </summary>
	public class FullLoadAmpsLabel : PositionedLabel
	{
		public FullLoadAmpsLabel(LorraTix.CGraphElement Owner) : base(Owner.Properties.m_LabelProperties, LorraTix.LabelPositionEnum.Left)
		{
			base.Owner = Owner;
			if(IsStandardCalculationMode())
			{
				UpdateStrings();
			}
		}
		/// <summary>
		/// Static two-string sets that default-property builders can take without an instance.
		/// </summary>
		internal static string[] LayoutMode()
		{ return new string[]{ResourceText.GetText("LordelinGr_FullLoadAmps_Amps"),LabelElement.ShiftFactorLabel}; }
		internal static string[] AutoLocation()
		{ return new string[]{ResourceText.GetText("LordelinGr_ID"),ResourceText.GetText("LordelinGr_FLA")};}
	}
}
