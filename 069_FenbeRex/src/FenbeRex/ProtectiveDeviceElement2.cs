/*
 * Implements a chart element for a protective device by combining a phase trip device, a ground
 * trip device and an array of fault arrows under one parent, and forwarding most drawing,
 * hit-testing, moving, labelling and range queries to whichever of these exist and are enabled.
 * Subclasses supply the two trip devices and the fault arrows, and fields here hold the
 * short-circuit and voltage values. ApplyOLElementData refreshes the short-circuit values and then
 * runs UpdateVoltage, which passes reference and fault voltages down to the trip devices and
 * arrows before they are drawn. Index-based lookups assume a fixed order of phase device, ground
 * device, then fault arrows.
 */
using RenvaRex;
using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using LorraTix;

namespace FenbeRex 
{
    /// <summary>
    /// Base for protective-device elements whose curves live in two child trip devices; members
    /// here test a device for null before use, so either one may be absent.
    /// </summary>
    public abstract class ProtectiveDeviceElement2 : CGraphElement
	{
		#region Constructor

        public ProtectiveDeviceElement2(CGraphElementProperties Properties) : base(Properties)
        {
            // The selection outline is built with the winding fill rule, so overlapping subpaths
            // fill as one solid area instead of leaving holes where they cross.
            m_SelectPath = new GraphicsPath();
            m_SelectPath.FillMode = FillMode.Winding;
        }

		#endregion // Constructor

        #region ICloneable Members

        internal override Object Clone()
        {
            return null;
        }

        /// <summary>
        /// Copies base data, the fault type, the arrow state and every short-circuit and voltage
        /// field from Source. Arrows are copied pairwise only up to the shorter of the two arrow
        /// arrays, so if this element has more arrows than Source the extra ones keep their state.
        /// The trip device references are not reassigned here.
        /// </summary>
        internal void CopyFrom(ProtectiveDeviceElement2 Source)
        {
            base.Copy(Source);

            this.faultTypeValue = Source.faultTypeValue;
            for (int i1 = 0; i1 < this.faultArrows.Length && i1 < Source.faultArrows.Length; i1++)
            {
                this.faultArrows[i1].CopyFrom(Source.faultArrows[i1]);
            }

            this.symRms = Source.symRms;
            this.totalAsym3PhasekAValue = Source.totalAsym3PhasekAValue;
            this.totalSym3PhasekAValue = Source.totalSym3PhasekAValue;
            this.udPhasekAValue = Source.udPhasekAValue;
            this.referenceValueD = Source.referenceValueD;
            this.basekVValue = Source.basekVValue;
            this.udBasekVValue = Source.udBasekVValue;
            this.totalSym3PhasekAMinValue = Source.totalSym3PhasekAMinValue;
            this.udPhasekAMinValue = Source.udPhasekAMinValue;
            this.shortCircuitOffsetI = Source.shortCircuitOffsetI;
        }
        
