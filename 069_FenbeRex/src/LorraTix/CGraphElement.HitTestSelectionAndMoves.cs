using RenvaRex;
using System;

using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;


using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using System.Windows.Forms;


using System.IO;

using FenbeRex;

namespace LorraTix
{
    public abstract partial class CGraphElement : IGraphElement, IComparable, IProjectNode
    {
        #region Standard Hit Testing

        internal IGraphElement BaseHitTest(Point pt)
        {
            if (Enabled)
            {
                if (m_SelectPath.IsVisible(pt))
                    return this;
                if (HitTestSizeHandles(pt))
                    return this;
                if (m_Label != null && m_Label.Enabled)
                    return m_Label.HitTest(pt);
            }
            return null;
        }

        internal virtual bool HasMatchingDefaultPropertyTree
        {
            get { return true; }
        }

        internal virtual bool HasInterlocks
        {
            get { return false; }
        }

        public virtual IGraphElement HitTest(Point pt)
        {
            return BaseHitTest(pt);
        }

        internal virtual bool HitTestSizeHandles(Point pt)
        {
            if (m_SizeHandles != null)
                for (int i = 0; i < m_SizeHandles.Length; ++i)
                    if (m_SizeHandles[i].HitTest(pt))
                        return true;
            return false;
        }
        #endregion // Standard Hit Testing

        #region Dragging
        // "Selecting" versus "Selected":
        // When in "selecting mode" it means we're dragging.
        // Selected means the item has been selected.

        /// <summary>
        /// Call when graph element is deleted.
        /// </summary>
        internal virtual void RemoveURLTokens()
        {
            if (DBID.IsExplicit() && !DBID.IsLocal() && Owner != null && Owner.Host != null)
                Owner.Host.RemoveURLTokens(this);
        }

        internal void RemoveTemporaryMessages()
        {
            if (Owner != null && Owner.Host != null && !Temporary)
                Owner.Host.RemoveLogCategoryEntries(DBID, ELogCategory.OtherMessage);
        }

        internal virtual void ResetFlags()
        {
            m_IsClipped = false;
            m_IsObscured = false;
        }

        internal virtual void ResetProperties(CGraphElementProperties OtherProps)
        {
            // Do nothing if there is no properties property: Developer must override.
        }

        protected virtual void UpdateEndpointFlags()
        {
            m_IsClipped = false;
        }

        /// <summary>
        /// StartMove - initial drag start for moving.
        /// </summary>
        /// <param name="ptStart"></param>
        public void StartMove(Point ptStart)
        {
            StartMove(new PointF(ptStart.X, ptStart.Y));
        }

        public void StartMove(PointF ptStart)
        {
            if (!Selected)
                Selected = true;
        }

