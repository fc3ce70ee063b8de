using System;
using System.Windows.Forms;
using System.Globalization;

namespace PrideNo
{
	public class NumericTextBox:System.Windows.Forms.TextBox
	{
		private bool allowSpace;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// The base call runs first, so KeyPress handlers see every key before it is filtered.
			base.OnKeyPress (e);
		
		
			// Get a reference to the current Culture's NumberFormatInfo.
			NumberFormatInfo nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = nfi.NumberDecimalSeparator;
			string groupSeparator = nfi.NumberGroupSeparator;
			string negativeSign = nfi.NegativeSign;

			// A non-breaking space cannot be typed directly, so an ordinary space is accepted in
			// its place.
			if (groupSeparator == '\u00A0'.ToString()) 
			{
				//If the group separator equals Unicode character 160,
				//the non-breaking space character,
				//then set groupSeparator to a simple space.
				groupSeparator = " ";
			}

			//Convert the key character to a string.
			string keyInput = e.KeyChar.ToString();

			if (Char.IsDigit(e.KeyChar)) 
			{
				// Digits are OK
			}
			else if(keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) || keyInput.Equals (negativeSign)) 
			{
				// Separators and negative sign are OK
			}
			else if (e.KeyChar == '\b') 
			{
				// Backspace key is OK
			}
			else if(allowSpace && e.KeyChar == ' ') 
			{
				//Space is ok 
			}
			else 
			{
				//Consume this invalid key.
				e.Handled = true;
			}
		}

		public int IntValue
		{
			// Throws FormatException on empty or non-integer text and OverflowException outside
			// the Int32 range.
			get { return int.Parse(this.Text); }
		}

		public decimal DecimalValue
		{
			get {return decimal.Parse(this.Text); }
		}

		public bool AllowSpace
		{
			set { allowSpace = value; }
			get { return allowSpace; }
		}
	}
}
