/*
 * Converts impedance and admittance values toward a target unit in two steps. The source value is
 * first brought to ohms, then scaled or inverted into the target unit. A source unit the first
 * switch does not know, or a value that does not parse, goes to CommonConversion instead. A target
 * with no matching case leaves v unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixImpedanceUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixImpedanceUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixImpedanceUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Impedance";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "p.u.", "%", "Ohm", "kiloOhm", "MegaOhm", "Siemens", "Henries", "μOhms", "μS", "μH" }; }
		}

		public override string ToString()
		{
			return "Impedance";
		}

		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			double value;
			// found holds both the parse result and the "source unit recognized" flag, and the
			// default case clears it.
			bool found = double.TryParse(v, out value);
			if (found)
			{
				switch (u.Trim())
				{
					case "Ω":
					case "ohms":
					case "ohm":
					case "OHMS":
					case "OHM":
						break;
					case "kΩ":
					case "kiloOhm":
					case "kiloohm":
					case "kiloOhms":
					case "kiloohms":
						value *= 1000f;
						break;
					case "MΩ":
					case "MegaOhm":
					case "megaohm":
					case "MegaOhms":
					case "megaohms":
						value *= 1000000f;
						break;
					case "Siemens":
					case "siemens":
					case "S":
						// Siemens and ohms are reciprocals, so a zero value gives infinity under
						// double division rather than an exception.
						value = 1 / value;
						break;
					case "MicroSiemens":
					case "microsiemens":
					case "μS":
						// Microsiemens to ohms: 500 μS gives 1/500 × 1000000 = 2000 ohms.
						value = (1 / value) * 1000000;
						break;
					case "μOhms":
					case "μohms":
					case "microOhms":
					case "MicroOhms":
						value = value / 1000000;
						break;
					default:
						found = false;
						break;
				}
			}
			// value now holds ohms. For example, 5 kiloOhm is 5000 here, and a MegaOhm target then
			// writes 5000 × 0.000001 = 0.005.
			if (found)
			{
				switch (unit)
				{
					case "Ω":
					case "Ohm":
					case "Ohms":
					case "ohms":
					case "ohm":
					case "OHMS":
					case "OHM":
						v = value.ToString();
						break;
					case "kΩ":
					case "kiloOhm":
					case "kiloohm":
					case "kiloOhms":
					case "kiloohms":
						v = (value * 0.001).ToString();
						break;
					case "MΩ":
					case "MegaOhm":
					case "megaohm":
					case "MegaOhms":
					case "megaohms":
						v = (value * 0.000001).ToString();
						break;
					case "Siemens":
					case "siemens":
					case "S":
						v = (1 / value).ToString();
						break;
					case "MicroSiemens":
					case "microSiemens":
					case "Microsiemens":
					case "microsiemens":
					case "μS":
						v = ((1 / value) * 1000000).ToString();
						break;
				}
			}
			else
				CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			// The last List entry found as a case-insensitive substring wins. "Ohm" also lies
			// inside "kiloOhm", so "3 kiloOhm" ends on "kiloOhm" because that entry comes later in
			// List.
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
