using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixIncidentEnergyUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixIncidentEnergyUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixIncidentEnergyUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Incident Energy";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "Cal/cm²" }; }
		}

		public override string ToString()
		{
			return "Incident Energy";
		}

		/// <summary>
		/// Incident energy has just one listed unit, and any other unit is passed to
		/// CommonConversion.
		/// </summary>
		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		/// <summary>
		/// The result is either "Cal/cm²" or empty.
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
