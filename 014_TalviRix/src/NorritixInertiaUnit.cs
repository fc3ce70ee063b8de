using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixInertiaUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixInertiaUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixInertiaUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Inertia";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "MWsec/MVA", "WR²", "lb-ft²", "kg-m²" }; }
		}

		public override string ToString()
		{
			return "Inertia";
		}

		/// <summary>
		/// Inertia has no table of its own, so every real conversion goes to CommonConversion.
		/// </summary>
		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		/// <summary>
		/// The comparison is case-insensitive, so "kg-m²" also matches "Kg-m²" text. The last
		/// listed unit found wins.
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
