/*
 * Draws a generator's excitation damage mark as a single point on a current-time graph, taking
 * most of its data from the parent generator. CalculateDataPoints places the point at X = Ikp ×
 * 0.01 × FLA and Y = the withstand time, then the base class derives display points. UpdatePath
 * turns the first display point into a filled inner circle, an outline circle and a larger
 * selection circle, which the paint methods and HitTest then use. Enabled, FaultType, BasekV, plot
 * kV and Ikp all pass through to the parent, and the element reports itself as its own top, curve
 * top and selection top.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using FenbeRex;

namespace LorraTix
{
    public class CGenExcitationPoint : CurveElement2
    {
        /// <summary>
        /// Set once in the constructor and dereferenced without a null check by several members
        /// below.
        /// </summary>
        private CGenerator m_ParentGenerator;

        // data members
        protected float m_I2tLimit; // amps squared seconds
        protected float m_ExcWithstandTime; // seconds
        protected GraphicsPath m_FillPath; //used for painting the fill
        internal static readonly string s_DeviceName = "Excitation Damage";
        internal static readonly string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Excitation_Damage");

        /// <summary>
        /// Circle sizes are in form units around the display point: with radius 2 the fill diameter
        /// is 4, the outline radius 4 gives diameter 8, and the selection radius 5 gives 10.
        /// </summary>
        private static readonly float c_InnerCircleRadius = 2.0f;
        private static readonly float c_OuterCircleRadius = 4.0f;
        private static readonly float c_InnerCircleDiameter = c_InnerCircleRadius + c_InnerCircleRadius;
        private static readonly float c_OuterCircleDiameter = c_OuterCircleRadius + c_OuterCircleRadius;
        private static readonly float c_SelectCircleRadius = 5.0f;
        private static readonly float c_SelectCircleDiameter = c_SelectCircleRadius + c_SelectCircleRadius;
        /// <summary>
        /// the program-hard-coded default properties
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// Builds the shared default properties on the first call only, with data points hidden and
        /// the label formats from ElementLabel.IsSelectedFlag; every later call returns that same
        /// instance.
        /// </summary>
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, CGenerator.DefaultColorsEntry, ElementLabel.IsSelectedFlag(), typeof(LorraTix.CGenExcitationPoint));
                s_DefaultProperty.SetShowPoints(false);
            }
            return s_DefaultProperty;
        }

        #region CGenExcitationPoint Constructors and initializers

        public CGenExcitationPoint(CGraphElementProperties Properties, CGenerator Parent)
            : base(Properties)
        {
            // Both limits start at -1 until assigned through ExcWithstandTime or
            // ExcWithstandLimit.
            m_I2tLimit = -1.0f;
            m_ExcWithstandTime = -1.0f;
            m_FillPath = new GraphicsPath();
            m_ParentGenerator = Parent;
            m_SelectPath = new GraphicsPath();

            m_Properties.m_ElementType = GetType(); // need to overwrite the inherited element type

            LinePen = m_Properties.GetLinePen();
            FillBrush = m_Properties.GetFillBrush();
            InitializeComponent();
            UseCurveFlag = true;

            Label = new ElementLabel(this);

            // Registering with the parent is the final step, after pens, paths and the label
            // exist.
            Parent.Add(this);
        }

        #endregion CGenExcitationPoint Constructors and initializers

        /// <summary>
        /// The label is refreshed before the line pen and the base update; the fill brush is not
        /// reread here.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (m_Label != null)
                m_Label.ApplyPropertyChanges();
            LinePen = m_Properties.GetLinePen();
            BaseApplyPropertyChanges();
        }

        internal override bool AppendPath()
        {
            return false;
        }

        public override RectangleF Bounds
        {
            get
            {
                RectangleF bounds = RectangleF.Empty;

                // Without both axes the bounds stay empty; without data points the form origin is
                // used as the centre.
                if ((XAxis != null) && (YAxis != null))
                {
                    float dX = 0.0f;
                    float dY = 0.0f;

                    if (RawDataPoints != null &&
                        0 < RawDataPoints.Length)
                    {
                        dX = ((Axis)XAxis).ToFormPoint(RawDataPoints[0].X, PhaseBaseVoltage);
                        dY = YAxis.ConvertToForm(RawDataPoints[0].Y);
                    }

                    // The point is widened by the outline radius in form units and converted back
                    // to user units; both X edges are then scaled by CalculatedShiftFactor.
                    float left = XAxis.ToUserPoint(dX - c_OuterCircleRadius, PhaseBaseVoltage) * CalculatedShiftFactor;
                    float top = YAxis.ConvertToUser(dY - c_OuterCircleRadius);
                    float right = XAxis.ToUserPoint(dX + c_OuterCircleRadius, PhaseBaseVoltage) * CalculatedShiftFactor;
                    float bottom = YAxis.ConvertToUser(dY + c_OuterCircleRadius);

                    // The rectangle takes bottom as its Y origin and top minus bottom as its
                    // height.
                    bounds = new RectangleF(left, bottom, right - left, top - bottom);
                }

                return bounds;
            }
        }

        internal override object Clone()
        {
            return null;
        }

        /// <summary>
        /// Copies the two limits here and leaves the rest of the state to CurveElement2's CopyFrom.
        /// </summary>
        internal void Copy(CGenExcitationPoint Other)
        {
            m_I2tLimit = Other.m_I2tLimit;
            m_ExcWithstandTime = Other.m_ExcWithstandTime;
            CopyFrom((CurveElement2)Other);
        }

        /// <summary>
        /// Any other element type falls back to the base copy, so the limits stay unchanged.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CGenExcitationPoint)
                Copy((CGenExcitationPoint)Other);
            else
                base.Copy(Other);
        }

        internal override CGraphElement CurveTop
        {
            get
            {
                CGraphElement graphElement = this;
                return graphElement;
            }
        }

        public override bool Enabled
        {
            get
            {
                // Setting true does not make this read true: the parent must also plot its
                // decrement or AC decrement curve.
                return base.Enabled &&
                    (m_ParentGenerator.PlotDecrementCurve ||
                    m_ParentGenerator.PlotACDecrementCurve);
            }
            set
            {
                base.Enabled = value;
            }
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText(ResourceText.GetText("LordelinGr_LordelinGr_Edit_tab_Protection")));
            }
        }

        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return m_ParentGenerator.FaultType;
            }
            // Assignments are ignored, so the fault type always follows the parent generator.
            set
            {
            }
        }

        /// <summary>
        /// The Top property always returns m_VeryTop for objects on the CurveChain, but 
        /// there are some graph elements that aren't added to the m_CurveChain but are still owned by
        /// another curve.  This prevents selecting the top, if not on the m_CurveChain. Only objects like
        /// this one should bother to override this function.
        /// </summary>
        public override CGraphElement Top
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns null when the properties, their element dictionary, or an entry for the
        /// element's DBID is absent.
        /// </summary>
        internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, CGraphElement element)
        {
            if (props != null &&
                props.m_GraphElementProps != null &&
                props.m_GraphElementProps.ContainsKey(element.DBID))
            {
                return props.m_GraphElementProps.GetValue(element.DBID);
            }

            return null;
        }

        /// <summary>
        /// Saved graph properties are consulted only when the graph has a non-empty load key;
        /// otherwise, or when nothing is saved for VeryTop, the global entry for its device name is
        /// used, and the result may still be null.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties properties = null;

            if ((Graph != null) &&
                !String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                properties = GetSavedProperties(Graph.GetSavedGraphProperties(), VeryTop);
            }
            if (properties == null)
            {
                properties = LorraTix.CGraphProperties.FindGlobalElementProperty(VeryTop.DeviceName());
            }
            return properties;
        }

        /// <summary>
        /// This will be called whenever the Parent shifts, it is Adjacent to, it's own shift and when figures
        /// are added or removed from the graph
        /// </summary>
        internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
        {
            // A present blocker suppresses the whole recalculation and is only marked as blocked.
            ElementBlocker blocker = Blocker;
            if (blocker == null)
            {
                // The single-entry array is reused when it already has exactly one point and is
                // reallocated otherwise.
                if (RawDataPoints == null || 1 != RawDataPoints.Length)
                    RawDataPoints = new PointF[1];
                // Ikp is taken as a percentage of full-load amps: with Ikp 500 and FLA 200, X is
                // 500 × 0.01 × 200 = 1000.
                RawDataPoints[0].X = Ikp * 0.01f * m_ParentGenerator.FLA;
                RawDataPoints[0].Y = m_ExcWithstandTime;

                // The base is always asked to update chain limits, whatever the caller passed in
                // bUpdateChainLimits.
                base.CalculateDataPoints(ptOffset, true);

                if (AllowLabelUpdate())
                {
                    // The shift-factor tag is shown only when ShiftFactor differs from 1 by more
                    // than FloatEqual allows.
                    Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
                    DisableAutoShiftStrings();
                    m_Label.UpdateStrings();
                }
            }
            else
                blocker.SetBlocked(true);
        }

        internal override bool ConnectToPrevious
        {
            get
            {
                return false;
            }
        }

        public override float BasekV
        {
            get
            {
                return m_ParentGenerator.BasekV;
            }
            // Writing here changes the parent generator's base kV, not a value held by this
            // element.
            set
            {
                m_ParentGenerator.BasekV = value;
            }
        }

        public override string GetElementName()
        {
            return s_DeviceDisplayName;
        }

        internal override string GetIndex()
        {
            return s_DeviceDisplayName;
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            float kV = m_ParentGenerator.GetPlotkV(out BusDbid);

            return kV;
        }

        /// <summary>
        /// A disabled element returns null; a point inside the outline path returns this element
        /// before the base test is tried.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            if (Enabled)
            {
                if (m_Path.IsVisible(pt))
                {
                    return this;
                }
                return base.HitTest(pt);
            }

            return null;
        }

        internal override bool IncludeForMeasurement()
        {
            return false;
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            return false;
        }

        public override IGraphElement SelectTop()
        {
            return this;
        }

        internal override float GetXValue(float YValue, out string Condition)
        {
            // At or below the base class's minimum Y, not the override in this class, the fixed
            // point current is returned together with the trip condition.
            if (CMathLib.FloatLE(YValue, base.MinimumCalculationYValue))
            {
                Condition = GetTripCondition();
                return Ikp * 0.01f * m_ParentGenerator.FLA;
            }

            return base.GetXValue(YValue, out Condition);
        }

        public override bool IsElementVisible
        {
            get
            {
                // The chain start must be strictly positive, so a point at X zero or below is
                // hidden.
                return !IsObscured && 0f < ChainStartValue.X;
            }
        }

        internal override float MinimumCalculationYValue
        {
            get
            {
                return CMathLib.MinimumFloatForLog;
            }
        }

        internal override void OnPaintFill(System.Drawing.Size ptGridOffset, Graphics g)
        {
            g.FillPath(FillBrush, m_FillPath);
        }

        /************************* Painting, etc ******************************/
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // The fill is painted first and the outline last, so the outline draws over the fill
            // and any data points.
            g.FillPath(FillBrush, m_FillPath);

            if (ShowPoints)
            {
                PaintDataPoints(g);
            }

            g.DrawPath(LinePen, m_Path);
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            // The base runs first so that DisplayPoints match the latest data; with no display
            // point the paths are left as they were.
            base.UpdatePath(ptOffset, bDescend);

            if (DisplayPoints != null &&
                0 < DisplayPoints.Length)
            {
                PointF pt = DisplayPoints[0];

                // the m_FillPath only needs to be the inner circle
                m_FillPath.Reset();
                m_FillPath.AddArc(pt.X - c_InnerCircleRadius, pt.Y - c_InnerCircleRadius, c_InnerCircleDiameter, c_InnerCircleDiameter, 0.0f, 360.0f);

                // create the m_Path, the path the line will take when painted, simple circle outline made of line segments
                m_Path.AddArc(pt.X - c_OuterCircleRadius, pt.Y - c_OuterCircleRadius, c_OuterCircleDiameter, c_OuterCircleDiameter, 0.0f, 360.0f);

                UpdateSelectPath();
            }
        }

        internal override void UpdateSelectPath()
        {
            if (DisplayPoints != null &&
                0 < DisplayPoints.Length)
            {
                PointF pt = DisplayPoints[0]; // the offset is applied when painting the path

                m_SelectPath.Reset();
                // The selection circle is one unit wider in radius than the outline, centred on
                // the same display point.
                m_SelectPath.AddArc(pt.X - c_SelectCircleRadius, pt.Y - c_SelectCircleRadius, c_SelectCircleDiameter, c_SelectCircleDiameter, 0.0f, 360.0f);
            }
        }

        /// <summary>
        /// Read-only text form of the same field that ExcWithstandLimit exposes as a number.
        /// </summary>
        [Editable]
        public string I2tLimit
        {
            get
            {
                return ValueFormatter.ConvertNumToString(m_I2tLimit);
            }
        }

        [PropertyFlag]
        public float ExcWithstandTime
        {
            get { return m_ExcWithstandTime; }
            set
            {
                // The new time becomes the point's Y only on the next CalculateDataPoints.
                m_ExcWithstandTime = value;
            }
        }

        [PropertyFlag]
        public float ExcWithstandLimit
        {
            get { return m_I2tLimit; }
            set
            {
                m_I2tLimit = value;
            }
        }

        public float Ikp
        {
            get
            {
                // Read from the parent on each access, so the point's X follows later changes to
                // the generator.
                return m_ParentGenerator.Ikp;
            }
        }
    }
}
