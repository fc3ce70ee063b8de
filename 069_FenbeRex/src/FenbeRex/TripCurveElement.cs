/*
 * Defines an abstract graph element that pairs a minimum and a maximum trip curve, each a
 * SplineCurveElement it owns, with a set of fault arrows and short-circuit currents in kA.
 * Painting, hit testing, curve listing and measurement queries combine the two curves and then
 * pass each call on to every entry of FaultArrows. Several members index FaultArrows without a
 * null check, so it must be set before they run. UpdateShortCircuitValues loads the
 * system-calculated kA values from the project. UpdateShortCircuitCurrent then picks symmetrical,
 * asymmetrical or user-defined values, turns them into amps, refreshes clipping voltages and
 * pushes the currents into the four named arrows. BuildSelectionSizes, OnMoving and SnapToCurve
 * share the CurveSource, ValueGetter, ValueSetter and SelectionOwner fields during a
 * size-selection drag, and setting Moving to false clears them.
 */
namespace FenbeRex
{
using RenvaRex;
    using System;
    using LorraTix;
    using System.Collections;
    using System.Drawing;
    using System.Text;

    public abstract class TripCurveElement : TripCurvePair
    {
        /// <summary>
        /// Chooses between the symmetrical and asymmetrical kA sets when values are system
        /// calculated; LGkA, PhasekA, ThreePhasekA, FaultCalculationType and
        /// UpdateShortCircuitCurrent all read it.
        /// </summary>
        protected bool SymmetricalRmsFlag; 
        /// <summary>
        /// System-calculated short-circuit currents in kA. The -1 start value matches the default
        /// that UpdateShortCircuitValues passes to GetProjectValue.
        /// </summary>
        protected float TotalAsym3PhasekAValue = -1f;
        protected float TotalAsymLGkAValue = -1f;
        protected float TotalSym3PhasekAValue = -1f;
        protected float TotalSymLGkAValue = -1f;
        /// <summary>
        /// User-defined kA values, used instead of the Total* values whenever SystemCalculated is
        /// false.
        /// </summary>
        protected float UDGroundkAValue = -1f;
        protected float UDPhasekAValue = -1f;
        /// <summary>
        /// Selects phase or ground values in Kxx, Kxy, UDkxy and the Selected*Min properties. Phase
        /// picks the 3-phase value, and any other value picks the ground value.
        /// </summary>
        protected CoordinationFaultEnum CoordinationFault = CoordinationFaultEnum.Undefined;
        /// <summary>
        /// UpdateShortCircuitCurrent fills the four named arrows. FaultArrows is the array that
        /// every per-arrow loop here walks, and SetPhaseGroup treats the two 3-phase arrows inside
        /// it separately.
        /// </summary>
        protected CFaultArrow FaultArrow3PhaseCurve;
        protected CFaultArrow FaultArrowLGCurve;
        protected CFaultArrow[] FaultArrows;
        protected CFaultArrow FaultArrow3PhaseMinCurve;
        protected CFaultArrow FaultArrowLGMinCurve;
        /// <summary>
        /// BaseVoltagekV is set through BasekV and UDVoltageValue through UDBasekV. Both feed
        /// GetDeviceReferenceVoltage, and UpdateClippingVoltages reads BaseVoltagekV for
        /// system-calculated elements.
        /// </summary>
        protected float BaseVoltagekV = UnknownValue;
        protected float UDVoltageValue = UnknownValue;
        /// <summary>
        /// Minimum-current values in kA. UpdateShortCircuitCurrent feeds them to the two Min
        /// arrows, whatever SymmetricalRmsFlag says.
        /// </summary>
        protected float TotalSym3PhasekAMinValue = -1f;
        protected float TotalSymLGkAMinValue = -1f;
        protected float UDGroundkAMinValue = -1f;
        protected float UDPhasekAMinValue = -1f;

        /// <summary>
        /// Both constructors create these, so they are non-null on any instance built here, and
        /// many members use them without checks.
        /// </summary>
        protected CurveElement2 MinimumTripCurve, MaximumTripCurve;

        /// <summary>
        /// Fraction passed to CMathLib.ValueInRangeAtFraction when CalculateSizeHandleLocation
        /// places the size handle on each curve.
        /// </summary>
        internal float RangeFraction = 0.5f;

        /// <summary>
        /// Drag context. BuildSelectionSizes sets these fields, SnapToCurve and OnMoving read them,
        /// and setting Moving to false clears all four.
        /// </summary>
        internal IDiscreteSetting CurveSource;
        internal GraphElementValueGetter ValueGetter;
        internal GraphElementValueSetter ValueSetter;
        internal TripCurveElement SelectionOwner;

        /// <summary>
        /// Both trip curves share the given properties, point back to this element through
        /// OwnerElement and start with UseCurve on. CopyTripCurves can later overwrite that flag
        /// from a source element.
        /// </summary>
        public TripCurveElement(CGraphElementProperties Properties)
            : base(Properties)
        {
            MinimumTripCurve = new SplineCurveElement(Properties);
            MinimumTripCurve.UseCurve = true;
            MinimumTripCurve.OwnerElement = this;

            MaximumTripCurve = new SplineCurveElement(Properties);
            MaximumTripCurve.UseCurve = true;
            MaximumTripCurve.OwnerElement = this;
        }

        /// <summary>
        /// Passes null properties to the main constructor, so both trip curves are also built with
        /// null properties.
        /// </summary>
        public TripCurveElement()
            : this(null)
        {
        }

        /// <summary>
        /// Ignores Comment. Writes the minimum curve's points and then the maximum curve's into the
        /// same builders, under the fixed labels Min and Max.
        /// </summary>
        internal override void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
        {
            this.MinimumTrip.AddPointText("Min", Times, sb);
            this.MaximumTrip.AddPointText("Max", Times, sb);
        }

        /// <summary>
        /// Returns false as soon as the base rejects the attributes. Otherwise, for non-temporary
        /// elements, it strips the short-circuit keys. These are the same keys that
        /// UpdateShortCircuitValues reads through GetProjectValue. User-defined values stay in
        /// Attrs.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }

            if (!base.Temporary)
            {
                Attrs.Remove("BasekV");
                Attrs.Remove("TotalAsym3PhasekA");
                Attrs.Remove("TotalAsymLGkA");
                Attrs.Remove("TotalSym3PhasekA");
                Attrs.Remove("TotalSymLGkA");
                Attrs.Remove("TotalSym3PhasekAMin");
                Attrs.Remove("TotalSymLGkAMin");
            }

            return true;
        }

        /// <summary>
        /// If both curves are present and enabled and their data points are equal, only the maximum
        /// curve is added, as a single curve. Different points go in as a max/min pair, and a lone
        /// enabled curve is added on its own. Every fault arrow is then added, whatever its Enabled
        /// state.
        /// </summary>
        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            if (PresentAndEnabled(MaximumTripCurve))
            {
                if (PresentAndEnabled(MinimumTripCurve))
                {
                    if (CMathLib.FloatEqual(MaximumTripCurve.DataPoints, MinimumTripCurve.DataPoints))
                    {
                        Shape.Add(MaximumTripCurve);
                    }
                    else
                    {
                        Shape.AddMax(MaximumTripCurve);
                        Shape.AddMin(MinimumTripCurve);
                    }
                }
                else
                {
                    Shape.Add(MaximumTripCurve);
                }
            }
            else if (PresentAndEnabled(MinimumTripCurve))
            {
                Shape.Add(MinimumTripCurve);
            }

