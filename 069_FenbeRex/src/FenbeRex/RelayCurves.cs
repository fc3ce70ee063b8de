using System;
using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A curve of a trip region that belongs to a parent device (ParentShape) and one of its
	/// setting elements (ParentElement).
	/// </summary>
	public abstract class CurveElementBase : AdjustableOverloadUnit
	{
		protected CompositeGraphElement ParentShape;
		protected TripCurvePair ParentElement;
		private bool isCopy;

		protected CurveElementBase(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
			: base(ParentShape, ParentElement)
		{
			this.ParentShape = ParentShape;
			this.ParentElement = ParentElement;
		}

		/// <summary>The setting element the curve is drawn for.</summary>
		internal CGraphElement Element
		{
			get { return ParentElement; }
		}

		/// <summary>True for a copy kept for the keep-lowest curve.</summary>
		public bool IsCopy
		{
			get { return isCopy; }
			set { isCopy = value; }
		}
	}

	/// <summary>
	/// The pickup line of a recloser coordination curve; dragging it runs the pickup delegate.
	/// </summary>
	public abstract class PickupCurveBase : ConstantCurrentLine
	{
		protected RecloserCoordinationCurve m_Parent;
		protected RefreshRequestHandler m_PickupDelegate;

		protected PickupCurveBase(RecloserCoordinationCurve Parent, RefreshRequestHandler PickupDelegate)
			: base(Parent.Properties)
		{
			m_Parent = Parent;
			m_PickupDelegate = PickupDelegate;
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				m_SizeHandles = new SizeHandleControl[] { new HorizontalResizeHandle(this, m_PickupDelegate) };
			}
		}
	}

	/// <summary>
	/// The definite-time delay of a relay's instantaneous (50) element: a horizontal line at the
	/// relay's Delay, from the pickup of the 50 element to the clipping current.
	/// </summary>
	public class DelayCurveElement : CurveElement2, IAutoStarCoordinationPd
	{
		protected CGraphElement m_Instantaneous;
		protected RefreshRequestHandler m_DelayDelegate;

		internal DelayCurveElement(CRelay50 Parent, CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate)
			: base(Properties)
		{
			m_Instantaneous = Parent;
			m_DelayDelegate = DelayDelegate;
		}

		internal DelayCurveElement(CRelay50 Parent, RefreshRequestHandler DelayDelegate)
			: this(Parent, null == Parent ? null : Parent.Properties, DelayDelegate)
		{
		}

		/// <summary>A delay hung on another kind of owner (e.g. a recloser).</summary>
		protected DelayCurveElement(CGraphElement Owner, CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate)
			: base(Properties)
		{
			m_Instantaneous = Owner;
			m_DelayDelegate = DelayDelegate;
		}

		/// <summary>The relay settings the delay belongs to: the first owner that holds them.</summary>
		internal IRelaySettings FindOwnerSettings()
		{
			for (CGraphElement e = m_Instantaneous; null != e; e = e.OwnerElement)
			{
				IRelaySettings settings = e as IRelaySettings;
				if (null != settings)
				{
					return settings;
				}
				if (e == e.OwnerElement)
				{
					break;
				}
			}
			return null;
		}

		/// <summary>Operating time at a current (nominal): the definite delay.</summary>
		internal virtual float TimeAtCurrent(float Current)
		{
			IRelaySettings settings = FindOwnerSettings();
			return null == settings ? CGraphElement.UnknownValue : settings.Delay;
		}

		/// <summary>The current (nominal) at which the delay line starts, whatever the time.</summary>
		internal virtual float CurrentAtTime(float Time)
		{
			CurveElement2 line = m_Instantaneous as CurveElement2;
			return null == line ? CGraphElement.UnknownValue : line.CurrentValue;
		}

		/// <summary>The protective device the delay stands for.</summary>
		internal IAutoStarCoordinationPd GetFuse()
		{
			return m_Instantaneous as IAutoStarCoordinationPd;
		}

		public CoordinationDeviceType PdType
		{
			get
			{
				IAutoStarCoordinationPd pd = GetFuse();
				return null == pd ? CoordinationDeviceType.RelayElectronic : pd.PdType;
			}
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				m_SizeHandles = new SizeHandleControl[] { new VerticalResizeHandle(this, m_DelayDelegate) };
			}
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			float time = TimeAtCurrent(CGraphElement.UnknownValue);
			CurveElement2 line = m_Instantaneous as CurveElement2;
			float start = (null == line) ? CGraphElement.UnknownValue : line.LocalScaledCurrentValue;
			if (!CMathLib.ValidLogFloat(time) || !CMathLib.ValidLogFloat(start))
			{
				DataPoints = new PointF[0];
				return;
			}
			ChainStartValue = FirstDataPoint = new PointF(start, time);
			ChainEndValue = LastDataPoint = new PointF(Math.Max(start, ClippingCurrent), time);
			DataPoints = new PointF[] { FirstDataPoint, LastDataPoint };
			UpdatePath(ptOffset, true);
		}
	}

	/// <summary>
	/// The delay of a recloser's high-current (50) element: the relay's curve equation, read as
	/// time from current and current from time.
	/// </summary>
	public class HcDelayElement : DelayCurveElement
	{
		protected RecloserRelay parentRelay;
		protected RecloserLevel recloserLevel;

		internal HcDelayElement(RecloserRelay Parent, CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate)
			: base((CGraphElement)Parent, Properties, DelayDelegate)
		{
			parentRelay = Parent;
			recloserLevel = Parent.ParentLevel;
		}

		internal RecloserRelay ParentRelay
		{
			get { return parentRelay; }
		}

		/// <summary>The equation of the relay's curve; null when the relay has none.</summary>
		internal CurveEquation Equation
		{
			get { return null == parentRelay ? null : parentRelay.Equation; }
		}

		/// <summary>The clearing time of a delay setting: the time the curve gives at that current.</summary>
		internal virtual float ClearingTimeOfCurrentDelay(float Delay)
		{
			return TimeAtCurrent(Delay);
		}

		/// <summary>The delay setting that clears in ClearingTime: the inverse of ClearingTimeOfCurrentDelay.</summary>
		internal virtual float CurrentDelayOfClearingTime(float ClearingTime)
		{
			return CurrentAtTime(ClearingTime);
		}

		/// <summary>Time at a current (nominal) from the equation, else the definite delay.</summary>
		internal override float TimeAtCurrent(float Current)
		{
			CurveEquation equation = Equation;
			if (null != equation && CMathLib.ValidLogFloat(Current))
			{
				return equation.Evaluate(Current);
			}
			return base.TimeAtCurrent(Current);
		}

		/// <summary>The current (nominal) at which the equation reaches Time (bisection in log x).</summary>
		internal override float CurrentAtTime(float Time)
		{
			CurveEquation equation = Equation;
			if (null == equation || !CMathLib.ValidLogFloat(Time))
			{
				return base.CurrentAtTime(Time);
			}
			double low = Math.Log10(Math.Max(equation.MinXValue, 1.0e-3f));
			double high = Math.Log10(Math.Min(equation.MaxXValue, 1.0e6f));
			for (int i = 0; i < 60 && high > low; i++)
			{
				double middle = (low + high) / 2;
				if (equation.Evaluate((float)Math.Pow(10, middle)) > Time)
				{
					low = middle;
				}
				else
				{
					high = middle;
				}
			}
			return (float)Math.Pow(10, (low + high) / 2);
		}
	}

	/// <summary>
	/// The delay of a relay's 50 element given as a minimum and a maximum list of points; it
	/// coordinates as the 50 element.
	/// </summary>
	public class DelayPointsElement : TripPointsCurve, IAutoStarCoordinationPd
	{
		protected CGraphElement m_Instantaneous;
		protected RefreshRequestHandler m_DelayDelegate;

		internal DelayPointsElement(CRelay Relay, CRelay50 Parent, CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate)
			: base(Relay, Properties)
		{
			m_Instantaneous = Parent;
			m_DelayDelegate = DelayDelegate;
		}

		internal override object Clone()
		{
			return null;
		}

		/// <summary>True when the points give a band (a minimum and a maximum that differ) to fill.</summary>
		internal bool HasBandToFill()
		{
			return 0 < m_MinimumData.Length && 0 < m_MaximumData.Length && !CMathLib.FloatEqual(m_MinimumData, m_MaximumData);
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				m_SizeHandles = new SizeHandleControl[] { new VerticalResizeHandle(m_Owner, m_DelayDelegate) };
			}
		}

		internal IAutoStarCoordinationPd GetFirstCoordinatedDevice()
		{
			return m_Instantaneous as IAutoStarCoordinationPd;
		}

		public CoordinationDeviceType PdType
		{
			get
			{
				IAutoStarCoordinationPd pd = GetFirstCoordinatedDevice();
				return null == pd ? CoordinationDeviceType.RelayElectronic : pd.PdType;
			}
		}
	}

	/// <summary>
	/// The inverse-time trip line of a relay's 51 element: the relay's curve equation, drawn (and
	/// extrapolated) over the plot.
	/// </summary>
	public partial class ExtrapolateRelayInverseCurve : EquationCurve2
	{
		protected IRelaySettings m_Settings;

		internal ExtrapolateRelayInverseCurve(IRelaySettings Settings, CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Settings = Settings;
		}

		/// <summary>The relay settings the line is drawn for.</summary>
		internal IRelaySettings GetDrawnSettings()
		{
			return m_Settings;
		}

		internal override EquationBase Equation
		{
			get
			{
				CRelay relay = m_Settings as CRelay;
				return (null != relay && null != relay.Equation) ? relay.Equation : base.Equation;
			}
			set { base.Equation = value; }
		}
	}

	/// <summary>The merged minimum or maximum curve of a composite device's elements.</summary>
	public class BranchCurve : IntegratedCurveElement
	{
		public BranchCurve(CompositeGraphElement Owner)
			: base(Owner.Properties)
		{
			LinePen = Owner.Properties.GetPen();
			SetOwnerElement(Owner);
			m_CanCombine = true;
			IntegratedCurveOn = true;
		}
	}

	/// <summary>
	/// The filled band between a relay's curve and its secondary (maximum) curve.
	/// </summary>
	public class BandCurve : CurveElement2
	{
		private const int Steps = 24;

		public BandCurve(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		/// <summary>The outline: the primary curve left to right, the secondary back.</summary>
		internal void CalculateBandPoints(Size ptOffset, CRelay Primary, CRelay Secondary)
		{
			ArrayList points = new ArrayList();
			points.AddRange(Sample(Primary));
			PointF[] back = Sample(Secondary);
			Array.Reverse(back);
			points.AddRange(back);
			DataPoints = (PointF[])points.ToArray(typeof(PointF));
			UpdatePath(ptOffset, true);
		}

		private static PointF[] Sample(CGraphElement Curve)
		{
			ArrayList points = new ArrayList();
			float low = Curve.MinimumDataXValue;
			float high = Curve.MaximumDataXValue;
			if (CMathLib.ValidLogFloat(low) && CMathLib.ValidLogFloat(high) && high > low)
			{
				double step = Math.Log10(high / low) / Steps;
				for (int i = 0; i <= Steps; i++)
				{
					float x = (float)(low * Math.Pow(10, step * i));
					float y = Curve.GetMaxYValue(x);
					if (CMathLib.ValidLogFloat(y))
					{
						points.Add(new PointF(x, y));
					}
				}
			}
			return (PointF[])points.ToArray(typeof(PointF));
		}
	}
}
