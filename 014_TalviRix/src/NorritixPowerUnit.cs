using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixPowerUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixPowerUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixPowerUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Power";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "p.u.", "W", "kW", "MW", "VA", "kVA", "MVA", "var", "kvar", "Mvar", "HP" }; }
		}


		public override string ToString()
		{
			return "Power";
		}

		/// <summary>
		/// Returning early when u already equals the stored unit leaves v unchanged. The compare is
		/// exact and case-sensitive, so "kw" against "kW" still goes through the switches below.
		/// </summary>
		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			bool found = true;
			double value;
			// If v does not parse, found is cleared and CommonConversion gets v as given.
			if (double.TryParse(v, out value))
			{
				// Every source unit is first brought to watts or volt-amperes. For example, 2.5 MW
				// becomes 2500000 before the target switch scales it back down.
				switch (u.Trim())
				{
					case "W":
					case "watt":
					case "WATT":
					case "watts":
					case "WATTS":
					case "VA":
					case "va":
					case "vA":
					case "Va":
						break;
					case "kW":
					case "kilowatt":
					case "KILOWATT":
					case "kilowatts":
					case "KILOWATTS":
						value *= 1000f;
						break;
					case "MW":
					case "megawatt":
					case "MEGAWATT":
					case "megawatts":
					case "MEGAWATTS":
						value *= 1000000f;
						break;
					case "HP":
					case "hp":
					case "HORSEPOWER":
					case "horsepower":
						value *= 745.699872;
						break;
					case "kVA":
					case "KVA":
					case "kva":
					case "kVa":
					case "kvA":
						value *= 1000f;
						break;
					case "MVA":
					case "mVA":
					case "mvA":
					case "mva":
					case "MvA":
						value *= 1000000f;
						break;

					default:
						found = false;
						break;
				}
			}
			else
				found = false;
			if (found)
			{
				// Converting to W or VA writes the value already brought to the base unit, with no
				// further scaling. Targets such as "p.u." or "var" match no case and leave v
				// unchanged.
				switch (unit)
				{
					case "W":
					case "watt":
					case "WATT":
					case "watts":
					case "WATTS":
					case "VA":
					case "va":
					case "vA":
					case "Va":
						v = value.ToString();
						break;
					case "kW":
					case "kilowatt":
					case "KILOWATT":
					case "kilowatts":
					case "KILOWATTS":
						v = (value * 0.001).ToString();
						break;
					case "MW":
					case "megawatt":
					case "MEGAWATT":
					case "megawatts":
					case "MEGAWATTS":
						v = (value * 0.000001).ToString();
						break;
					case "HP":
					case "hp":
					case "HORSEPOWER":
					case "horsepower":
						// 0.00134102 is roughly 1/745.699872, so HP to HP through watts gives the
						// input back to about six digits.
						v = (value * 0.00134102).ToString();
						break;
					case "kVA":
					case "KVA":
					case "kva":
					case "kVa":
					case "kvA":
						v = (value * 0.001).ToString();
						break;
					case "MVA":
					case "mVA":
					case "mvA":
					case "mva":
					case "MvA":
						v = (value * 0.000001).ToString();
						break;
				}
			}
			else
				CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		/// <summary>
		/// Every unit in List is tried and the last one found in v wins. For "5 MVA", "VA" matches
		/// and then "MVA" matches later, so unit becomes "MVA".
		/// </summary>
		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			foreach (string s in List)
			{
				if (v.ToLower().Contains(s.ToLower()))
				{
					unit = s;
				}
			}
		}
	}
}
