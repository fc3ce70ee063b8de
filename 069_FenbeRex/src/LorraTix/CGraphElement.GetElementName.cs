using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// The members of the graph element that the graph (IGraphElement) calls and that the
    /// element kinds override: painting, size handles, value ranges, fault and kV data, and the
    /// curve lists. The base gives the behaviour of a plain element drawn from its path.
    /// </summary>
    public abstract partial class CGraphElement
    {
        protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Phase;

        #region IGraphElement

        /// <summary>
        /// Short name of the element (the one shown in lists and messages).
        /// </summary>
        public virtual string GetElementName()
        {
            return Name;
        }

        /// <summary>
        /// The parts painted with the element; a plain element has none.
        /// </summary>
        public virtual IGraphElement[] GetSubElements()
        {
            return new IGraphElement[0];
        }

        /// <summary>
        /// The size handle at pt, or null.
        /// </summary>
        public virtual SizeHandleControl GetHitTestSizeHandle(Point pt)
        {
            if (null != m_SizeHandles && m_Selected)
            {
                foreach (SizeHandleControl handle in m_SizeHandles)
                {
                    if (null != handle && handle.HitTest(pt))
                    {
                        return handle;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Asks the graph to repaint.
        /// </summary>
        public virtual void Invalidate()
        {
            if (null != m_Owner)
            {
                m_Owner.Invalidate();
            }
        }

        /// <summary>
        /// Draws the element's path with its pen (the selection pen when selected) and, when
        /// selected, its size handles.
        /// </summary>
        public virtual void OnPaint(Size ptOffset, Graphics g)
        {
            BaseOnPaint(ptOffset, g);
        }

        /// <summary>
        /// Paints the label of the element in the given order (front or back).
        /// </summary>
        public virtual void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            OnPaintLabelBackground(ptOffset, g, Order);
            OnPaintLabelForeground(ptOffset, g, Order, g);
        }

        public virtual void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (null != m_Label && IsLabelPainted(Order))
            {
                m_Label.OnPaintLabelBackground(ptOffset, g, Order);
            }
        }

        public virtual void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
        {
            if (null != m_Label && IsLabelPainted(Order))
            {
                m_Label.OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
        }

        private bool IsLabelPainted(LabelDisplayOrder Order)
        {
            return Enabled && IsElementVisible && (LabelDisplayOrder.Default == Order || (LabelDisplayOrder.Front == Order) == ShowLabelInFront);
        }

        #endregion IGraphElement

        #region Children and curves

        /// <summary>
        /// The child element with the given index name; a plain element has no children.
        /// </summary>
        internal virtual CGraphElement GetItem(string Index)
        {
            return (0 == Index.Length || Index == GetIndex()) ? this : null;
        }

        internal virtual CGraphElement GetFirstChild()
        {
            return null;
        }

        /// <summary>
        /// Name of the element among the children of its owner.
        /// </summary>
        internal virtual string GetIndex()
        {
            return Name;
        }

        /// <summary>
        /// Adds the curves of the element (this one, when it is a data curve).
        /// </summary>
        internal virtual void GetElementCurves(ArrayList List)
        {
            if (IsDataCurve())
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Adds the curves that are enabled and shown.
        /// </summary>
        internal virtual void GetEnabledCurves(ArrayList List)
        {
            if (IsDataCurve() && Enabled && IsElementVisible)
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Adds the trip curves that Auto-Evaluation reads; a plain element has none.
        /// </summary>
        internal virtual void GetAutoStarTripElements(List<IAutoStarPdCurve> List)
        {
            IAutoStarPdCurve curve = this as IAutoStarPdCurve;
            if (null != curve && Enabled)
            {
                List.Add(curve);
            }
        }

        internal virtual void GetAutoStarTripElements(ArrayList List)
        {
            IAutoStarPdCurve curve = this as IAutoStarPdCurve;
            if (null != curve && Enabled)
            {
                List.Add(curve);
            }
        }

        internal virtual void InitializeSubElements()
        {
        }

        /// <summary>
        /// A copy of the element given other properties.
        /// </summary>
        internal virtual object Clone(CGraphElementProperties Props)
        {
            CGraphElement copy = Clone() as CGraphElement;
            if (null != copy && null != Props)
            {
                copy.ApplyProperties(Props);
            }
            return copy;
        }

        #endregion Children and curves

        #region Geometry

        /// <summary>
        /// Works out the element's path for the current axes; a plain element keeps its path and
        /// only updates the graphics points from it.
        /// </summary>
        internal virtual void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            if (null != XAxis && null != YAxis)
            {
                UpdateGraphicsCurve(ptOffset);
            }
        }

        /// <summary>
        /// The points of the element between two points: the straight segment.
        /// </summary>
        internal virtual PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            return new PointF[] { ptStart, ptEnd };
        }

        /// <summary>
        /// Bounding box of the element's path in user units (amps, seconds), as the curves give
        /// theirs and the label locators read them: the path's form pixels less StdOffset, through the axes.
        /// </summary>
        public virtual RectangleF Bounds
        {
            get
            {
                if (null == m_Path || 0 == m_Path.PointCount || null == XAxis || null == YAxis) return RectangleF.Empty;
                RectangleF path = m_Path.GetBounds();
                path.Offset(-StdOffset.Width, -StdOffset.Height);
                float left = XAxis.DataToClX(path.Left, PhaseBaseVoltage), right = XAxis.DataToClX(path.Right, PhaseBaseVoltage);
                float low = YAxis.DataToClY(path.Bottom), high = YAxis.DataToClY(path.Top);
                return RectangleF.FromLTRB(Math.Min(left, right), Math.Min(low, high), Math.Max(left, right), Math.Max(low, high));
            }
        }

        /// <summary>
        /// Area that labels keep clear of: the shown path.
        /// </summary>
        internal virtual Region GetRegionToExclude()
        {
            Region region = new Region();
            region.MakeEmpty();
            if (null != m_Path && 0 < m_Path.PointCount && IsElementVisible)
            {
                region.Union(m_Path);
            }
            return region;
        }

        /// <summary>
        /// The path used for selecting the element: its own path.
        /// </summary>
        internal virtual void UpdateSelectPath()
        {
            m_SelectPath = m_Path;
        }

        /// <summary>
        /// Location of the first size handle: the middle of the path.
        /// </summary>
        internal virtual Point CalculateSizeHandleLocation()
        {
            if (null == m_Path || 0 == m_Path.PointCount)
            {
                return Point.Empty;
            }
            PointF[] points = m_Path.PathPoints;
            PointF middle = points[points.Length / 2];
            return Point.Round(middle);
        }

        internal virtual void UpdateSizeHandleLocations(Size ptOffset)
        {
            if (null != m_SizeHandles && 0 < m_SizeHandles.Length && null != m_SizeHandles[0])
            {
                Point location = CalculateSizeHandleLocation();
                if (Point.Empty != location)
                {
                    m_SizeHandles[0].UpdateLocation(location);
                }
            }
        }

        /// <summary>
        /// true when the size selected differs from the original one.
        /// </summary>
        internal virtual bool SelectedNotOriginal(int nSelected, int nOriginal)
        {
            return nSelected != nOriginal;
        }

        #endregion Geometry

        #region Values

        internal virtual float GetMaxYValue(float XValue)
        {
            return GetYValue(XValue);
        }

        internal virtual float GetMinYValue(float XValue)
        {
            return GetYValue(XValue);
        }

        internal virtual float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
        {
            return GetMaxYValue(XValue);
        }

        internal virtual float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
        {
            return GetMinYValue(XValue);
        }

        internal virtual float GetMaxDataYValue(float XValue)
        {
            return GetMaxYValue(XValue);
        }

        internal virtual float GetMinDataYValue(float XValue)
        {
            return GetMinYValue(XValue);
        }

        internal virtual float GetMaxMeasureYValue(float XValue)
        {
            return GetMaxYValue(XValue);
        }

        internal virtual float GetMinMeasureYValue(float XValue)
        {
            return GetMinYValue(XValue);
        }

        internal virtual float GetCurveMinimumXValue()
        {
            return MinimumXValue;
        }

        /// <summary>
        /// Plotted current at a time and plotted time at a current; a plain element plots its data.
        /// </summary>
        internal virtual float GetGraphicsXValue(float YValue) { return GetXValue(YValue); }

        /// <summary>
        /// Current at a time and time at a current without the element's limits (clipping,
        /// short-circuit current); a plain element has none.
        /// </summary>
        internal virtual float GetUnconstrainedXValue(float YValue) { return GetXValue(YValue); }
        internal virtual float GetUnconstrainedYValue(float XValue) { return GetYValue(XValue); }
        internal virtual float GetGraphicsYValue(float XValue) { return GetYValue(XValue); }

        /// <summary>
        /// The shift factor the curve is drawn with.
        /// </summary>
        internal virtual float CalculatedShiftFactor
        {
            get { return AutoShiftFactor; }
        }

        // The graphics values are the plotted ones (after shifting); a plain element plots its data.
        internal virtual float GetMaxGraphicsXValue(float YValue) { return GetXValue(YValue); }
        internal virtual float GetMinGraphicsXValue(float YValue) { return GetXValue(YValue); }
        internal virtual float GetMaxGraphicsYValue(float XValue) { return GetMaxYValue(XValue); }
        internal virtual float GetMinGraphicsYValue(float XValue) { return GetMinYValue(XValue); }

        /// <summary>
        /// Adds the X values of the plotted points that lie between MinVal and MaxVal.
        /// </summary>
        internal virtual void GetGraphicsXValuesInRange(float MinVal, float MaxVal, HashSet<float> XValues)
        {
            if (null == m_GraphicsCurve)
            {
                return;
            }
            foreach (PointF pt in m_GraphicsCurve)
            {
                if (MinVal <= pt.X && pt.X <= MaxVal)
                {
                    XValues.Add(pt.X);
                }
            }
        }

        /// <summary>
        /// Operating time of the element for the given curve and fault point; a plain element
        /// does not trip.
        /// </summary>
        internal virtual float GetOperatingTime(int Index1, int Index2)
        {
            return UnknownValue;
        }

        /// <summary>
        /// true when the curve is extended past its last point.
        /// </summary>
        internal virtual bool ExtrapolateCurve
        {
            get { return false; }
            set { }
        }

        #endregion Values

        #region System data

        /// <summary>
        /// Base voltage of the element in kV (held in volts).
        /// </summary>
        public virtual float BasekV
        {
            get { return m_BaseV / 1000.0f; }
            set { m_BaseV = 0 < value ? value * 1000.0f : value; }
        }

        internal ReferenceVoltageSelection m_ReferencekVMelnetor = ReferenceVoltageSelection.SystemCalculated;

        /// <summary>
        /// Which kV the element's currents are referred to: the system-calculated one or the
        /// user-defined one.
        /// </summary>
        public virtual ReferenceVoltageSelection ReferencekVMelnetor
        {
            get { return m_ReferencekVMelnetor; }
            set { m_ReferencekVMelnetor = value; }
        }

        /// <summary>
        /// The voltage (volts) assigned to the element, that its currents are given at.
        /// </summary>
        internal virtual float PhaseBaseVoltage
        {
            get { return BaseVoltage; }
        }

        /// <summary>
        /// kV a device's currents are referred to: the user-defined kV when set, else its base
        /// kV, else the base kV the host gives for its id.
        /// </summary>
        internal float GetDeviceReferencekV(DBID DeviceId, float BasekV, float UDBasekV)
        {
            if (CMathLib.ValidLogFloat(UDBasekV))
            {
                return UDBasekV;
            }
            if (CMathLib.ValidLogFloat(BasekV))
            {
                return BasekV;
            }
            ValueFormatter graph = Graph;
            if (null != graph && null != graph.Host && null != DeviceId && DeviceId.IsExplicit())
            {
                return graph.Host.GetBasekV(DeviceId);
            }
            return UnknownValue;
        }

        /// <summary>
        /// kV the element is plotted at, and the bus that gives it.
        /// </summary>
        internal virtual float GetPlotkV(out DBID BusDbid)
        {
            return BaseGetPlotkV(out BusDbid);
        }

        /// <summary>
        /// The connection the fault current through the device is read for: the device itself.
        /// </summary>
        public virtual DBID BranchConnectDbid
        {
            get { return DBID; }
        }

        /// <summary>
        /// true when the element's graph only calculates (a report or evaluation), so nothing of
        /// it is shown.
        /// </summary>
        internal bool CalculationOnly
        {
            get
            {
                ValueFormatter graph = this.Graph;
                return null != graph && CalculationMode.Standard != graph.m_CalculationMode;
            }
        }

        internal float GetPlotkV()
        {
            DBID busDbid;
            return GetPlotkV(out busDbid);
        }

        /// <summary>
        /// Fault (phase or ground) the element's curve is for.
        /// </summary>
        internal virtual CoordinationFaultEnum FaultType
        {
            get { return m_FaultType; }
            set { m_FaultType = value; }
        }

        public virtual string FaultCalculationType
        {
            get { return m_FaultCalculationType; }
            set { m_FaultCalculationType = null == value ? string.Empty : value; }
        }

        public virtual string FDRTag
        {
            get { return m_FDRTag; }
            set { m_FDRTag = null == value ? string.Empty : value; }
        }

        /// <summary>
        /// Reads the fault currents of the element again; a plain element keeps its
        /// short-circuit current.
        /// </summary>
        internal virtual void UpdateShortCircuitValues()
        {
        }

        /// <summary>
        /// Cable currents the element is checked against (full-load and I2t); none by default.
        /// </summary>
        internal virtual float CableIn
        {
            get { return UnknownValue; }
        }

        internal virtual float CableI2
        {
            get { return UnknownValue; }
        }

        public virtual ProtectionDeviceType AutoStarPdType
        {
            get { return m_AutoStarPdType; }
            set { m_AutoStarPdType = value; }
        }

        public virtual DamageElementType AutoStarDamageElementType
        {
            get { return m_AutoStarDamageElementType; }
            set { m_AutoStarDamageElementType = value; }
        }

        /// <summary>
        /// Refreshes the label texts after a change of the element.
        /// </summary>
        public virtual void UpdateLabelState()
        {
            UpdateLabelValues(this);
        }

        #endregion System data

        #region Host XML

        /// <summary>
        /// Applies the attributes of the host's XML for this element: the required ones (ID and
        /// the element's settings), then the ordered ones, then the library data when the
        /// settings ask for it and the one-line data of the host. false when a required
        /// attribute is missing.
        /// </summary>
        internal bool ApplyXMLAttributes(System.Xml.XmlElement Node, IOneLineHost Host)
        {
            Hashtable attrs = new Hashtable();
            foreach (System.Xml.XmlAttribute attribute in Node.Attributes)
            {
                attrs[attribute.Name] = attribute.Value;
            }
            bool needLibraryData;
            if (!ApplyRequiredAttributes(attrs, out needLibraryData))
            {
                return false;
            }
            ApplyOrderedAttributes(attrs);
            if (null != Host)
            {
                if (needLibraryData)
                {
                    ApplyLibraryData(Host);
                }
                ApplyOLElementData(Host);
            }
            return true;
        }

        #endregion Host XML
    }

    /// <summary>
    /// Reference kV of an element: 0 the system-calculated kV, 1 the user-defined kV (the values
    /// the host's XML gives).
    /// </summary>
    public enum ReferenceVoltageSelection
    {
        SystemCalculated = 0,
        UserDefined = 1,
    }
}
