using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixPowerFactorUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixPowerFactorUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixPowerFactorUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Power Factor";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "p.u.", "%" }; }
		}
		
		public override string ToString()
		{
			return "Power Factor";
		}

		/// <summary>
		/// Power factor only switches between "p.u." and "%", and that switch is left wholly to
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
		/// Of "p.u." and "%", the later one found in v wins.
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
