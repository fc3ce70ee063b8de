/*
 * Converts temperatures among Fahrenheit, Celsius and Kelvin with direct formulas, chosen by
 * source unit and then by target unit, using 273 as the Celsius–Kelvin offset. A source or target
 * unit outside F, C and K goes to CommonConversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixTemperatureUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixTemperatureUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixTemperatureUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Temperature";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "F", "C", "K" }; }
		}


		public override string ToString()
		{
			return "Temperature";
		}

		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			// Stays true when a known source's value fails to parse, so v is then returned
			// unchanged without the fallback.
			bool found = true;
			double value;
			switch (u.Trim())
			{
				case "F":
					if (double.TryParse(v, out value))
					{
						// Fahrenheit passes through Celsius first: 212 F gives 100 here, so a K
						// target writes 373.
						value = (value - 32) * (5.0 / 9); //convert to celcius
						if (unit.Equals("C"))
						{
							v = value.ToString();
						}
						else if (unit.Equals("K"))
						{
							v = (value + 273).ToString();
						}
						else
						{
							found = false;
						}
					}
					break;
				case "C":
					if (double.TryParse(v, out value))
					{
						if (unit.Equals("K"))
						{
							v = (value + 273).ToString();
						}
						else if (unit.Equals("F"))
						{
							value = value * (9.0 / 5) + 32;
							v = value.ToString();
						}
						else
						{
							found = false;
						}
					}
					break;
				case "K":
					if (double.TryParse(v, out value))
					{
						if (unit.Equals("C"))
						{
							v = (value - 273).ToString();
						}
						else if (unit.Equals("F"))
						{
							// 373 K gives (373 − 273) × 9/5 + 32 = 212 F.
							value = (value - 273) * (9.0 / 5) + 32;
							v = value.ToString();
						}
						else
						{
							found = false;
						}
					}
					break;
				default:
					found = false;
					break;

			}

			if (!found)
				CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}
		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			foreach (string s in List)
			{
				// F, C and K are single letters tested case-insensitively as substrings, so any
				// text containing one of them matches. The last one found in List order wins.
				if (v.ToLower().Contains(s.ToLower()))
				{
					unit = s;
				}
			}
		}
	}
}