            for (int i = 0; i < FaultArrows.Length; i++)
            {
                Shape.AddFaultArrows(FaultArrows[i]);
            }
        }

        /// <summary>
        /// Applies the base changes first and then each arrow's own; the arrow step is skipped when
        /// FaultArrows is null.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            base.ApplyPropertyChanges();

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].ApplyPropertyChanges();
                }
            }
        }

		/// <summary>
		/// True only when the base is available and at least one of the two trip curves is.
		/// </summary>
		public override bool Available
		{
			get
			{
                return base.Available && (this.MinimumTrip.Available || this.MaximumTrip.Available);
			}
		}

        /// <summary>
        /// The setter also gives each fault arrow the same factor, so arrows and element use one
        /// shift value.
        /// </summary>
        public override float AutoShiftFactor
        {
            get
            {
                return base.AutoShiftFactor;
            }
            set
            {
                base.AutoShiftFactor = value;

                foreach (CFaultArrow faultArrow in this.FaultArrows)
                {
                    faultArrow.AutoShiftFactor = value;
                }
            }
        }

        /// <summary>
        /// Always reports the kV-based auto shift kind.
        /// </summary>
        internal override AutoShiftUsageKind AutoShiftUsage
        {
            get
            {
                return AutoShiftUsageKind.AutoShiftKV;
            }
        }

        /// <summary>
        /// The setter keeps a local copy in BaseVoltagekV, which GetDeviceReferenceVoltage and
        /// UpdateClippingVoltages read, and then hands the value to the base.
        /// </summary>
        [Editable]
        public override float BasekV
        {
            get
            {
                return base.BasekV;
            }
            set
            {
                this.BaseVoltagekV = value;
                base.BasekV = BaseVoltagekV;
            }
        }

        /// <summary>
        /// Uses the maximum curve's value. MaximumTrip returns MaximumTripCurve, so the base value
        /// is reached only when that field is null.
        /// </summary>
        internal override float CableI2
        {
            get
            {
                if (this.MaximumTrip != null)
                {
                    return this.MaximumTrip.CableI2;
                }

                return base.CableI2;
            }
        }

        /// <summary>
        /// Reads true only when the arrow exists and is enabled. Setting it does nothing when the
        /// arrow is absent; the other three arrow flags below work the same way.
        /// </summary>
        public bool FaultArrow3Phase
        {
            get
            {
                return PresentAndEnabled(FaultArrow3PhaseCurve);
            }
            set
            {
                if (FaultArrow3PhaseCurve != null)
                {
                    FaultArrow3PhaseCurve.Enabled = value;
                }
            }
        }

        public bool FaultArrowLG
        {
            get
            {
                return PresentAndEnabled(FaultArrowLGCurve);
            }
            set
            {
                if (FaultArrowLGCurve != null)
                {
                    FaultArrowLGCurve.Enabled = value;
                }
            }
        }

        public bool FaultArrow3PhaseMin
        {
            get
            {
                return PresentAndEnabled(FaultArrow3PhaseMinCurve);
            }

            set
            {
                if (FaultArrow3PhaseMinCurve != null)
                {
                    FaultArrow3PhaseMinCurve.Enabled = value;
                }
            }
        }

        public bool FaultArrowLGMin
        {
            get
            {
                return PresentAndEnabled(FaultArrowLGMinCurve);
            }

            set
            {
                if (FaultArrowLGMinCurve != null)
                {
                    FaultArrowLGMinCurve.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Setting the fault type also sets it on every arrow, so the arrows follow the same phase
        /// or ground choice as Kxx, Kxy and the Min selectors.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return this.CoordinationFault;
            }
            set
            {
                this.CoordinationFault = value;

                for (int i = 0; i < this.FaultArrows.Length; i++)
                {
                    this.FaultArrows[i].FaultType = value;
                }
            }
        }

        /// <summary>
        /// System-calculated values get the symmetrical text when SymRMS is set or the graph is in
        /// auto star mode, and the asymmetrical text otherwise. Unlike LGkA and PhasekA, auto star
        /// mode also selects the symmetrical label. Values that are not system calculated get the
        /// user-defined text.
        /// </summary>
        [Editable]
        public override string FaultCalculationType
        {
            get
            {
                if (this.SystemCalculated)
                {
                    if ((this.SymmetricalRmsFlag) || this.AutoStarGraphMode)
                    {
                        return ResourceText.GetText("LordelinGr_Sym_Calc");
                    }
                    else
                    {
                        return ResourceText.GetText("LordelinGr_Asym_Calc");
                    }
                }
                else
                {
                    return ResourceText.GetText("LordelinGr_UD");
                }
            }
        }

        /// <summary>
        /// Combines the element's database id with the base and user-defined voltages.
        /// UpdateClippingVoltages multiplies the result by 1000 when it is positive.
        /// </summary>
        internal float GetDeviceReferenceVoltage()
        {
            return GetDeviceReferencekV(base.DBID, BaseVoltagekV, UDVoltageValue);
        }

        /// <summary>
        /// Adds the base curves, then only the arrows whose Available is true; GetEnabledCurves
        /// filters on Enabled instead.
        /// </summary>
        internal override void GetElementCurves(ArrayList List)
        {
            base.GetElementCurves(List);
            for (int i = 0; i < FaultArrows.Length; i++)
            {
                if (FaultArrows[i].Available)
                {
                    List.Add(FaultArrows[i]);
                }
            }
        }

        /// <summary>
        /// Logs nothing when the element is unavailable or the graph handles measurement points
        /// first. Otherwise it logs the base curves and then each arrow's.
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            if (!Available)
			{
				return;
			}
            
            if (Graph != null && Graph.IsHandlingMeasurementPointsFirst())
			{
				return;
			}

            base.LogInvisibleCurves();

            for (int i = 0; i < FaultArrows.Length; i++)
			{
				FaultArrows[i].LogInvisibleCurves();
			}
		}

        /// <summary>
        /// System-calculated values take the symmetrical or asymmetrical ground current according
        /// to SymmetricalRmsFlag; otherwise the user-defined ground value. The result is -1 if
        /// nothing was loaded.
        /// </summary>
        [Editable]
        public float LGkA
        {
            get
            {
                if (SystemCalculated)
                {
                    if (SymmetricalRmsFlag)
                    {
                        return TotalSymLGkAValue;
                    }
                    else
                    {
                        return TotalAsymLGkAValue;
                    }
                }
                else
                {
                    return UDGroundkAValue;
                }
            }
        }

        /// <summary>
        /// Uses the same selection as PhasekA, exposed under a flag attribute rather than as an
        /// editable property.
        /// </summary>
        [PropertyFlag]
        public float ThreePhasekA
        {
            get
            {
                if (SystemCalculated)
                {
                    if (SymmetricalRmsFlag)
                    {
                        return TotalSym3PhasekAValue;
                    }
                    else
                    {
                        return TotalAsym3PhasekAValue;
                    }
                }
                else
                {
                    return UDPhasekAValue;
                }
            }
        }

        [Editable]
        public float PhasekA
        {
            get
            {
                if (SystemCalculated)
                {
                    if (SymmetricalRmsFlag)
                    {
                        return TotalSym3PhasekAValue;
                    }
                    else
                    {
                        return TotalAsym3PhasekAValue;
                    }
                }
                else
                {
                    return UDPhasekAValue;
                }
            }
        }

        /// <summary>
        /// These return the curves' raw data points, while MaximumTripDataPoints and
        /// MinimumTripDataPoints return their graphics points.
        /// </summary>
        internal PointF[] GetMaximumTripPoints()
        {
            return MaximumTripCurve.DataPoints;
        }

        internal void SetMaximumTripPoints(PointF[] points)
        {
            MaximumTripCurve.SetData(points);
        }

        internal PointF[] GetMinimumTripPoints()
        {
            return MinimumTripCurve.DataPoints;
        }

        internal void SetMinimumTripPoints(PointF[] points)
        {
            MinimumTripCurve.SetData(points);
        }

        /// <summary>
        /// Checks the element's own label first, then any enabled arrow whose label is moving.
        /// </summary>
        internal override bool LabelMoving
        {
            get
            {
                if (base.LabelMoving)
                {
                    return true;
                }
                
                if (this.FaultArrows != null)
                {
                    for (int i = 0; i < this.FaultArrows.Length; i++)
                    {
                        if (this.FaultArrows[i].Enabled && this.FaultArrows[i].LabelMoving)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Ends the move of exactly one label, searching in the same order as LabelMoving: the own
        /// label first, then the first enabled arrow with a moving label.
        /// </summary>
        internal override void LabelEndMove()
        {
            if (base.LabelMoving)
            {
                base.LabelEndMove();
                return;
            }

            if (this.FaultArrows != null)
            {
                for (int i = 0; i < this.FaultArrows.Length; i++)
                {
                    if (this.FaultArrows[i].Enabled && this.FaultArrows[i].LabelMoving)
                    {
                        this.FaultArrows[i].LabelEndMove();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the larger of the two curves' values: for example, 300 and 450 give 450. The base
        /// value is used only when a curve field is null.
        /// </summary>
        internal override float MaximumMeasurementXValue
        {
            get
            {
                if (this.MaximumTripCurve != null && this.MinimumTripCurve != null)
                {
                    return Math.Max(this.MaximumTripCurve.MaximumMeasurementXValue, this.MinimumTripCurve.MaximumMeasurementXValue);
                }

                return base.MaximumMeasurementXValue;
            }
        }

        internal override CurveElement2 MaximumTrip
        {
            get
            {
                return MaximumTripCurve;
            }
        }

        internal override CurveElement2 MinimumTrip
        {
            get
            {
                return MinimumTripCurve;
            }
        }

        internal PointF[] MaximumTripDataPoints
        {
            get
            {
                return MaximumTripCurve.GraphicsPoints;
            }
        }

        internal PointF[] MinimumTripDataPoints
        {
            get
            {
                return MinimumTripCurve.GraphicsPoints;
            }
        }

        internal override object Clone()
        {
            return null;
        }

        /// <summary>
        /// Copies the base state, the drag context, both curves' points and UseCurve flag, and
        /// every short-circuit and voltage value. Arrows are copied pairwise by index, so the
        /// source must have at least as many arrows as this element.
        /// </summary>
        internal void CopyFrom(TripCurveElement pOtherT)
        {
            base.Copy(pOtherT);
            
            this.CurveSource = pOtherT.CurveSource;
            this.ValueGetter = pOtherT.ValueGetter;
            this.ValueSetter = pOtherT.ValueSetter;
            this.SelectionOwner = pOtherT.SelectionOwner;

            CopyTripCurves(pOtherT);

            this.SymmetricalRmsFlag = pOtherT.SymmetricalRmsFlag;
            this.TotalAsym3PhasekAValue = pOtherT.TotalAsym3PhasekAValue;
            this.TotalAsymLGkAValue = pOtherT.TotalAsymLGkAValue;
            this.TotalSym3PhasekAValue = pOtherT.TotalSym3PhasekAValue;
            this.TotalSymLGkAValue = pOtherT.TotalSymLGkAValue;
            this.UDGroundkAValue = pOtherT.UDGroundkAValue;
            this.UDPhasekAValue = pOtherT.UDPhasekAValue;
            this.CoordinationFault = pOtherT.CoordinationFault;
            this.BaseVoltagekV = pOtherT.BaseVoltagekV;
            this.UDVoltageValue = pOtherT.UDVoltageValue;
            this.TotalSym3PhasekAMinValue = pOtherT.TotalSym3PhasekAMinValue;
            this.TotalSymLGkAMinValue = pOtherT.TotalSymLGkAMinValue;
            this.UDGroundkAMinValue = pOtherT.UDGroundkAMinValue;
            this.UDPhasekAMinValue = pOtherT.UDPhasekAMinValue;

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].CopyFrom(pOtherT.FaultArrows[i]);
                }
            }
        }

        /// <summary>
        /// Points go through SetData. The UseCurve flag is taken from the source's minimum curve
        /// and applied to both curves here.
        /// </summary>
        internal void CopyTripCurves(TripCurveElement pOtherT)
        {
            this.MinimumTripCurve.SetData(pOtherT.MinimumTripCurve.DataPoints);
            this.MaximumTripCurve.SetData(pOtherT.MaximumTripCurve.DataPoints);
            SetTripCurvesFlag(pOtherT.MinimumTripCurve.UseCurveFlag);
        }

        /// <summary>
        /// A TripCurveElement source takes the full CopyFrom path, and any other element gets only
        /// the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is TripCurveElement)
            {
                CopyFrom((TripCurveElement) Other);
                return;
            }

            base.Copy(Other);
        }

        /// <summary>
        /// Samples each visible, unclipped curve at RangeFraction within the viewport and averages
        /// the two points. If only one curve gives a point, the other takes its value, so the
        /// handle sits on that curve. For example, min (100,200) and max (140,180) give (120,190).
        /// A disabled or invisible element returns (0,0).
        /// </summary>
        internal override Point CalculateSizeHandleLocation()
        {
            PointF pt = PointF.Empty;
            if (Enabled && this.IsElementVisible)
            {
                CurveElement2 min = this.MinimumTrip;
                CurveElement2 max = this.MaximumTrip;

                Point orgin = this.Owner.GetViewPort().Location;
                Point far = orgin + this.Owner.GetViewPort().GridSize;
                PointF ptMinViewingPort = new PointF(orgin.X, orgin.Y);
                PointF ptMaxViewingPort = new PointF(far.X, far.Y);

                PointF ptMin = PointF.Empty;
                PointF ptMax = PointF.Empty;
                if (min.IsElementVisible && !min.IsClipped)
                {
                    ptMin = CMathLib.ValueInRangeAtFraction(min.GraphicsPoints, ptMinViewingPort, ptMaxViewingPort, RangeFraction);
                }
                if (max.IsElementVisible && !max.IsClipped)
                {
                    ptMax = CMathLib.ValueInRangeAtFraction(max.GraphicsPoints, ptMinViewingPort, ptMaxViewingPort, RangeFraction);
                }
                // PointF.Empty is (0,0), so a sampled point exactly at the origin also counts as
                // missing here.
                if (ptMax.IsEmpty)
                {
                    ptMax = ptMin;
                }
                if (ptMin.IsEmpty)
                {
                    ptMin = ptMax;
                }
                pt = CMathLib.Average(ptMin, ptMax);
            }

            return Point.Round(pt);
        }

        /// <summary>
        /// Each of these four getters delegates to its matching curve and returns UnknownValue when
        /// that curve field is null.
        /// </summary>
        internal override float GetMaxGraphicsXValue(float YValue)
        {
            if (this.MaximumTrip != null)
            {
                return this.MaximumTrip.GetGraphicsXValue(YValue);
            }

            return UnknownValue;
        }

        internal override float GetMinGraphicsXValue(float YValue)
        {
            if (this.MinimumTrip != null)
            {
                return this.MinimumTrip.GetGraphicsXValue(YValue);
            }

            return UnknownValue;
        }

        internal override float GetMaxGraphicsYValue(float XValue)
        {
            if (this.MaximumTrip != null)
            {
                return this.MaximumTrip.GetGraphicsYValue(XValue);
            }

            return UnknownValue;
        }

        internal override float GetMinGraphicsYValue(float XValue)
        {
            if (this.MinimumTrip != null)
            {
                return this.MinimumTrip.GetGraphicsYValue(XValue);
            }

            return UnknownValue;
        }

        /// <summary>
        /// Prefers the enabled maximum curve's upper value, then falls back to the enabled minimum
        /// curve's lower value, and otherwise returns UnknownValue.
        /// </summary>
        internal override float GetMaxMeasureYValue(float XValue)
        {
            float y = UnknownValue;

            if (this.MaximumTripCurve != null && this.MaximumTripCurve.Enabled)
            {
                y = this.MaximumTripCurve.GetMaxYValue(XValue);
            }
            else if (this.MinimumTripCurve != null && this.MinimumTripCurve.Enabled)
            {
                y = this.MinimumTripCurve.GetMinYValue(XValue);
            }

            return y;
        }

        /// <summary>
        /// Mirror of GetMaxMeasureYValue: the enabled minimum curve's lower value first, then the
        /// maximum curve's upper value.
        /// </summary>
        internal override float GetMinMeasureYValue(float XValue)
        {
            float y = UnknownValue;

            if (this.MinimumTripCurve != null && this.MinimumTripCurve.Enabled)
            {
                y = this.MinimumTripCurve.GetMinYValue(XValue);
            }
            else if (this.MaximumTripCurve != null && this.MaximumTripCurve.Enabled)
            {
                y = this.MaximumTripCurve.GetMaxYValue(XValue);
            }

            return y;
        }

        /// <summary>
        /// Asks both curves for their upper value and replaces any invalid log value with
        /// UnknownValue. If only one side is valid, the result is Math.Max of that value and
        /// UnknownValue.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            float minY = UnknownValue;
            if (this.MinimumTripCurve != null)
            {
                minY = this.MinimumTripCurve.GetMaxYValue(XValue);
            }

            if (!CMathLib.ValidLogFloat(minY))
            {
                minY = UnknownValue;
            }

            float maxY = UnknownValue;
            if (this.MaximumTripCurve != null)
            {
                maxY = this.MaximumTripCurve.GetMaxYValue(XValue);
            }

            if (!CMathLib.ValidLogFloat(maxY))
            {
                maxY = UnknownValue;
            }

            return Math.Max(minY, maxY);
        }

        /// <summary>
        /// Unlike GetMaxYValue, an invalid side is replaced by the other side's value. So one valid
        /// value comes back as it is, and UnknownValue comes back only when both are invalid: for
        /// example, min 0.05 with an invalid max returns 0.05.
        /// </summary>
        internal override float GetMinYValue(float XValue)
        {
            float minY = UnknownValue;
            if (this.MinimumTripCurve != null)
            {
                minY = this.MinimumTripCurve.GetMinYValue(XValue);
            }

            float maxY = UnknownValue;
            if (this.MaximumTripCurve != null)
            {
                maxY = this.MaximumTripCurve.GetMinYValue(XValue);
            }

            if (!CMathLib.ValidLogFloat(minY))
            {
                if (!CMathLib.ValidLogFloat(maxY))
                {
                    return UnknownValue;
                }
                else
                {
                    minY = maxY;
                }
            }

            if (!CMathLib.ValidLogFloat(maxY))
            {
                maxY = minY;
            }

            return Math.Min(minY, maxY);
        }

        /// <summary>
        /// Adds the base enabled curves, then every arrow whose Enabled flag is set.
        /// </summary>
        internal override void GetEnabledCurves(ArrayList List)
        {
            base.GetEnabledCurves(List);
            for (int i = 0; i < FaultArrows.Length; i++)
            {
                if (FaultArrows[i].Enabled)
                {
                    List.Add(FaultArrows[i]);
                }
            }
        }

        /// <summary>
        /// Adds only this element, never its arrows, and only when AvailableAndEnabledFlag holds.
        /// </summary>
        internal override void GetSettingsElements(ArrayList List)
        {
            if (AvailableAndEnabledFlag())
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Order matters. Enabled arrows are tested first and return their own hit element. Then
        /// come the selection path, the fill path, each trip curve and the size handles, all of
        /// which return this. The label is tested last, and its result, possibly null, is returned
        /// as it is.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            if (Enabled)
            {
                if (FaultArrows != null)
                {
                    foreach (CFaultArrow ft in FaultArrows)
                    {
                        if (ft.Enabled)
                        {
                            IGraphElement hit = ft.HitTest(pt);
                            if (hit != null)
                            {
                                return hit;
                            }
                        }
                    }
                }

                if (m_SelectPath.IsVisible(pt))
                {
                    return this;
                }
                if (m_Path.IsVisible(pt))
                {
                    return this;
                }
                if (MinimumTripCurve.HitTest(pt) != null)
                {
                    return this;
                }

                if (MaximumTripCurve.HitTest(pt) != null)
                {
                    return this;
                }

                if (this.HitTestSizeHandles(pt))
                {
                    return this;
                }
                if (m_Label != null && m_Label.Enabled)
                {
                    return m_Label.HitTest(pt);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one preview clone per selectable setting value so a drag can jump between them.
        /// It stores the drag context and clones this element once per value, applying each value
        /// through min2cset. Each clone's points are recalculated and its fast hit-test point is
        /// recorded through pointConvert. The Adjust helpers then tune those points, and Moving
        /// starts the drag. Does nothing if min is null.
        /// </summary>
        internal void BuildSelectionSizes(IDiscreteSetting min, GraphElementValueGetter min2cs, GraphElementValueSetter min2cset, GraphElementClickHandler pointConvert)
        {
            if (min == null)
            {
                return;
            }

            CurveSource = min;
            ValueGetter = min2cs;
            ValueSetter = min2cset;
            SelectionOwner = this;

            int step = min.Values.Length;
            ArrayList ptList = new ArrayList();
            ArrayList vallist = new ArrayList();
            Point hitTestPt = pointConvert(this, Point.Empty);
            bool bNoCurveShifting = false;

            // For a continuous setting with exactly two bounds, the current value is inserted
            // before the upper bound if it is not already in the list. If the lower bound is 0,
            // Step is inserted at index 1 and bNoCurveShifting is set. For example, values {0,10},
            // current 4 and step 1 give {0,1,4,10}.
            if (ContinuousSelection)
            {
                vallist.AddRange(min.Values);
                if (step == 2)
                {
                    float mintSize = (float)min2cs(SelectionOwner);
                    bool bFound = false;
                    foreach (float value in vallist)
                    {
                        if (CMathLib.FloatEqual(mintSize, value))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        vallist.Insert(vallist.Count - 1, mintSize);
                    }
                    if (0 == min.Values[0] && !CMathLib.FloatEqual(mintSize, min.Step))
                    {
                        vallist.Insert(1, min.Step);
                        bNoCurveShifting = true;
                    }

                    step = vallist.Count;
                }
                // m_nCurrentSize becomes the list length, and one extra clone is made past the
                // list's end. That last clone never gets a list value, so it keeps this element's
                // current setting: with the list {0,1,4,10}, five clones are built and index 4 is
                // current.
                m_nCurrentSize = step;
                step++;
            }
            else
            {
                // Discrete settings use the names list. The current index is found later by
                // comparing each clone's value with this element's.
                vallist.AddRange(min.Names);
                m_nCurrentSize = -1;
            }

            TripCurvePair[] sizes = new TripCurvePair[step];
            int x;
            for (x = 0; x < step; x++)
            {
                sizes[x] = (TripCurvePair) this.Clone();
                sizes[x].nCurrentSize = x;
                sizes[x].Label = null;
            }
            SelectionSizes = sizes;

            Size stdOffset = StdOffset;
            for (x = 0; x < step; x++)
            {
                TripCurvePair elem = sizes[x];

                if (x != m_nCurrentSize)
                {
                    min2cset(elem, vallist[x]);

                    // When Step was inserted, the clone at index 1 carries that value and is
                    // disabled.
                    if (x == 1)
                    {
                        if (bNoCurveShifting)
                        {
                            elem.Enabled = false;
                        }
                    }
                }

                sizes[x].CalculateDataPoints(stdOffset, true);
                sizes[x].m_ptFastHitTest = pointConvert(elem, hitTestPt);
                ptList.Add(sizes[x].m_ptFastHitTest);

                if (m_nCurrentSize == -1 && CMathLib.Equal(min2cs(elem), min2cs(this)))
                {
                    m_nCurrentSize = x;
                }
            }

            if (ContinuousSelection)
            {
                AdjustContinuousFastHitTestPoints(sizes, ptList, bNoCurveShifting);
            }
            else
            {
                AdjustDiscreteFastHitTestPoints(sizes);
            }
            // The current and tried sizes both start at the detected index before the drag begins.
            nCurrentSize = nTrySize = m_nCurrentSize;
            Moving = true;
        }

        internal override bool IsFilledShape
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Turning Moving off clears the drag context that BuildSelectionSizes set up.
        /// </summary>
        public override bool Moving
        {
            set
            {
                base.Moving = value;
                if (!value)
                {
                    CurveSource = null;
                    ValueGetter = null;
                    ValueSetter = null;
                    SelectionOwner = null;
                }
            }
        }

        /// <summary>
        /// During size selection, discrete settings use the base behaviour. For continuous
        /// settings, the current clone moves, and only if its value read through ValueGetter
        /// changed are its points recalculated, the view invalidated and it recorded as the tried
        /// size. Outside size selection, a moving label is moved, continuous selection snaps to the
        /// curve, and anything else goes to the base, whose result is returned directly.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            int retVal = nCurrentSize;

            if (m_SelectingSize)
            {
                if (m_SelectionSizes != null)
                {
                    if (!ContinuousSelection)
                    {
                        retVal = base.OnMoving(pt);
                    }
                    else
                    {
                        CGraphElement sizeElement = m_SelectionSizes[nCurrentSize];
                        object valueBefore = ValueGetter.Invoke(sizeElement);

                        sizeElement.OnMoving(pt);

                        object valueAfter = ValueGetter.Invoke(sizeElement);

                        if (!CMathLib.Equal(valueBefore, valueAfter))
                        {
                            m_SelectionSizes[nCurrentSize].CalculateDataPoints(StdOffset, true);
                            Invalidate();
                            retVal = nTrySize = nCurrentSize;
                        }
                    }
                }
            }
            else if (Label != null && Label.Moving)
            {
                Label.OnMoving(pt);
            }
            else if (ContinuousSelection)
            {
                SnapToCurve(pt);
            }
            else
            {
                return base.OnMoving(pt);
            }

            return retVal;
        }

        /// <summary>
        /// Turns the pointer position into a setting value by interpolating in log10 space between
        /// the fast hit-test points of neighbouring clones. It keeps the segment whose interpolated
        /// value lies nearest one of its end values. Only clones below m_nCurrentSize are used, so
        /// the extra clone built last by BuildSelectionSizes is left out.
        /// </summary>
        internal void SnapToCurve(PointF pt)
        {
            ArrayList fastHitTestPoints = new ArrayList();
            ArrayList values = new ArrayList();
            CGraphElement lastValidElement = null;
            int x;
            for (x = 0; x < m_nCurrentSize; x++)
            {
                fastHitTestPoints.Add(SelectionOwner.SelectionSizes[x].m_ptFastHitTest);
                lastValidElement = SelectionOwner.SelectionSizes[x];
                values.Add(SelectionOwner.ValueGetter(lastValidElement));
            }

            float minError = Single.MaxValue;
            float bestMatch = UnknownValue;
            for (int i = 1; i < fastHitTestPoints.Count; i++)
            {
                Point pt0 = (Point)fastHitTestPoints[i - 1];
                Point pt1 = (Point)fastHitTestPoints[i];

                float log0 = (float)Math.Log10((double) ((float)values[i - 1]));
                float log1 = (float)Math.Log10((double) ((float)values[i]));
                float intepMax = UnknownValue;

                // Interpolates along the axis with the larger pixel span between the two points.
                // For example, points (10,50) and (12,200) use Y, so near-vertical segments still
                // resolve.
                if (Math.Abs(pt0.X - pt1.X) > Math.Abs(pt0.Y - pt1.Y))
                {
                    intepMax = CMathLib.LinearInterpolate(pt.X, new PointF(pt0.X, log0), new PointF(pt1.X, log1));
                }
                else
                {
                    intepMax = CMathLib.LinearInterpolate(pt.Y, new PointF(pt0.Y, log0), new PointF(pt1.Y, log1));
                }

                // Error is the distance in log10 units from an end value. For example, values 1
                // and 10 give log0 0 and log1 1, and an interpolated 0.3 gives errors 0.3 and 0.7,
                // so the candidate is 10^0.3, about 2.
                float error = Math.Abs(log0 - intepMax);
                if (error < minError)
                {
                    minError = error;
                    bestMatch = (float)Math.Pow(10, intepMax);
                }

                error = Math.Abs(log1 - intepMax);
                if (error < minError)
                {
                    minError = error;
                    bestMatch = (float)Math.Pow(10, intepMax);
                }
            }

            // The match is rounded by CurveSource when present and written only when it differs
            // from the current value, so an unchanged value causes no write.
            if (CMathLib.ValidLogFloat(bestMatch))
            {
                if (this.CurveSource != null)
                {
                    bestMatch = this.CurveSource.Round(bestMatch);
                }

                if (!CMathLib.Equal(this.SelectionOwner.ValueGetter(this), bestMatch))
                {
                    this.SelectionOwner.ValueSetter(this, bestMatch);
                }
            }
        }

        /// <summary>
        /// Fills the band only when both curves and the combined path have points.
        /// </summary>
        internal override void OnPaintFill(Size ptOffset, Graphics g)
        {
            bool min = (MinimumTripCurve.Path.PointCount > 0);
            bool max = (MaximumTripCurve.Path.PointCount > 0);
            if (min)
            {
                if (max && m_Path.PointCount > 0)
                {
                    g.FillPath(m_FillBrush, m_Path);
                }
            }
        }

        /// <summary>
        /// The region holds the filled band only when it would be painted and the element is not
        /// transparent; otherwise it is empty.
        /// </summary>
        internal override Region GetRegionToExclude()
        {
            Region region = new Region();
            region.MakeEmpty();

            bool min = (MinimumTripCurve.Path.PointCount > 0);
            bool max = (MaximumTripCurve.Path.PointCount > 0);
            if (min)
            {
                if (max && m_Path.PointCount > 0 && !IsTransparent())
                {
                    region.Union(m_Path);
                }
            }

            return region;
        }

        /// <summary>
        /// The fill is drawn here only when the graph does not paint fills first; in that case
        /// OnPaintFill draws the band instead. Outlines and optional data points follow, then the
        /// first size handle when selected, then each arrow on top.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            BaseOnPaint(ptOffset, g);

            bool min = (MinimumTripCurve.Path.PointCount > 0);
            bool max = (MaximumTripCurve.Path.PointCount > 0);
            if (!Graph.IsPaintingFillsFirst())
            {
                if (min)
                {
                    if (max && m_Path.PointCount > 0)
                    {
                        g.FillPath(m_FillBrush, m_Path);
                    }
                }
            }

            if (min)
            {
                g.DrawPath(m_LinePen, MinimumTripCurve.Path);
                if (ShowPoints)
                {
                    MinimumTripCurve.PaintDataPoints(g);
                }
            }

            if (max)
            {
                g.DrawPath(m_LinePen, MaximumTripCurve.Path);
                if (ShowPoints)
                {
                    MaximumTripCurve.PaintDataPoints(g);
                }
            }
            if (m_Selected && m_SizeHandles != null)
            {
                m_SizeHandles[0].OnPaint(ptOffset, g);
            }

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].OnPaint(ptOffset, g);
                }
            }
        }

        /// <summary>
        /// Paints this element's label, then each arrow's label for the same display order; the two
        /// label passes below follow the same pattern.
        /// </summary>
        public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            base.OnPaintLabel(ptOffset, g, Order);

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].OnPaintLabel(ptOffset, g, Order);
                }
            }
        }

        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            base.OnPaintLabelBackground(ptOffset, g, Order);

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].OnPaintLabelBackground(ptOffset, g, Order);
                }
            }
        }

        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
        {
            base.OnPaintLabelForeground(ptOffset, g, Order, measure);

            if (FaultArrows != null)
            {
                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    FaultArrows[i].OnPaintLabelForeground(ptOffset, g, Order, measure);
                }
            }
        }

        /// <summary>
        /// Uses the element's own child properties first. If there are none, it returns a clone of
        /// the default child properties, not the default object itself, or null when no default
        /// exists.
        /// </summary>
        internal CGraphElementProperties GetChildProperties(PropertyKey Type)
        {
            CGraphElementProperties p = null;
            if (m_Properties != null)
            {
                p = m_Properties.GetChildProperties(Type);
            }

            if (p == null)
            {
                p = this.DefaultProperties().GetChildProperties(Type);
                if (p != null)
                {
                    p = p.Clone() as CGraphElementProperties;
                }
            }
            return p;
        }

        public bool SymRMS
        {
            get
            {
                return SymmetricalRmsFlag;
            }
            set
            {
                SymmetricalRmsFlag = value;
            }
        }

        public float TotalAsym3PhasekA
        {
            get
            {
                return TotalAsym3PhasekAValue;
            }
            set
            {
                TotalAsym3PhasekAValue = value;
            }
        }

        public float TotalAsymLGkA
        {
            get
            {
                return TotalAsymLGkAValue;
            }
            set
            {
                TotalAsymLGkAValue = value;
            }
        }

        /// <summary>
        /// Returns the asymmetrical 3-phase value for Phase faults and TotalAsymLGkA for any other
        /// fault type.
        /// </summary>
        public float Kxx
        {
            get
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    return TotalAsym3PhasekA;
                }
                else
                {
                    return TotalAsymLGkA;
                }
            }
        }

        public float TotalSym3PhasekA
        {
            get
            {
                return TotalSym3PhasekAValue;
            }
            set
            {
                TotalSym3PhasekAValue = value;
            }
        }

        public float TotalSymLGkA
        {
            get
            {
                return TotalSymLGkAValue;
            }
            set
            {
                TotalSymLGkAValue = value;
            }
        }

        /// <summary>
        /// Returns the symmetrical 3-phase value for Phase faults and TotalSymLGkA for any other
        /// fault type.
        /// </summary>
        public float Kxy
        {
            get
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    return TotalSym3PhasekA;
                }
                else
                {
                    return TotalSymLGkA;
                }
            }
        }
        
        public override float UDBasekV
        {
            get
            {
                return UDVoltageValue;
            }
            set
            {
                UDVoltageValue = value;
            }
        }

        public float UDGroundkA
        {
            get
            {
                return UDGroundkAValue;
            }
            set
            {
                UDGroundkAValue = value;
            }
        }

        public float UDPhasekA
        {
            get
            {
                return UDPhasekAValue;
            }
            set
            {
                UDPhasekAValue = value;
            }
        }

        /// <summary>
        /// User-defined counterpart of Kxy: the phase value for Phase faults, and otherwise the
        /// ground value.
        /// </summary>
        public float UDkxy
        {
            get
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    return UDPhasekA;
                }
                else
                {
                    return UDGroundkA;
                }
            }
        }

        public float TotalSym3PhasekAMin
        {
            get
            {
                return TotalSym3PhasekAMinValue;
            }
            set
            {
                TotalSym3PhasekAMinValue = value;
            }
        }

        public float TotalSymLGkAMin
        {
            get
            {
                return TotalSymLGkAMinValue;
            }
            set
            {
                TotalSymLGkAMinValue = value;
            }
        }

        /// <summary>
        /// Picks the symmetrical minimum current matching the coordination fault type;
        /// SelectedUDFaultkAMin does the same with user-defined values.
        /// </summary>
        public float SelectedTotalSymMinkA
        {
            get
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    return TotalSym3PhasekAMin;
                }
                else
                {
                    return TotalSymLGkAMin;
                }
            }
        }

        public float UDGroundkAMin
        {
            get
            {
                return UDGroundkAMinValue;
            }
            set
            {
                UDGroundkAMinValue = value;
            }
        }

        public float UDPhasekAMin
        {
            get
            {
                return UDPhasekAMinValue;
            }
            set
            {
                UDPhasekAMinValue = value;
            }
        }

        public float SelectedUDFaultkAMin
        {
            get
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    return UDPhasekAMin;
                }
                else
                {
                    return UDGroundkAMin;
                }
            }
        }

        /// <summary>
        /// Ignores FaultArrowType. It selects or deselects the whole element, and adds it to the
        /// graph selection only when selecting.
        /// </summary>
        internal override void SelectFaultArrowCurves(FaultArrowKind FaultArrowType, bool Value)
        {
            Selected = Value;
            if (Value && Graph != null)
            {
                Graph.Selection.Add(this);
            }
        }

        /// <summary>
        /// Passes the draw state only to arrows that are present and enabled.
        /// </summary>
        internal override SelectionState SelectionDrawState
        {
            set
            {
                base.SelectionDrawState = value;

                foreach (CFaultArrow arrow in FaultArrows)
                {
                    if (PresentAndEnabled(arrow))
                    {
                        arrow.SelectionDrawState = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets one flag on both curves so they always share the same UseCurve state.
        /// </summary>
        public void SetTripCurvesFlag(bool pFlag)
        {
            this.MinimumTripCurve.UseCurve = pFlag;
            this.MaximumTripCurve.UseCurve = pFlag;
        }

        /// <summary>
        /// Acts only when auto star through-fault amps are in use. The factor is downstream amps
        /// over phase amps when both are valid, and UnknownValue otherwise; for example, 2000 and
        /// 8000 give 0.25. The fault type is then forced to Phase.
        /// </summary>
        internal override void SetAutoStarShiftFactor(float DownstreamAmps, float Amps3I0, float AmpsPh)
        {
            if (UseAutoStarThroughFaultAmps)
            {
                float newFactor = UnknownValue;
                if (CMathLib.ValidLogFloat(DownstreamAmps)  && CMathLib.ValidLogFloat(AmpsPh))
                {
                    newFactor = DownstreamAmps / AmpsPh;
                }

                this.AutoShiftFactor = newFactor;
                AutoStarFaultType = CoordinationFaultEnum.Phase;
            }
        }

        /// <summary>
        /// Maximum currents are chosen by SystemCalculated and SymmetricalRmsFlag, while minimum
        /// currents always come from the symmetrical or user-defined minimum fields. All are then
        /// multiplied by 1000, so 12.5 kA becomes 12500.
        /// </summary>
        protected virtual void UpdateShortCircuitCurrent()
        {
            float XValue = 0f;
            float YValue = 0f;
            float YMin = 0f;
            FaultSide2 nOffset = default(FaultSide2);
            FaultSide2 nOffsetMin = default(FaultSide2);
            float shortCircuitCurrentMin = 0f;
            float shortCircuitCurrentFaultMin = 0f;

            if (SystemCalculated)
            {
                if (this.SymmetricalRmsFlag)
                {
                    XValue = this.Kxy;
                    YValue = TotalSym3PhasekA;
                    YMin = TotalSymLGkA;
                    nOffset = FaultSide2.Symmetrical3PhaseFaultArrowsOffset;
                }
                else
                {
                    XValue = this.Kxx;
                    YValue = TotalAsym3PhasekA;
                    YMin = TotalAsymLGkA;
                    nOffset = FaultSide2.Asymmetrical3PhaseFaultArrowsOffset;
                }

                shortCircuitCurrentFaultMin = TotalSym3PhasekAMin;
                shortCircuitCurrentMin = TotalSymLGkAMin;

                nOffsetMin = FaultSide2.Symmetrical3PhaseFaultArrowsOffset;
            }
            else
            {
                XValue = this.UDkxy;
                YValue = UDPhasekA;
                YMin = UDGroundkA;
                shortCircuitCurrentFaultMin = UDPhasekAMin;
                shortCircuitCurrentMin = UDGroundkAMin;
            }

            XValue *= 1000;
            YValue *= 1000;
            YMin *= 1000;
            shortCircuitCurrentFaultMin *= 1000;
            shortCircuitCurrentMin *= 1000;
            
            // This also sets each arrow's RawVoltage before its current is assigned below.
            UpdateClippingVoltages();

            // Auto star through-fault amps override the maximum currents after the scaling, so
            // they are not multiplied by 1000. For ground faults, both the 3-phase and the ground
            // arrow get the ground through-fault amps.
            if (UseAutoStarThroughFaultAmps)
            {
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    YValue = m_MaxThroughFaultAmps;
                }
                else
                {
                    YValue = m_MaxThroughFaultAmpsGrd;
                    YMin = m_MaxThroughFaultAmpsGrd;
                }
            }
            
            // The four named arrows are used only when the array is non-empty, and each gets its
            // current and offset type whatever its Enabled state.
            if (0 < this.FaultArrows.Length)
            {
                FaultArrow3PhaseCurve.CurrentValue = YValue;
                FaultArrow3PhaseCurve.SetFaultValueType(nOffset);

                FaultArrowLGCurve.CurrentValue = YMin;
                FaultArrowLGCurve.SetFaultValueType(nOffset);

                FaultArrow3PhaseMinCurve.CurrentValue = shortCircuitCurrentFaultMin;
                FaultArrow3PhaseMinCurve.SetFaultValueType(nOffsetMin);

                FaultArrowLGMinCurve.CurrentValue = shortCircuitCurrentMin;
                FaultArrowLGMinCurve.SetFaultValueType(nOffsetMin);

                XValue = 0;

                // ShortCircuitCurrent comes from the arrow that matches the coordination fault
                // type. It stays 0 when that arrow is disabled and through-fault amps are not in
                // use.
                if (CoordinationFault == CoordinationFaultEnum.Phase)
                {
                    if ((FaultArrow3PhaseCurve.m_Enabled) || UseAutoStarThroughFaultAmps)
                    {
                        XValue = FaultArrow3PhaseCurve.ShortCircuitCurrent;
                    }
                }
                else
                {
                    if ((FaultArrowLGCurve.m_Enabled) || UseAutoStarThroughFaultAmps)
                    {
                        XValue = FaultArrowLGCurve.ShortCircuitCurrent;
                    }
                }

                ShortCircuitCurrent = XValue;
            }
        }

        /// <summary>
        /// When descending, both curve paths are rebuilt and the minimum path is reversed before
        /// being joined to the maximum path. m_Path is then rebuilt from the current curve paths,
        /// each of which must have at least two points to count.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            if (bDescend)
            {
                MinimumTripCurve.UpdatePath(ptOffset, bDescend);
                MinimumTripCurve.Path.Reverse();
                MaximumTripCurve.UpdatePath(ptOffset, bDescend);
            }

            m_Path.Reset();

            bool bHaveValidMin = (MinimumTripCurve.GraphicsPoints != null && MinimumTripCurve.Path.PointCount > 1);
            bool bHaveValidMax = (MaximumTripCurve.GraphicsPoints != null && MaximumTripCurve.Path.PointCount > 1);

            if (bHaveValidMin)
            {
                m_Path.AddPath(MinimumTripCurve.Path, true);
                if (bHaveValidMax)
                {
                    PointF min = MinimumTripCurve.GraphicsPoints[0];
                    PointF max = MaximumTripCurve.GraphicsPoints[0];

                    // Adds a vertical edge when the first maximum point sits higher on screen
                    // (smaller rounded Y) than the first minimum point and their X values differ.
                    // For example, min (100,300) and max (120,250) add a line from (100,300) to
                    // (100,250).
                    if (Math.Round(max.Y) < Math.Round(min.Y) && !CMathLib.FloatEqual(max.X, min.X))
                    {
                        m_Path.AddLine(min, new PointF(min.X, max.Y));
                    }
                }
            }

            if (bHaveValidMax)
            {
                m_Path.AddPath(MaximumTripCurve.Path, true);
                if (bHaveValidMin)
                {
                    PointF min = MinimumTripCurve.GraphicsPoints[MinimumTripCurve.GraphicsPoints.Length - 1];
                    PointF max = MaximumTripCurve.GraphicsPoints[MaximumTripCurve.GraphicsPoints.Length - 1];

                    // At the last points, the vertical edge is drawn at the maximum's X down to
                    // the minimum's Y, and only when the maximum X is greater than the minimum X.
                    if (Math.Round(max.Y) < Math.Round(min.Y) && !CMathLib.FloatLE(max.X, min.X))
                    {
                        m_Path.AddLine(max, new PointF(max.X, min.Y));
                    }
                }
            }
        }

        /// <summary>
        /// Non-temporary elements reload base voltage and the six system-calculated kA values from
        /// the project, with -1 as the default passed. The BasekV setter also updates
        /// BaseVoltagekV, and user-defined values are left unchanged.
        /// </summary>
        internal override void UpdateShortCircuitValues()
        {
            if (!Temporary)
            {
                BasekV = GetProjectValue(base.DBID, "BasekV", -1f);

                TotalAsym3PhasekA = GetProjectValue(base.DBID, "TotalAsym3PhasekA", -1f);
                TotalAsymLGkA = GetProjectValue(base.DBID, "TotalAsymLGkA", -1f);
                TotalSym3PhasekA = GetProjectValue(base.DBID, "TotalSym3PhasekA", -1f);
                TotalSymLGkA = GetProjectValue(base.DBID, "TotalSymLGkA", -1f);
                TotalSym3PhasekAMin = GetProjectValue(base.DBID, "TotalSym3PhasekAMin", -1f);
                TotalSymLGkAMin = GetProjectValue(base.DBID, "TotalSymLGkAMin", -1f);
            }
        }

        /// <summary>
        /// The reference kV is multiplied by 1000 when positive. System-calculated elements use
        /// base kV times 1000 for the arrows, and other elements use that reference value; in auto
        /// star mode a valid AutoShiftkV overrides both. For example, a base of 13.8 kV gives
        /// arrows 13800 and clipping 13.8, while the element's own RawVoltage takes the reference
        /// value.
        /// </summary>
        protected void UpdateClippingVoltages()
        {
            float refkv1 = GetDeviceReferenceVoltage();

            if (0 < refkv1)
            {
                refkv1 *= 1000;
            }

            float reverseTransformationRatio = SystemCalculated ? this.BaseVoltagekV * 1000 : refkv1;
            float reverseTransformationRatioKV = reverseTransformationRatio / 1000;
            if (this.AutoStarGraphMode)
            {
                if (CMathLib.ValidLogFloat(this.AutoShiftkV))
                {
                    reverseTransformationRatio = this.AutoShiftkV * 1000;
                    refkv1 = reverseTransformationRatio;
                    reverseTransformationRatioKV = this.AutoShiftkV;
                }
            }
            this.MinimumTripCurve.ClippingBasekV = reverseTransformationRatioKV;
            this.MaximumTripCurve.ClippingBasekV = reverseTransformationRatioKV;
            this.ClippingBasekV = reverseTransformationRatioKV;

            for (int i = 0; i < this.FaultArrows.Length; i++)
            {
                this.FaultArrows[i].RawVoltage = reverseTransformationRatio;
            }

            RawVoltage = refkv1;
        }

        /// <summary>
        /// Relabels the two 3-phase arrows with single-phase or 3-phase ids. It then sets UseCurve
        /// on every other non-null arrow: on for single phase and off otherwise. Nothing beyond the
        /// base happens when either 3-phase arrow is null.
        /// </summary>
        public override void SetPhaseGroup(IOneLineHost OwnerCallBack)
        {
            base.SetPhaseGroup(OwnerCallBack);

            if (FaultArrow3PhaseCurve == null || FaultArrow3PhaseMinCurve == null)
            {
                return;
            }

            if (this.SinglePhase)
            {
                FaultArrow3PhaseCurve.SetFaultId(ResourceText.GetText("LordelinGr_1P"));
                FaultArrow3PhaseMinCurve.SetFaultId(ResourceText.GetText("LordelinGr_1P_Min"));

                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    if (FaultArrows[i] != null && FaultArrow3PhaseCurve != FaultArrows[i] && FaultArrow3PhaseMinCurve != FaultArrows[i])
                    {
                        FaultArrows[i].UseCurve(true);
                    }
                }
            }
            else
            {
                FaultArrow3PhaseCurve.SetFaultId(ResourceText.GetText("P1"));
                FaultArrow3PhaseMinCurve.SetFaultId(ResourceText.GetText("P_Min"));

                for (int i = 0; i < FaultArrows.Length; i++)
                {
                    if (FaultArrows[i] != null && FaultArrow3PhaseCurve != FaultArrows[i] && FaultArrow3PhaseMinCurve != FaultArrows[i])
                    {
                        FaultArrows[i].UseCurve(false);
                    }
                }
            }
        }
    }
}
