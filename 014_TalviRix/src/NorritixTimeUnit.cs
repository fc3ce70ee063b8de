/*
 * Converts durations among seconds, minutes, hours, days and years with a fixed factor for each
 * source and target pair, picked by a nested switch on source and then target. The factors from
 * seconds, minutes and hours treat a year as 365.25 days. No fallback conversion is called, so any
 * pair without a case, including every pair with "ms" or "cycles", returns with v unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixTimeUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixTimeUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixTimeUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Time";
		}

		/// <summary>
		/// List of all possible units for the VTime object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "ms", "s", "min", "hr", "day", "yr", "cycles" }; }
		}

		public override string ToString()
		{
			return "Time";
		}

		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			// Same unit on both sides returns before parsing, leaving v untouched.
			if (u.Trim().Equals(unit))
				return string.Empty;
			double value;
			// An unknown source unit, or a value that fails to parse, falls through every case and
			// leaves v as given.
			switch (u.Trim())
			{
				case "s":
					if (double.TryParse(v, out value))
					{
						switch (unit)
						{
							case "min":
								// Example: 90 s gives 1.5 min.
								v = (value / 60).ToString();
								break;
							case "hr":
								v = (value / 3600).ToString();
								break;
							case "day":
								v = (value / 86400).ToString();
								break;
							case "yr":
								// 31557600 = 365.25 × 86400.
								v = (value / 31557600).ToString();
								break;
						}
					}
					break;
				case "min":
					if (double.TryParse(v, out value))
					{
						switch (unit)
						{
							case "s":
								v = (value * 60).ToString();
								break;
							case "hr":
								v = (value / 60).ToString();
								break;
							case "day":
								v = (value / 1440).ToString();
								break;
							case "yr":
								// 525960 = 365.25 × 1440.
								v = (value / 525960).ToString();
								break;
						}
					}
					break;
				case "hr":
					if (double.TryParse(v, out value))
					{
						switch (unit)
						{
							case "s":
								v = (value * 3600).ToString();
								break;
							case "min":
								v = (value * 60).ToString();
								break;
							case "day":
								// Example: 36 hr gives 1.5 day.
								v = (value / 24).ToString();
								break;
							case "yr":
								v = (value / 8766).ToString();
								break;
						}
					}
					break;
				case "day":
					if (double.TryParse(v, out value))
					{
						switch (unit)
						{
							case "s":
								v = (value * 86400).ToString();
								break;
							case "min":
								v = (value * 1440).ToString();
								break;
							case "hr":
								v = (value * 24).ToString();
								break;
							case "yr":
								v = (value / 365.2425).ToString();
								break;
						}
					}
					break;
				case "yr":
					if (double.TryParse(v, out value))
					{
						switch (unit)
						{
							case "s":
								v = (value * 31557600).ToString();
								break;
							case "min":
								v = (value * 525960).ToString();
								break;
							case "hr":
								v = (value * 8766).ToString();
								break;
							case "day":
								v = (value * 365.2425).ToString();
								break;
						}
					}
					break;
			}
			// The return value is always empty, and the result is the rewritten v.
			return string.Empty;
		}
		/// <summary>
		/// The longest match wins. Because "s" is a substring of "ms", "cycles" and more, a shorter
		/// match never replaces a longer one: "10 ms" ends on "ms".
		/// </summary>
		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			foreach (string s in List)
			{
				// The strict greater-than keeps the earlier entry on a tie in length, so "ms"
				// beats "hr" when both appear.
				if (v.ToLower().Contains(s.ToLower()) && s.Length > unit.Length)
				{
					unit = s;
				}
			}
		}
	}
}
