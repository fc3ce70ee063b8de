/*
 * Label for cable shock arrows, placed to the right. It supplies static line templates whose
 * braced placeholders name arrow properties, such as LoopCurrent and ElectricShockPD.
 */
namespace LorraTix
{
	public class CCableShockArrowLabel:FenbeRex.ArrowLabel
	{
		public CCableShockArrowLabel(CCableShockArrow Owner):base(Owner.Properties.m_LabelProperties, LabelPositionEnum.Right)
		{
			base.Owner = Owner;
		}

		/// <summary>
		/// Each call returns a new array, so a caller can change the result without affecting other
		/// callers.
		/// </summary>
		internal static string[] GetCalculatedShockArrowID()
		{
			return new string[]
			{
				"{ID}",
				"Electric Shock",
				"Loop Calculated Current"
			};
		}

		internal static string[] GetPermissableShockArrowID()
		{
			return new string[]
			{
				"{ID}",
				"Electric Shock",
				"Loop Permissable Current"
			};
		}

		internal static string[] GetDefaultShockArrowFormatStrings()
		{
			return new string[]{
								   "{LoopCurrent} kA @ {BasekV} kV",
								   "Based on {ElectricShockPD}"
							   };
		}

	}
}
