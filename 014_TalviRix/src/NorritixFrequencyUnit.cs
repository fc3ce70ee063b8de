using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public class NorritixFrequencyUnit : NorritixUnits
	{
		/// <summary>
		/// Empty constructor
		/// </summary>
		public NorritixFrequencyUnit()
		{
		}

		/// <summary>
		/// Constructor used for NORRITIX Objects only
		/// </summary>
		public NorritixFrequencyUnit(string unit) : this()
		{
			this.unit = unit;
			name = "Frequency";
		}

		/// <summary>
		/// List of all possible units for the VTypes object
		/// </summary>
		[XmlIgnore]
		public override List<string> List
		{
			get { return new List<string>() { "Hz", "kHz", "MHz", "%" }; }
		}

		public override string ToString()
		{
			return "Frequency";
		}

		/// <summary>
		/// Frequency leaves all real conversion to CommonConversion.
		/// </summary>
		protected override string UnitSpecificConvert(ref string v, ref string u)
		{
			if (u.Trim().Equals(unit))
				return string.Empty;
			CommonConversion(ref v, ref u, unit);
			return string.Empty;
		}

		/// <summary>
		/// This is a substring search with the last match winning. "MHz" and "kHz" both contain
		/// "Hz", and since they come later in List they override it.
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