        /// <summary>
        /// Moving - indicates element is being moved.
        /// </summary>
        public virtual bool Moving
        {
            // Moving *Is* in selecting mode.
            get { return m_SelectingSize || LabelMoving; }
            set
            {
                // We're either selecting now or not selecting.
                if (value)
                {
                    SelectionDrawState = SelectionState.sdsdSizing;
                    m_nTrySize = m_nCurrentSize;
                    m_SelectingSize = value;
                }
                else
                {
                    if (Selected)
                        SelectionDrawState = SelectionState.sdsdSelected;
                    else
                        SelectionDrawState = 0;

                    m_SelectingSize = value;
                    SelectionSizes = null;
                    m_nTrySize = -1;
                    m_ptFastHitTest = Point.Empty;
                    if (m_Label != null && LabelMoving)
                        m_Label.Moving = value;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// nCurrentSize - index of the current size.
        /// </summary>
        internal int nCurrentSize
        {
            get { return m_nCurrentSize; }
            set { m_nCurrentSize = value; }
        }

        /// <summary>
        /// Size - public property matching size ID. 
        /// </summary>
        public string Size
        {
            get { return SizeID; }
        }

        public virtual string SizeID
        {
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// SizeSelected - handles notification that size has been selected.
        /// </summary>
        internal virtual int SizeSelected
        {
            set
            {
                m_nCurrentSize = value;
                if (m_SelectionSizes != null && m_nCurrentSize < m_SelectionSizes.Length)
                {
                    this.Copy(m_SelectionSizes[m_nCurrentSize]);
                    OnDataChanged(); // Updates label, and location handles.
                }
                Moving = false;
                Selected = m_Selected;
            }
        }
        #endregion // Dragging

        #region Standard Selection Handling
        /// <summary>
        /// SkipCalculation - true when there is no graph or the graph is running an Excel report.
        /// </summary>
        internal bool SkipCalculation
        {
            get
            {
                ValueFormatter Graph = this.Graph;
                return Graph == null || Graph.m_CalculationMode == CalculationMode.ExcelReport;
            }
        }

        internal Size StdOffset
        {
            get
            {
                Size Offset = System.Drawing.Size.Empty;
                if (Owner != null)
                {
                    Offset.Height = Owner.GetTccMargins().Top;
                    Offset.Width = Owner.GetTccMargins().Left;
                }
                return Offset;
            }
        }
        /// <summary>
        /// BaseSetSelected - handles changes to selected state; class/subclasses should override to perform additional actions.
        /// </summary>
        /// <param name="Value"></param>
        internal void BaseSetSelected(bool Value)
        {
            bool m_Prior = m_Selected;
            m_Selected = Value;
            if (m_Label != null)
                m_Label.Selected = Value;
            if (m_Selected)
                SelectionDrawState = SelectionState.sdsdSelected;
            else
                SelectionDrawState = 0;

            if (Enabled)
            {
                if (m_Selected)
                    UpdateSizeHandleLocations(StdOffset);

                if (Graph != null && !Graph.IsUpdating() && m_Prior != m_Selected && Graph.Host != null)
                {
                    if (SelectTop() == this)
                        Graph.Host.Select(DBID, m_Selected);
                }

                if (m_Prior != m_Selected)
                    Invalidate();
            }
        }

        public virtual bool Selected
        {
            get { return m_Selected; }
            set { BaseSetSelected(value); }
        }

        #endregion Standard Selection Handling

        internal virtual void SelectFaultArrowCurves(FaultArrowKind FaultArrowType, bool Value)
        {
        }

        /// <summary>
        /// SelectTop - returns top for selection handling.
        /// </summary>
        /// <returns></returns>
        public virtual IGraphElement SelectTop()
        {
            if (m_OwnerElement != null && this != m_OwnerElement)
                return m_OwnerElement.SelectTop();
            return this;
        }

        internal virtual IGraphElement SelectTop4Paint()
        {
            return SelectTop();
        }

        internal static void SafeAddPath(GraphicsPath Destination, GraphicsPath Source, bool Connect)
        {
            if (Destination != null && Source != null && 0 < Source.PointCount)
                Destination.AddPath(Source, Connect);
        }
        /// <summary>
        /// ScaleFactor - scale factor to apply to data for log coordinates.
        /// </summary>
        public virtual float ScaleFactor
        {
            get { return 1f; }
            set { }
        }

        /// <summary>
        /// CurveScaleFactor - legacy override.
        /// </summary>
        public virtual float CurveScaleFactor
        {
            get { return 1f; }
            set { }
        }

        public virtual float ScalingkV
        {
            get
            {
                // A CurveTop could be a CSynchronous Motor or CInductionMotor that owns a CSRPM, breaking this calculation if the Top
                // Is used instead of the VeryTop. Could probably avoid the Top if can guarantee that Elements that return CCurves and 
                // have an external kV value assigned always have the PhaseBaseVoltage set.
                CGraphElement Element = Top;

                // If Element kV not available or no base kV exists on the top element, check the very top element.
                // This method assumes that the top has already had its base kV assigned from the element.
                if (!CMathLib.ValidLogFloat(Element.PhaseBaseVoltage) && !CMathLib.ValidLogFloat(Element.UDBasekV))
                    Element = VeryTop;

                float FinalkV = Element.GetDeviceReferencekV(Element.DBID, Element.PhaseBaseVoltage / 1000, Element.UDBasekV);

                if (!CMathLib.ValidLogFloat(FinalkV))
                    FinalkV = Element.GetXAxisVoltage() / 1000;
                return FinalkV;
            }
        }

        public virtual float AutoStarMessagekV
        {
            get { return ScalingkV; }
        }


        /// <summary>
        /// SetSelected - handles changes to the selected state.
        /// </summary>
        /// <param name="Value"></param>
        internal virtual void SetSelected(bool Value)
        {
        }

        /// <summary>
        /// ShiftFactor - any shift factor can be used for log coordinates.
        /// </summary>
        [Editable]
        public virtual float ShiftFactor
        {
            get
            {
                if (Owner == null || (!Owner.IsDisposing() && !Owner.IsOneLineMatrixView()))
                {
                    CGraphElement Element = CurveTop;
                    if (Element.m_Properties != null)
                        return Element.m_Properties.GetAutoShiftFactor();
                }
                return 1f;
            }
            set
            {
                CGraphElement Element = CurveTop;
                if (Element.m_Properties != null)
                    Element.m_Properties.SetAutoShiftFactor(value);
            }
        }

        /// <summary>
        /// Scale - scales the x values of the data points by the scale factor.
        /// </summary>
        internal PointF[] Scale(ICollection ptData)
        {
            PointF[] Scaled = CMathLib.ScaleX(ptData, ScaleFactor);
            return Scaled;
        }

        internal float TotalFactor
        {
            get { return CalculatedShiftFactor * ScaleFactor; }
        }


        /// <summary>
        /// SelectPath - returns select path.
        /// </summary>
        /// <returns></returns>
        internal GraphicsPath SelectPath
        {
            get { return m_SelectPath; }
        }

        /// <summary>
        /// ContextMenu - shortcut menu of the top selectable element.
        /// </summary>
        public virtual ContextMenu ContextMenu
        {
            get
            {
                UpdateContextMenuState();
                return ((CGraphElement)SelectTop()).m_ContextMenu;
            }
        }


        /// <summary>
        /// ContinuousSelection - indicates whether the element supports continuous selection.
        /// </summary>
        public virtual bool ContinuousSelection
        {
            get { return false; }
        }

        /// <summary>
        /// ConvertIndex - used to convert an element's index while cloning.
        /// </summary>
        /// <param name="Props"></param>
        /// <param name="Index"></param>
        public virtual bool ConvertIndex(CGraphElementProperties Props, ref string Index)
        {
            return false;
        }

        internal virtual CGraphElement CurveTop
        {
            get
            {
                CGraphElement TCC = this;
                if (m_OwnerElement != null && GetType() != m_OwnerElement.GetType())
                    TCC = m_OwnerElement.CurveTop;
                return TCC;
            }
        }

        /// <summary>
        /// Name for tacking on as row in the Configuration grid
        /// </summary>
        /// 
        public string ElementTripName
        {
            get { return GlueNames(ID, s_Dash, GetTripCondition()); }
        }


        /// <summary>
        /// Disconnect - called when deleting the element from the viewer.
        /// </summary>
        internal virtual void Disconnect()
        {
            Owner = null;
        }

        /// <summary>
        /// DiscreteSelection - indicates whether the element supports discrete selection.
        /// </summary>
        internal virtual bool DiscreteSelection
        {
            get { return false; }
        }

        /// <summary>
        /// MinimumCalculationXValue - minimum x value used for calculations.
        /// </summary>
        internal virtual float MinimumCalculationXValue
        {
            get { return MinimumDataXValue; }
        }


        /// <summary>
        /// MinimumCalculationYValue - minimum y value used for calculations.
        /// </summary>
        internal virtual float MinimumCalculationYValue
        {
            get { return MinimumYValue; }
        }

        /// <summary>
        /// MaximumMeasurementXValue - returns the maximum x value used for measurements.
        /// </summary>
        internal virtual float MaximumMeasurementXValue
        {
            get { return BaseMaximumMeasurementXValue(); }
        }

        internal virtual float MaxMfrCurveDataXValue
        {
            get { return MaximumDataXValue; }
        }

        /// <summary>
        /// MinimumMeasurementXValue - returns the minimum x value used for measurements.
        /// </summary>
        internal virtual float MinimumMeasurementXValue
        {
            get { return BaseMinimumMeasurementXValue(); }
        }

        internal virtual float MinMfrCurveDataXValue
        {
            get { return MinimumDataXValue; }
        }

        /// <summary>
        /// MinimumDataXValue - returns the minimum data value for the curve/TCC.
        /// </summary>
        internal virtual float MinimumDataXValue
        {
            get { return MinimumXValue / AutoShiftFactor; }
        }

        /// <summary>
        /// MinimumDataYValue - returns the minimum data value for the curve/TCC.
        /// </summary>
        internal virtual float MinimumDataYValue
        {
            get { return MinimumYValue; }
        }

        /// <summary>
        /// MaximumDataXValue - returns the maximum data value for the curve/TCC.
        /// </summary>
        internal virtual float MaximumDataXValue
        {
            get { return MaximumXValue / AutoShiftFactor; }
        }

        /// <summary>
        /// MaximumDataYValue - returns the maximum data value for the curve/TCC.
        /// </summary>
        internal virtual float MaximumDataYValue
        {
            get { return MaximumYValue; }
        }

        protected bool MayTripOnIf
        {
            get
            {

                if (Enabled && Owner != null && 0f < AutoShiftIf && !OperationBlocked())
                {
                    float IfX = AutoShiftIf * 1000f;
                    return CMathLib.FloatGE(IfX, MinimumCalculationXValue, nEndpointRoundingDigits4);
                }
                return false;
            }
        }


        /// <summary>
        /// AutoStarGraphMode
        /// </summary>
        internal bool AutoStarGraphMode
        {
            get
            {
                ValueFormatter Graph = this.Graph;
                return Graph != null && (Graph.m_CalculationMode == CalculationMode.AutoStar
                                    || Graph is AutoStarTCCGraph
                                    || (Graph.m_AutoStarGraph != null && Graph.m_AutoStarGraph is AutoStarTCCGraph));
            }
        }


        /// <summary>
        /// To be used to enable and disable the VeryTop method. Setting this to true
        /// will consider the protective device's branch connect element properties when
        /// reading and writing the through fault values. Setting to false will allow the
        /// thorugh fault value to come from the protective device itself.
        /// </summary>
        internal bool UseAutoStarThroughFaultAmps
        {
            get
            {
                return AutoStarGraphMode
                && ((CMathLib.ValidLogFloat(MaxThroughFaultAmps) && MaxThroughFaultAmps < float.MaxValue)
                || (CMathLib.ValidLogFloat(MaxThroughFaultAmpsGrd) && MaxThroughFaultAmpsGrd < float.MaxValue)
                || (CMathLib.ValidLogFloat(MaxThroughFaultAmps3I0) && MaxThroughFaultAmps3I0 < float.MaxValue));
            }
        }

        /// <summary>
        /// MaxThroughFaultAmps - returns or sets the max through fault amps.
        /// </summary>
        public virtual float MaxThroughFaultAmps
        {

            get
            {
                if (AutoStarGraphMode)
                {
                    CGraphElement Element = VeryTop;
                    if ((!DefaultDBID.Equals(Element.DBID))) // Don't use the default DBID
                        return Element.m_MaxThroughFaultAmps;
                }
                return 0;
            }
            set
            {
                CGraphElement Element = VeryTop;
                if (CMathLib.ValidLogFloat(value))
                    Element.m_MaxThroughFaultAmps = value;
                else
                    Element.m_MaxThroughFaultAmps = 0;
            }
        }

        /// <summary>
        /// MaxThroughFaultAmps3I0 - returns or sets the max through fault amps.
        /// </summary>
        public virtual float MaxThroughFaultAmps3I0
        {

            get
            {
                if (AutoStarGraphMode)
                {
                    CGraphElement Element = VeryTop;
                    if ((!DefaultDBID.Equals(Element.DBID))) // Don't use the default DBID
                        return Element.m_MaxThroughFaultAmps3I0;
                }
                return 0;
            }
            set
            {
                CGraphElement Element = VeryTop;
                if (CMathLib.ValidLogFloat(value))
                    Element.m_MaxThroughFaultAmps3I0 = value;
                else
                    Element.m_MaxThroughFaultAmps3I0 = 0;
            }
        }

        public virtual float MaxThroughFaultAmpsGrd
        {

            get
            {
                if (AutoStarGraphMode)
                {
                    CGraphElement Element = VeryTop;
                    if ((!DefaultDBID.Equals(Element.DBID))) // Don't use the default DBID
                        return Element.m_MaxThroughFaultAmpsGrd;
                }
                return 0;
            }
            set
            {
                CGraphElement Element = VeryTop;
                if (CMathLib.ValidLogFloat(value))
                    Element.m_MaxThroughFaultAmpsGrd = value;
                else
                    Element.m_MaxThroughFaultAmpsGrd = 0;
            }
        }

        /// <summary>
        /// PickupEvaluated - var for if we have calculated or not
        /// </summary>
        public virtual bool PickupEvaluated
        {
            get { return m_PickupEvaluated; }
            set { m_PickupEvaluated = value; }
        }

        /// <summary>
        /// ThroughFaultReferencekV - returns or sets the reference Volatage.
        /// </summary>
        public virtual float ThroughFaultReferencekV
        {
            get
            {
                if (AutoStarGraphMode)
                {
                    CGraphElement Element = Top;
                    if ((!DefaultDBID.Equals(Element.DBID))) // Don't use the default DBID
                        return Element.m_ThroughFaultReferencekV >= 0 ? Element.m_ThroughFaultReferencekV : Element.VeryTop.m_ThroughFaultReferencekV;
                }
                return UnknownValue;
            }
            set
            {
                CGraphElement Element = Top;
                if (CMathLib.ValidLogFloat(value))
                    Element.m_ThroughFaultReferencekV = value;
                else
                    Element.m_ThroughFaultReferencekV = UnknownValue;
            }
        }

        /// <summary>
        /// GetThroughFaultReferencekV - returns the reference kV of the given element.
        /// </summary>
        internal float GetThroughFaultReferencekV(DBID Dbid)
        {
            float ReferencekV = Graph.Host.GetReferencekV(Dbid, 0);
            if (!CMathLib.ValidLogFloat(ReferencekV))
                ReferencekV = Graph.Host.GetReferencekV(Dbid, 1);
            return ReferencekV;
        }

        internal virtual void UpdateThroughFaultReferencekV()
        {
            float ReferencekV = GetThroughFaultReferencekV(BranchConnectDbid);
            ThroughFaultReferencekV = ReferencekV;
            AutoShiftkV = ReferencekV;
        }

        /// <summary>
        /// UpdateThroughFaultCurrent()
        /// </summary>
        internal float UpdateThroughFaultCurrent(DBID DamageDBID, ref float Amps3I0)
        {
            Amps3I0 = -1;
            float Ground = -1;
            float Amps = Graph.Host.GetThroughFaultCurrent(BranchConnectDbid, DamageDBID, ref Ground, ref Amps3I0);

            MaxThroughFaultAmps3I0 = Amps3I0;
            MaxThroughFaultAmps = Amps;
            MaxThroughFaultAmpsGrd = Ground;

            if (Graph.FaultType == CoordinationFaultEnum.Ground)
                return Ground;
            else
                return Amps;
        }

        internal float UpdateThroughFaultCurrentMax(DBID DamageDBID, ref float Amps3I0, ref float MaxAmps)
        {
            Amps3I0 = -1;
            float Ground = -1;
            float Amps = Graph.Host.GetThroughFaultCurrent(BranchConnectDbid, DamageDBID, ref Ground, ref Amps3I0);
            if (Graph.FaultType == CoordinationFaultEnum.Ground)
            {
                if (MaxAmps < Ground)
                {
                    MaxThroughFaultAmps3I0 = Amps3I0;
                    MaxThroughFaultAmps = Amps;
                    MaxThroughFaultAmpsGrd = Ground;
                    MaxAmps = Ground; // Return value = Maximum value passed
                }
            }
            else
            {
                if (MaxAmps < Amps)
                {
                    MaxThroughFaultAmps3I0 = Amps3I0;
                    MaxThroughFaultAmps = Amps;
                    MaxThroughFaultAmpsGrd = Ground;
                    MaxAmps = Amps; // Return value = Maximum value passed
                }
            }
            if (Graph.FaultType == CoordinationFaultEnum.Ground)
                return Ground;
            else
                return Amps;
        }

        /// <summary>
        /// MaxTripTime - returns trip time at maximum current for the element (or empty string if N/A) - used for element tags.
        /// </summary>
        [Editable]
        public virtual string MaxTripTime
        {
            get
            {
                if (MayTripOnIf)
                {
                    float IfX = AutoShiftIf * 1000f;
                    string Description = string.Empty, RelatedDbid = string.Empty;
                    float TotalTime = GetMaxYValue(IfX, ref Description, ref RelatedDbid);
                    if (CMathLib.ValidLogFloat(TotalTime))
                    {
                        if (CMathLib.FloatLE(TotalTime, GetMinimumYValue(), nEndpointRoundingDigits4)) Description = string.Empty; // Not time related, it's min clearing or curve limitation
                        return Description + ValueFormatter.FormattedTripTime(TotalTime); // Use common code to get it right as getting it wrong has been extremely common over the years...
                    }
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// MinTripTime - returns trip time at minimum current for the element (or empty string if N/A) - used for element tags.
        /// </summary>
        [Editable]
        public virtual string MinTripTime
        {
            get
            {
                if (MayTripOnIf)
                {
                    float IfX = AutoShiftIf * 1000f;
                    string Description = string.Empty, RelatedDbid = string.Empty;
                    float TotalTime = GetMinYValue(IfX, ref Description, ref RelatedDbid);
                    if (CMathLib.ValidLogFloat(TotalTime))
                    {
                        if (CMathLib.FloatLE(TotalTime, GetMinimumYValue(), nEndpointRoundingDigits4)) Description = string.Empty; // Not time related, it's min clearing or curve limitation
                        return Description + ValueFormatter.FormattedTripTime(TotalTime); // Use common code to get it right as getting it wrong has been extremely common over the years...
                    }
                }
                return string.Empty;
            }
        }

        internal virtual float MaximumYValueForLabels
        {
            get { return MaximumYValue; }
        }

        /// <summary>
        /// MinimumDistanceY - returns the minimum vertical log distance to another curve.
        /// </summary>
        /// 
        internal double MinimumDistanceY(CGraphElement OtherCurve)
        {
            PointF[] Points = OtherCurve.PointsForIntegration;
            double Minimum = double.MaxValue;
            if (Points != null)
            {
                foreach (PointF Point in Points)
                {
                    float X = Point.X * OtherCurve.ScalingkV / ScalingkV;
                    if (IsValidDataXValue(X))
                    {
                        float Y = GetYValue(X);
                        if (CMathLib.ValidLogFloat(Y))
                        {
                            double Distance = Math.Abs(Math.Log10((double)Point.Y) - Math.Log10((double)Y));
                            if (Distance < Minimum) Minimum = Distance;
                        }
                    }

                }
            }
            return Minimum;
        }

        internal double MinimumDistanceX(CGraphElement OtherCurve)
        {
            PointF[] Points = OtherCurve.PointsForIntegration;
            double Minimum = double.MaxValue;
            if (Points != null)
            {
                foreach (PointF Point in Points)
                {
                    float Y = Point.Y;
                    if (IsValidDataYValue(Y))
                    {
                        float X = GetXValue(Y);
                        float OtherWindowX = X * ScalingkV / OtherCurve.ScalingkV;
                        if(CMathLib.ValidLogFloat(OtherWindowX))
                        {
                            double Distance = Math.Abs(Math.Log10((double)Point.X) - Math.Log10((double)OtherWindowX));
                            if (Distance < Minimum) Minimum = Distance;
                        }
                    }

                }
            }
            return Minimum;
        }

        [Editable]
        virtual public string Manufacturer
        {
            get { return m_Manufacturer; }
            set { m_Manufacturer = value.Trim(); }
        }

        internal virtual CGraphElement MeasureTop(PointF pt)
        {
            CGraphElement Top = SelectTop() as CGraphElement;
            return Top;
        }

        internal virtual CGraphElement MeasurementTop()
        {
            return this;
        }

        [Editable]
        virtual public string Model
        {
            get { return m_Model; }
            set { m_Model = value.Trim(); }
        }

        [Editable]
        virtual public string AdjacentBus
        {
            get
            {
                DBID[] BusDBIDs = GetBusDBIDs();
                if (BusDBIDs != null && 0 < BusDBIDs.Length)
                    return Owner.Host.GetElementName(BusDBIDs[0]);
                return null;
            }
        }

        /// <summary>
        /// Name - user definable string.
        /// </summary>
        virtual public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// NoMaxTripTime - returns no maximum trip time string - used for element tags.
        /// </summary>
        [Editable]
        public virtual string NoMaxTripTime
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// NoMinTripTime - returns no minimum trip time string - used for element tags.
        /// </summary>
        [Editable]
        public virtual string NoMinTripTime
        {
            get { return string.Empty; }
        }

        public void SetOwner(CGraphElement NewOwner)
        {
            OwnerElement = NewOwner;
            if (NewOwner != null)
            {
                InitPropertiesFromParent();
                FaultType = NewOwner.FaultType;
                if (m_Label != null)
                    m_Label.Properties = m_Properties.m_LabelProperties;
                Name = NewOwner.Name;
            }
        }

        internal void SetOwnerElement(CGraphElement NewOwner)
        {
            if (m_OwnerElement != null && NewOwner != null && NewOwner.Blocker != null)
                NewOwner.Blocker.MergeBlocker(m_OwnerElement);

            m_OwnerElement = NewOwner;
        }

        internal virtual CGraphElement OwnerElement
        {
            get { return m_OwnerElement; }
            set
            {
                SetOwnerElement(value);
            }
        }

        /// <summary>
        /// Clipping - returns clipping current for StandardGraph, and float.MaxValue otherwise.
        /// </summary>
        internal float ClippingCurrent
        {
            get
            {
                if (StandardGraphMode)
                {
                    CGraphElement CT = Top;
                    if (0 < CT.m_ShortCircuitCurrent && !DefaultDBID.Equals(CT.DBID))  // Don't use the default DBID
                    {
                        // ScalingkV also uses this value, so stay consistent
                        if (CMathLib.ValidLogFloat(CalculatedShiftFactor))
                            return CT.m_ShortCircuitCurrent / CalculatedShiftFactor * CT.ClippingBasekV / CT.ScalingkV;
                        else
                            return CT.m_ShortCircuitCurrent * CT.ClippingBasekV / CT.ScalingkV;
                    }
                }
                return float.MaxValue;
            }
        }

        internal virtual float ClippingBasekV
        {
            get { return CMathLib.ValidLogFloat(m_ClippingBasekV) ? m_ClippingBasekV : ScalingkV; }
            set { m_ClippingBasekV = value; }
        }


        /// <summary>
        /// ConnectLabelHandler - method to connect label update handler, takes original to connect to.
        /// </summary>
        internal virtual void ConnectLabelHandler(CGraphElement Original)
        {
            if (Original != null && Original.m_Label != null)
                m_PropertyValueChanged += Original.m_Label.GetPropertyValueChanged();
        }


        /// <summary>
        /// ConnectPropertyValueChangedDelegate - method to connect PropertyValueChanged delegate.
        /// </summary>
        internal virtual void ConnectPropertyValueChangedDelegate(CGraphElement e)
        {
            if (e != null)
                m_PropertyValueChanged += new PropertyChangedHandler(e.PropertyValueChanged);
        }

        /// <summary>
        /// ConnectToPrevious - returns true if this graph element should be connected to the previous element.
        /// </summary>
        internal virtual bool ConnectToPrevious
        {
            get { return false; }
        }

        /// <summary>
        /// ConnectToPreviousWithLine - returns true if this graph element should be connected to the previous element with a line.
        /// </summary>
        internal virtual bool ConnectToPreviousWithLine
        {
            get { return ConnectToPrevious && AppendPath(); }
        }

        /// <summary>
        /// DisconnectLabelHandler - method to disconnect label update handler, takes original to disconnect from.
        /// </summary>
        internal virtual void DisconnectLabelHandler(CGraphElement Original)
        {
            if (Original != null && Original.m_Label != null)
                m_PropertyValueChanged -= Original.m_Label.GetPropertyValueChanged();
        }


        /// <summary>
        /// DisableAutoShiftStrings - disables the autoshift label tags.
        /// </summary>
        internal void DisableAutoShiftStrings()
        {
            if (m_Label != null)
            {
                m_Label.SetTagStatus(LabelElement.AutoShiftFields, false);
                m_Label.SetTagStatus(LabelElement.TripTimeFields, false);
                m_Label.SetTagStatus(LabelElement.ThroughFaultFieldNames, false);
            }
        }

        /// <summary>
        /// DisabledBy - property to get/set the current status of the autoshift label disabling.
        /// </summary>
        internal DisableFlag DisabledBy
        {
            set { m_DisabledBy = value; }
            get { return m_DisabledBy; }
        }

        /// <summary>
        /// ClearAdditionalAutoShiftData- clears out any additional data.
        /// </summary>
        internal virtual void ClearAdditionalAutoShiftData()
        {
            // Do nothing by default.
        }

        /// <summary>
        /// ClearDisabledBy - clears a reason why labels are disabled.
        /// </summary>
        internal virtual void ClearDisabledBy(DisableFlag Flag)
        {
            BaseClearDisabledBy(Flag);
        }

        /// <summary>
        /// SetDisabledBy - sets a reason why labels should be disabled.
        /// </summary>
        public virtual void SetDisabledBy(DisableFlag Flag)
        {
            BaseSetDisabledBy(Flag);
        }

        internal virtual void SetDisabledByRelated(CGraphElement Pickup, DisableFlag Flag)
        {
            // Do nothing be default;
        }

        internal virtual void ClearDisabledByRelated(CGraphElement plot, DisableFlag Flag)
        {
        }

        internal bool DisabledByOperationBlocked()
        {
            return OperationBlocked() && !ShowBlockedSQOPCurves();
        }



        /// <summary>
        /// EnableAutoShiftStrings - enables the autoshift label tags.
        /// </summary>
        internal void EnableAutoShiftStrings()
        {
            if (m_Label != null)
            {
                bool AutoShiftEnabled = AutoShiftValid;
                m_Label.SetTagStatus(LabelElement.AutoShiftFields, AutoShiftEnabled);
                m_Label.SetTagStatus(LabelElement.ThroughFaultFieldNames, UseAutoStarThroughFaultAmps);
                
                if (AutoShiftEnabled)
                {
                    string ShortestTime = MinTripTime;
                    bool DisplayMinTime = 0 < ShortestTime.Length;
                    string LongestTime = MaxTripTime;
                    bool DisplayMaxTime = 0 < LongestTime.Length && ShortestTime != LongestTime;
                    m_Label.SetTagStatus("AutoShiftOperationBlocked", Graph.GetDisplayOptions().ShowBlockedSQOPCurves && ShowOperationBlocked());
                    m_Label.SetTagStatus("AutoShiftOperatingkV", (0 < AutoShiftOperatingkV.Length));
                    m_Label.SetTagStatus("NoMaxTripTime", !DisplayMaxTime);
                    m_Label.SetTagStatus("MaxTripTime", DisplayMaxTime);
                    m_Label.SetTagStatus("NoMinTripTime", !DisplayMinTime);
                    m_Label.SetTagStatus("MinTripTime", DisplayMinTime);
                }
                else
                    m_Label.SetTagStatus(LabelElement.TripTimeFields, false);

                if (UseAutoStarThroughFaultAmps)
                {
                    m_Label.SetTagStatus("MaxThroughFaultAmpsString", CMathLib.ValidLogFloat(MaxThroughFaultAmps) && Graph.FaultType == CoordinationFaultEnum.Phase);
                    m_Label.SetTagStatus("MaxThroughFaultAmpsGrdString", CMathLib.ValidLogFloat(MaxThroughFaultAmpsGrd) && Graph.FaultType == CoordinationFaultEnum.Ground && AutoStarFaultType == CoordinationFaultEnum.Phase);
                    m_Label.SetTagStatus("MaxThroughFaultAmps3I0String", CMathLib.ValidLogFloat(MaxThroughFaultAmps3I0) && Graph.FaultType == CoordinationFaultEnum.Ground && AutoStarFaultType == CoordinationFaultEnum.Ground);
                    AutoStarTCCGraph AutoStarGraph = this.Graph as AutoStarTCCGraph;
                    bool HasValidShiftFactor = CMathLib.ValidLogFloat(AutoShiftFactor);
                    if (AutoStarGraph != null)
                        HasValidShiftFactor = HasValidShiftFactor && AutoStarGraph.AutoStarShift; 
                    m_Label.SetTagStatus("AutoStarShiftFactor", HasValidShiftFactor);
                }
            }
        }

        // The Auto Shift Faults Tags
        public string AutoStarShiftFactor
        {
            get
            {
                return string.Format(ResourceText.GetText("LordelinGr_Shift_Factor_0"), ValueFormatter.DoubleToString(AutoShiftFactor));
            }
        }
        public string MaxThroughFaultAmpsString
        {
            get
            {
                return string.Format(ResourceText.GetText(""),
                    ValueFormatter.DoubleToString40(MaxThroughFaultAmps / 1000f),
                    ValueFormatter.DoubleTostring(ThroughFaultReferencekV));
            }
        }
        public string MaxThroughFaultAmpsGrdString
        {
            get
            {
                return string.Format(ResourceText.GetText(""),
                    ValueFormatter.DoubleToString40(MaxThroughFaultAmpsGrd / 1000f),
                    ValueFormatter.DoubleTostring(ThroughFaultReferencekV));
            }
        }
        public string MaxThroughFaultAmps3I0String
        {
            get
            {
                return string.Format("3Io (LG) = {0}kA @ {1}kV",
                    ValueFormatter.DoubleToString40(MaxThroughFaultAmps3I0 / 1000f),
                    ValueFormatter.DoubleTostring(ThroughFaultReferencekV));
            }
        }


        /// <summary>
        /// Enabled - determines whether an element is visible and enabled. This is so that elements that are not visible won't react to dragging.
        /// </summary>
        public virtual bool Enabled
        {
            get { return Available && m_Enabled && Show() && (m_OwnerElement == null || m_OwnerElement.Enabled); }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// SelectSize - selects the size at the given point.
        /// </summary>
        internal void SelectSize(int x, int y)
        {
            if (m_SelectionSizes != null)
            {
                int i = OnMoving(new Point(x, y));
                if (i > -1)
                    SizeSelected = i;
            }
            Moving = false;
        }

        /// <summary>
        /// OnEditDisplay - shortcut context item.
        /// </summary>
        internal void OnEditDisplay()
        {
            Owner.DisplayDeviceDisplayEditor(this);
        }

        /// <summary>
        /// OnEditProperties - virtual method called when the user double-clicks on such an element.
        /// </summary>
        public virtual void OnEditProperties()
        {
            Owner.DisplayDefaultPropertiesEditor(this);
        }


        public void OnDataChanged()
        {
            OnDataChanged(false);
        }

        /// <summary>
        /// OnDataChanged - called when the user has changed something.
        /// Updating the data will also update the display sizes ...
        /// </summary>
        public void OnDataChanged(bool DeferMeasures)
        {
            if (Owner != null)
            {
                ElementBlocker Blocker = this.Blocker;
                if (Blocker == null)
                {
                    if (SkipCalculation)
                    {
                        ApplyDataUpdates();
                        return;
                    }

                    RemoveTemporaryMessages(); // Need to run this before kV checks below.
                    ApplyDataUpdates();
                    OnLayoutChanged();
                    CheckForMismatchedkV();
                    LogCompletelyClippedCurves();

                    if (!DeferMeasures && !Owner.IsDisposing())
                        RecalculateMeasurement();
                    Owner.ResetGraph();
                    Invalidate();
                }
                else
                    Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// OnLayoutChanged - called when the locations of the symbols are changed.
        /// </summary>
        public virtual void OnLayoutChanged()
        {
            if (Owner != null)
            {
                if (SkipCalculation)
                    return;

                ElementBlocker Blocker = this.Blocker;
                if (Blocker == null)
                {
                    
                    Size ptOffset = StdOffset;
                    CalculateDataPoints(ptOffset, true);
                    UpdateSizeHandleLocations(ptOffset);
                    if (AllowLabelUpdate())
                        m_Label.OnLayoutChanged();
                }
                else
                    Blocker.SetBlocked(true);
            }
        }

        ///////////////////////////////////////////// Check for mismatched kVs /////////////////////////////////

        /// <summary>
        /// CheckForMismatchedkV()
        /// </summary>
        public virtual void CheckForMismatchedkV()
        {
            if (!Graph.Graphical().GetMetaGraphInfo().BaseValuesUpdated) return;  // Coordination cursors use this flag to avoid crash
            if (!CMathLib.FloatEqual(PhaseBaseVoltage, Graph.Graphical().GetPhaseBaseVoltage())) // kV miss-match
            {
                // This is a list that contains unique messages that need to be displayed
                // So if two curves have the same message, then the message can be displayed once
                HashSet<string> uniqueMessages = GetMismatchedkVMessages();

                // Display all unique mismatched kV messages
                foreach (string message in uniqueMessages)
                {
                    string helpReference = GetDefaultTabForMismatchedkVWarningMessage();
                    if (!string.IsNullOrEmpty(helpReference))
                        LogTemporaryWarning(message, string.Format(s_XmlFormatEditTab, helpReference));
                }
            }
        }

        /// <summary>
        /// GetDefaultTabForMismatchedkVWarningMessage(), Override this to have the warning show the 'helpReference'
        /// that links to the device's default editor tab.
        /// </summary>
        public virtual string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return string.Empty; // do not show hyper-link when not populated
        }

        /// <summary>
        /// GetMismatchedkVMessages(), override this when multiple mismatched voltage messages will be displayed
        /// </summary>
        public virtual HashSet<string> GetMismatchedkVMessages()
        {
            return new HashSet<string> { String.Format(ResourceText.GetText("LordelinGr_Device_reference_kV_is_not_the_same_as_plot_refere"), ID) }; // single message
        }

        /// <summary>
        /// EndMove - called from a MouseUp event handler to stop moving the element around.
        /// </summary>
        public virtual void EndMove()
        {
            CGraphElement Top = this.Top;
            if (Top.LabelMoving)
                Top.LabelEndMove();
            else if (Top.Moving)
            {
                if (Top.m_SelectionSizes != null && 0 < Top.m_SelectionSizes.Length && Top.m_SelectionSizes[0].Temporary)
                    CancelMove(); // Insert plug for insert
                else
                    Top.SizeSelected = Top.nTrySize;
            }
            Top.CancelMove();
        }

        /// <summary>
        /// CancelMove - cancels drag operation from EndMove, and called when deleting an object that is dynamically inserted.
        /// </summary>
        public virtual void CancelMove()
        {
            Moving = false;
            if (Temporary && Owner != null) // Handle cleanup for temporary objects
                Owner.DeleteGraphElement(this, true);
        }

        /// <summary>
        /// CanCombine - indicates whether or not the element can be combined.
        /// </summary>
        [PropertyFlag]
        public bool CanCombine { get { return m_CanCombine; } set { m_CanCombine = value; } }

        internal virtual bool CanSkipTo4Integration(CGraphElement Next)
        {
            return Next != null && this != Next;
        }


        ///////////////////////////////////////////// Graphical Data Points/Updates /////////////
        /// <summary>
        /// UpdateGraphicsCurve - update graphical data points
        /// </summary>
        protected void UpdateGraphicsCurve(Size ptOffset, PointF[] CurvePoints, int[] StartPoints)
        {
            // for fastgraphs
            if (CurvePoints != null && 1 < CurvePoints.Length && DBID != null)
            {
                m_GraphicsCurve = new PointF[CurvePoints.Length];
                float PhaseBaseVoltage = this.PhaseBaseVoltage; // Bugfix - caching voltage to prevent redundant evaluations in loop.
                for (int i = 0; i < CurvePoints.Length; ++i)
                {
                    PointF Pt = CurvePoints[i] - ptOffset;
                    m_GraphicsCurve[i].X = XAxis.DataToClX(Pt.X, PhaseBaseVoltage); // Convert to clamps using phase base voltage because we're plotting the data
                    m_GraphicsCurve[i].Y = YAxis.DataToClY(Pt.Y);
                }
                m_GraphicsStartPoints = StartPoints;
            }
            else
            {
                m_GraphicsCurve = new PointF[0];
                m_GraphicsStartPoints = new int[0];
            }
        }

        /// <summary>
        /// UpdateGraphicsCurve - update graphical data points
        /// </summary>
        protected void UpdateGraphicsCurve(Size ptOffset, GraphicsPath Path)
        {
            if (IsElementVisible && 0 < Path.PointCount && DBID != null)
            {
                var Flat = Path.Clone() as GraphicsPath;
                Flat.Flatten(s_Unity, s_MinFlattenError);
                // max error - flattening the path at a uniform resolution introduced an inadequate number of points, 
                // leading to a tolerance error that resulted in incorrect graphics representation. Flattening the GraphicsPath with a small 
                // resolution addresses the problem, however, it increases the number of points dramatically.
                PointF[] PathPoints = Flat.PathPoints;
                byte[] PathTypes = Flat.PathTypes;

                FixupGraphicPathPoints(ref PathPoints, ref PathTypes);

                m_GraphicsCurve = new PointF[PathPoints.Length];
                var PointList = new ArrayList();
                float PhaseBaseVoltage = this.PhaseBaseVoltage;
                for (int i = 0; i < PathPoints.Length; ++i)
                {
                    var pt = PathPoints[i] - ptOffset;
                    m_GraphicsCurve[i].X = XAxis.DataToClX(pt.X, PhaseBaseVoltage);// Convert to clamps using phase base voltage because we're plotting the data
                    m_GraphicsCurve[i].Y = YAxis.DataToClY(pt.Y);
                    if (0 < i && 0 == PathTypes[i])
                        PointList.Add(i);
                }
                int Last = PathTypes.Length - 1;
                if (0 <= Last && 1 == PathTypes[Last] && CMathLib.FloatEqual(m_GraphicsCurve[Last].X, ShortCircuitCurrent, 3))
                {
                    m_GraphicsCurve[Last].X = ShortCircuitCurrent;
                }
                m_GraphicsStartPoints = (int[])PointList.ToArray(typeof(int));
            }
            else
            {
                m_GraphicsCurve = new PointF[0];
                m_GraphicsStartPoints = new int[0];
            }
        }

        /// <summary>
        /// UpdateGraphicsCurve - update graphical data points
        /// </summary>
        protected virtual void UpdateGraphicsCurve(Size ptOffset)
        {
            UpdateGraphicsCurve(ptOffset, m_Path);
        }

        internal virtual void UpdateLabelValues(CGraphElement Element)
        {
        }
    }
}
