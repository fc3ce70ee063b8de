/*
 * Provides two recloser graph elements whose plotted values depend on the parent recloser level.
 * ShiftScaledCurve converts between nominal and axis values with a shift multiplier. It re-reads
 * that multiplier from the level on each data-point pass, so a user-defined coordination shift
 * moves the plotted curve. RecloserMrtChain is the minimum-response-time line. It holds no value
 * of its own and reads and writes the owning relay's LimitValue. A drag becomes a level MRT: the
 * relay undoes its coordination scaling, the result is clamped to the level's MRT range, and the
 * level rounds it.
 */
using System;
using System.Drawing;

namespace FenbeRex {
	public class ShiftScaledCurve: PickupCurveBase {
		/// <summary>
		/// Factor between nominal and axis values, where 1 means no shift. Only CalculateDataPoints
		/// changes it.
		/// </summary>
		private float m_ShiftMultiplier = 1f;

		public ShiftScaledCurve( LorraTix.RecloserCoordinationCurve Parent, RefreshRequestHandler PickupDelegate ) : base( Parent, PickupDelegate ) {}

		/// <summary>
		/// Undoes NominalToAxis, so with a shift of 2 an axis value of 200 maps back to 100. A zero
		/// or negative shift leaves the value unscaled, so the division never runs on zero.
		/// </summary>
		internal override float AxisToNominal( float Value ) {
			if( 0f < m_ShiftMultiplier ) return base.AxisToNominal( Value ) / m_ShiftMultiplier;
			return base.AxisToNominal( Value );
		}

		internal override void CalculateDataPoints( Size ptOffset, bool bUpdateChainLimits ) {
			// Reset first so that a curve no longer under user-defined coordination drops a shift
			// left from an earlier pass.
			m_ShiftMultiplier = 1f;
			LorraTix.RecloserCoordinationCurve pCurve = OwnerElement as LorraTix.RecloserCoordinationCurve;
			if( ( pCurve != null ) && ( pCurve.ParentLevel != null ) ) {
				LorraTix.CompositeRecloserRelay pRecloser = pCurve.ParentLevel.OwnerElement as LorraTix.CompositeRecloserRelay;
				// Only user-defined coordination on the composite recloser applies the level's
				// CurrentShift. Every other case keeps 1.
				if( ( pRecloser != null ) && ( LorraTix.CoordinationTypeEnum.UserDefined == pRecloser.CoordinationType ) ) m_ShiftMultiplier = pCurve.ParentLevel.CurrentShift;
			}
			// Runs after the multiplier is set, so the base pass works with this pass's shift.
			base.CalculateDataPoints( ptOffset, bUpdateChainLimits );
		}
		internal override float NominalToAxis( float Value ) {
			// Scales by the shift, so nominal 100 with a shift of 2 plots at 200.
			return base.NominalToAxis( Value ) * m_ShiftMultiplier;
		}
	}

	/// <summary>
	/// Minimum-response-time line of one recloser level. Reads and writes go through the parent
	/// relay and the level.
	/// </summary>
	public class RecloserMrtChain: ConstantCurrentLine {
        #region Primary Data Members
        protected  LorraTix.RecloserRelay parentRelay;
        protected  LorraTix.RecloserLevel parentLevel;
        protected  RefreshRequestHandler     limitDelegate;
        #endregion

        #region Construction
        public RecloserMrtChain()
            :base()
        {}
        
        internal RecloserMrtChain( LorraTix.RecloserRelay       Parent,
                                   LorraTix.CGraphElementProperties Properties,
                                   RefreshRequestHandler   LimitDelegate )
            : base( Properties )
        {
            // The relay's level is captured once here and used by every later call.
            parentRelay   = Parent;
            parentLevel   = Parent.ParentLevel;
            // Handler passed to the vertical resize handle that is created when OwnerElement is
            // set.
            limitDelegate = LimitDelegate;
        }
        #endregion

        #region Primary Overrides and Interface Implementation
        internal override object Clone() { return null; }

        /// <summary>
        /// Copies with CopyFrom only from another MRT chain. Any other element goes to the base
        /// copy.
        /// </summary>
        internal override void Copy( LorraTix.CGraphElement Other )
        {
            if ( Other is RecloserMrtChain )
                CopyFrom( (RecloserMrtChain)Other );
            else
                base.Copy( Other );
        }

		internal override void AssignModifier( float XValue, float YValue, string CalculatedModifier, out string Modifier ) { Modifier = string.Empty; }
		/// <summary>
		/// Rounding is delegated to the level, so the chain rounds MRT values the same way the
		/// level does.
		/// </summary>
		protected override float CleanNumber(float realValue)
		{
            float    pCorrectedMRT = parentLevel.CleanMRTValue( realValue );
            return pCorrectedMRT;
		}
        #endregion

