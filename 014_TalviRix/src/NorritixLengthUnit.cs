/*
 * Converts lengths among metric and English units by bringing the source value to meters, then
 * scaling from meters into the target unit. MetricSet and EnglishSet gate both steps, so only
 * their short symbols reach the switches. Any other unit, or a value that does not parse, goes to
 * CommonConversion. FindUnitInString looks for whole-word unit symbols rather than bare
 * substrings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixLengthUnit : NorritixUnits
	{

		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixLengthUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixLengthUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Length";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get 
			{ 
				// The list and both sets are rebuilt on every read, so each caller gets a new
				// collection.
				List<string> l = new List<string>(){"p.u."};
				l.AddRange(MetricSet.ToList());
				l.AddRange(EnglishSet.ToList());
				return l;
			}
		}

		public override string ToString()
		{
			return "Length";
		}

		[XmlIgnore]
		public HashSet<string> MetricSet
		{
			get
			{
				return new HashSet<string>(){"mm", "cm", "m", "km" };
			}
		}

		[XmlIgnore]
		public HashSet<string> EnglishSet
		{
			get
			{
				return new HashSet<string>() { "in", "ft", "yd", "mile" };
			}
		}

		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			bool found = true;
			double value;
			string ut = u.Trim();
			if (double.TryParse(v, out value))
			{
				if (MetricSet.Contains(ut))
				{
					// "m" has no case because meters is the base unit, so the value passes through
					// unchanged.
					switch (ut)
					{
						case "mm":
						case "millimeter":
							value *= 0.001;
							break;
						case "cm":
						case "centimeter":
							value *= 0.01;
							break;
						case "km":
						case "kilometer":
							value *= 1000f;
							break;
					}
				}
				else if (EnglishSet.Contains(ut))
				{
					switch (ut)
					{
						case "in":
						case "inch":
						case "inches":
							value *= 0.0254;
							break;
						case "ft":
						case "foot":
						case "feet":
							value *= 0.3048;
							break;
						case "yd":
						case "yard":
						case "yards":
							value *= 0.9144;
							break;
						case "mile":
						case "miles":
							value *= 1609.344;
							break;
					}
				}
				else
					found = false;
			}
			else
				found = false;
			
			// Example: 3 ft becomes 0.9144 m above, and a km target then writes 0.0009144.
			if (found)
			{
				if (MetricSet.Contains(unit))
				{
					switch (unit)
					{
						case "mm":
						case "millimeter":
							v = (value * 1000f).ToString();
							break;
						case "cm":
						case "centimeter":
							v = (value * 100f).ToString();
							break;
						case "km":
						case "kilometer":
							v = (value * 0.001).ToString();
							break;
						case "m":
							v = value.ToString();
							break;
					}
				}
				else if (EnglishSet.Contains(unit))
				{
					switch (unit)
					{
						case "in":
						case "inch":
						case "inches":
							v = (value * 39.3700787).ToString();
							break;
						case "ft":
						case "foot":
						case "feet":
							v = (value * 3.2808399).ToString();
							break;
						case "yd":
						case "yard":
						case "yards":
							v = (value * 1.0936133).ToString();
							break;
						case "mile":
						case "miles":
							v = (value * 0.00062137).ToString();
							break;
					}
				}
				else
					found = false;
			}
			// Also reached when the target is in neither set. v has not been written at that
			// point, so CommonConversion receives the original v and u.
			if (!found)
				CommonConversion(ref v, ref u, unit);

			return string.Empty;
		}

		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			// Null or empty text yields an empty unit.
			if (string.IsNullOrEmpty(v))
				return;
			int idx;
			foreach (string s in List)
			{
				idx = 0;
				// A hit is accepted only if no letter sits directly before or after it, and a
				// rejected hit moves the search one character on. In "12 mm", "m" hits at 3 with
				// 'm' after it and at 4 with 'm' before it, so only "mm" matches.
				while ((idx = v.ToLower().IndexOf(s.ToLower(), idx)) != -1)
				{
					if ((idx != 0) && char.IsLetter(v[idx - 1]))
					{
						idx++;
					}
					else if ((idx + s.Length < v.Length) && char.IsLetter(v[idx + s.Length]))
					{
						idx++;
					}
					else
					{
						unit = s;
						// The break leaves only the while loop, so later List entries still run
						// and can overwrite unit.
						break;
					}
				}
			}
		}
	}
}