        /// <summary>
        /// Uses the full field copy only when Other is also a protective device element; any other
        /// element type gets only the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is ProtectiveDeviceElement2)
            {
                this.CopyFrom((ProtectiveDeviceElement2)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        #endregion // ICloneable Members

        #region New Methods

        /// <summary>
        /// Each enabled trip device adds its own point text under a fixed caption, "Phase" or
        /// "Ground", and the Comment argument is not passed on.
        /// </summary>
        internal override void AddPointText(String Comment, float[] Times, System.Text.StringBuilder[] sb)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled)
            {
                PhTripDevice.AddPointText("Phase", Times, sb);
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled)
            {
                GrdTripDevice.AddPointText("Ground", Times, sb);
            }
        }
        /// <summary>
        /// A trip device joins the integrated curve only if it is present, enabled and in service.
        /// All fault arrows are then added whatever their enabled state.
        /// </summary>
        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            if (PresentAndEnabled(PhTripDevice) && PhTripDevice.IsInService)
                PhTripDevice.AddToIntegratedCurve(Shape);
            if (PresentAndEnabled(GrdTripDevice) && GrdTripDevice.IsInService)
                GrdTripDevice.AddToIntegratedCurve(Shape);
            for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                Shape.AddFaultArrows(faultArrows[i1]);
            }
        }
        /// <summary>
        /// The phase device is applied first. The ground device is applied only when the phase
        /// device reported a change or does not exist, and its result then becomes the return
        /// value. For example, if the phase device returns true and the ground device returns
        /// false, the method returns false.
        /// </summary>
        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        {
            bool Changed = false;
            if (PhTripDevice != null)
                Changed = PhTripDevice.ApplyLibraryData(StarOwner);
            if (Changed == true || PhTripDevice == null)
            {
                if (GrdTripDevice != null)
                    Changed = GrdTripDevice.ApplyLibraryData(StarOwner);
            }
            return Changed;

        }

        /// <summary>
        /// Short-circuit values and then voltages are refreshed before the trip devices see the
        /// one-line data, so the trip devices work with the current RawVoltage and ClippingBasekV.
        /// The devices' results are combined in the same way as in ApplyLibraryData.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            bool Changed = false;

            this.UpdateShortCircuitValues();
            this.UpdateVoltage();

            if (PhTripDevice != null)
            {
                Changed = PhTripDevice.ApplyOLElementData(StarOwner);
            }
            if (Changed == true || PhTripDevice == null)
            {
                if (GrdTripDevice != null)
                {
                    Changed = GrdTripDevice.ApplyOLElementData(StarOwner);
                }
            }

            return Changed;

        }
        /// <summary>
        /// After the base update, each fault arrow gets this element's own properties, not
        /// ParentProps, so arrows follow the colours this element has just taken on.
        /// </summary>
        internal override void ApplyColorChange(CGraphElementProperties ParentProps)
        {
            base.ApplyColorChange(ParentProps);

            if (faultArrows != null)
                for (int i1 = 0; i1 < faultArrows.Length; i1++)
                {
                    faultArrows[i1].ApplyColorChange(m_Properties);
                }
        }
        internal override void ApplyPropertyChanges()
        {
            base.ApplyPropertyChanges();

            if (faultArrows != null)
                for (int i1 = 0; i1 < faultArrows.Length; i1++)
                {
                    faultArrows[i1].ApplyPropertyChanges();
                }
        }
        /// <summary>
        /// Pairs phase with phase and ground with ground. When Other is not a protective device
        /// element, each existing trip device receives null instead.
        /// </summary>
        internal override void ApplyTemporaryProperties(CGraphElement Other)
        {
            ProtectiveDeviceElement2 Co = Other as ProtectiveDeviceElement2;
            if (Co != null)
            {
                if (PhTripDevice != null)
                {
                    PhTripDevice.ApplyTemporaryProperties(Co.PhTripDevice);
                }
                if (GrdTripDevice != null)
                {
                    GrdTripDevice.ApplyTemporaryProperties(Co.GrdTripDevice);
                }
            }
            else
            {
                if (PhTripDevice != null)
                {
                    PhTripDevice.ApplyTemporaryProperties(null);
                }
                if (GrdTripDevice != null)
                {
                    GrdTripDevice.ApplyTemporaryProperties(null);
                }
            }
        }
        #endregion // New Methods

        /// <summary>
        /// Setting the factor also pushes the same value to every fault arrow, so the arrows shift
        /// together with the device curves.
        /// </summary>
        public override Single AutoShiftFactor
        {
            get
            {
                return base.AutoShiftFactor;
            }
            set
            {
                base.AutoShiftFactor = value;

                foreach (CFaultArrow Arrow in this.faultArrows)
                    Arrow.AutoShiftFactor = value;
            }
        }

        [Editable]
        public override float BasekV
        {
            get
            {
                return base.BasekV;
            }
            // The value is kept in basekVValue before it reaches the base, because GetReferenceKv
            // and UpdateVoltage read that field.
            set
            {
                this.basekVValue = value;

                base.BasekV = this.basekVValue;
            }
        }
 
        /// <summary>
        /// While a blocker is attached nothing is recalculated and the blocker is only marked
        /// blocked. Otherwise the two fixed fault arrows, the enabled trip devices and the
        /// selection size handles recalculate in that order, and then the label strings are
        /// refreshed if allowed.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, Boolean bUpdateChainLimits)
        {
            ElementBlocker blocker = this.Blocker;
            if (blocker == null)
            {
                if (this.faultArrow3Phase != null)
                    this.faultArrow3Phase.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                if (this.faultArrow3PhaseMin != null)
                this.faultArrow3PhaseMin.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                if (this.PhTripDevice != null && this.PhTripDevice.Enabled == true)
                {
                    this.PhTripDevice.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                }
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    this.GrdTripDevice.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                }
                if (m_SelectionSizes != null)
                {
                    for (int i1 = 0; i1 < m_SelectionSizes.Length; i1++)
                    {
                        m_SelectionSizes[i1].CalculateDataPoints(ptOffset, bUpdateChainLimits);
                    }
                }
                if (AllowLabelUpdate())
                {
                    m_Label.UpdateStrings();
                }
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }
        /// <summary>
        /// Clears the flag on this element and on both trip devices, whether or not they are
        /// enabled, so a device that is currently disabled does not keep a stale flag.
        /// </summary>
        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            BaseClearDisabledBy(Flag);
            if (PhTripDevice != null)
            {
                PhTripDevice.ClearDisabledBy(Flag);
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.ClearDisabledBy(Flag);
            }
        }
        /// <summary>
        /// Sets the flag on this element and then on both trip devices, whether or not they are
        /// enabled, in the same way that ClearDisabledBy clears it.
        /// </summary>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            BaseSetDisabledBy(Flag);
            if (PhTripDevice != null)
            {
                PhTripDevice.SetDisabledBy(Flag);
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.SetDisabledBy(Flag);
            }
        }
        /// <summary>
        /// When e is also a protective device element, each enabled local trip device is linked to
        /// the matching device of e, phase to phase and ground to ground.
        /// </summary>
        internal override void ConnectPropertyValueChangedDelegate(CGraphElement e)
        {
            base.ConnectPropertyValueChangedDelegate(e);
            if (e is ProtectiveDeviceElement2)
            {
                ProtectiveDeviceElement2 Other = e as ProtectiveDeviceElement2;
                if (PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    PhTripDevice.ConnectPropertyValueChangedDelegate(Other.PhTripDevice);
                }
                if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
                {
                    GrdTripDevice.ConnectPropertyValueChangedDelegate(Other.GrdTripDevice);
                }
            }
        }
        /// <summary>
        /// Builds a new list through the single-argument overload, so the result holds the trip
        /// elements of the phase device followed by those of the ground device. The index and DBID
        /// arguments do not change the result.
        /// </summary>
        internal override System.Collections.ArrayList GetTripElements(Int32 Index1, Int32 Index2, DBID cdDBID)
        {
            System.Collections.ArrayList Temp = new System.Collections.ArrayList();
            GetTripElements(Temp);
            return Temp;
        }
        internal override void GetTripElements(System.Collections.ArrayList List)
        {
            if (PhTripDevice != null)
            {
                PhTripDevice.GetTripElements(List);
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.GetTripElements(List);
            }
        }
        /// <summary>
        /// Indices follow the order of GetSubElements: 0 for the phase device, 1 for the ground
        /// device, and arrow i at i + 2. For example, the third arrow (i1 = 2) returns 4. An object
        /// that matches none of these returns -1.
        /// </summary>
        internal override Int32 IndexOf(CGraphElement Object)
        {
            if ((Object as CGraphElement) == PhTripDevice)
            {
                return 0;
            }
            if ((Object as CGraphElement) == GrdTripDevice)
            {
                return 1;
            }
            if (faultArrows != null)
            {
                for (Int32 i1 = 0; i1 < faultArrows.Length; i1++)
                {
                    if ((Object as CGraphElement) == faultArrows[i1])
                    {
                        return i1 + 2;
                    }
                }
            }
            return -1;
        }

        public bool SymRMS
        {
            get
            {
                return this.symRms;
            }
            set
            {
                this.symRms = value;
            }
        }

        /// <summary>
        /// With system-calculated data the value depends on symRms: true selects the symmetrical
        /// total and false the asymmetrical total. Otherwise the user-defined value is returned.
        /// For example, with SystemCalculated true, symRms false and asymmetrical total 12.5, the
        /// getter returns 12.5.
        /// </summary>
        [PropertyFlag]
        public Single ThreePhasekA
        {
            get
            {
                if (SystemCalculated)
                {
                    if (this.symRms)
                    {
                        return this.totalSym3PhasekAValue;
                    }
                    else
                    {
                        return this.totalAsym3PhasekAValue;
                    }
                }
                else
                {
                    return this.udPhasekAValue;
                }
            }
        }
        /// <summary>
        /// Chooses its value by the same rules as ThreePhasekA, so the two always read the same
        /// number.
        /// </summary>
        [Editable]
        public Single PhasekA
        {
            get
            {
                if (SystemCalculated)
                {
                    if (this.symRms)
                    {
                        return this.totalSym3PhasekAValue;
                    }
                    else
                    {
                        return this.totalAsym3PhasekAValue;
                    }
                }
                else
                {
                    return this.udPhasekAValue;
                }
            }
        }
        public Single TotalAsym3PhasekA
        {
            get
            {
                return this.totalAsym3PhasekAValue;
            }
            set
            {
                this.totalAsym3PhasekAValue = value;
            }
        }
        public Single TotalSym3PhasekA
        {
            get
            {
                return this.totalSym3PhasekAValue;
            }
            set
            {
                this.totalSym3PhasekAValue = value;
            }
        }

        /// <summary>
        /// Overrides the base to read and write udBasekVValue only; this field is one of the inputs
        /// to GetReferenceKv.
        /// </summary>
        public override Single UDBasekV
        {
            get
            {
                return this.udBasekVValue;
            }
            set
            {
                this.udBasekVValue = value;
            }
        }
        public Single UDPhasekA
        {
            get
            {
                return this.udPhasekAValue;
            }
            set
            {
                this.udPhasekAValue = value;
            }
        }
        public Single TotalSym3PhasekAMin
        {
            get
            {
                return this.totalSym3PhasekAMinValue;
            }
            set
            {
                this.totalSym3PhasekAMinValue = value;
            }
        }
        public Single UDPhasekAMin
        {
            get
            {
                return this.udPhasekAMinValue;
            }
            set
            {
                this.udPhasekAMinValue = value;
            }
        }
        /// <summary>
        /// Collects the AutoStar curves from the phase device and then from the ground device into
        /// a typed list.
        /// </summary>
        internal override void GetAutoStarTripElements(System.Collections.Generic.List<IAutoStarPdCurve> List)
        {
            if (PhTripDevice != null)
            {
                PhTripDevice.GetAutoStarTripElements(List);
            }

            if (GrdTripDevice != null)
            {
                GrdTripDevice.GetAutoStarTripElements(List);
            }
        }

        /// <summary>
        /// Same collection as the typed overload, into an untyped list.
        /// </summary>
        internal override void GetAutoStarTripElements(System.Collections.ArrayList List)
        {
            if (PhTripDevice != null)
                PhTripDevice.GetAutoStarTripElements(List);

            if (GrdTripDevice != null)
                GrdTripDevice.GetAutoStarTripElements(List);
        }

        /// <summary>
        /// Resolves the device reference voltage from this element's DBID together with the stored
        /// base kV and user-defined base kV; UpdateVoltage starts from this value.
        /// </summary>
        internal Single GetReferenceKv()
        {
            return GetDeviceReferencekV(this.DBID, this.basekVValue, this.udBasekVValue);
        }

        /// <summary>
        /// Lists the trip devices that are Available, whether or not they are enabled. The fault
        /// arrows are not included, unlike GetEnabledCurves.
        /// </summary>
        internal override void GetElementCurves(System.Collections.ArrayList List)
        {
            if (this.PhTripDevice != null && this.PhTripDevice.Available)
            {
                List.Add(this.PhTripDevice);
            }
            if (this.GrdTripDevice != null && this.GrdTripDevice.Available)
            {
                List.Add(this.GrdTripDevice);
            }

        }

        /// <summary>
        /// Lists enabled trip devices first and then the two fixed fault arrows if present and
        /// enabled. The rest of the faultArrows array is not added here.
        /// </summary>
        internal override void GetEnabledCurves(System.Collections.ArrayList List)
        {
            if (this.PhTripDevice != null && this.PhTripDevice.Enabled)
            {
                List.Add(this.PhTripDevice);
            }
            if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled)
            {
                List.Add(this.GrdTripDevice);
            }

            if (CGraphElement.PresentAndEnabled(this.faultArrow3Phase))
            {
                List.Add(this.faultArrow3Phase);
            }
            if (CGraphElement.PresentAndEnabled(this.faultArrow3PhaseMin))
            {
                List.Add(this.faultArrow3PhaseMin);
            }
        }

        /// <summary>
        /// Reads the measured Y value at XValue from each enabled device's second curve, treating a
        /// result that is not a valid log float as unknown, and returns the larger of the two.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            float Y = CGraphElement.UnknownValue;
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = PhTripDevice as CompositeGraphElement;
                Y = ((GraphElementGroup)pd.GetSecondCurve()).GetMeasuredYValue(XValue);
                if (CMathLib.ValidLogFloat(Y) == false)
                {
                    Y = CGraphElement.UnknownValue;
                }
            }
            Single Y2 = CGraphElement.UnknownValue;
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = GrdTripDevice as CompositeGraphElement;
                Y2 = ((GraphElementGroup)pd.GetSecondCurve()).GetMeasuredYValue(XValue);
                if (CMathLib.ValidLogFloat(Y2) == false)
                {
                    Y2 = CGraphElement.UnknownValue;
                }
            }
            return Math.Max(Y, Y2);
        }
        /// <summary>
        /// Takes the measured Y value from each enabled device's first present and enabled child.
        /// If neither value is a valid log float the result is unknown. If only one is valid it is
        /// used for both, so the minimum equals it. For example, phase 0.5 and ground invalid gives
        /// Result2 = 0.5 and a return of 0.5.
        /// </summary>
        internal override float GetMinYValue(float XValue)
        {
            float Result = CGraphElement.UnknownValue;
            if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = PhTripDevice as CompositeGraphElement;
                Result = ((GraphElementGroup)pd.AnyChildPresentAndEnabled()).GetMeasuredYValue(XValue);
            }
            Single Result2 = CGraphElement.UnknownValue;
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = GrdTripDevice as CompositeGraphElement;
                Result2 = ((GraphElementGroup)pd.AnyChildPresentAndEnabled()).GetMeasuredYValue(XValue);
            }
            if (CMathLib.ValidLogFloat(Result) == false)
            {
                if (CMathLib.ValidLogFloat(Result2) == false)
                {
                    return CGraphElement.UnknownValue;
                }
                else
                {
                    Result = Result2;
                }
            }
            if (CMathLib.ValidLogFloat(Result2) == false)
            {
                Result2 = Result;
            }
            return Math.Min(Result, Result2);
        }
        /// <summary>
        /// Like the plain overload but also reports the modifier and condition of the winning
        /// curve. If both values are invalid, Modifier and Condition are left unchanged and the
        /// result is unknown. If only one is valid it wins. If both are valid, FloatGE decides, so
        /// a tie goes to the phase device.
        /// </summary>
        internal override float GetMaxYValue(float XValue, ref String Modifier, ref String Condition)
        {
            float Y = CGraphElement.UnknownValue;
            string Mod1 = String.Empty, Cond1 = String.Empty;
            if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = PhTripDevice as CompositeGraphElement;
                Y = pd.GetSecondCurve().GetMaxYValue(XValue, ref Mod1, ref Cond1);
            }
            Single Y2 = CGraphElement.UnknownValue;
            String Mod2 = String.Empty, Cond2 = String.Empty;
            if (this.GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = GrdTripDevice as CompositeGraphElement;
                Y2 = pd.GetSecondCurve().GetMaxYValue(XValue, ref Mod2, ref Cond2);
            }
            if (CMathLib.ValidLogFloat(Y) == false)
            {
                if (CMathLib.ValidLogFloat(Y2) == false)
                {
                    return CGraphElement.UnknownValue;
                }
                else
                {
                    Modifier = Mod2;
                    Condition = Cond2;
                    return Y2;
                }
            }
            if (CMathLib.ValidLogFloat(Y2) == false)
            {
                Modifier = Mod1;
                Condition = Cond1;
                return Y;
            }
            else
            {
                if (CMathLib.FloatGE(Y, Y2) == true)
                {
                    Modifier = Mod1;
                    Condition = Cond1;
                    return Y;
                }
                else
                {
                    Modifier = Mod2;
                    Condition = Cond2;
                    return Y2;
                }
            }

        }
        /// <summary>
        /// The minimum counterpart, using each device's first present and enabled child. A tie
        /// under FloatLE goes to the phase device, for example Y = Y2 = 0.2 returns the phase
        /// modifier and condition. When both values are invalid, Modifier and Condition are left
        /// unchanged.
        /// </summary>
        internal override float GetMinYValue(float XValue, ref String Modifier, ref String Condition)
        {
            float Y = CGraphElement.UnknownValue;
            string Mod1 = String.Empty, Cond1 = String.Empty;
            if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = PhTripDevice as CompositeGraphElement;
                Y = pd.AnyChildPresentAndEnabled().GetMinYValue(XValue, ref Mod1, ref Cond1);
            }
            Single Y2 = CGraphElement.UnknownValue;
            String Mod2 = String.Empty, Cond2 = String.Empty;
            if (this.GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                CompositeGraphElement pd = GrdTripDevice as CompositeGraphElement;
                Y2 = pd.AnyChildPresentAndEnabled().GetMinYValue(XValue, ref Mod2, ref Cond2);
            }
            if (CMathLib.ValidLogFloat(Y) == false)
            {
                if (CMathLib.ValidLogFloat(Y2) == false)
                {
                    return CGraphElement.UnknownValue;
                }
                else
                {
                    Modifier = Mod2;
                    Condition = Cond2;
                    return Y2;
                }
            }
            if (CMathLib.ValidLogFloat(Y2) == false)
            {
                Modifier = Mod1;
                Condition = Cond1;
                return Y;
            }
            else
            {
                if (CMathLib.FloatLE(Y, Y2) == true)
                {
                    Modifier = Mod1;
                    Condition = Cond1;
                    return Y;
                }
                else
                {
                    Modifier = Mod2;
                    Condition = Cond2;
                    return Y2;
                }
            }
        }

        [PropertyFlag]
        public override UInt32 IID
        {
            get
            {
                return base.IID;
            }
            // base.IID is set first, so the trip devices are given the DBID as it stands after the
            // base setter has run.
            set
            {
                base.IID = value;

                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.Properties.m_DBID = this.DBID;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.Properties.m_DBID = this.DBID;
                }
            }
        }

        [Editable]
        public override string Manufacturer
        {
            // The phase device's manufacturer takes precedence; the ground device answers only
            // when there is no phase device, and the result is empty when neither exists.
            get
            {
                if (this.PhTripDevice != null)
                {
                    return this.PhTripDevice.Manufacturer;
                }
                if (this.GrdTripDevice != null)
                {
                    return this.GrdTripDevice.Manufacturer;
                }
                return string.Empty;
            }
            // Writing sets the same manufacturer on both devices so they stay in step.
            set
            {
                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.Manufacturer = value;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.Manufacturer = value;
                }
            }

        }
        internal override float MaximumMeasurementXValue
        {
            // Range queries prefer the enabled ground device over the phase device, which is the
            // reverse of ContextMenu and HitTest. With neither enabled, the measurement limits
            // fall back to the base value.
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MaximumMeasurementXValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MaximumMeasurementXValue;
                }
                return base.MaximumMeasurementXValue;
            }
        }
        /// <summary>
        /// Same ground-first preference, but with neither device enabled the result is UnknownValue
        /// rather than the base value.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MaximumXValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MaximumXValue;
                }
                return UnknownValue;
            }
        }
        /// <summary>
        /// Ground-first as above, falling back to the base value when neither device is enabled.
        /// </summary>
        internal override float MinimumMeasurementXValue
        {
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MinimumMeasurementXValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MinimumMeasurementXValue;
                }
                return base.MinimumMeasurementXValue;
            }
        }
        /// <summary>
        /// Ground-first, with UnknownValue when neither device is enabled.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MinimumXValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MinimumXValue;
                }
                return UnknownValue;
            }
        }
        /// <summary>
        /// Ground-first, with UnknownValue when neither device is enabled.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MaximumYValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MaximumYValue;
                }
                return UnknownValue;
            }

        }
        /// <summary>
        /// Ground-first, with UnknownValue when neither device is enabled.
        /// </summary>
        internal override float MinimumYValue
        {
            get
            {
                if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled == true)
                {
                    return this.GrdTripDevice.MinimumYValue;
                }
                else if (this.PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    return this.PhTripDevice.MinimumYValue;
                }
                return UnknownValue;
            }
        }

        [Editable]
        public override string Model
        {
            // Read from the phase device if it exists, otherwise from the ground device; writing
            // updates both.
            get
            {
                if (this.PhTripDevice != null)
                {
                    return this.PhTripDevice.Model;
                }
                if (this.GrdTripDevice != null)
                {
                    return this.GrdTripDevice.Model;
                }
                return string.Empty;
            }
            set
            {
                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.Model = value;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.Model = value;
                }
            }

        }

        public override ContextMenu ContextMenu
        {
            // Returns the menu of the first enabled device, phase before ground, and null when
            // neither is enabled.
            get
            {
                if (PhTripDevice != null && PhTripDevice.Enabled)
                    return PhTripDevice.ContextMenu;
                if (GrdTripDevice != null && GrdTripDevice.Enabled)
                    return GrdTripDevice.ContextMenu;
                return null;
            }
        }

        /// <summary>
        /// Always false for this element, whatever state its children are in.
        /// </summary>
        public override bool ContinuousSelection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The base end-of-move runs only when selection size handles exist. Both trip devices are
        /// always told to end their move, enabled or not.
        /// </summary>
        public override void EndMove()
        {
            if (SelectionSizes != null)
            {
                base.EndMove();
            }
            if (PhTripDevice != null)
            {
                PhTripDevice.EndMove();
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.EndMove();
            }
        }

        /// <summary>
        /// Reports true only when the three-phase arrow exists and is enabled; setting has no
        /// effect when the arrow is absent.
        /// </summary>
        public bool FaultArrow3Phase
        {
            get
            {
                return CGraphElement.PresentAndEnabled(this.faultArrow3Phase);
            }
            set
            {
                if (this.faultArrow3Phase != null)
                {
                    this.faultArrow3Phase.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Same behaviour as FaultArrow3Phase, for the minimum three-phase arrow.
        /// </summary>
        public bool FaultArrow3PhaseMin
        {
            get
            {
                return CGraphElement.PresentAndEnabled(this.faultArrow3PhaseMin);
            }
            set
            {
                if (this.faultArrow3PhaseMin != null)
                {
                    this.faultArrow3PhaseMin.Enabled = value;
                }
            }
        }



        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return this.faultTypeValue;
            }
            // Stores the fault type and passes it to each existing trip device and to both fixed
            // fault arrows, so all parts show the same fault case.
            set
            {
                this.faultTypeValue = value;
                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.FaultType = value;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.FaultType = value;
                }
                this.faultArrow3Phase.FaultType = value;
                this.faultArrow3PhaseMin.FaultType = value;
            }
        }
        [Editable]
        public override String FaultCalculationType
        {
            // User-defined data gives the user-defined text. System-calculated data gives the
            // symmetrical text when symRms is set or AutoStar graph mode is on, and the
            // asymmetrical text otherwise. AutoStar mode therefore changes this label but not the
            // value chosen by PhasekA.
            get
            {

                if (SystemCalculated)
                {
                    if ((this.symRms == true) || (AutoStarGraphMode == true))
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
        /// Orders the result as phase device, ground device, then the arrows, which matches
        /// IndexOf. With no phase device the result is empty even if a ground device exists.
        /// </summary>
        public override IGraphElement[] GetSubElements()
        {
            if (PhTripDevice != null)
            {
                ArrayList AL = new ArrayList(this.faultArrows);
                AL.Insert(0, GrdTripDevice);
                AL.Insert(0, PhTripDevice);
                return AL.ToArray(typeof(IGraphElement)) as IGraphElement[];
            }
            return new IGraphElement[0];
        }
        internal override CGraphElement GetFirstChild()
        {
            if (PhTripDevice != null)
            {
                return PhTripDevice;
            }
            return null;
        }

        /// <summary>
        /// The phase device is tried first; the ground device is asked only if the phase device
        /// found no handle at pt.
        /// </summary>
        public override SizeHandleControl GetHitTestSizeHandle(Point pt)
        {
            SizeHandleControl Result = null;
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                Result = PhTripDevice.GetHitTestSizeHandle(pt);
            }
            if (Result == null && GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                Result = GrdTripDevice.GetHitTestSizeHandle(pt);
            }
            return Result;
        }

        public override ValueFormatter Graph
        {
            get
            {
                if (PhTripDevice != null)
                {
                    return PhTripDevice.Graph;
                }
                if (GrdTripDevice != null)
                {
                    return GrdTripDevice.Graph;
                }
                return null;
            }
        }

        /// <summary>
        /// Enabled fault arrows are tested before the trip devices, so an arrow lying over a curve
        /// wins. The first hit is returned and null means nothing was hit.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            IGraphElement ECAGC = null;
            if (this.faultArrows != null)
            {
                for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
                {
                    if (this.faultArrows[i1].Enabled == true)
                    {
                        ECAGC = this.faultArrows[i1].HitTest(pt);
                        if (ECAGC != null)
                        {
                            return ECAGC;
                        }
                    }
                }
            }

            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                ECAGC = PhTripDevice.HitTest(pt);
                if (ECAGC != null)
                {
                    return ECAGC;
                }
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                ECAGC = GrdTripDevice.HitTest(pt);
                if (ECAGC != null)
                {
                    return ECAGC;
                }
            }
            return null;
        }

        /// <summary>
        /// Ends the label move of only the first moving label found, checking phase, then ground,
        /// then the enabled arrows in order.
        /// </summary>
        internal override void LabelEndMove()
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true && PhTripDevice.LabelMoving == true)
            {
                PhTripDevice.LabelEndMove();
            }
            else if (GrdTripDevice != null && GrdTripDevice.Enabled == true && GrdTripDevice.LabelMoving == true)
            {
                GrdTripDevice.LabelEndMove();
            }
            else if (this.faultArrows != null)
            {
                for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
                {
                    if (this.faultArrows[i1].Enabled == true && this.faultArrows[i1].LabelMoving == true)
                    {
                        this.faultArrows[i1].LabelEndMove();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// True if any enabled part has a label in motion, checked in the same order as
        /// LabelEndMove.
        /// </summary>
        internal override bool LabelMoving
        {
            get
            {
                if (PhTripDevice != null && PhTripDevice.Enabled == true && PhTripDevice.LabelMoving == true)
                {
                    return true;
                }
                if (GrdTripDevice != null && GrdTripDevice.Enabled == true && GrdTripDevice.LabelMoving == true)
                {
                    return true;
                }
                if (this.faultArrows != null)
                {
                    for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
                    {
                        if (this.faultArrows[i1].Enabled == true && this.faultArrows[i1].LabelMoving == true)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Forwards to both trip devices whether or not they are enabled.
        /// </summary>
        internal override void LogCompletelyClippedCurves()
        {
            if (PhTripDevice != null)
            {
                PhTripDevice.LogCompletelyClippedCurves();
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.LogCompletelyClippedCurves();
            }
        }
        /// <summary>
        /// Nothing is logged when this element is not Available, or when the graph exists and its
        /// l() returns true. Otherwise both devices and then every fault arrow log their own
        /// invisible curves.
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            if (this.Available == false)
            {
                return;
            }
            if (this.Graph != null && this.Graph.l() == true)
            {
                return;
            }

            if (PhTripDevice != null)
            {
                PhTripDevice.LogInvisibleCurves();
            }
            if (GrdTripDevice != null)
            {
                GrdTripDevice.LogInvisibleCurves();
            }
            for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                this.faultArrows[i1].LogInvisibleCurves();
            }
        }

        public override bool Moving
        {
            // Only the enabled trip devices count; moving fault arrows do not make this element
            // report Moving.
            get
            {
                if (PhTripDevice != null && PhTripDevice.Enabled == true && PhTripDevice.Moving == true)
                {
                    return true;
                }
                else if (GrdTripDevice != null && GrdTripDevice.Enabled == true && GrdTripDevice.Moving == true)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The base flag is set only when selection size handles exist, but clearing to
                // false always reaches the base, so a move can be ended even without handles. The
                // value is then passed to each enabled device.
                if (SelectionSizes != null || value == false)
                {
                    base.Moving = value;
                }

                if (PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    PhTripDevice.Moving = value;
                }

                if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
                {
                    GrdTripDevice.Moving = value;
                }
            }
        }

        public override String Name
        {
            get
            {
                return base.Name;
            }
            // Writing the name also renames both trip devices so their labels and text match this
            // element.
            set
            {
                base.Name = value;

                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.Name = value;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.Name = value;
                }

            }
        }

        public override void OnEditProperties()
        {
            // Opens the property editor of one device only, preferring the enabled ground device
            // over the phase device.
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                GrdTripDevice.OnEditProperties();
            }
            else if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                PhTripDevice.OnEditProperties();
            }

        }
        /// <summary>
        /// Passes the label drag to the first enabled device, phase before ground, and returns -1
        /// when neither is enabled.
        /// </summary>
        internal override int OnLabelMoving(PointF pt)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                return PhTripDevice.OnLabelMoving(pt);
            }
            else if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                return GrdTripDevice.OnLabelMoving(pt);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Does nothing without an Owner or while SkipCalculation is set; in that case the kV
        /// mismatch check is skipped too. With a blocker attached the recalculation is deferred by
        /// marking the blocker blocked. Otherwise data points are computed first, then size handles
        /// are placed, then the labels of enabled devices are laid out, because handles and labels
        /// depend on the new points.
        /// </summary>
        public override void OnLayoutChanged()
        {
            if (Owner != null)
            {
                if (SkipCalculation)
                {
                    return;
                }

                ElementBlocker blocker = this.Blocker;
                if (blocker == null)
                {
                    Size sOffset = StdOffset;

                    CalculateDataPoints(sOffset, true);
                    UpdateSizeHandleLocations(sOffset);

                    if (PhTripDevice != null && PhTripDevice.Enabled == true && PhTripDevice.Label != null)
                    {
                        PhTripDevice.Label.OnLayoutChanged();
                    }

                    if (GrdTripDevice != null && GrdTripDevice.Enabled == true && GrdTripDevice.Label != null)
                    {
                        GrdTripDevice.Label.OnLayoutChanged();
                    }
                }
                else
                {
                    blocker.SetBlocked(true);
                }
                CheckForMismatchedkV();
            }
        }
        /// <summary>
        /// Only a device that is enabled and already moving receives the drag, phase before ground;
        /// -1 means no device took it.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true && PhTripDevice.Moving == true)
            {
                return PhTripDevice.OnMoving(pt);
            }
            else if (GrdTripDevice != null && GrdTripDevice.Enabled == true && GrdTripDevice.Moving == true)
            {
                return GrdTripDevice.OnMoving(pt);
            }
            else
                return -1;
        }
        /// <summary>
        /// Unselected arrows are painted in a first pass and selected arrows in a second, so a
        /// selected arrow is drawn over any unselected arrow it overlaps.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            BaseOnPaint(ptOffset, g);

            if (PhTripDevice != null && PhTripDevice.Enabled)
                PhTripDevice.OnPaint(ptOffset, g);

            if (GrdTripDevice != null && GrdTripDevice.Enabled)
                GrdTripDevice.OnPaint(ptOffset, g);

            for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                if (this.faultArrows[i1].Selected == false)
                {
                    this.faultArrows[i1].OnPaint(ptOffset, g);
                }
            }

            for (int i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                if (this.faultArrows[i1].Selected == true)
                {
                    this.faultArrows[i1].OnPaint(ptOffset, g);
                }
            }
        }
        /// <summary>
        /// Labels are painted for enabled devices first and then for enabled arrows, so arrow
        /// labels are drawn over device labels.
        /// </summary>
        public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                PhTripDevice.OnPaintLabel(ptOffset, g, Order);
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                GrdTripDevice.OnPaintLabel(ptOffset, g, Order);
            }
            for (Int32 i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                if (this.faultArrows[i1].Enabled == true)
                {
                    this.faultArrows[i1].OnPaintLabel(ptOffset, g, Order);
                }
            }
        }
        /// <summary>
        /// Label backgrounds are painted in the same order as in OnPaintLabel.
        /// </summary>
        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                PhTripDevice.OnPaintLabelBackground(ptOffset, g, Order);
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                GrdTripDevice.OnPaintLabelBackground(ptOffset, g, Order);
            }
            for (Int32 i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                if (this.faultArrows[i1].Enabled == true)
                {
                    this.faultArrows[i1].OnPaintLabelBackground(ptOffset, g, Order);
                }
            }
        }
        /// <summary>
        /// Label foregrounds are painted in the same order; measure is passed through for text
        /// measuring.
        /// </summary>
        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                PhTripDevice.OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                GrdTripDevice.OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
            for (Int32 i1 = 0; i1 < this.faultArrows.Length; i1++)
            {
                if (this.faultArrows[i1].Enabled == true)
                {
                    this.faultArrows[i1].OnPaintLabelForeground(ptOffset, g, Order, measure);
                }
            }
        }
        /// <summary>
        /// Adds this element's labels first and then those of the enabled trip devices into the
        /// same zones and obstacle regions.
        /// </summary>
        internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
        {
            base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);

            if (this.PhTripDevice != null && this.PhTripDevice.Enabled)
            {
                this.PhTripDevice.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
            }
            if (this.GrdTripDevice != null && this.GrdTripDevice.Enabled)
            {
                this.GrdTripDevice.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
            }
        }
        /// <summary>
        /// Sets the selection state of both fixed fault arrows to Value; the other arrows in
        /// faultArrows keep their state.
        /// </summary>
        internal virtual void SelectFaultArrows(CoordinationFaultEnum FaultType, Boolean Value)
        {
            if (faultArrow3Phase != null)
            {
                faultArrow3Phase.SetSelected(Value);
            }
            if (faultArrow3PhaseMin != null)
            {
                faultArrow3PhaseMin.SetSelected(Value);
            }
        }

        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            // Selection spreads to both trip devices, enabled or not, so the whole device shows as
            // selected.
            set
            {
                base.Selected = value;

                if (this.PhTripDevice != null)
                {
                    this.PhTripDevice.Selected = value;
                }
                if (this.GrdTripDevice != null)
                {
                    this.GrdTripDevice.Selected = value;
                }

            }
        }
        internal override SelectionState SelectionDrawState
        {
            // The draw state is passed only to devices whose m_Enabled field is true.
            set
            {
                base.SelectionDrawState = value;
                if (this.PhTripDevice != null && this.PhTripDevice.m_Enabled == true)
                {
                    this.PhTripDevice.SelectionDrawState = value;
                }
                if (this.GrdTripDevice != null && this.GrdTripDevice.m_Enabled == true)
                {
                    this.GrdTripDevice.SelectionDrawState = value;
                }

            }

        }

        /// <summary>
        /// Each local device takes label values from its counterpart in Element, only when that
        /// counterpart exists and is enabled.
        /// </summary>
        internal override void UpdateLabelValues(CGraphElement Element)
        {
            ProtectiveDeviceElement2 C = (Element as ProtectiveDeviceElement2);

            if (C != null)
            {
                if (PhTripDevice != null && C.PhTripDevice != null && C.PhTripDevice.Enabled == true)
                    PhTripDevice.UpdateLabelValues(C.PhTripDevice);
                if (GrdTripDevice != null && C.GrdTripDevice != null && C.GrdTripDevice.Enabled == true)
                    GrdTripDevice.UpdateLabelValues(C.GrdTripDevice);
            }
        }
        /// <summary>
        /// Refreshes menu state only on the enabled devices.
        /// </summary>
        public override void UpdateContextMenuState()
        {
            if (PhTripDevice != null && PhTripDevice.Enabled == true)
            {
                PhTripDevice.UpdateContextMenuState();
            }
            if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
            {
                GrdTripDevice.UpdateContextMenuState();
            }
        }
        /// <summary>
        /// No selection path is built at this level; the method has no effect for any offset or
        /// descend flag.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, Boolean bDescend)
        {
        }
        /// <summary>
        /// Works out the device voltage in volts: a positive reference kV is multiplied by 1000,
        /// and a non-positive one is kept as it is and logged. Fault voltage is the base kV × 1000
        /// for system-calculated data, and the device voltage otherwise. A valid AutoStar shift kV
        /// replaces both values in AutoStar graph mode. For example, reference 13.8 and base 12.47
        /// with system data give RawVoltage 13800, ClippingBasekV 12.47 and arrow voltage 12470.
        /// </summary>
        protected virtual void UpdateVoltage()
        {
            float deviceReferencekV = this.GetReferenceKv();

            if (this.AutoStarGraphMode && CMathLib.ValidLogFloat(this.AutoShiftkV))
                deviceReferencekV = this.AutoShiftkV;

            if (0 < deviceReferencekV)
            {
                deviceReferencekV *= 1000.0f;
            }
            else
            {
                LogTemporaryMessage(ResourceText.GetText("LordelinGr_Device_using_Plot_kV_as_Reference_kV"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
            }

            this.RawVoltage = deviceReferencekV;
            // basekVValue is in kV, so it is scaled here; deviceReferencekV has already been
            // scaled when it was positive.
            float faultkV = this.SystemCalculated == true ? this.basekVValue * 1000.0f : deviceReferencekV;

            if (this.AutoStarGraphMode && CMathLib.ValidLogFloat(this.AutoShiftkV))
                faultkV = this.AutoShiftkV * 1000.0f;

            if (this.PhTripDevice != null)
            {
                this.PhTripDevice.RawVoltage = deviceReferencekV;
                // ClippingBasekV is given in kV, hence the division of the volt value.
                this.PhTripDevice.ClippingBasekV = faultkV / 1000.0f;
            }
            if (this.GrdTripDevice != null)
            {
                this.GrdTripDevice.RawVoltage = deviceReferencekV;
                this.GrdTripDevice.ClippingBasekV = faultkV / 1000.0f;
            }

            // Fault arrows take the fault voltage in volts, not the device reference voltage.
            for (int i = 0; i < this.faultArrows.Length; i++)
            {
                this.faultArrows[i].RawVoltage = faultkV;
            }
        }


        /// <summary>
        /// Handles are moved only when no blocker is attached, and only on enabled devices.
        /// </summary>
        internal override void UpdateSizeHandleLocations(Size ptOffset)
        {
            ElementBlocker blocker = this.Blocker;
            if (blocker == null)
            {
                if (PhTripDevice != null && PhTripDevice.Enabled == true)
                {
                    PhTripDevice.UpdateSizeHandleLocations(ptOffset);
                }
                if (GrdTripDevice != null && GrdTripDevice.Enabled == true)
                {
                    GrdTripDevice.UpdateSizeHandleLocations(ptOffset);
                }
            }
        }
        /// <summary>
        /// Once the base phase group is set, and only if both fixed arrows exist, each fixed arrow
        /// is given a three-phase or single-phase fault id. Every other arrow stops using its curve
        /// in the three-phase case and uses it in the single-phase case.
        /// </summary>
        public override void SetPhaseGroup(IOneLineHost OwnerCallBack)
        {
            base.SetPhaseGroup(OwnerCallBack);

            if (this.faultArrow3Phase != null && this.faultArrow3PhaseMin != null)
            {
                if (this.SinglePhase == false)
                {
                    this.faultArrow3Phase.SetFaultId(ResourceText.GetText("P1"));
                    this.faultArrow3PhaseMin.SetFaultId(ResourceText.GetText("P_Min"));

                    for (Int32 i = 0; i < this.faultArrows.Length; i++)
                    {
                        if (this.faultArrows[i] != null && this.faultArrow3Phase != this.faultArrows[i] && this.faultArrow3PhaseMin != this.faultArrows[i])
                        {
                            this.faultArrows[i].UseCurve(false);
                        }
                    }
                }
                else
                {
                    this.faultArrow3Phase.SetFaultId(ResourceText.GetText("LordelinGr_1P"));
                    this.faultArrow3PhaseMin.SetFaultId(ResourceText.GetText("LordelinGr_1P_Min"));

                    for (Int32 i = 0; i < this.faultArrows.Length; i++)
                    {
                        if (this.faultArrows[i] != null && this.faultArrow3Phase != this.faultArrows[i] && this.faultArrow3PhaseMin != this.faultArrows[i])
                        {
                            this.faultArrows[i].UseCurve(true);
                        }
                    }
                }
            }
        }

        #region Abstract Methods and Accessors

        /// <summary>
        /// Phase kA that subclasses report for display.
        /// </summary>
        [Editable]
        public abstract float DisplayedPhasekA { get; }

        /// <summary>
        /// Phase trip device supplied by the subclass; it may be null.
        /// </summary>
        abstract internal ITripDevice PhTripDevice
        {
            get;
            set;
        }

        /// <summary>
        /// Ground trip device supplied by the subclass; it may be null.
        /// </summary>
        abstract internal ITripDevice GrdTripDevice
        {
            get;
            set;
        }

        protected abstract void UpdateShortCircuit();

        #endregion // Abstract Methods and Accessors

        /// <summary>
        /// Always true, so this element is treated as a filled shape.
        /// </summary>
        internal override bool IsFilledShape {
            get {
                return true;
            }
        }

        /// <summary>
        /// Fault case shared with both trip devices and the fixed arrows through the FaultType
        /// setter.
        /// </summary>
        protected CoordinationFaultEnum faultTypeValue = CoordinationFaultEnum.Undefined;

        /// <summary>
        /// Chooses the symmetrical total when true and the asymmetrical total when false, for
        /// system-calculated data.
        /// </summary>
        protected Boolean symRms = false;

        protected float totalAsym3PhasekAValue = 0.0f;

        protected float totalSym3PhasekAValue = 0.0f;

        /// <summary>
        /// User-defined phase kA, returned by PhasekA when data is not system calculated.
        /// </summary>
        protected float udPhasekAValue = 0.0f;

        protected float referenceValueD = 0.0f;

        /// <summary>
        /// Base kV in kV; stays UnknownValue until BasekV is set, and is scaled to volts in
        /// UpdateVoltage.
        /// </summary>
        protected float basekVValue = UnknownValue;

        /// <summary>
        /// User-defined base kV, passed to the reference kV lookup.
        /// </summary>
        protected float udBasekVValue = UnknownValue;

        protected float totalSym3PhasekAMinValue = 0.0f;

        protected float udPhasekAMinValue = 0.0f;

        protected float shortCircuitOffsetI = 0.0f;

        /// <summary>
        /// Fixed three-phase arrow; SetPhaseGroup and SelectFaultArrows treat it apart from the
        /// rest of faultArrows.
        /// </summary>
        protected CFaultArrow faultArrow3Phase = null;

        protected CFaultArrow faultArrow3PhaseMin = null;

        /// <summary>
        /// All fault arrows of the element. Their positions fix the IndexOf values (i + 2) and the
        /// order of GetSubElements.
        /// </summary>
        protected CFaultArrow[] faultArrows;
    }
}
