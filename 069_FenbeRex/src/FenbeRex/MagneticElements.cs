using System;
using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A trip region whose currents are given in units of one of the owning trip's multipliers.
	/// </summary>
	public abstract partial class TripPickupCurve : TripCurvePair
	{
		protected CompositeGraphElement m_Owner;
		protected MultiplierEnum m_Multiplier = MultiplierEnum.Trip;

		protected TripPickupCurve(CompositeGraphElement Owner, CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Owner = Owner;
		}

		internal override CompositeGraphElement Parent
		{
			get { return m_Owner; }
		}

		/// <summary>The thermal-magnetic trip the region belongs to; null for another owner.</summary>
		internal ThermalMagneticTripElement OwnerTrip()
		{
			return m_Owner as ThermalMagneticTripElement;
		}

		internal MultiplierEnum Multiplier()
		{
			return m_Multiplier;
		}

		internal void SetMultiplier(MultiplierEnum Value)
		{
			m_Multiplier = Value;
		}

		/// <summary>The scale is the owning trip's multiplier of the region's kind.</summary>
		internal void UpdateScaleFactor()
		{
			ITripDevice device = (object)m_Owner as ITripDevice;
			if (null != device)
			{
				ScaleFactor = device.GetMultiplier(m_Multiplier);
			}
		}

		internal void CopyMultiplierFrom(TripPickupCurve Other)
		{
			base.Copy(Other);
			m_Multiplier = Other.m_Multiplier;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is TripPickupCurve)
			{
				CopyMultiplierFrom((TripPickupCurve)Other);
				return;
			}
			base.Copy(Other);
		}
	}

	/// <summary>
	/// A trip region given as a minimum and a maximum list of points, scaled in current by the
	/// element's scale factor.
	/// </summary>
	public abstract partial class TripPointsCurve : TripPickupCurve
	{
		protected AdjustableTripUnit m_MinimumCurve;
		protected AdjustableTripUnit m_MaximumCurve;
		protected PointF[] m_MinimumData = new PointF[0];
		protected PointF[] m_MaximumData = new PointF[0];

		protected TripPointsCurve(CompositeGraphElement Owner)
			: this(Owner, Owner.Properties)
		{
		}

		protected TripPointsCurve(CompositeGraphElement Owner, CGraphElementProperties Properties)
			: base(Owner, Properties)
		{
			m_MinimumCurve = new AdjustableTripUnit(Owner, this);
			m_MaximumCurve = new AdjustableTripUnit(Owner, this);
		}

		internal void CopyFrom(TripPointsCurve Other)
		{
			CopyMultiplierFrom(Other);
			m_MinimumData = Other.m_MinimumData;
			m_MaximumData = Other.m_MaximumData;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is TripPointsCurve)
			{
				CopyFrom((TripPointsCurve)Other);
				return;
			}
			base.Copy(Other);
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumCurve; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumCurve; }
		}

		internal void SetMinimumPoints(ArrayList Values)
		{
			m_MinimumData = (PointF[])Values.ToArray(typeof(PointF));
		}

		internal void SetMaximumPoints(ArrayList Values)
		{
			m_MaximumData = (PointF[])Values.ToArray(typeof(PointF));
		}

		internal PointF[] MinimumData()
		{
			return m_MinimumData;
		}

		internal PointF[] MaximumData()
		{
			return m_MaximumData;
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			m_MinimumCurve.SetData(CMathLib.ScaleX(m_MinimumData, ScaleFactor));
			m_MaximumCurve.SetData(CMathLib.ScaleX(m_MaximumData, ScaleFactor));
		}
	}

	/// <summary>The magnetic clearing band of a thermal-magnetic trip given as points.</summary>
	public class MagneticDelayPointsCurve : TripPointsCurve
	{
		public MagneticDelayPointsCurve(ThermalMagneticTripElement Owner)
			: base(Owner)
		{
		}

		internal override object Clone()
		{
			return null;
		}
	}

	/// <summary>
	/// The magnetic clearing band of a thermal-magnetic trip: a line on log-log axes through the
	/// maximum clearing time point with the given slope.
	/// </summary>
	public class MagneticDelayCurve : TripPickupCurve
	{
		protected AdjustableTripUnit m_MinimumCurve;
		protected AdjustableTripUnit m_MaximumCurve;
		protected PointF m_MaximumClearingTime = new PointF(100.0f, CGraphElement.UnknownValue);
		protected float m_Slope;

		public MagneticDelayCurve(ThermalMagneticTripElement Owner)
			: base(Owner, Owner.Properties)
		{
			m_MinimumCurve = new AdjustableTripUnit(Owner, this);
			m_MaximumCurve = new AdjustableTripUnit(Owner, this);
		}

		internal override object Clone()
		{
			return null;
		}

		internal void CopyFrom(MagneticDelayCurve Other)
		{
			CopyMultiplierFrom(Other);
			m_MaximumClearingTime = Other.m_MaximumClearingTime;
			m_Slope = Other.m_Slope;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is MagneticDelayCurve)
			{
				CopyFrom((MagneticDelayCurve)Other);
				return;
			}
			base.Copy(Other);
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumCurve; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumCurve; }
		}

		internal void SetClearingBand(PointF MaximumClearingTime, float Slope)
		{
			m_MaximumClearingTime = MaximumClearingTime;
			m_Slope = Slope;
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			PointF[] points = ClearingLine(m_MaximumClearingTime, m_Slope, ScaleFactor);
			m_MinimumCurve.SetData(points);
			m_MaximumCurve.SetData(points);
		}

		/// <summary>
		/// Points of t = T * (I / Iend)^Slope from three decades below the end current to one above
		/// it, the current scaled by Scale; no points without a valid end point.
		/// </summary>
		internal static PointF[] ClearingLine(PointF End, float Slope, float Scale)
		{
			if (!CMathLib.ValidLogFloat(End.X) || !CMathLib.ValidLogFloat(End.Y))
			{
				return new PointF[0];
			}
			float[] factors = { 0.001f, 0.01f, 0.1f, 1.0f, 10.0f };
			PointF[] points = new PointF[factors.Length];
			for (int i = 0; i < factors.Length; i++)
			{
				points[i] = new PointF(End.X * factors[i] * Scale, End.Y * (float)Math.Pow(factors[i], Slope));
			}
			return points;
		}
	}

	/// <summary>Smoothing between the magnetic pickup and the magnetic delay of a thermal-magnetic trip.</summary>
	public class MagneticSmoothingCurve : SmoothingElementBase
	{
		public MagneticSmoothingCurve(ThermalMagneticTripElement Owner, TmAdjustedPdCurve Pickup, MagneticDelayCurve Delay)
			: base(Owner, Pickup, Delay)
		{
		}

		internal override object Clone()
		{
			return null;
		}

		internal void SetMinimumRadius(float Radius)
		{
			InnerOffset = Radius;
		}

		internal void SetMaximumRadius(float Radius)
		{
			OuterOffset = Radius;
		}
	}
}
