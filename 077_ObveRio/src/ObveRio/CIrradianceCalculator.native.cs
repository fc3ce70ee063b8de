using System;
using System.Linq;

using System.Runtime.ExceptionServices;
using System.Runtime.ConstrainedExecution;

using System.Windows.Forms;

namespace ObveRio
{
	public partial class CIrradianceCalculator
	{
		unsafe protected void InitializeLocalVariables()
		{
			// Both pointers stay null until the owner calls SetHolderObj and SetCalculationObj.
			m_HolderObj = (IIrradianceCalculatorCallback*)0;
			m_CalcObj = (IIrradianceCalculation*)0;

			m_CurIrradiance = 0.0f;
			timeZones = TimeZoneInfo.GetSystemTimeZones();
		}

		protected void LatitudeLongitude_KeyDownHandle(TextBox obj, KeyEventArgs e)
		{
			try
			{
				// The flag is reset on every key, so only the latest key decides whether KeyPress
				// is suppressed.
				nonNumberEntered = false;

				// Base cases are checked explicitly and then the remaining keys
				// are checked for validity individually
				
				// numeric
				if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) &&
					 (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
				{
					// backspace
					if (e.KeyCode != Keys.Back)
					{
						// decimal point
						if (e.KeyCode != Keys.Decimal && e.KeyCode != Keys.OemPeriod)
						{
							// negative sign							
							if (e.KeyCode != Keys.Subtract && e.KeyCode != Keys.OemMinus)
							{
								// Any key other than a digit, backspace, decimal point or minus is
								// flagged and dropped in KeyPress.
								nonNumberEntered = true;
							}
						}
						else
						{
							// There should only be one decimal point
							string decimalStr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
							// A second decimal separator is rejected if the text already holds one
							// for the current culture.
							if (obj.Text.IndexOf(decimalStr) > -1)
								nonNumberEntered = true;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected string TrimTrailingZeroes (string str)
		{
			if (str == null)
				return str;

			if (str.Length == 0)
				return str;

			int i, dotPos, length;
			string decimalStr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (str.IndexOf(decimalStr) == -1)
				return str;

			length = str.Length;
			dotPos = str.IndexOf(decimalStr);

			// walk backwards from the end looking for trailing zero *after* the decimal
			// separator, 
			i = length - 1;
			// Zeros are stripped only from the end and never past the separator; "12.50" becomes
			// "12.5", and "80.0" loses the separator too and becomes "80".
			while (i >= dotPos)
			{
				if (str[i] != '0')
					break;

				--length;
				--i;
			}

			// removed the decimal separator too
			if (i == dotPos)
				--length;

			return str.Substring(0, length);
		}
	}
}
