using System;
using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>Copying of a circuit breaker override between trips.</summary>
	public interface IOverrideCopyable
	{
		void Copy(CircuitBreakerOverride Other);
		void CopyOverrideFrom(CircuitBreakerOverride Other);
	}

	/// <summary>
	/// The circuit breaker override of a trip: a fixed pickup in amps with a tolerance band,
	/// drawn by two pickup lines that show only while the owner has the override available.
	/// </summary>
	public class CircuitBreakerOverride : TripCurvePair, IOverrideCopyable
	{
		protected CompositeGraphElement m_Owner;
		protected ChainPickup m_MinimumPickup;
		protected ChainPickup m_MaximumPickup;
		protected float m_TripAmps = CGraphElement.UnknownValue;
		protected float m_MinimumTolerance;
		protected float m_MaximumTolerance;

		public CircuitBreakerOverride(CompositeGraphElement Owner)
			: base(Owner.Properties)
		{
			m_Owner = Owner;
			m_MinimumPickup = new ChainPickup(Owner, this);
			m_MaximumPickup = new ChainPickup(Owner, this);
		}

		internal override object Clone()
		{
			return null;
		}

		void IOverrideCopyable.Copy(CircuitBreakerOverride Other)
		{
			CopyOverrideFrom(Other);
		}

		public void CopyOverrideFrom(CircuitBreakerOverride Other)
		{
			base.Copy(Other);
			m_TripAmps = Other.m_TripAmps;
			m_MinimumTolerance = Other.m_MinimumTolerance;
			m_MaximumTolerance = Other.m_MaximumTolerance;
		}

		internal override CompositeGraphElement Parent
		{
			get { return m_Owner; }
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumPickup; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumPickup; }
		}

		/// <summary>The override pickup in amps and its tolerances in percent (e.g. -10, +10).</summary>
		internal void SetPickup(float Amps, float MinimumTolerance, float MaximumTolerance)
		{
			m_TripAmps = Amps;
			m_MinimumTolerance = MinimumTolerance;
			m_MaximumTolerance = MaximumTolerance;
		}

		/// <summary>The override pickup in amps.</summary>
		internal float GetTripAmps()
		{
			return m_TripAmps;
		}

		/// <summary>The highest current at which the override trips: the pickup at its upper tolerance.</summary>
		internal float CBMaxTrip
		{
			get { return Tolerance(m_MaximumTolerance); }
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			m_MinimumPickup.CurrentValue = Tolerance(m_MinimumTolerance);
			m_MaximumPickup.CurrentValue = Tolerance(m_MaximumTolerance);
		}

		private float Tolerance(float Percent)
		{
			return CMathLib.ValidLogFloat(m_TripAmps) ? m_TripAmps * (1.0f + Percent / 100.0f) : CGraphElement.UnknownValue;
		}
	}

	/// <summary>
	/// The clearing band of a circuit breaker override: opening and clearing times (definite),
	/// or opening and clearing curves given as points.
	/// </summary>
	public class OverrideTripCurve : TripPointsCurve
	{
		protected CircuitBreakerOverride m_Override;
		protected bool m_IsBandDefinite = true;
		protected float m_OpeningTime = CGraphElement.UnknownValue;
		protected float m_ClearingTime = CGraphElement.UnknownValue;

		public OverrideTripCurve(CompositeGraphElement Owner, CircuitBreakerOverride Override)
			: base(Owner)
		{
			m_Override = Override;
		}

		internal override object Clone()
		{
			return null;
		}

		internal void CopyFrom(OverrideTripCurve Other)
		{
			base.CopyFrom(Other);
			m_IsBandDefinite = Other.m_IsBandDefinite;
			m_OpeningTime = Other.m_OpeningTime;
			m_ClearingTime = Other.m_ClearingTime;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is OverrideTripCurve)
			{
				CopyFrom((OverrideTripCurve)Other);
				return;
			}
			base.Copy(Other);
		}

		/// <summary>A definite band: flat lines at the opening and clearing times.</summary>
		internal void SetBand(float Opening, float Clearing, bool IsBandDefinite)
		{
			m_OpeningTime = Opening;
			m_ClearingTime = Clearing;
			m_IsBandDefinite = IsBandDefinite;
		}

		internal void SetBandPoints(ArrayList OpeningPoints, ArrayList ClearingPoints, bool IsBandDefinite)
		{
			SetMinimumPoints(OpeningPoints);
			SetMaximumPoints(ClearingPoints);
			m_IsBandDefinite = IsBandDefinite;
		}

		/// <summary>
		/// A definite band is drawn in amps from a decade below the override pickup to three
		/// decades above it; a band of points is scaled like any points band.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if (!m_IsBandDefinite)
			{
				base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
				return;
			}
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			float amps = m_Override.GetTripAmps();
			if (CMathLib.ValidLogFloat(amps) && CMathLib.ValidLogFloat(m_OpeningTime) && CMathLib.ValidLogFloat(m_ClearingTime))
			{
				m_MinimumCurve.SetData(new PointF[] { new PointF(amps / 10.0f, m_OpeningTime), new PointF(amps * 1000.0f, m_OpeningTime) });
				m_MaximumCurve.SetData(new PointF[] { new PointF(amps / 10.0f, m_ClearingTime), new PointF(amps * 1000.0f, m_ClearingTime) });
			}
		}
	}

	/// <summary>Smoothing between a circuit breaker override and its clearing band.</summary>
	public class OverrideSmoothing : SmoothingElementBase
	{
		public OverrideSmoothing(CompositeGraphElement Owner, CircuitBreakerOverride Override, OverrideTripCurve Curve, CGraphElementProperties Properties)
			: base(Owner, Override, Curve, Properties)
		{
		}

		internal override object Clone()
		{
			return null;
		}
	}

	/// <summary>The same pickup band, used by AlternateTripCurveElement.</summary>
	public class AlternateTripCurveBand : TripCurveBand
	{
		public AlternateTripCurveBand(CompositeGraphElement ParentShape, PickupElement PickupElement)
			: base(ParentShape, PickupElement)
		{
		}

		internal override object Clone()
		{
			AlternateTripCurveBand band = new AlternateTripCurveBand(parentShape, pickupOwner);
			band.CopyFrom(this);
			return band;
		}
	}
}
