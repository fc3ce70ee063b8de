using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixCurrentUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixCurrentUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixCurrentUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Current";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "p.u.", "A", "kA", "MA", "%" }; }
		}

		public override string ToString()
		{
			return "Current";
		}

		/// <summary>
		/// Current has no unit-specific table. Any unit change other than an exact match is handed
		/// to CommonConversion.
		/// </summary>
		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		/// <summary>
		/// The last listed unit found in v wins, case-insensitively. "12 kA" matches "A" first and
		/// then "kA", giving "kA".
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
