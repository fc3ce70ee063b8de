using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The 50 pickup's parts that its relay reads and sets by name: the delay curve and delay
	/// points, their show flag, the active instantaneous and delay ranges, and the copy of another
	/// pickup's settings.
	/// </summary>
	public partial class CRelay50
	{
		protected DelayPointsElement m_DelayPoints;
		protected bool m_ShowDelayPoints;

		/// <summary>The definite-delay curve drawn from this pickup.</summary>
		internal DelayCurveElement DelayCurve
		{
			get { return m_Relay50Delay as DelayCurveElement; }
			set { m_Relay50Delay = value; }
		}

		/// <summary>The delay given as points (time against current) instead of one delay.</summary>
		internal DelayPointsElement DelayPoints
		{
			get { return m_DelayPoints; }
			set { m_DelayPoints = value; }
		}

		/// <summary>The delay is drawn from its points rather than as a definite delay.</summary>
		internal bool ShowDelayPoints
		{
			get { return m_ShowDelayPoints; }
			set { m_ShowDelayPoints = value; }
		}

		/// <summary>The active instantaneous range; null when none is active.</summary>
		internal RelayParameterRange InstantaneousRange
		{
			get { return (0 <= m_nActiveInstantaneousRange) ? m_InstantaneousRanges[m_nActiveInstantaneousRange] : null; }
		}

		/// <summary>The name of the active instantaneous range; empty when none is active.</summary>
		internal string ActiveInstantaneousRange
		{
			get { return InstantaneousRangeName(m_nActiveInstantaneousRange); }
		}

		/// <summary>The active delay range; null when none is active.</summary>
		internal RelayParameterRange DelayRange
		{
			get { return (0 <= m_nActiveDelayRange) ? m_DelayRanges[m_nActiveDelayRange] : null; }
		}

		/// <summary>The name of the active delay range; empty when none is active.</summary>
		internal string ActiveDelayRange
		{
			get { RelayParameterRange r = DelayRange; return null == r ? string.Empty : r.DisplayName; }
		}

		/// <summary>Takes the settings of another 50 pickup.</summary>
		internal void CopyPickupSettings(CRelay50 Other)
		{
			Copy(Other);
			m_Instantaneous = Other.m_Instantaneous;
			m_Delay = Other.m_Delay;
			m_DelayUnits = Other.m_DelayUnits;
			m_DelayAvailable = Other.m_DelayAvailable;
			m_DelayPointsFormBand = Other.m_DelayPointsFormBand;
			m_AdditionalDelay = Other.m_AdditionalDelay;
			m_ShowDelayPoints = Other.m_ShowDelayPoints;
			m_InstantaneousRanges = Other.m_InstantaneousRanges;
			m_DelayRanges = Other.m_DelayRanges;
			m_nActiveInstantaneousRange = Other.m_nActiveInstantaneousRange;
			m_nActiveDelayRange = Other.m_nActiveDelayRange;
			m_OCLevel = Other.m_OCLevel;
		}

		/// <summary>Sets the minimum and maximum delay points from lists of points.</summary>
		internal void SetDelayPoints(System.Collections.ArrayList MinPoints, System.Collections.ArrayList MaxPoints)
		{
			SetDelayPoints(null == MinPoints ? null : (System.Drawing.PointF[])MinPoints.ToArray(typeof(System.Drawing.PointF)),
				null == MaxPoints ? null : (System.Drawing.PointF[])MaxPoints.ToArray(typeof(System.Drawing.PointF)));
		}

		/// <summary>The instantaneous pickup ranges the library gives.</summary>
		internal RelayParameterRange[] InstantaneousRanges
		{
			get { return m_InstantaneousRanges; }
		}
	}
}
