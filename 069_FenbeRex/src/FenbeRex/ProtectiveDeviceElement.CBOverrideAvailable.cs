using System;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The circuit breaker override that thermal-magnetic and electro-mechanical trips share: a
	/// pickup in amps with its tolerances, its clearing band and the smoothing between them,
	/// shown only while the override is available.
	/// </summary>
	public abstract partial class ProtectiveDeviceElement
	{
		protected CircuitBreakerOverride m_CBOverride;
		protected OverrideTripCurve m_CBOverrideCurve;
		protected OverrideSmoothing m_CBOverrideSmoothing;
		protected bool m_CBOverrideAvailable;
		protected string m_CBOverrideLabel = string.Empty;

		public bool CBOverrideAvailable
		{
			get { return m_CBOverrideAvailable; }
		}

		public void CBOverrideSetAvailable(bool OverrideAvailable)
		{
			m_CBOverrideAvailable = OverrideAvailable;
		}

		public void CBOverrideSetPickup(float Amps, float MinTolerance, float MaxTolerance)
		{
			if (m_CBOverrideAvailable && null != m_CBOverride)
			{
				m_CBOverride.SetPickup(Amps, MinTolerance, MaxTolerance);
			}
		}

		public void CBOverrideSetSmoothing(float Min, float Max)
		{
			if (m_CBOverrideAvailable && null != m_CBOverrideSmoothing)
			{
				m_CBOverrideSmoothing.InnerOffset = Min;
				m_CBOverrideSmoothing.OuterOffset = Max;
			}
		}

		public void CBOverrideSetBand(float Opening, float Clearing, bool IsBandDefinite)
		{
			if (m_CBOverrideAvailable && null != m_CBOverrideCurve)
			{
				m_CBOverrideCurve.SetBand(Opening, Clearing, IsBandDefinite);
			}
		}

		public void CBOverrideSetBandPoints(ArrayList OpeningPoints, ArrayList ClearingPoints, bool IsBandDefinite)
		{
			if (m_CBOverrideAvailable && null != m_CBOverrideCurve)
			{
				m_CBOverrideCurve.SetBandPoints(OpeningPoints, ClearingPoints, IsBandDefinite);
			}
		}

		public void CBOverrideSetLabel(string LabelStr)
		{
			m_CBOverrideLabel = LabelStr;
		}
	}
}
