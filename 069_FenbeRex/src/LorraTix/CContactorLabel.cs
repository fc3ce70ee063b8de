/*
 * Label for contactors. Its default lines show the interrupting current, the dropout time and the
 * shared shift-factor line, with the text drawn from resource strings.
 */
namespace LorraTix
{
	public class CContactorLabel:FenbeRex.ForcedTextLabel
	{
		public static readonly string InterruptingFormat = FenbeRex.ResourceText.GetText("Interrupting_current_Interrupting_kA");
		public static readonly string DropoutTimeFormat = FenbeRex.ResourceText.GetText("Dropout_time_DropoutTime_s");

		public CContactorLabel(CContactor Owner):base(Owner.Properties.m_LabelProperties)
		{
			base.Owner = Owner;
		}

		public static string[] GetDefaultFormatStrings()
		{
			return new string[]
			{
				InterruptingFormat,
				DropoutTimeFormat,
				FenbeRex.LabelElement.ShiftFactorLabel
			};
		}
	}
}
