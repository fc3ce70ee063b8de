using System;
using System.Collections;
using System.Drawing;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// Abstract public base class for all TCC star graph elements, including the fault curve
    /// </summary>
    public abstract partial class CGraphElement : FenbeRex.IGraphElement, IComparable, FenbeRex.IProjectNode
    {
        #region GRAPHCOMPARISON

        internal static bool GetNearestPointsX(CGraphElement Curve1, CGraphElement Curve2, double Direction, out PointF[] NearestPoints)
        {
            double MinDistanceLog = double.MaxValue;
            PointF MinPoint1 = PointF.Empty;
            PointF MinPoint2 = PointF.Empty;

            GetNearestPointsX(Curve1, Curve2, Direction, ref MinDistanceLog, ref MinPoint1, ref MinPoint2);
            GetNearestPointsX(Curve2, Curve1, -Direction, ref MinDistanceLog, ref MinPoint2, ref MinPoint1);

            if (MinDistanceLog == double.MaxValue)
            {
                NearestPoints = new PointF[] { };
            }
            else
            {
                NearestPoints = new PointF[] { MinPoint1, MinPoint2 };
            }
            return 0 < NearestPoints.Length;
        }
        internal static bool GetNearestPointsX(CGraphElement Curve1, CGraphElement Curve2, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2)
        {   // this function attempts always to calculate these nearestdistances in log space, but
            // if we run into an invalid log, we don't attempt to calculate since it's thought
            // later that we are done
            bool result = false;

            // find nearest point in Curve2 and its corresponding point in Curve1
            PointF[] Points = Curve2.PointsForIntegration;
            if (Points == null) { return result; }
            foreach (PointF ptMin2 in Points)
            {
                float XValue1 = ptMin2.X * Curve2.ScalingkV / Curve1.ScalingkV;  // normalize for kV
                if (Curve1.IsValidDataXValue(XValue1))
                {
                    float YValue1 = Curve1.GetYValue(XValue1);
                    if (CMathLib.ValidLogFloat(YValue1))
                    {
                        double dMinDistanceLog = Direction * (Math.Log10(ptMin2.Y) - Math.Log10(YValue1));
                        if (dMinDistanceLog < MinDistanceLog)
                        {
                            MinDistanceLog = dMinDistanceLog;
                            MinPoint1 = new PointF(XValue1, YValue1);
                            MinPoint2 = ptMin2;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        internal static bool GetNearestPointsXAtBaseCurvePointY(CGraphElement Curve1, CGraphElement Curve2, float Curve2PointY, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2)
        {
            bool result = false;

            // find nearest point in Curve2 and its corresponding point in Curve1
            float XValue1 = Curve2.GetXValue(Curve2PointY) * Curve2.ScalingkV / Curve1.ScalingkV;  // normalize for kV

            if (Curve1.IsValidDataXValue(XValue1))
            {
                float YValue1 = Curve1.GetYValue(XValue1);
                if (CMathLib.ValidLogFloat(YValue1))
                {
                    double dMinDistanceLog = Direction * (Math.Log10(Curve2PointY) - Math.Log10(YValue1));
                    if (dMinDistanceLog < MinDistanceLog)
                    {
                        MinDistanceLog = dMinDistanceLog;
                        MinPoint1 = new PointF(XValue1, YValue1);
                        MinPoint2 = new PointF(Curve2.GetXValue(Curve2PointY), Curve2PointY);
                        result = true;
                    }
                }
            }
            return result;
        }

        internal static bool GetNearestPointsY(CGraphElement Curve1, CGraphElement Curve2, double Direction, out PointF[] NearestPoints)
        {
            double MinDistanceLog = double.MaxValue;
            PointF MinPoint1 = PointF.Empty;
            PointF MinPoint2 = PointF.Empty;

            GetNearestPointsY(Curve1, Curve2, Direction, ref MinDistanceLog, ref MinPoint1, ref MinPoint2);
            GetNearestPointsY(Curve2, Curve1, -Direction, ref MinDistanceLog, ref MinPoint2, ref MinPoint1);

            if (MinDistanceLog == double.MaxValue)
            {
                NearestPoints = new PointF[] { };
            }
            else
            {
                NearestPoints = new PointF[] { MinPoint1, MinPoint2 };
            }
            return 0 < NearestPoints.Length;
        }
        internal static bool GetNearestPointsY(CGraphElement Curve1, CGraphElement Curve2, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2)
        {   // this function attempts always to calculate these nearestdistances in log space, but
            // if we run into an invalid log, we don't attempt to calculate since it's thought
            // later that we are done
            bool result = false;

            // find nearest point in Curve2 and its corresponding point in Curve1
            PointF[] Points = Curve2.PointsForIntegration;
            if (Points == null) { return result; }
            foreach (PointF ptMin2 in Points)
            {
                float YValue1 = ptMin2.Y;
                if (Curve1.IsValidDataYValue(YValue1))
                {
                    float XValue1 = Curve1.GetXValue(YValue1);
                    float XValue2 = XValue1 * Curve1.ScalingkV / Curve2.ScalingkV;
                    if (CMathLib.ValidLogFloat(XValue2))
                    {
                        double dMinDistanceLog = Direction * (Math.Log10(ptMin2.X) - Math.Log10(XValue2));
                        if (dMinDistanceLog < MinDistanceLog)
                        {
                            MinDistanceLog = dMinDistanceLog;
                            MinPoint1 = new PointF(XValue1, YValue1);
                            MinPoint2 = ptMin2;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        internal static bool GetNearestPointsYAtBaseCurvePointY(CGraphElement Curve1, CGraphElement Curve2, float Curve2PointY, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2)
        {   // this function attempts always to calculate these nearestdistances in log space, but
            // if we run into an invalid log, we don't attempt to calculate since it's thought
            // later that we are done
            bool result = false;

            if (Curve1.IsValidDataYValue(Curve2PointY))
            {
                float XValue1 = Curve1.GetXValue(Curve2PointY);
                float XValue2 = XValue1 * Curve1.ScalingkV / Curve2.ScalingkV;
                if (CMathLib.ValidLogFloat(XValue2))
                {
                    double dMinDistanceLog = Direction * (Math.Log10(Curve2.GetXValue(Curve2PointY)) - Math.Log10(XValue2));
                    if (dMinDistanceLog < MinDistanceLog)
                    {
                        MinDistanceLog = dMinDistanceLog;
                        MinPoint1 = new PointF(XValue1, Curve2PointY);
                        MinPoint2 = new PointF(Curve2.GetXValue(Curve2PointY), Curve2PointY);
                        result = true;
                    }
                }
            }
            return result;
        }

        internal static bool GetNearestPointsX(CGraphElement Curve1, CGraphElement Curve2, double Direction, out PointF[] NearestPoints, float[] YRange)
        {
            double MinDistanceLog = double.MaxValue;
            PointF MinPoint1 = PointF.Empty;
            PointF MinPoint2 = PointF.Empty;

            if (YRange != null && 1 < YRange.Length)
            {
                GetNearestPointsX(Curve1, Curve2, Direction, ref MinDistanceLog, ref MinPoint1, ref MinPoint2, YRange[0], YRange[1]);
                GetNearestPointsX(Curve2, Curve1, -Direction, ref MinDistanceLog, ref MinPoint2, ref MinPoint1, YRange[0], YRange[1]);
            }
            if (MinDistanceLog == double.MaxValue)
            {
                NearestPoints = new PointF[] { };
            }
            else
            {
                NearestPoints = new PointF[] { MinPoint1, MinPoint2 };
            }
            return 0 < NearestPoints.Length;
        }
        internal static bool GetNearestPointsX(CGraphElement Curve1, CGraphElement Curve2, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2, float MinLimit, float MaxLimit)
        {   // this function attempts always to calculate these nearestdistances in log space, but
            // if we run into an invalid log, we don't attempt to calculate since it's thought
            // later that we are done
            bool result = false;

            // find nearest point in Curve2 and its corresponding point in Curve1
            PointF[] Points = Curve2.PointsForIntegration;
            if (Points == null) { return result; }
            foreach (PointF ptMin2 in Points)
            {
                float XValue1 = ptMin2.X * Curve2.ScalingkV / Curve1.ScalingkV;  // normalize for kV
                if (Curve1.IsValidDataXValue(XValue1))
                {
                    float YValue1 = Curve1.GetYValue(XValue1);
                    if (CMathLib.ValidLogFloat(YValue1) && YValue1 > MinLimit && YValue1 < MaxLimit)
                    {
                        double dMinDistanceLog = Direction * (Math.Log10(ptMin2.Y) - Math.Log10(YValue1));
                        if (dMinDistanceLog < MinDistanceLog)
                        {
                            MinDistanceLog = dMinDistanceLog;
                            MinPoint1 = new PointF(ptMin2.X, YValue1);
                            MinPoint2 = ptMin2;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        internal static bool GetNearestPointsY(CGraphElement Curve1, CGraphElement Curve2, double Direction, out PointF[] NearestPoints, float[] Range)
        {
            double MinDistanceLog = double.MaxValue;
            PointF MinPoint1 = PointF.Empty;
            PointF MinPoint2 = PointF.Empty;

            if (Range != null && 1 < Range.Length)
            {
                GetNearestPointsY(Curve1, Curve2, Direction, ref MinDistanceLog, ref MinPoint1, ref MinPoint2, Range[0], Range[1]);
                GetNearestPointsY(Curve2, Curve1, -Direction, ref MinDistanceLog, ref MinPoint2, ref MinPoint1, Range[0], Range[1]);
            }
            if (MinDistanceLog == double.MaxValue)
            {
                NearestPoints = new PointF[] { };
            }
            else
            {
                NearestPoints = new PointF[] { MinPoint1, MinPoint2 };
            }
            return 0 < NearestPoints.Length;
        }
        internal static bool GetNearestPointsY(CGraphElement Curve1, CGraphElement Curve2, double Direction, ref double MinDistanceLog, ref PointF MinPoint1, ref PointF MinPoint2, float MinLimit, float MaxLimit)
        {   // this function attempts always to calculate these nearestdistances in log space, but
            // if we run into an invalid log, we don't attempt to calculate since it's thought
            // later that we are done
            bool result = false;

            // find nearest point in Curve2 and its corresponding point in Curve1
            PointF[] Points = Curve2.PointsForIntegration;
            if (Points == null) { return result; }
            foreach (PointF pt in Points)
            {
                float DataYValue  = pt.Y;
                if (Curve1.IsValidDataYValue(DataYValue) && DataYValue > MinLimit && DataYValue < MaxLimit)
                {
                    float XValue1 = Curve1.GetXValue(DataYValue);
                    float XValue2 = XValue1 * Curve1.ScalingkV / Curve2.ScalingkV;
                    if (CMathLib.ValidLogFloat(XValue2))
                    {
                        double dMinDistanceLog = Direction * (Math.Log10(pt.X) - Math.Log10(XValue2));
                        if (dMinDistanceLog < MinDistanceLog)
                        {
                            MinDistanceLog = dMinDistanceLog;
                            MinPoint1 = new PointF(XValue1, DataYValue);
                            MinPoint2 = pt;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        #endregion //  GRAPHCOMPARISON

        #region DELETE

        internal static PointF[] GetPointArray(ArrayList PointData)
        {
            PointF[] PointArray = null;
            if (PointData != null)
            {
                PointArray = new PointF[PointData.Count];
                PointData.CopyTo(PointArray);
            }
            return PointArray;
        }

        internal CGraphElementProperties GetElementDefaultProperties() // get the element props from a (possibly) possibly deep level in the element tree
        {
            CGraphElement VeryTopE = VeryTop; CGraphElementProperties DefaultProps = VeryTopE.DefaultProperties();

            if (this == VeryTopE || VeryTopE.Properties == Properties) return DefaultProps; // element is top already -> return its default

            CGraphElementProperties Result = null;

            if (VeryTopE.HasMatchingDefaultPropertyTree)
            { // search the sub-element tree and collect the necessary indices
                ArrayList Indices = new ArrayList();

                for (CGraphElement dev = this; dev != VeryTopE && dev.m_OwnerElement != null; dev = dev.m_OwnerElement)
                { // get index from owner
                    if (dev.m_OwnerElement.Properties != null)
                    {
                        int Idx = dev.m_OwnerElement.Properties.ChildrenIndexOf(dev.Properties);
                        if (dev.Properties.m_ElementType == typeof(CFaultArrow) || dev.Properties.m_ElementType == typeof(FenbeRex.FaultArrowElement))
                            Idx -= dev.m_OwnerElement.FaultArrowDefaultPropertyOffset(DefaultProps); // account for fault arrows that are not part of device default collection
                        if (-1 < Idx) // if the property is part of the defaults collection, needed for CCBGroup! - will crash otherwise
                            Indices.Add(Idx);
                    }
                }
                Indices.Reverse();

                Result = DefaultProps.ElementFromIndices(Indices, false);
            }
            if (Result == null) Result = this.DefaultProperties();

            return Result;
        }

        #endregion // DELETE

        #region TCC

        #region Virtual Functions of CGraphElement

        internal virtual FaultTypeEnum GetDeviceFaultType()
        {
            if (m_OwnerElement != null) return m_OwnerElement.GetDeviceFaultType();
            else return FaultTypeEnum.Phase;
        }

        /// <summary>
        /// call this function to populate the element collection in the passed ArrayList
        /// </summary>
        internal virtual void GetSettingsElements(ArrayList List) { }
        internal virtual ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID)
        { // called to get a list of containing elements (qualified part of the device) given selection criteria in an edit mask
            return new ArrayList { this };
        }
        internal virtual DBID GetTripDBID(int Index1, int Index2) // fetches device dbid from curve with given indices
        {
            CGraphElement Toppest = VeryTop;
            if (Toppest != this && Toppest != null) return Toppest.GetTripDBID(Index1, Index2);
            return DBID;
        }

        // --- these methods work only on elements which have tripping capability
        internal virtual void GetTripElements(ArrayList List) // called to get a list of containing elements (qualified part of the device) given no selection criteria in an edit mask
        {
            if (Enabled) List.Add(this);
        }
        internal virtual void GetInterlockedDBIDs(ArrayList Dbids, CGraphElement Element)
        {
            if (Dbids != null && Element != null)
            {
                if (this != Element.VeryTop) VeryTop.GetInterlockedDBIDs(Dbids, Element);
                else Dbids.Add(DBID); // only used for interlocking devices
            }
        }

        internal virtual string GetTripCondition() { return GetElementSubName(); }
        internal FenbeRex.TimeResult GetTripCurrentResult(float Time, bool ArcFlashMode)
        {
            string StrCondition;
            float XValue = GetXValue(Time, out StrCondition);

            FenbeRex.TimeResult Point = new FenbeRex.TimeResult(Time, XValue, StrCondition, GetFaultCurrentIndex());
            return Point;
        }
        internal FenbeRex.DetailedTimeResult GetTripTimeResult(float Current, bool ArcFlashMode)
        {
            string Condition1 = string.Empty, Condition2 = string.Empty;
            string Equation1 = string.Empty, Equation2 = string.Empty;
            float YValue1 = GetMinYValue(Current, ref Condition1, ref Equation1);
            float YValue2 = GetMaxYValue(Current, ref Condition2, ref Equation2);

            if (ArcFlashMode) ApplyArcFlashRules(Current, ref YValue1, ref YValue2);

            if (CMathLib.FloatLE(YValue1, GetMinimumYValue(), nEndpointRoundingDigits4)) Condition1 = string.Empty;
            if (CMathLib.FloatLE(YValue2, GetMinimumYValue(), nEndpointRoundingDigits4)) Condition2 = string.Empty;

            if (!CMathLib.FloatEqual(ShiftFactor, 1))
            {
                string ShiftStr = string.Format(FenbeRex.ResourceText.GetText("Shift_Factor"), FenbeRex.ValueFormatter.FormatValue(ShiftFactor));
                Equation1 += ShiftStr; Equation2 += ShiftStr;
            }

            FenbeRex.DetailedTimeResult Result = new FenbeRex.DetailedTimeResult(Current, 0, YValue1, Condition1, Equation1, YValue2, Condition2, Equation2, GetFaultCurrentIndex(), GetElementType());
            return Result;
        }
        internal float GetXAxisMaxValue()
        {
            FenbeRex.HorizontalAxisBase VoltageAxis = XAxis;
            if (VoltageAxis != null) return NominalToAxis(VoltageAxis.ToDisplayUnits(VoltageAxis.GetAxisMaximum(), PhaseBaseVoltage)); // used by fault arrows, fuses
            return UnknownValue;
        }
        internal float GetXAxisVoltage()
        {
            if (XAxis != null) return XAxis.GetBaseValue();
            return UnknownValue;
        }
        internal int GetXPixValue(int YPix)
        {
            Size StandardOffset = StdOffset;
            int PunkX = 0;
            if (XAxis != null && YAxis != null)
            {
                float punkY = YAxis.ConvertToUser(YPix - StandardOffset.Height);
                float punkValue = GetUnconstrainedXValue(punkY);
                if (CMathLib.ValidLogFloat(punkValue)) PunkX = (int)Math.Round(((FenbeRex.Axis)XAxis).ToFormPoint(punkValue * CalculatedShiftFactor, PhaseBaseVoltage) + StandardOffset.Width);
            }
            return PunkX;
        }
        internal int GetYPixValue(int XPix)
        {
            Size StandardOffset = StdOffset;
            int PunkY = 0;
            if (XAxis != null && YAxis != null)
            {
                float punkX = XAxis.ToUserPoint(XPix - StandardOffset.Width, PhaseBaseVoltage) / CalculatedShiftFactor;
                float punkValue = GetUnconstrainedYValue(punkX);
                if (CMathLib.ValidLogFloat(punkValue)) PunkY = (int)Math.Round((float)YAxis.ConvertToForm(punkValue) + StandardOffset.Height);
            }
            return PunkY;
        }
        internal virtual float GetXValue(float YValue) { return UnknownValue; }
        internal virtual float GetXValue(float YValue, out string Condition)
        {
            Condition = string.Empty;
            float XValue = GetMaxGraphicsXValue(YValue);
            if (CMathLib.ValidLogFloat(XValue)) Condition = GetTripCondition();
            return XValue;
        }
        internal float GetYAxisMaxValue()
        {
            if (Owner != null) return Owner.GetYAxisMax();
            return UnknownValue;
        }
        internal float GetYAxisMinValue()
        {
            if (Owner != null) return Owner.GetYAxisMin();
            return UnknownValue;
        }
        internal virtual float GetYValue(float XValue) { return UnknownValue; }
        internal static string GlueNames(string Name1, string Separator, string Name2) // only glues non-empty strings, empty ones are shortcut
        {
            if (0 < Name1.Length)
            {
                if (0 < Name2.Length) return Name1 + Separator + Name2;
                else return Name1;
            }
            else return Name2;
        }

        #endregion GRAPHELEMENTVIRTUALFUNCTIONS

        #region Interactive Moving

        public virtual FenbeRex.ValueFormatter Graph { get { return Owner; } }

        public virtual int OnMoving(Point pt) { return OnMoving(new PointF(pt.X, pt.Y)); }
        public virtual int OnMoving(PointF pt)
        {
            int Result = -1;
            CGraphElement TopE = Top;
            if (TopE.m_SelectingSize)
            { // determine best sizing point match
                if (TopE.SelectionSizes != null)
                {
                    float BestDistance = float.MaxValue;
                    int i, n = TopE.SelectionSizes.Length;
                    for (i = 0; i < n; i++)
                    {
                        float TempDist = TopE.SelectionSizes[i].DistanceToFastHitTestLine(pt);
                        if (TempDist >= 0 && TempDist < BestDistance || CMathLib.FloatEqual(TempDist, BestDistance) && i == TopE.nTrySize)
                        {
                            Result = i;
                            BestDistance = TempDist;
                        }
                    }
                    if (Result != -1 && TopE.nTrySize != Result) { TopE.nTrySize = Result; TopE.Invalidate(); }
                }
            }
            else if (LabelMoving) return TopE.OnLabelMoving(pt);
            return Result;
        }
        internal virtual int OnLabelMoving(PointF pt) { return m_Label.OnMoving(pt); }

        /// <summary>
        /// Performs sizing tool initialization, the writing of coordinates of selection sizes, and the fast
        /// hit test lines
        /// </summary>
        protected virtual void StartSelectSize()
        {
            if (m_SizeHandles != null && 0 < m_SizeHandles.Length && m_SelectionSizes != null && 0 < m_SelectionSizes.Length)
            {
                Point ptSizeHandle = m_SizeHandles[0].GetLocation();
                Size StandardOffset = StdOffset;
                int nEnd = m_SelectionSizes.Length;
                if (ContinuousSelection) nEnd--;
                for (int i = 0; i < nEnd; i++)
                {
                    m_SelectionSizes[i].UpdatePath(StandardOffset, true);
                    Point ptSize = m_SelectionSizes[i].GetSizeHandleLocation(ptSizeHandle);
                    m_SelectionSizes[i].m_ptFastHitTest = new Point(ptSize.X, YAxis.Top);
                }

                if (!ContinuousSelection) AdjustDiscreteFastHitTestPoints(m_SelectionSizes);

                Moving = true;
            }
        }

        #endregion // Interactive Moving

        #region  // RECALC

        #region VIRTUALOPERATIONS

        internal void StartSettingValues() { if (Blocker == null) Blocker = new FenbeRex.ElementBlocker(Owner); else Blocker.AddBlock(); }
        internal void EndSettingValues()
        {
            if (Blocker != null && Blocker.ReleaseBlock())
            {
                if (Blocker.IsBlocked())
                {  // resets the recalculation trigger (SetPos does no longer do this, this is the proper place)
                    Blocker = null;
                    if (Owner != null)
                    {
                        OnDataChanged();
                        if (!Moving) UpdateLabelValues(this);
                        Invalidate();
                        if (m_SelectionSizes != null)
                        {
                            for (int i = 0; i < m_SelectionSizes.Length; i++)
                                m_SelectionSizes[i].EndSettingValues();
                        }
                    }
                }
                else
                    Blocker = null; // was ok = false -> needed by CF Cable
            }
        }
        internal virtual void FixupGraphicPathPoints(ref PointF[] Tmp, ref byte[] Types) { }

        internal void ForceRecalculate() { if (Blocker != null) Blocker.SetBlocked(true); }
        internal void PreventRecalculate() { if (Blocker != null) Blocker.SetBlocked(false); }

        internal virtual void SetReportMode() { }

        // ----------------- attribute handling ----------
        internal virtual bool ShowLabelInFront
        {
            set { if (m_Label != null) m_Label.IsFront(value); }
            get { return m_Label == null || m_Label.IsFront(); }
        }
        internal virtual bool ShowLabel
        {
            set
            {
                if (m_Label != null) m_Label.Enabled = value;
                else if (m_Properties != null) m_Properties.SetShowLabel(value);
            }
            get
            {
                if (m_Label != null) return m_Label.Enabled;
                else return m_Properties != null && m_Properties.GetShowLabel();
            }
        }
        internal virtual bool ShowLabelSetting
        {
            set
            {
                if (m_Label != null) m_Label.ShowSetting = value;
                else if (m_Properties != null) m_Properties.SetShowLabelSetting(value);
            }
            get
            {
                if (m_Label != null) return m_Label.ShowSetting;
                else return m_Properties != null && m_Properties.GetShowLabelSetting();
            }
        }
        internal virtual bool ShowLabelID
        {
            set
            {
                if (m_Label != null) m_Label.ShowID = value;
                else if (m_Properties != null) m_Properties.SetShowLabelID(value);
            }
            get
            {
                if (m_Label != null) return m_Label.ShowID;
                else return m_Properties != null && m_Properties.GetShowLabelID();
            }
        }

        internal virtual bool ShowOperationBlocked() { return OperationBlocked(); }
        internal bool ShowPoints { set { FenbeRex.ValueFormatter.ShowPointsFlag = value; } get { return FenbeRex.ValueFormatter.ShowPointsFlag; } }

        internal bool ShowBlockedSQOPCurves()
        {
            if (!CalculationOnly)
            {
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && al.GetSettings() != null) return al.GetSettings().ShowBlockedSQOPCurves;
            }
            return false;
        }

        #endregion // VIRTUALOPERATIONS

        #endregion // RECALC

        #region  DISPLAY

        internal virtual void SetObscureFlag(CGraphElement Current, CGraphElement Prev) { }
        internal virtual bool ObscuresPrevious(FenbeRex.CurveElement2 Prev) { return false; }
        public virtual float ShortCircuitCurrent
        {
            get
            {
                if (StandardGraphMode)
                {
                    CGraphElement Toppest = Top;
                    if (0 < Toppest.m_ShortCircuitCurrent && !DefaultDBID.Equals(Toppest.DBID)) return Toppest.m_ShortCircuitCurrent;
                }
                return float.MaxValue;
            }
            set
            {
                CGraphElement Toppest = Top;
                if (0 < value) Toppest.m_ShortCircuitCurrent = value;
                else Toppest.m_ShortCircuitCurrent = UnknownValue;
            }
        }
        internal virtual float SmoothingLimit { get { return float.MaxValue; } }
        internal bool StandardGraphMode
        {
            get
            {
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && (al.IsAutoStarMode() || al.IsAutoShiftMode() || al.CalcMode == CalculationMode.IntegrationCalc)) return al.CalcMode == CalculationMode.AutoStar;
                return true;
            }
        }

        #endregion  // DISPLAY

        #region CHECKOPERATIONS

        #region ElementLocation

        public virtual CGraphElement Top
        {
            get
            {
                CGraphElement Result = this;
                if (m_OwnerElement != null && GetType() != m_OwnerElement.GetType()) Result = m_OwnerElement.Top;
                return Result;
            }
        }
        public virtual CGraphElement TopForAutoStar { get { CGraphElement tempEl = SelectTop() as CGraphElement; if (tempEl == null) tempEl = Top; return tempEl; } }
        internal bool Temporary { get { return m_Temporary; } set { m_Temporary = value; } }

        public virtual string ToolTipText
        {
            get
            {
                if (Owner != null && Owner.GetSettings().m_ShowExtendedTooltip) return ((CGraphElement)SelectTop()).ExtendedTooltip;
                else return GetElementFullName();
            }
        }
        internal virtual string EditPath
        {
            get { CGraphElement Toppest = Top; if (Toppest != this) return Toppest.EditPath; return string.Empty; }
        }
        internal virtual CGraphElement ElementAt(int Index) { return this; }
        internal virtual int IndexOf(CGraphElement element) { return -1; }
        internal virtual string RawDeviceName() { return string.Empty; }

        #endregion // ElementLocation

        #region PHASEVALUES

        // data access using UI coordinate system
        public virtual float RawVoltage { get { return Top.m_BaseV; } set { Top.m_BaseV = value; } }
        public virtual bool IsInService { set { Top.m_IsInService = value; } get { return Top.m_IsInService; } }
        public virtual bool IsStatusClosed { set { Top.m_IsStatusClosed = value; } get { return Top.m_IsStatusClosed; } }

        internal float GetBaseVoltage()
        {
            float Result = RawVoltage;
            if (0 < Result) return Result;
            return GetXAxisVoltage();
        }
        internal float BaseVoltage
        {
            get
            {
                if (Owner != null)
                {
                    if (Owner.IsAutoShiftMode())
                    {
                        float AutoStarShiftVoltage = AutoShiftkV;
                        if (0 < AutoStarShiftVoltage) return AutoStarShiftVoltage * 1000;
                    }
                    if (AutoStarGraphMode) // used by CTransformer, when placed on plot D
                    {
                        float KVRef = ThroughFaultReferencekV;
                        if (0 < KVRef) return KVRef * 1000;
                    }
                }
                return GetBaseVoltage();
            }
            set { RawVoltage = value; }
        }
        public virtual FenbeRex.PhaseKind PhaseType
        {
            set { m_PhaseType = value; }
            get
            {
                if (m_OwnerElement != null) return m_OwnerElement.PhaseType;
                else return m_PhaseType;
            }
        }
        public bool SystemCalculated { get { return VeryTop.m_SystemCalculated; } set { VeryTop.m_SystemCalculated = value; } }
        public virtual float UDBasekV { get { return VeryTop.m_UDBaseV / 1000.0f; } set { if (0 < value) VeryTop.m_UDBaseV = value * 1000; else VeryTop.m_UDBaseV = value; } }

        #endregion // PHASEVALUES

        internal void RecalculateMeasurement()
        {
            if (measurementCallback != null) measurementCallback.Invoke();
        }

        internal virtual void Validate() { }
        internal virtual bool ValidTopCurve() { return Enabled && this == SelectTop(); }
        internal bool ValidXValue(float XValue) { return CMathLib.FloatGE(XValue, MinimumXValue / CalculatedShiftFactor, nEndpointRoundingDigits) && CMathLib.FloatLE(XValue, MaximumXValue / CalculatedShiftFactor, nEndpointRoundingDigits); }

        public virtual void Accept(FenbeRex.IElementVisitor V) { }

        #region AXISHANDLING
        /// <summary>
        /// Safe version of m_XAxis which uses the XAxis member variable of the owner element if there is one
        /// </summary>
        public virtual FenbeRex.HorizontalAxisBase XAxis
        {
            get { if (m_OwnerElement != null) return m_OwnerElement.XAxis; return m_XAxis; }
            set { m_XAxis = value; }
        }

        // Safe versions
        internal float XAxisMinValue { get { FenbeRex.HorizontalAxisBase ax = XAxis; if (ax != null) return ax.GetMinPixel(); return UnknownValue; } }
        internal float XAxisMaxValue { get { FenbeRex.HorizontalAxisBase ax = XAxis; if (ax != null) return ax.GetMaxPixel(); return UnknownValue; } }
        internal float XAxisMaxGraphValue
        {
            get
            {
                float Max = UnknownValue;
                FenbeRex.HorizontalAxisBase ax = XAxis;
                if (ax != null) Max = Math.Max(Max, ax.GetMaxPixel());
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && al.LinkedGraph != null) Max = Math.Max(Max, al.LinkedGraph.GetXAxis().GetMaxPixel());
                return Max;
            }
        }
        internal float XAxisMinGraphValue
        {
            get
            {
                float Min = float.MaxValue;
                FenbeRex.HorizontalAxisBase ax = XAxis;
                if (ax != null) Min = Math.Min(Min, ax.GetMinPixel());
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && al.LinkedGraph != null) Min = Math.Min(Min, al.LinkedGraph.GetXAxis().GetMinPixel());
                if (CMathLib.FloatEqual(Min, float.MaxValue)) return UnknownValue;
                return Min;
            }
        }
        /// <summary>
        /// Safe version of m_YAxis which uses the YAxis member variable of the owner element if there is one
        /// </summary>
        public virtual FenbeRex.VerticalAxisBase YAxis
        {
            get { if (m_OwnerElement != null) return m_OwnerElement.YAxis; return m_YAxis; }
            set { m_YAxis = value; }
        }
        internal float YAxisMaxValue { get { if (YAxis != null) return YAxis.GetMaxPixel(); return UnknownValue; } }
        internal float YAxisMinValue { get { if (YAxis != null) return YAxis.GetMinPixel(); return UnknownValue; } }

        internal float YAxisMaxGraphValue
        {
            get
            {
                float Max = UnknownValue;
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && al.LinkedGraph != null) Max = Math.Max(Max, al.LinkedGraph.GetYAxis().GetMaxPixel());
                if (YAxis != null) Max = Math.Max(Max, YAxis.GetMaxPixel());
                return Max;
            }
        }
        internal float YAxisMinGraphValue
        {
            get
            {
                float Min = float.MaxValue;
                FenbeRex.ValueFormatter al = Graph;
                if (al != null && al.LinkedGraph != null) Min = Math.Min(Min, al.LinkedGraph.GetYAxis().GetMinPixel());
                if (YAxis != null) Min = Math.Min(Min, YAxis.GetMinPixel());
                if (CMathLib.FloatEqual(Min, float.MaxValue)) return UnknownValue;
                return Min;
            }
        }
        #endregion // AXISHANDLING

        /// <summary>
        /// Returns the index of a point which is closest to the passed
        /// point within a PointF[].
        /// </summary>
        internal static int NearestPointIndex(PointF pt, PointF[] Points)
        {
            int index = -1;

            if (Points != null)
            {
                // start with greatest possible distance between two points
                // that the system can represent
                float fDist = float.MaxValue;

                for (int i = 0; i < Points.Length; i++)
                {
                    // record value that represents square of distance
                    float temp = CMathLib.SqrDistance(Points[i], pt);
                    if (temp < fDist)
                    {
                        fDist = temp;
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the index of a point which is closest to the passed
        /// point within a PointF[].
        /// </summary>
        internal static int NearestPointIndexLog(PointF pt, PointF[] Points)
        {
            int index = -1;

            if (Points != null)
            {
                // start with greatest possible distance between two points
                // that the system can represent
                float MinDistanceLog = float.MaxValue;

                for (int i = 0; i < Points.Length; i++)
                {
                    // record value that represents square of distance
                    float temp = CMathLib.SqrDistanceLog(Points[i], pt);
                    if (temp < MinDistanceLog)
                    {
                        MinDistanceLog = temp;
                        index = i;
                    }
                }
            }
            return index;
        }

        #endregion // CHECKOPERATIONS

        #region BOUNDARY_PROBLEM

        // An index of -1 is used to indicate that we did not find a match.
        private static int FindIn(int[] Values, int Value)
        {
            if (Values != null && 0 < Values.Length)
            {
                for (int i = 0; i < Values.Length; i++)
                {
                    if (Values[i] == Value) return i;
                }
            }
            return -1;
        }

        // Points is expected here to be of at least length 2
        public static void NearestBoundaryCheckX(float X, PointF[] Points, ref int[] OutIndicies)
        {   // General approach: We only use these boundary fixes if the OutIndicies input value is unassigned.
            if (OutIndicies == null && Points != null && 0 < Points.Length)
            {
                if (CMathLib.FloatEqual(Points[0].X, X, nEndpointRoundingDigits))
                {
                    if (0 != Points[0].X - Points[1].X || CMathLib.FloatEqual(Points[0].X, X)) OutIndicies = new int[2] { 0, 1 };
                }
                else if (CMathLib.FloatEqual(Points[Points.Length - 1].X, X, nEndpointRoundingDigits))
                {
                    if (0 != Points[Points.Length - 2].X - Points[Points.Length - 1].X || CMathLib.FloatEqual(Points[Points.Length - 1].X, X))
                        OutIndicies = new int[2] { Points.Length - 2, Points.Length - 1 };
                }
            }
        }

        // Points is expected here to be of at least length 2
        public static void NearestBoundaryCheckY(float Y, PointF[] Points, ref int[] OutIndicies)
        {   // General approach: We only use these boundary fixes if the OutIndicies input value is unassigned.
            if (OutIndicies == null && Points != null && 0 < Points.Length)
            {
                if (CMathLib.FloatEqual(Points[0].Y, Y, nEndpointRoundingDigits))
                {
                    if (0 != Points[0].Y - Points[1].Y || CMathLib.FloatEqual(Points[0].Y, Y)) OutIndicies = new int[2] { 0, 1 };
                }
                else if (CMathLib.FloatEqual(Points[Points.Length - 1].Y, Y, nEndpointRoundingDigits))
                {
                    if (0 != Points[Points.Length - 2].Y - Points[Points.Length - 1].Y || CMathLib.FloatEqual(Points[Points.Length - 1].Y, Y))
                        OutIndicies = new int[2] { Points.Length - 2, Points.Length - 1 };
                }
            }
        }

        #endregion  // BOUNDARY_PROBLEM

        #endregion // TCC
    }
}
