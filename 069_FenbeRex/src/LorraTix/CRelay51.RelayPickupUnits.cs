using FenbeRex;

namespace LorraTix
{
	/// <summary>The units of a relay's active pickup range: what it multiplies and how it is given.</summary>
	public class RelayPickupUnits
	{
		public readonly RelayBaseEnum Base;
		public readonly byte Units;

		public RelayPickupUnits(RelayParameterRange Range)
		{
			Base = null == Range ? RelayBaseEnum.None : Range.GetRelayBase();
			Units = null == Range ? (byte)0 : Range.GetUnits();
		}
	}

	public partial class CRelay51
	{
		/// <summary>The base current of multiples of IBase: the main breaker rating it stands for.</summary>
		internal sealed class IBaseRating
		{
			internal readonly float m_nMainBreakerRating;
			internal IBaseRating(float Rating) { m_nMainBreakerRating = Rating; }
		}

		/// <summary>The curve's equation, under the name the overload sub-curves use.</summary>
		protected EquationBase m_Equation
		{
			get { return Equation; }
			set { Equation = value; }
		}

		internal IBaseRating IBase
		{
			get { return new IBaseRating(IBasePrimaryAmps); }
		}

		/// <summary>The scale of the current multiplier (amps per unit of pickup).</summary>
		internal float CurrentMultiple
		{
			get { return ScaleFactor; }
		}

		/// <summary>The owner relay's CT primary; unknown without an owner.</summary>
		internal float CTPrimary
		{
			get { return null == m_OwnerRelay ? UnknownValue : m_OwnerRelay.CTPrimary; }
		}

		/// <summary>Units of the active pickup range; null when none is active.</summary>
		internal RelayPickupUnits I0CurrentPickupUnits()
		{
			if (null == m_PickupRanges || m_nActivePickupRange < 0 || m_nActivePickupRange >= m_PickupRanges.Length)
				return null;
			return new RelayPickupUnits(m_PickupRanges[m_nActivePickupRange]);
		}

		/// <summary>Whether operation is blocked at this current: as blocked as the element is.</summary>
		internal virtual bool OperationBlocked(float Current)
		{
			return OperationBlocked();
		}

		/// <summary>
		/// The points of this curve for the relay test file: its data points with the current in
		/// secondary amps (divided by the owner's CT ratio, when it has one).
		/// </summary>
		internal System.Drawing.PointF[] GetValuesString()
		{
			System.Drawing.PointF[] points = DataPoints;
			if (null == points)
				return null;
			RelayElement relay = m_OwnerRelay;
			float ratio = null == relay ? 1.0f : relay.SettingsScale();
			return CMathLib.ValidLogFloat(ratio) ? CMathLib.ScaleX(points, 1.0f / ratio) : points;
		}
	}
}
