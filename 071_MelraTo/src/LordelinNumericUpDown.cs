/*
 * Extends NumericUpDown so that, by default, the edit box shows the value's plain double string.
 * Setting DoDecimalFormat to true switches back to the base formatting, which uses DecimalPlaces
 * and ThousandsSeparator.
 */
namespace MelraTo
{
#pragma warning disable 1591

	/// <summary>
	/// Description of LordelinNumericUpDown.
	/// </summary>
	public class LordelinNumericUpDown : System.Windows.Forms.NumericUpDown
	{
		private bool doDecimalFormat;

		[System.ComponentModel.Category("Appearance"),
		System.ComponentModel.Description("To format to like 1,234.5 to \"1,234.500\"."),
		System.ComponentModel.DefaultValue(false)
		]
		public bool DoDecimalFormat
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get{return doDecimalFormat;} 
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				// Repaints only on an actual change.
				if (doDecimalFormat != value) 
				{
					doDecimalFormat = value;
					this.Invalidate();
				}
			}
		}
		protected override void UpdateEditText() 
		{
			if (DoDecimalFormat == false) 
			{
				// Example: for 1234.5 with DecimalPlaces 3, this shows "1234.5" (in the current
				// culture). Base formatting with ThousandsSeparator on shows "1,234.500".
				double v = (double)Value;
				Text = v.ToString();
			}
			else
				base.UpdateEditText();
		}
	}
#pragma warning restore 1591
}
