/*
 * Builds and draws a generator's short-circuit decrement curve on a log-log time-current graph.
 * Current, in multiples of the parent generator's full-load amps, runs along X and time along Y.
 * CalculateDataPoints evaluates CalculateDecrement at the two ends of the visible time axis.
 * AddIntermediatePoints then keeps splitting each gap in log time until the curve agrees with a
 * log interpolation to within 0.1%, and the results are scaled by FLA. The reactance, ratio and
 * ikp fields hold the model settings; CopyFrom copies them, and Enabled and LogInvisibleCurves
 * hide the curve while required settings are zero, with ratings, fault type and plot kV read from
 * the parent generator.
 */
namespace LorraTix
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections;

    using RenvaRex;
    using FenbeRex;

    public partial class CGenDecrementCurveElement : EquationCurve2
    {
        /// <summary>
        /// Registers itself with Parent as the last step, after the pen, label and select path
        /// exist. m_FLA starts at -1 and eT at 1, while the other coefficient fields start at zero.
        /// </summary>
        public CGenDecrementCurveElement(CGraphElementProperties Properties, CGenerator Parent)
            : base(Properties)
        {
            m_FLA = -1;
            ImpedanceValue = CGraphElement.UnknownValue;

            eT = 1;
            m_ParentGenerator = Parent;
            // The GraphValue is stored through the base setter, because this class's own Equation
            // getter returns null.
            Equation = new GraphValue(Parent);
            InitializeComponent();
            m_SelectPath = new GraphicsPath();
            m_Properties.m_ElementType = this.GetType();
            Label = new ElementLabel(this);
            LinePen = m_Properties.GetPen();
            Parent.Add(this);
        }

        //
        // create instance as clone of (used for undo/redo)
        internal override Object Clone()
        {
            return null; //it should not be undoable
        }

        //
        // make this instance just as (used for undo/redo)
        internal void CopyFrom(CGenDecrementCurveElement Other)
        {
            // Copies the model settings and flags, then the base settings. The computed
            // coefficients (tA, iD and the like) and m_FLA are not copied.
            m_iOpCo = Other.m_iOpCo;
            ImpedanceValue = Other.ImpedanceValue;
            TransientReactance = Other.TransientReactance;
            SubtransientReactance = Other.SubtransientReactance;
            m_dxdu = Other.m_dxdu;
            QuadratureReactanceDelta = Other.QuadratureReactanceDelta;
            ResistanceValue = Other.ResistanceValue;
            GroundReactance = Other.GroundReactance;
            XrRatio = Other.XrRatio;
            InertiaConstant = Other.InertiaConstant;
            IkpValue = Other.IkpValue;
            IsIkpCurve = Other.IsIkpCurve;
            base.CopySettingsFrom(Other);
        }

        //
        // make this instance just as (used for undo/redo)
        internal override void Copy(CGraphElement Other)
        {
            // Dispatches on the runtime type: another decrement curve gets the full model copy,
            // and any other element gets only what the base class copies.
            if (Other is CGenDecrementCurveElement)
            {
                CopyFrom((CGenDecrementCurveElement)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            g.DrawPath(m_LinePen, m_Path);

            base.OnPaint(ptOffset, g);
        }

        internal override void ApplyPropertyChanges()
        {
            // Properties saved under a version older than 5.57026 have their label format reset to
            // the automatic location before the base applies them; newer ones keep their stored
            // format.
            if (5.57026f > m_Properties.m_Version)
            {
                m_Properties.m_LabelProperties.SetFormatText(ElementLabel.AutoLocation());
            }
            base.ApplyPropertyChanges();
        }

        internal override string DeviceName()
        {
            return DecrementTotalKey;
        }

        private void InsertCalculatedPoint(int Index, float Time, ArrayList TimeArray, ArrayList CalculatedCurrentArray)
        {
            // CalculateDecrement's result, a multiple of FLA, goes into TimeArray and the input
            // time goes into CalculatedCurrentArray. CalculateDataPoints later scales the first by
            // FLA for X and uses the second as Y.
            float CalculatedTime = CalculateDecrement(Time);
            TimeArray.Insert(Index, CalculatedTime);
            CalculatedCurrentArray.Insert(Index, Time);
        }

        /// <summary>
        /// Same pairing as InsertCalculatedPoint, but the decrement value is passed in already
        /// computed, so AddIntermediatePoints reuses the value from its accuracy test.
        /// </summary>
        private void InsertRawPoint(int Index, float Time, float CalculatedTime, ArrayList TimeArray, ArrayList CalculatedCurrentArray)
        {
            TimeArray.Insert(Index, Time);
            CalculatedCurrentArray.Insert(Index, CalculatedTime);
        }

        private void AddIntermediatePoints(int Index, int Iterations, ArrayList TimeArray, ArrayList CalculatedCurrentArray)
        {
            // Index must be at least 1, because the new point goes between the times at Index - 1
            // and Index.
            float LeftTime = (float)CalculatedCurrentArray[Index - 1];
            float RightTime = (float)CalculatedCurrentArray[Index];
            // The geometric mean is the midpoint in log time, matching the log Y axis; for
            // example, 100 s and 0.01 s give 1 s.
            float IntermediateTime = (float)Math.Sqrt(LeftTime * RightTime);
            float CurveTime = CalculateDecrement(IntermediateTime);
            bool bAdd;
            // The first two recursion levels always split, so the initial gap gets at least three
            // new points. From depth 2 on, a point is added only when the true value strays from
            // the interpolated one.
            if (2 > Iterations)
            {
                bAdd = true;
            }
            else
            {
                float CurveInterTime = CMathLib.LinearInterpolateYLog(IntermediateTime, (float)TimeArray[Index - 1], LeftTime, (float)TimeArray[Index], RightTime);
                // Relative error against the 0.001 tolerance: a true value of 2.0 and an
                // interpolated 1.997 differ by 0.15%, so the gap is split again.
                bAdd = CMathLib.FloatGE(Math.Abs(CurveTime - CurveInterTime) / CurveTime, kiCalculationTimeFloatResolution);
            }
            if (bAdd)
            {
                InsertRawPoint(Index, CurveTime, IntermediateTime, TimeArray, CalculatedCurrentArray);
                Iterations += 1;
                // The right half (Index + 1) is refined first because its inserts land after
                // Index, which leaves Index - 1 and Index valid for the left-half call.
                AddIntermediatePoints(Index + 1, Iterations, TimeArray, CalculatedCurrentArray);
                AddIntermediatePoints(Index, Iterations, TimeArray, CalculatedCurrentArray);
            }
        }

        internal override PointF[] CalculateDataPoints(float MinVal, float MaxVal)
        {
            // An inverted range yields an empty array, unlike the null returned below when FLA is
            // not positive.
            if (MinVal > MaxVal)
                return new PointF[0];

            // The time span sampled is the visible Y axis range.
            float LowVal = YAxisMinGraphValue;
            float HighVal = YAxisMaxGraphValue;

            PointF[] DevicePoints = null;
            float FLA = GetCurrentUnit();
            if (FLA > 0)
            {
                ArrayList CalculatedTimes = new ArrayList();
                ArrayList CalculatedCurrents = new ArrayList();
                // Runs before the first CalculateDecrement call, which reads the coefficient
                // fields as they stand.
                DecrementCurveCalculationInit();

                //This is for handling the case when the curve is approaching an asymptote and the
                //resultant curve starts curving back. This is accomplished by simply inserting 
                //itermediate points.
                InsertCalculatedPoint(0, HighVal, CalculatedTimes, CalculatedCurrents);
                // HighVal sits at index 0 and LowVal at index 1, so refining from index 1 fills
                // the single gap between them and the lists stay in descending time order.
                InsertCalculatedPoint(1, LowVal, CalculatedTimes, CalculatedCurrents);
                AddIntermediatePoints(1, 0, CalculatedTimes, CalculatedCurrents); 
        
                int PointsCount = CalculatedTimes.Count;
                ArrayList Points = new ArrayList();

                for (int i = 0; i < PointsCount; i++)
                {
                    float TrueCurveCurrent = FLA * (float)CalculatedTimes[i]; //calculated n*FLA
                    // Points whose scaled current is not usable on a log axis are dropped, so
                    // DevicePoints can be shorter than the computed lists.
                    if (CMathLib.ValidLogFloat(TrueCurveCurrent))
                    {
                        Points.Add(new PointF(TrueCurveCurrent, (float)CalculatedCurrents[i]));
                    }
                }
                DevicePoints = (Points.ToArray(typeof(PointF)) as PointF[]);
                // ShiftFactor text shows only when the shift is not 1. IsIkpCurve decides which
                // one of IkpString and ConstantExcitation is shown.
                if (AllowLabelUpdate())
                {
                    m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1));
                    m_Label.SetTagStatus("IkpString", IsIkpCurve);
                    m_Label.SetTagStatus("ConstantExcitation", !IsIkpCurve);
                    DisableAutoShiftStrings();
                    m_Label.UpdateStrings();
                }
            }
            return DevicePoints;
        }

        internal override PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
        {
            return CalculateInterceptPoints(Other, ScaleVoltage);
        }

        public override string GetElementName()
        {
            return m_Properties.GetDeviceCurveType();
        }

        internal override string GetIndex()
        {
            return m_Properties.GetDeviceCurveType();
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            float kV = m_ParentGenerator.GetPlotkV(out BusDbid);
            return kV;
        }

        internal override void LogInvisibleCurves()
        {
            // A disabled curve logs one message and skips the setting checks.
            if (!m_Enabled)
            {
                LogTemporaryMessage(ResourceText.GetText("LordelinGr_Generator_Decrement_Curve_disabled"));
                return;
            }
            // Are settings valid?
            Boolean bValid = true;
            // Every missing setting is logged, not just the first, each pointing to the impedance
            // model edit tab. The base logging runs only when none is missing.
            if (0 == m_dxdu)
            {
                LogTemporary(ResourceText.GetText("LordelinGr_Xd_not_specified"), 
                    String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Imp_Model")));
                bValid = false;
            }
            if (0 == SubtransientReactance)
            {
                LogTemporary(ResourceText.GetText("LordelinGr_Xd_not_specified1"), 
                    String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Imp_Model")));
                bValid = false;
            }
            if (0 == XrRatio)
            {
                LogTemporary(ResourceText.GetText("LordelinGr_X_R_not_specified"), 
                    String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Imp_Model")));
                bValid = false;
            }
            if (0 == TransientReactance)
            {
                LogTemporary(ResourceText.GetText("LordelinGr_Xd_not_specified2"), 
                    String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Imp_Model")));
                bValid = false;
            }
            // This sum is zero when the delta cancels SubtransientReactance, for example 0.2 and
            // -0.2.
            if (0 == SubtransientReactance + QuadratureReactanceDelta)
            {
                LogTemporary(ResourceText.GetText("LordelinGr_Xq_not_specified"), 
                    String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Imp_Model")));
                bValid = false;
            }
            if (bValid)
            {
                BaseLogInvisibleCurves();
            }
        }

        public override IGraphElement SelectTop()
        {
            return this;
        }

        internal override IGraphElement SelectTop4Paint()
        {
            return this;
        }
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            // The select path is rebuilt from the freshly updated base path.
            UpdateSelectPath();
        }

        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // The defaults are built once on first use, then shared by every instance through the
            // static field, with plot kV display turned off.
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(DecrementTotalKey, DecrementTotalDisplayName, CGenerator.DefaultColorsEntry, ElementLabel.AutoLocation(), typeof(CGenDecrementCurveElement));
                s_DefaultProperty.SetShowPlotsKV(false);
            }
            return s_DefaultProperty;
        }

        /// <summary>
        /// Evaluates the AC decrement (iDDoublePrime - iDPrime)e^(-t/tDDoublePrime) + (iDPrime -
        /// iD)e^(-t/tDPrime) + iD. When tA is above zero, a DC term sqrt(2)*iDDoublePrime*e^(-t/tA)
        /// is added as a root-sum-square. For example, t = 0 with iDDoublePrime 5, iDPrime 3 and iD
        /// 1 gives AC 5, DC 7.07 and a total of 8.66. Non-positive times return UnknownValue.
        /// </summary>
        internal float CalculateDecrement(float Time)
        {
            float iRet = UnknownValue;
            if (0 < Time)
            {
                float Ft = Time;
                float FChServices_T = (float)((iDDoublePrime - iDPrime) * Math.Exp(-Ft / tDDoublePrime) + (iDPrime - iD) * Math.Exp(-Ft / tDPrime) + iD);
                // A tA at or below zero gives the AC-only curve; DecrementType makes the same test
                // for its Total/AC text.
                if (0 < tA)
                {
                    float FChServices_R = (float)(Math.Sqrt(2) * iDDoublePrime * Math.Exp(-Ft / tA));
                    iRet = (float)Math.Sqrt(FChServices_T * FChServices_T + FChServices_R * FChServices_R);
                }
                else
                {
                    iRet = FChServices_T;
                }
            }
            return iRet;
        }

        internal override bool ConnectToPreviousWithLine
        {
            get
            {
                return false;
            }
        }

        [Editable]
        public String ConstantExcitation
        {
            get
            {
                return ResourceText.GetText("LordelinGr_Constant_Excitation");
            }
        }

        internal override CGraphElement CurveTop
        {
            get
            {
                return this;
            }
        }

        [Editable]
        public String DecrementType
        {
            get
            {
                if (0 < tA)
                {
                    return ResourceText.GetText("LordelinGr_Total");
                }
                else
                {
                    return ResourceText.GetText("LordelinGr_AC");
                }
            }
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                // Looks for the first point whose X differs from point 0's X; that index i decides
                // how far along the curve the label's Y is taken.
                if (null != RawDataPoints && 0 < RawDataPoints.Length && null != RawDataPoints)
                {
                    for (int i = 1; i < RawDataPoints.Length; i++)
                    {
                        if (!CMathLib.FloatEqual(RawDataPoints[i].X, RawDataPoints[0].X))
                        {
                            // X is placed 1.8 times the first point's X, times the shift factor.
                            // For example, i = 9 takes Y from point 3 when there is a DC term and
                            // from point 6 when there is none. If every X matches or there are no
                            // points, the base position is used.
                            float edge = 1.8f * CalculatedShiftFactor;
                            //If the decrement curve is defined, use the earlier parrt of the curve to make sure that not selecting 
                            //the edge of the screen and the curve is not being cut-off
                            if (0 < this.tA)
                            {
                                return new PointF(RawDataPoints[0].X * edge, RawDataPoints[i / 3].Y);
                            }
                            //If the no decrement is defined, search the latter part of the curve to make sure that not selecting 
                            //the edge of the screen
                            else
                            {
                                return new PointF(RawDataPoints[0].X * edge, RawDataPoints[i * 2 / 3].Y);
                            }
                        }
                    }
                }
                return base.DefaultLabelPosition;
            }
        }

        public override Boolean Enabled
        {
            get
            {
                // Requires the same settings LogInvisibleCurves checks, except TransientReactance,
                // which is needed only when IsIkpCurve is false.
                return (Available && m_Enabled && Show()
                    && (0 != SubtransientReactance) && (0 != XrRatio) && (0 != SubtransientReactance + QuadratureReactanceDelta)
                    && (0 != m_dxdu) && (IsIkpCurve || 0 != TransientReactance));
            }
            set
            {
                base.Enabled = value;
            }
        }

        internal override EquationBase Equation
        {
            get
            {
                // Always null for this curve, though the setter still stores into the base.
                return null;
            }
            set
            {
                base.Equation = value;
            }
        }

        [Editable]
        public String LoadConditionString
        {
            get
            {
                // m_iOpCo indexes a two-entry table, so it must be 0 (no load) or 1 (full load).
                int enm = m_iOpCo;
                return s_LoadConditionString[enm];
            }
        }

        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return m_ParentGenerator.FaultType;
            }
            // Writes are ignored; the fault type always follows the parent generator.
            set
            {
            }
        }

        [Editable]
        public String FieldString
        {
            get
            {
                // Returns the first field text whenever the table has entries.
                if (null != s_FieldString && 0 < s_FieldString.Length)
                {
                    return s_FieldString[0];
                }
                return null;
            }
        }
        /// <summary>
        /// The current unit is the parent's FLA, read on every call, so CalculateDataPoints scales
        /// by the value at that moment.
        /// </summary>
        internal float GetCurrentUnit()
        {
            return m_ParentGenerator.FLA;
        }
        [Editable]
        public String FullLoadAmps
        {
            get
            {
                return ValueFormatter.Format(m_ParentGenerator.FLA);
            }
        }

        public override Boolean IsElementVisible
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Stores the value in IkpValue, which UpdateMonotonicFlag and IkpString read back.
        /// </summary>
        internal void SmoothingRadius(float value)
        {
            IkpValue = value;
        }
        internal float UpdateMonotonicFlag()
        {
            return IkpValue;
        }
        public String IkpString
        {
            get
            {
                return ValueFormatter.FormatNumber(IkpValue);
            }
        }
        [PropertyFlag]
        public override String Manufacturer
        {
            get
            {
                return String.Empty;
            }
            set
            {
            }
        }
        [PropertyFlag]
        public override String MaxTripTime
        {
            get
            {
                return String.Empty;
            }
        }
        [PropertyFlag]
        public override String MinTripTime
        {
            get
            {
                return String.Empty;
            }
        }
        [PropertyFlag]
        public override String Model
        {
            get
            {
                return String.Empty;
            }
            set
            {
            }
        }
        [PropertyFlag]
        public override String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
        protected override bool NeedRangeCheck
        {
            get
            {
                return false;
            }
        }
        [PropertyFlag]
        public override String NoMaxTripTime
        {
            get
            {
                return String.Empty;
            }
        }
        [PropertyFlag]
        public override String NoMinTripTime
        {
            get
            {
                return String.Empty;
            }
        }
        [Editable]
        public float Rating
        {
            get
            {
                return m_ParentGenerator.Rating;
            }
        }
        [Editable]
        public GeneratorRatingUnitsEnum RatingUnit
        {
            get
            {
                return m_ParentGenerator.RatingUnit;
            }
        }

        public override CGraphElement Top
        {
            get
            {
                return this;
            }
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_Protection");
        }

        internal override String EditPath
        {
            get
            {
                return String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
            }
			
        }

        #region Variables

        /// <summary>
        /// The fixed key serves as the device name and the default property key; the display names
        /// are localized.
        /// </summary>
        internal static readonly String DecrementTotalKey = "Decrement - Total";
        internal static readonly String DecrementTotalDisplayName = ResourceText.GetText("LordelinGr_Decrement_Total");

        internal static readonly String DecrementAcKey = "Decrement - AC";
        internal static readonly String DecrementAcDisplayName = ResourceText.GetText("LordelinGr_Decrement_AC");

        protected float m_FLA;
        protected CGenerator m_ParentGenerator;

        private static String[] s_LoadConditionString = {ResourceText.GetText("LordelinGr_No_Load"), ResourceText.GetText("LordelinGr_Full_Load")};
        internal float ImpedanceValue;
        internal float TransientReactance;
        internal float SubtransientReactance;
        internal float m_dxdu;
        internal float QuadratureReactanceDelta;
        internal float ResistanceValue;
        internal float GroundReactance;
        internal float XrRatio;
        internal float InertiaConstant;
        internal float IkpValue;
        private static String[] s_FieldString = { ResourceText.GetText("LordelinGr_Field_Forcing"), ResourceText.GetText("LordelinGr_Fixed_Field_Current") };
        internal bool IsIkpCurve;
        /// <summary>
        /// Coefficients read by CalculateDecrement: the time constants tDPrime, tDDoublePrime and
        /// tA, and the current levels iD, iDPrime and iDDoublePrime, which end up as multiples of
        /// FLA.
        /// </summary>
        protected float angleTheta;
        protected float tDPrime;
        protected float tDDoublePrime;
        protected float tA;
        protected float eT;
        protected float ePrime;
        protected float eDoublePrime;
        protected float iDPrime;
        protected float iDDoublePrime;
        protected float iD;
        protected static CGraphElementProperties s_DefaultProperty = null;        
        /// <summary>
        /// Relative tolerance of 0.1% at which AddIntermediatePoints stops subdividing.
        /// </summary>
        private static float kiCalculationTimeFloatResolution = 0.001f;
        #endregion Variables
    }
}
