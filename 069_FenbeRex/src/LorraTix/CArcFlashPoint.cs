/*
 * Represents a single arc-flash result point for a DC bus. It is drawn as a small filled dot
 * inside a ring, carries an incident energy and a category, and exposes editable values that read
 * through to the parent CDCBus. The constructor builds the paths, label and pens and then adds the
 * point to its bus. SetEnergyData loads the point and its energy data, CalculateDataPoints
 * refreshes the label after layout, and UpdatePath rebuilds the dot, ring and selection circle
 * around the first display point. UpgradeLabelProperties and ApplyPropertyChanges merge label tag
 * lists for properties saved below set versions.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using FenbeRex;

namespace LorraTix
{
    public class CArcFlashPoint : CurveElement2
    {
        #region CArcFlashPoint Members
        
        #region Constructor

        public CArcFlashPoint(string CurveType, CGraphElementProperties Props, CDCBus Parent)
            :base(Props)
        {
		    m_FillPath = new GraphicsPath();

            InitializeComponent();
	        
            m_ParentBus = Parent;
            this.Name = CurveType;
            
            m_SelectPath = new GraphicsPath();

            this.m_Properties.m_ElementType = this.GetType();

            // The element type is set before the label is built, and the point joins its bus only
            // after the label, pen and brush exist.
            this.Label = new ArcFlashLabel(this);
            this.LinePen = m_Properties.GetLinePen();
            this.FillBrush = m_Properties.GetFillBrush();

            Parent.Add(this);

        }
        #endregion
        #region Public Members

        internal override bool AppendPath()
        {
            return false;
        }

        public override RectangleF Bounds
        {
            get
            {
                RectangleF rc = RectangleF.Empty;

                // Bounds is a square reaching m_LeftOffset (4) form pixels each way around the
                // first raw point, converted back to user units, with the X edges scaled by
                // CalculatedShiftFactor. Without both axes the result is empty. With no raw
                // points, form position (0, 0) is used.
                if (XAxis != null && YAxis != null)
                {
                    float xData = 0;
                    float yData = 0;

                    if (this.RawDataPoints != null && 0 < this.RawDataPoints.Length)
                    {
                        xData = ((Axis)XAxis).ToFormPoint(RawDataPoints[0].X, PhaseBaseVoltage);
                        yData = YAxis.ConvertToForm(RawDataPoints[0].Y);
                    }

                    float fllft = XAxis.ToUserPoint(xData - m_LeftOffset, PhaseBaseVoltage)
                        * CalculatedShiftFactor;

                    float flbot = YAxis.ConvertToUser(yData - m_LeftOffset);

                    float frrht = XAxis.ToUserPoint(xData + m_LeftOffset, PhaseBaseVoltage)
                        * CalculatedShiftFactor;

                    float fttop = YAxis.ConvertToUser(yData + m_LeftOffset);

                    rc = new RectangleF(fllft, fttop, frrht - fllft, flbot - fttop);
                }

                return rc;
            }
        }

        internal override object Clone()
        {
            return null;
        }

        internal void CopyFieldsFrom(CArcFlashPoint Other)
        {
            m_Category = Other.m_Category;
            m_IncidentEnergy = Other.m_IncidentEnergy;

            CopyFrom((CurveElement2)Other);
        }

        internal override void Copy(CGraphElement Other)
        {
            // Only another arc-flash point passes on its category and incident energy; any other
            // element is copied by the base.
            if (Other is CArcFlashPoint)
            {
                CopyFieldsFrom((CArcFlashPoint)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker blocker = this.Blocker;
            // When a blocker is set, the calculation is skipped and the blocker is marked blocked.
            // Otherwise the base always runs with chain-limit updating on, whatever
            // bUpdateChainLimits says.
            if (null == blocker)
            {
                base.CalculateDataPoints(ptOffset, true);

                if (AllowLabelUpdate())
                {
                    m_Label.OnLayoutChanged();

                    // The ShiftFactor tag is shown only when the shift factor differs from 1; at
                    // exactly 1 it is hidden.
                    m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));

                    DisableAutoShiftStrings();

                    m_Label.UpdateStrings();
                }
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Always returns false, the arc flash point is not connect to the previous point
        /// </summary>
        internal override bool ConnectToPrevious
        {
            get
            {
                return false;
            }
        }

        #region Selectable

        public override IGraphElement SelectTop()
        {
            return this;
        }

        #endregion Selectable

        #region Initializers

		/// <summary>
		/// Initializes the curve
		/// </summary>
		/// <param name="DataPoints">Arraylist of PointF's to define the curve</param>
		/// <param name="dEnergyLimit">The Incident Energy Limit for this arc flash point</param>
		/// <param name="strCategory">The associated NFPA category for this arc flash point</param>
        internal void SetEnergyData(ArrayList DataPoints, float dEnergyLimit, string strCategory)
        {
            // Null or empty input disables the point and logs a message. The previous data points,
            // energy and category are left as they were.
            if (null == DataPoints || 0 == DataPoints.Count)
            { 
                Enabled = false;

                Log(ResourceText.GetText("LordelinGr_ArcFlash_Data_not_available"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_DC_Arc_Flash")));

                return;
            }

            this.DataPoints = (PointF[])DataPoints.ToArray(typeof(System.Drawing.PointF));

            // The point list has already been replaced when this check runs. If the first point's
            // X or Y is not valid for a log scale, the point is disabled and the energy and
            // category stay unchanged.
            if (null != this.DataPoints && 0 < this.DataPoints.Length)
            {
                if (false == CMathLib.ValidLogFloat(this.DataPoints[0].X) ||
                    false == CMathLib.ValidLogFloat(this.DataPoints[0].Y))
                {
                    Enabled = false;
                
                    Log(ResourceText.GetText("LordelinGr_ArcFlash_Data_not_available"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_DC_Arc_Flash")));

                    return;
                }
            }
            
            m_IncidentEnergy = dEnergyLimit;
            m_Category = strCategory;

            if (AllowLabelUpdate())
            {
                m_Label.UpdateStrings();
            }
        }

        #endregion Initializers

        #region DeviceArrayCelllEntry properties

        [EditableAttribute]
        public string BusID
        { 
            get
            {
                return m_OwnerElement.ID;
            }
        }

        [EditableAttribute]
        public string EnergyLevel
        {
            get
            {
                return m_Category;
            }
        }

        [EditableAttribute]
        public string Time
        {
            get 
            {
                // Formats the Y value of the first data point as a cycle time; with no points the
                // result is empty.
                if (this.DataPoints != null && this.DataPoints.Length > 0)
                {
                    return ValueFormatter.FormatCycleTime(this.DataPoints[0].Y);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        internal override CoordinationFaultEnum FaultType
        { 
            get
            {
                return m_OwnerElement.FaultType;
            }
        }

        #region Properties

        [EditableAttribute]
        public float IncidentEnergy
        {
            get
            {
                return m_IncidentEnergy;
            }
            set
            {
                m_IncidentEnergy = value;
            }
        }

        [PropertyFlagAttribute]
        public override string Manufacturer
        {
            get 
            {
                return base.Manufacturer;
            }
        
            set 
            {
                base.Manufacturer = value;
            }
        
        }

        /// <summary>
        /// These values are read from the parent bus on each access. Ibf, Iarc, IarckA, SourcePDIbf
        /// and SourcePDIarc go through FormatAmpsToKAmps, and Varc goes through FormatKiloVolts.
        /// </summary>
        [EditableAttribute]
        public string Method
        {
            get { return m_ParentBus.Method; }
        }

        [EditableAttribute]
        public string Ibf
        {
            get { return ValueFormatter.FormatAmpsToKAmps(m_ParentBus.Ibf); }
        }

        [EditableAttribute]
        public string Iarc
        {
            get { return ValueFormatter.FormatAmpsToKAmps(m_ParentBus.Iarc); }
        }

        [EditableAttribute]
        public string IarckA
        {
            get { return ValueFormatter.FormatAmpsToKAmps(m_ParentBus.IarckA); }
        }

        [EditableAttribute]
        public string Varc
        {
            get { return ValueFormatter.FormatKiloVolts(m_ParentBus.Varc); }
        }

        [EditableAttribute]
        public string SourcePDID
        {
            get { return m_ParentBus.SourcePDID; }
        }

        [EditableAttribute]
        public string SourcePDIbf
        {
            get { return ValueFormatter.FormatAmpsToKAmps(m_ParentBus.SourcePDIbf); }
        }

        [EditableAttribute]
        public string SourcePDIarc
        {
            get { return ValueFormatter.FormatAmpsToKAmps(m_ParentBus.SourcePDIarc); }
        }

        [EditableAttribute]
        public float FCT
        {
            get { return m_ParentBus.FCT; }
        }

        /// <summary>
        /// AFB reads the bus's AFPB value.
        /// </summary>
        [EditableAttribute]
        public float AFB
        {
            get { return m_ParentBus.AFPB; }
        }

        [EditableAttribute]
        public string Standard
        {
            get { return m_ParentBus.Standard; }
        }

       [EditableAttribute]
        public string EquipmentType
        {
            get { return m_ParentBus.EquipmentType; }
        }
 
        [EditableAttribute]
        public float Gap
        {
            get { return m_ParentBus.Gap; }
        }

        #endregion Properties
        
        public override string GetElementName()
        {
            return this.Name;
        }

        /// <summary>
        /// Unique Identifier for a given CArcFlashPoint
        /// </summary>
        internal override string GetIndex()
        {
            // Name holds the CurveType passed to the constructor, so that string identifies the
            // point.
            return Name;
        }

        /// <summary>
        /// In calculation-only mode at or below the minimum calculation y value, the trip condition
        /// is returned in place of the base condition.
        /// </summary>
        internal override float GetXValue(float YValue, out string Condition)
        {
            float flXValue = base.GetXValue(YValue, out Condition);
            if (CalculationOnly)
            {
                // This compares against the base class minimum, not against the override below,
                // which returns CMathLib.MinimumFloatForLog in calculation-only mode.
                if (CMathLib.FloatLE(YValue, base.MinimumCalculationYValue, CGraphElement.nEndpointRoundingDigits4))
                {
                    Condition = GetTripCondition();
                }
            }

            return flXValue;
        }

        internal override bool IncludeForMeasurement()
        {
            return false;
        }

        public override bool IsElementVisible
        {
            get
            {
                // The point is visible only when it is not obscured and the chain start X value is
                // above zero.
                return ((false == IsObscured) && (0.0f < ChainStartValue.X));
            }
        }

        internal override float MinimumCalculationYValue
        {
            get
            {
                // In calculation-only mode the floor is the smallest float allowed on a log scale;
                // otherwise the base value applies.
                float flRetValue = CMathLib.MinimumFloatForLog;

                if (false == CalculationOnly)
                {
                    flRetValue = base.MinimumCalculationYValue;
                }

                return flRetValue;
            }
        }


        internal override void OnPaintFill(Size ptGridOffset, Graphics g)
        {
            g.FillPath(FillBrush, m_FillPath);
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // The fill is painted before the ring, so the ring line lies on top.
            g.FillPath(this.FillBrush, m_FillPath);
            g.DrawPath(this.LinePen, m_Path);
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);

            // With its centre at (50, 60), the fill circle's box is (48, 58, 4, 4), the ring's is
            // (46, 56, 8, 8), and the selection circle's, via UpdateSelectPath, is (45, 55, 10,
            // 10). Only the fill path is reset here; the ring is added to m_Path after
            // base.UpdatePath.
            if (DisplayPoints != null && 0 < DisplayPoints.Length)
            {
                PointF ptCenter = DisplayPoints[0];
                m_FillPath.Reset();
                m_FillPath.AddArc(ptCenter.X - m_fRadiusFill, ptCenter.Y - m_fRadiusFill, s_fDiameterFill, s_fDiameterFill, 0, 360);
                m_Path.AddArc(ptCenter.X - m_LeftOffset, ptCenter.Y - m_LeftOffset, s_fDiameterLine, s_fDiameterLine, 0, 360);

                UpdateSelectPath();
            }
        }

        internal override void UpdateSelectPath()
        {
            if (DisplayPoints != null && 0 < DisplayPoints.Length)
            {
                PointF ptCenter = DisplayPoints[0];

                m_SelectPath.Reset();
                m_SelectPath.AddArc(ptCenter.X - m_fRadiusSelect, ptCenter.Y - m_fRadiusSelect, s_fDiameterSelect, s_fDiameterSelect, 0, 360);
            }
        }

        #endregion Public Members
        #endregion CArcFlashPoint Members
        #region Properties files conversion
        internal static void UpgradeLabelProperties(CGraphElementProperties prop, ref bool bSaveAllProperties)
        {            
            if (null != prop && null != prop.m_LabelProperties)
            {
                // Each threshold is checked on its own. A version below 11.0901 gets both merges
                // in order, a version from 11.0901 up to below 12.5013 gets only the second, and
                // later versions get none. bSaveAllProperties is OR-ed with each merge result, so
                // once true it stays true.
                if (11.0901 > prop.m_LabelProperties.m_Version)
                {
                    bSaveAllProperties = bSaveAllProperties | prop.m_LabelProperties.MergeTags(ArcFlashLabel.AutoLocation(), ArcFlashLabel.ArrowEnabled());
                }

                if (12.5013f > prop.m_LabelProperties.m_Version)
                {
                    bSaveAllProperties = bSaveAllProperties | prop.m_LabelProperties.MergeTags(ArcFlashLabel.ArrowEnabled(), ArcFlashLabel.GetCategoryOnlyFormats());
                }
            }
        }
        // 12.5 version:
        internal override void ApplyPropertyChanges()
        {
            // Repeats only the second merge, ignores its result and does not call the base
            // implementation.
            if ((float)12.5013 > Properties.m_LabelProperties.m_Version)
            {
                Properties.m_LabelProperties.MergeTags(ArcFlashLabel.ArrowEnabled(), ArcFlashLabel.GetCategoryOnlyFormats());
            }
        }
        #endregion
        
        #region Member Variables
        protected GraphicsPath m_FillPath;

        #region Developer Porperties
        protected float m_IncidentEnergy;
        protected string m_Category;
        protected CDCBus m_ParentBus;
        #endregion Developer Porperties

        /// <summary>
        /// m_LeftOffset is both the ring radius and the half-size used by Bounds; the derived
        /// diameters are 4 for the fill and 8 for the ring.
        /// </summary>
        private static readonly float m_fRadiusFill = 2;
        private static readonly float m_LeftOffset = 4;
        private static readonly float s_fDiameterFill = m_fRadiusFill + m_fRadiusFill;
        private static readonly float s_fDiameterLine = m_LeftOffset + m_LeftOffset;

        /// <summary>
        /// A radius of 5 gives a 10-pixel selection circle, larger than the ring.
        /// </summary>
        private static readonly float m_fRadiusSelect = 5;
        private static readonly float s_fDiameterSelect = m_fRadiusSelect + m_fRadiusSelect;

        internal static readonly string LocalizedEnergyPointName = ResourceText.GetText("LordelinGr_Energy_point");
        internal static readonly string DefaultEnergyPointName = "Energy point";

        #endregion Member Variables
    }
}