		#region Chain Properties
		internal override bool ConnectToPrevious { get { return true; } }
		/// <summary>
		/// A disabled or hidden previous band defers to that band's own setting. The rule therefore
		/// walks back through invisible bands until it reaches a visible band or one with no
		/// predecessor, where the answer is true.
		/// </summary>
		internal override bool ConnectToPreviousWithLine { get { CurveElement2 previous = PreviousBandRef; return (null != previous && (!previous.Enabled || !previous.IsElementVisible))? previous.ConnectToPreviousWithLine : true;} }
		#endregion

		#region Data Model and Range Adjustment
        /// <summary>
        /// The value is the relay's LimitValue, which a coordination relay derives from the level
        /// MRT with its multipliers and adder.
        /// </summary>
        internal override float CurrentValue
        {
            get { return parentRelay.LimitValue; }
            set { parentRelay.LimitValue = value; }
        }

		internal override PointF DefaultChainStartpoint {
			get {
				PointF	pt = PointF.Empty;
				// After a recloser curve the line starts where it meets that curve. Otherwise it
				// starts at the 51 element's default X, at this line's scaled value.
				LorraTix.RecloserCurve	pRecloser = PreviousBand as LorraTix.RecloserCurve;
				if( pRecloser != null ) {
					// If no intercept is found, pt is returned as CalculateIntercept left it.
					if ( CalculateIntercept(pRecloser, ref pt ) )
                        return(pt);
				} else {
					pt.X = parentLevel.RelayClearing.Relay51.DefaultChainStartpoint.X;
					pt.Y = LocalScaledCurrentValue;
				}
                return(pt);
			}
		}

		/// <summary>
		/// Shown only when the level's TCC modifier is on, the base flag is set, and the current
		/// value passes the log-scale check.
		/// </summary>
		public override bool Enabled { get { return parentLevel.TCCModifier && base.Enabled && LorraTix.CMathLib.ValidLogFloat( CurrentValue ); } set { base.Enabled = value; } }

		/// <summary>
		/// Maps a drag point to an MRT. Screen Y becomes an axis value, then a nominal value. The
		/// relay then removes its adder, multiplier and interrupt time. The result is clamped to
		/// the level's MRT bounds and rounded by the level.
		/// </summary>
		internal override float GetAdjustmentValue(PointF pt)
		{
			Size	ptOffset = StdOffset;
			float	realValue = AxisToNominal( YAxis.AxisFromScreen( pt.Y - ptOffset.Height ) );
            realValue = parentRelay.GetAdjustmentMRTValue( realValue );
			if		(realValue < LowerBound)	realValue = LowerBound;
			else if (realValue > UpperBound)	realValue = UpperBound;
            realValue = CleanNumber( realValue );
            return(realValue);
		}

		public override string GetElementName() { return parentLevel.MRTLabel; }
		/// <summary>
		/// The trip condition reads as level sub-name, dash, MRT label.
		/// </summary>
		internal override string GetTripCondition() { return GlueNames( parentLevel.GetElementSubName(), s_Dash, GetElementName() ); }
		/// <summary>
		/// The MRT line is drawn but left out of trip-time calculation.
		/// </summary>
		internal override bool IncludeForTripCalculation() { return false; }

		internal override float LowerBound { get { return parentLevel.MRTMinimum; } set {} }

		/// <summary>
		/// With independent curves the line has no X limit.
		/// </summary>
		internal override float MaximumDataXValue { get { return (parentRelay.IndependentCurves)? float.MaxValue:base.MaximumDataXValue; } }

		internal void SetMinimumResponseTime( float Value ) { parentLevel.MinimumResponseTime = Value; }
		internal float GetMinimumResponseTime() { return parentLevel.MinimumResponseTime; }

		internal void SetMrtValue( float Value ) { parentLevel.MRTValue = Value; }
		internal float GetMrtValue() { return parentLevel.MRTValue; }

        /// <summary>
        /// Dragging the label moves only the label. Any other drag goes to the top element, so the
        /// whole relay moves together.
        /// </summary>
        public override int OnMoving( PointF pt )
        {
            if ( m_Label != null && m_Label.Moving )
                return m_Label.OnMoving( pt );
            else
                return Top.OnMoving( pt );
        }

		internal override LorraTix.CGraphElement OwnerElement {
			// Each time the owner is set, the handles are replaced by one vertical resize handle.
			// The line can then only be dragged in its value direction, and changes are reported
			// through limitDelegate.
			set { base.OwnerElement = value; m_SizeHandles = new	SizeHandleControl[]{ new VerticalResizeHandle(this, limitDelegate) }; }
		}

        internal LorraTix.RecloserLevel ParentLevel { get { return parentLevel; } }

		protected override void UpdateEndpointFlags() {
			// Without a start value the line is marked clipped instead of computing endpoint
			// flags.
			if( ChainStartValue.IsEmpty) m_IsClipped = true;
			else base.UpdateEndpointFlags();
		}

		internal override float UpperBound { get { return parentLevel.MRTMaximum; } set {} }
		#endregion
	}
}
