using System;

namespace LorraTix
{
	public partial class CRelay
	{
		/// <summary>
		/// The units of the voltage-restrained/controlled pickup (Volts, Multiples, Percent), as
		/// the host names them; an unknown name leaves the units Unknown.
		/// </summary>
		internal string VRCUnitsString
		{
			get { return VRCUnitsEnum.Unknown == m_VRCUnits ? string.Empty : m_VRCUnits.ToString(); }
			set
			{
				VRCUnitsEnum units;
				if (!string.IsNullOrEmpty(value) && Enum.TryParse<VRCUnitsEnum>(value.Trim(), true, out units))
					m_VRCUnits = units;
				else
					m_VRCUnits = VRCUnitsEnum.Unknown;
			}
		}
	}
}
