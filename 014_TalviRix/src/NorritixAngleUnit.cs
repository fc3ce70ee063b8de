/*
 * Converts angle values between degrees and radians toward a target unit fixed at construction,
 * and hands every other pair to the CommonConversion fallback. UnitSpecificConvert rewrites v in
 * place and returns an empty string, while FindUnitInString picks a unit name out of free text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixAngleUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixAngleUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixAngleUnit(string unit) : this()
		{
			// The stored unit is the target unit: UnitSpecificConvert compares the incoming u
			// against it and converts toward it.
			this.unit = unit;
			name = "Angle";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		public override List<string> List
		{
			get { return new List<string>() { "p.u.", "degree", "radian" }; }
		}

		public override string ToString()
		{
			return "Angle";
		}

		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			// Starts true, so a value that fails to parse skips the fallback and leaves v as
			// given.
			bool found = true;
			double value;
			if (double.TryParse(v, out value))
			{
				switch (u.Trim())
				{
					case "degree":
					case "degrees":
					case "deg":
					case "d":
						switch (unit)
						{
							case "radian":
							case "radians":
							case "rad":
							case "r":
							// Multiplies by π/180, so 180 degree becomes 3.1415922.
							v = (value * 0.01745329).ToString();
							break;
							default:
							found = false;
							break;
						}
						break;
					case "radian":
					case "radians":
					case "rad":
					case "r":
						switch (unit)
						{
							case "degree":
							case "degrees":
							case "deg":
							case "d":
							v = (value * 57.2957795).ToString();
							break;
							default:
							found = false;
							break;
						}
						break;
					default:
						found = false;
						break;
				}
			}
			if (!found)
				CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		public override void FindUnitInString(ref string v, out string unit)
		{
			unit = string.Empty;
			// Case-insensitive substring test over every List entry with no early exit, so the
			// last matching entry in List order wins.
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
