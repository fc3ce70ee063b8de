/*
 * Converts between pattern type enum values, their display strings and single-character type
 * codes, using three static arrays kept in parallel order so one index links all three forms. It
 * also offers the seven enum values as an exclusive list of choices for property editors. Unknown
 * strings, codes and null convert to Load, and unknown enum values convert to the first string or
 * code.
 */
namespace ZalsaZo
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Globalization;
	using System.Windows.Forms;

	public class PatternTypeConverter : TypeConverter
	{
		/// <summary>
		/// The arrays are static and filled only when still null, so every instance shares the same
		/// tables.
		/// </summary>
		public PatternTypeConverter()
		{
			if(strValues == null) 
			{
				strValues = new string[] { "Daily % Load","Daily Temp C", "Daily Temp F", "Daily % Humidity", "Irradiance", "Wind Speed", "Generation" };
			}

			if(enumValues == null) 
			{
				enumValues = new PatternTypeEnum_CLR[] { PatternTypeEnum_CLR.Load, PatternTypeEnum_CLR.TempC, PatternTypeEnum_CLR.TempF, PatternTypeEnum_CLR.Humid,
					PatternTypeEnum_CLR.Irradiance, PatternTypeEnum_CLR.WindSpeed, PatternTypeEnum_CLR.Generation };
			}

			if (charValues == null)
			{
				charValues = new char[] { 'L', 'C', 'F', 'H', 'I', 'W', 'G' };
			}
		}

		/// <summary>
		/// Returns the first enum entry, Load.
		/// </summary>
		public PatternTypeEnum_CLR DefaultVal()
		{
			return enumValues[(int)0];
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}

		/// <summary>
		/// Exclusive means only the values from GetStandardValues are offered, with no free text.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return true;
		}		

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			return new StandardValuesCollection(enumValues);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			if (sourceType == typeof(String) || sourceType == typeof(char)) 
			{
				return true;
			}

			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(String) || destinationType == typeof(char)) 
			{
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}
		
		/// <summary>
		/// Strings must match a display string exactly; for example 'F' is at index 2 of the code
		/// table, so it converts to TempF.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			if (value == null)
			{
				return PatternTypeEnum_CLR.Load;
			}

			if (value.GetType() == typeof(String)) 
			{
				int setting = Array.IndexOf(strValues, value);
				return setting >= 0 ? enumValues[setting] : PatternTypeEnum_CLR.Load;
			}

			if (value.GetType() == typeof(char)) 
			{
				PatternTypeEnum_CLR ret = PatternTypeEnum_CLR.Load;

				int setting = Array.IndexOf(charValues, value);

				if (setting >= 0) 
				{
					ret = enumValues[setting];
				}
				else
				{
					// 'T' is not in the code table but maps to TempC, consistent with the 'T'
					// filter in ReadPatterns that selects C and F rows.
					ret = ((char)value == 'T') ? PatternTypeEnum_CLR.TempC : ret;
				}

				return ret;
			}

			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// An enum value missing from the table becomes "Daily % Load" or 'L', the entries at index
		/// 0.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) 
			{
				int setting = Array.IndexOf(enumValues, value );

				return setting >= 0 ? strValues[setting] : strValues[(int)0];
			}

			if (destinationType == typeof(char)) 
			{
				int setting = Array.IndexOf(enumValues, value );

				return setting >= 0 ? charValues[setting]  : charValues[(int)0] ;
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Index i in each of the three arrays must describe the same type; reordering one array
		/// without the others breaks every conversion.
		/// </summary>
		private static string []				strValues =  null;
		private static PatternTypeEnum_CLR []	enumValues =  null;
		private static char []					charValues =  null;
		private static bool						setStrings = false;
	}
}
