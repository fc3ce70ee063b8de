using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The 51 curve's parts that its relay reads by name: the relay's settings (pickup and time
	/// dial) and the active pickup range.
	/// </summary>
	public partial class CRelay51
	{
		/// <summary>The settings of the relay this curve belongs to.</summary>
		internal IRelaySettings RelaySettings
		{
			get { return m_OwnerRelay as IRelaySettings; }
		}

		/// <summary>The active pickup range; null when none is active.</summary>
		internal RelayParameterRange PickupRange
		{
			get
			{
				return (null != m_PickupRanges && 0 <= m_nActivePickupRange && m_nActivePickupRange < m_PickupRanges.Length)
					? m_PickupRanges[m_nActivePickupRange] : null;
			}
		}

		/// <summary>The name of the active pickup range; empty when none is active.</summary>
		internal string ActivePickupRange
		{
			get { return PickupRangeNameAt(m_nActivePickupRange); }
		}

		/// <summary>The current units of the curve's equation; Unknown when it gives none.</summary>
		internal CurrentUnitsEnum EquationCurrentUnits()
		{
			CurrentUnitsCurve curve = Equation as CurrentUnitsCurve;
			return null == curve ? CurrentUnitsEnum.Unknown : curve.Units;
		}

		/// <summary>Sets the pickup ranges; the first becomes the active one.</summary>
		internal void SetValidPickupRanges(RelayParameterRange[] Values)
		{
			AssignPickupRanges(Values);
		}
	}
}
