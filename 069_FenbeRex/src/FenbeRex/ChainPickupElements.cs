using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A major object that is a member of another like a phase or ground relay within a GRD.
	/// </summary>
	public abstract class MultiplierElement : TripCurvePair
	{
		/// <summary>
		/// The parent object.
		/// </summary>
		protected ElementCopyBase parentBreaker;

		/// <summary>
		/// The units of current multiplier.
		/// </summary>
		protected MultiplierEnum multiplier;

		/// <summary>
		/// Shares the parent's properties object rather than holding its own.
		/// </summary>
		public MultiplierElement(ElementCopyBase ParentCB): base(ParentCB.Properties)
		{
			this.m_CanCombine = true;
			this.parentBreaker = ParentCB;
		}

		#region Startup

		/// <summary>
		/// Copies the base state first and then the multiplier.
		/// </summary>
		internal void CopyFrom(MultiplierElement Other)
		{
			base.Copy(Other);
			this.multiplier = Other.multiplier;
		}

		/// <summary>
		/// A full copy happens only between multiplier elements. Any other element gets the base
		/// copy, and the multiplier is left as it was.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is MultiplierElement)
				this.CopyFrom((MultiplierElement)Other);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Computes no points of its own. It only marks the blocker, when there is one, as blocked.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker CB = this.Blocker;
			if (null == CB)
				return;
			
			CB.SetBlocked(true);
		}

		#endregion

		#region Properties

		internal MultiplierEnum GetMultiplier()
		{
			return this.multiplier;
		}

		internal void SetMultiplier(MultiplierEnum Value)
		{
			this.multiplier = Value;
		}

		internal ElementCopyBase GetParentBreaker()
		{
			return this.parentBreaker;
		}

		internal override CompositeGraphElement Parent
		{
			get {return this.parentBreaker;}
		}

		/// <summary>
		/// The scale factor comes from the parent breaker's value for this element's multiplier.
		/// The parent must be set.
		/// </summary>
		internal void ApplyScaleFactor()
		{
			this.ScaleFactor = this.GetParentBreaker().GetMultiplier(this.multiplier);
		}


		#endregion
	}

	/// <summary>
	/// The dynamic pickup for all GRD phase and ground elements.
	/// </summary>
	public class ChainPickup : AdjustableOverloadUnit
	{
		public ChainPickup(CompositeGraphElement ParentShape, TripCurvePair ParentElement) : base(ParentShape, ParentElement)
		{
			this.m_CanCombine = true;
		}

		#region Overrides

		internal void CopyFrom(ChainPickup Other)
		{
			base.CopyFrom(Other);
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is ChainPickup)
				this.CopyFrom((ChainPickup)Other);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Starts at the intercept with the previous band when that band is visible. Otherwise it
		/// uses the base point, and if that is empty, the pickup current at the top of the Y axis.
		/// </summary>
		internal override PointF DefaultChainStartpoint
		{
			get
			{
				PointF pt = PointF.Empty;
				CurveElement2 f = this.PreviousBand;
				if (null != f && f.IsElementVisible)
				{
					PointF ptTemp = PointF.Empty;
					if (this.CalculateIntercept(f, ref ptTemp))
						return ptTemp;
				}
				pt = base.DefaultChainStartpoint;
				if (pt.IsEmpty)
					pt = new PointF(this.LocalScaledCurrentValue, this.YAxisMaxGraphValue);
				return pt;
			}
		}

		internal override PointF DefaultChainEndpoint
		{
			get
			{
				PointF pt = PointF.Empty;
				CurveElement2 f = this.NextBand;
				// The intercept is used only when the next band is visible and joined by a line.
				// Otherwise the end falls back to the pickup current at the minimum Y value.
				if (null != f && f.IsElementVisible && f.ConnectToPreviousWithLine == true)
				{
					pt = PointF.Empty;
					if (this.CalculateIntercept(f, ref pt))
						return pt;
				}
				pt = base.DefaultChainEndpoint;
				if (pt.IsEmpty)
					pt = new PointF(this.LocalScaledCurrentValue, CGraphElement.s_MinimumYValue);
				return pt;
			}
		}

		internal override bool ConnectToPrevious
		{
			get {return true;}
		}

		public override float ScaleFactor
		{
			// Assigned values are ignored. The pickup scale is always 1.
			set
			{
				ScaleValue = 1;
			}
			get {return ScaleValue;}
		}

		/// <summary>
		/// Available if the parent CB is 50/51.
		/// </summary>
		public override bool Enabled
		{
			set {base.Enabled = value;}
			get
			{
				// parentShape has to implement IHaveCBOverride, and the pickup counts as enabled
				// only while the override is available.
				return (this.parentShape as IHaveCBOverride).CBOverrideAvailable && base.Enabled;
			}
		}

		internal override GraphFaultElement GetNextEnabledPickup()
		{
			if (this.AvailableAndEnabledFlag())
				return this;
			return base.GetNextEnabledPickup();
		}

		internal override GraphFaultElement GetPreviousEnabledPickup()
		{
			if (this.AvailableAndEnabledFlag())
				return this;
			return base.GetPreviousEnabledPickup();
		}

		internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
		{
			// For relay curves, the curve computes the intercept itself.
			if (Other is RelayCurve)
				return Other.CalculateIntercept(this, ref pt);
			return base.CalculateIntercept(Other, ref pt);
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

			ElementBlocker CB = this.Blocker;
			if (null == CB)
			{
				if (true == bUpdateChainLimits)
				{
					UpdateObscuredBands();

					this.ChainStartValue = this.DefaultChainStartpoint;
					this.ChainEndValue = this.DefaultChainEndpoint;

					// Keeps the end no higher than the start, so the vertical line never runs
					// upward.
					if (this.ChainEndValue.Y > this.ChainStartValue.Y)
						this.ChainEndValue.Y = this.ChainStartValue.Y;

					this.UpdateEndpointFlags();
					RefreshChainEndpoints();
				}

				// A clipped or obscured pickup keeps a single point, so no line is drawn.
				if (this.m_IsClipped || this.IsObscured)
					this.DataPoints = new PointF [] {this.ChainStartValue};
				else
					this.DataPoints = new PointF [] {this.ChainStartValue, this.ChainEndValue};
				this.UpdatePath(ptOffset, false);
				return;
			}

			CB.SetBlocked(true);
		}

		#endregion
	}


	public class PickupShapeElement : ConnectedElement, IParentElement
	{
		protected CompositeGraphElement parentShape;
		protected TripCurvePair parentElement;

		public PickupShapeElement(CompositeGraphElement ParentShape, TripCurvePair ParentElement) : base(ParentShape.Properties)
		{
			this.parentShape = ParentShape;
			this.parentElement = ParentElement;
		}

		#region Properties

		public override bool Available
		{
			set {base.Available = value;}
			get
			{
				if (this.parentElement != null)
					return this.parentElement.Available;
				else
					return(base.Available);
			}
		}

		// Can be referenced for motor elements protection type
		public override ProtectionDeviceType AutoStarPdType
		{
			// Assigned values are ignored. The type always comes from the parent element.
			set {}
			get {return this.parentElement.AutoStarPdType;}
		}

		internal override Point CalculateSizeHandleLocation()
		{
			Point pt = Point.Empty;
			// Needs at least two display points. For example, clamped X values of 100 and 301 give
			// (100 + 301) / 2 = 200.5, which Math.Round rounds to 200.
			if (this.IsElementVisible && null != this.DisplayPoints && 1 < this.DisplayPoints.Length)
			{
				float fLeft = CMathLib.MakeValueInRange(this.DisplayPoints[0].X, this.XAxis.Left, this.XAxis.Right);
				float fRight = CMathLib.MakeValueInRange(this.DisplayPoints[this.DisplayPoints.Length-1].X, this.XAxis.Left, this.XAxis.Right);
				float fTop = CMathLib.MakeValueInRange(this.DisplayPoints[0].Y, this.YAxis.Top, this.YAxis.Bottom);
				pt = new Point((int) System.Math.Round((fLeft + fRight) / 2.0), (int) System.Math.Round(fTop / 1.0));
			}
			return pt;
		}

		internal override string GetTripCondition()
		{
			return this.parentElement.GetTripCondition();
		}
		#endregion

		#region Overrides

		protected override bool NeedRangeCheck
		{
			get {return false;}
		}

		#endregion

		#region IParentElement Members

		public TripCurvePair ParentElement
		{
			get{return this.parentElement;}
		}

		#endregion

		/// <summary>
		/// Only one of the two gets marked. When the values are equal, neither flag changes.
		/// </summary>
		internal override void SetObscureFlag(CGraphElement Current, CGraphElement Prev)
		{
			if (Prev is ConstantCurrentLine)
			{
				#region A plot
				ConstantCurrentLine curve = (ConstantCurrentLine)Prev;
				float fPrevY = this.LocalScaledCurrentValue;	// this is a pickup, so get it's Y-Intercepts
				float fCurY = curve.LocalScaledCurrentValue;	// Get previous pickup's current value.
				if (!CMathLib.FloatEqual(fPrevY, fCurY))
				{
					if (fPrevY < fCurY)
					{
						// Unconnected TCCToCurve objects cannot "cross" each other, so we know that "this" is left of curve.
						curve.IsObscured = true;
					}
					else
					// Curve was visible, so find out if this obscures the curve (away from the Y-axis).  We know that all
					// pickups are vertical so if this really is obscuring curve, it's to the right of curve, which is really "above".
					this.IsObscured = true;
				}
					#endregion
			}
			else if (Prev is EquationCurve2)
			{
				#region KSV
				EquationCurve2 curve = (EquationCurve2)Prev;
				// Only definite equations are compared, and they are compared by the Y value of
				// their first data point, which must exist.
				if (null != curve.Equation && curve.Equation.Definite())
				{
					float fPrevY = this.LocalScaledCurrentValue;	// this is a pickup, so get it's Y-Intercepts
					float fCurY = curve.DataPoints[0].Y;	// Get previous pickup's current value.
					if (!CMathLib.FloatEqual(fPrevY, fCurY))
					{
						if (fPrevY < fCurY)
						{
							// Unconnected TCCToCurve objects cannot "cross" each other, so we know that "this" is left of curve.
							curve.IsObscured = true;
						}
						else
						// Curve was visible, so find out if this obscures the curve (away from the Y-axis).  We know that all
						// pickups are vertical so if this really is obscuring curve, it's to the right of curve, which is really "above".
						this.IsObscured = true;
					}
				}
				#endregion
			}
		}
	}
}
