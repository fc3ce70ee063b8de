/*
 * Draws one stator damage curve, hot or cold, for a parent motor-starting element, and shows that
 * motor's ratings in the property grid. Most rating and label properties read from or write to
 * m_ParentMotor, so the curve keeps little state of its own beyond its type, pen, path and current
 * unit. The type given at construction picks the name, the index string, the point set and the
 * default style, which is red for hot and blue for cold. ApplyPropertyChanges upgrades properties
 * saved under older versions before it rebuilds the pen. DefaultProperties prefers properties
 * saved with the graph over the global ones.
 */
using RenvaRex;
using System;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using FenbeRex;

namespace LorraTix
{
	public class CStatorDamageCurve : CurveElement2
    {

		#region Definitions
		internal static readonly string StatorHotName = ResourceText.GetText("LordelinGr_Stator_Hot");
        internal static readonly string StatorColdName = ResourceText.GetText("LordelinGr_Stator_Cold");

        /// <summary>
        /// Holds Hot or Cold. It is set in the constructor, copied by CopyFrom, and drives every
        /// hot/cold branch in this class.
        /// </summary>
        private DamageCurveType m_type;
        /// <summary>
        /// Supplies ratings, fault type, plot voltage and point sets. The constructor does not
        /// check it, so a null parent fails the first time any of those members is used.
        /// </summary>
        protected MotorStartingElement m_ParentMotor;
        /// <summary>
        /// Set only through DefaultProperty. ApplyPropertyChanges rebuilds old properties only when
        /// this is non-null.
        /// </summary>
        protected CGraphElementProperties defaultProperty;
		#endregion

		#region Construction
        /// <summary>
        /// The pen is built from the properties before InitializeComponent runs. The label is
        /// created last, from this element's own label properties.
        /// </summary>
        public CStatorDamageCurve(CGraphElementProperties Properties, MotorStartingElement Parent, DamageCurveType Type)
            : base(Properties)
        {
            m_ParentMotor = Parent;
            m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
            m_Properties.m_ElementType = this.GetType();
            LinePen = m_Properties.CreateLine();
            InitializeComponent();

            this.UseCurveFlag = true;
            m_type = Type;
            Label = new MotorCurveLabel(this);
        }

		/// <summary>
		/// Both caches are built lazily and shared by every hot curve and every cold curve; see the
		/// two programmed-default getters.
		/// </summary>
		protected static CGraphElementProperties s_DefaultProperty = null;
		protected static CGraphElementProperties s_DefaultColdProperty = null;
		#endregion
		#region Cloning
        internal override object Clone()
        {
            return null;
        }
        /// <summary>
        /// Copies the base curve state, then the unit and type, and then recomputes the data points
        /// at StdOffset so the path matches the copied type.
        /// </summary>
        internal void CopyFrom(CStatorDamageCurve Other)
        {
            CopyFrom((CurveElement2)Other);

            m_currentUnit = Other.m_currentUnit;
            m_type = Other.m_type;

            CalculateDataPoints(this.StdOffset, true);
        }
        /// <summary>
        /// A stator curve also carries over its type and unit; any other element goes to the base
        /// copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CStatorDamageCurve)
                CopyFrom((CStatorDamageCurve)Other);
            else
                base.Copy(Other);
        }
		#endregion

        /// <summary>
        /// Reads the parent motor's value, and the setter discards assignments.
        /// </summary>
        public override DamageElementType AutoStarDamageElementType
        {
            get { return m_ParentMotor.AutoStarDamageElementType; }
            set { }
        }

        public override void Accept(IElementVisitor V)
        {
            V.VisitMotor(this);
        }

        /// <summary>
        /// Returns only whether the curve is enabled; StarOwner is not read.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            return m_Enabled;
        }
        internal override void ApplyPropertyChanges()
        {
            // At most one upgrade branch runs. Version 5.0 with a default set is rebuilt from the
            // defaults. Version 5.0 without a default, or 5.5702, gets the ID font style. A hot
            // curve at 12.0 gets the hot label formats. A cold curve at 5.57027 or later skips all
            // three.
            if (5.57018f > m_Properties.m_Version && defaultProperty != null)
            {
                // This is the version passed to GetDefaultPropertiesForVersion, computed as
                // MotorStartingElement.CurveCount plus 2.
                int nFontVersion = MotorStartingElement.CurveCount + 2;
                // The format, DBID, display name and element type are changed on a clone, and the
                // result is handed to m_DirtyAppliedProperties.
                CGraphElementProperties property = m_Properties.Clone() as CGraphElementProperties;
                property.m_LabelProperties.SetFormatText(MotorCurveLabel.IsSelectedFlag());

                CGraphElementProperties defProperty = (CGraphElementProperties)defaultProperty.GetDefaultPropertiesForVersion(nFontVersion);
                property.m_DBID = defProperty.m_DBID;
                property.m_DisplayName = defProperty.m_DisplayName;
                property.m_ElementType = typeof(CStatorDamageCurve);

                m_Properties.m_DirtyAppliedProperties(property);
            }
            else if (5.57027f > m_Properties.m_Version)
            {
                m_Properties.SetFontStyleWhenUIUnchecked(LabelElement.IdTemplate);
            }
            else if (12.5002f > m_Properties.m_Version && DamageCurveType.Hot == m_type)
            {
                m_Properties.SetFormatTextWhenUIUnchecked(MotorCurveLabel.HotLabelFormats());
            }

            // The label refresh, pen rebuild and base update run after any upgrade branch, so they
            // see the upgraded properties.
            if (m_Label != null)
                m_Label.ApplyPropertyChanges();

            LinePen = m_Properties.CreateLine();
            BaseApplyPropertyChanges();
        }

        public CGraphElementProperties DefaultProperty
        { set { defaultProperty = value; } }
        /// <summary>
        /// When the graph has a properties load key, this first looks for saved graph properties
        /// under the top element's DBID. If there is no load key or nothing was saved, it uses the
        /// global property for the top element's device name.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties retProperty = null;
            if (Graph != null && !string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                retProperty = FindSavedProperties(Graph.GetSavedGraphProperties(), this.VeryTop);
            }

            // if the saved Properties didn't exist, set it with current default properties
            if (null == retProperty)
            {
                retProperty = CGraphProperties.FindGlobalElementProperty(this.VeryTop.DeviceName());
            }
            return retProperty;
        }
        /// <summary>
        /// Returns null when the collection is null or has no entry for the DBID; DefaultProperties
        /// then uses the global property.
        /// </summary>
        internal static CGraphElementProperties FindSavedProperties(CGraphProperties SavedProperties, CGraphElement Element)
        {
            if (SavedProperties != null && SavedProperties.m_GraphElementProps != null && SavedProperties.m_GraphElementProps.ContainsKey(Element.DBID))
            {
                return SavedProperties.m_GraphElementProps.Find(Element.DBID);
            }
            return null;
        }
        /// <summary>
        /// These strings match the first constructor argument of the hot and cold programmed
        /// default properties.
        /// </summary>
        internal override string GetIndex()
        {
            if (DamageCurveType.Cold == m_type)
            {
                return "Stator - Cold";
            }
            return "Stator - Hot";
        }
        /// <summary>
        /// The curve plots at the parent motor's voltage and bus.
        /// </summary>
        internal override float GetPlotkV(out DBID BusDbid)
        {
            float plotkV = m_ParentMotor.GetPlotkV(out BusDbid);
            return plotkV;
        }
        /// <summary>
        /// A disabled curve never hits. An enabled curve hits when pt lies inside m_Path; otherwise
        /// the base test decides.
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
        /// <summary>
        /// Stator curves are left out of measurement and out of voltage auto-scaling.
        /// </summary>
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
        public override string GetElementName()
        {
            if (DamageCurveType.Cold == m_type)
            {
                return StatorColdName;
            }
            return StatorHotName;
        }
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // The path is drawn before the base paint, so anything the base draws lies on top of
            // the line.
            g.DrawPath(LinePen, m_Path);
            base.OnPaint(ptOffset, g);
        }
        /// <summary>
        /// Built on the first call and cached. Every caller gets the same instance, so a change
        /// made through one reference shows up in later calls.
        /// </summary>
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (null == s_DefaultProperty)
            {
                s_DefaultProperty = new CGraphElementProperties("Stator - Hot", CStatorDamageCurve.StatorHotName, null, MotorCurveLabel.HotLabelFormats(), typeof(CStatorDamageCurve));
                s_DefaultProperty.FillBackground = false;
                s_DefaultProperty.m_AcceptParentChanges = false;
                s_DefaultProperty.CustomizedColor = true;
                s_DefaultProperty.m_LinePenProperties = new CPenProperties("Red", LORDELINLineStyleEnum.Solid, 1);
            }
            return s_DefaultProperty;
        }
        public static CGraphElementProperties GetColdProgrammedDefaultProperties()
        {
            if (null == s_DefaultColdProperty)
            {
                s_DefaultColdProperty = new CGraphElementProperties("Stator - Cold", CStatorDamageCurve.StatorColdName, null, MotorCurveLabel.ColdLabelFormats(), typeof(CStatorDamageCurve));
                s_DefaultColdProperty.FillBackground = false;
                s_DefaultColdProperty.m_AcceptParentChanges = false;
                s_DefaultColdProperty.CustomizedColor = true;
                s_DefaultColdProperty.m_LinePenProperties = new CPenProperties("Blue", LORDELINLineStyleEnum.Solid, 1);
            }
            return s_DefaultColdProperty;
        }

        #region Data Grid binding
        /// <summary>
        /// m_BaseV stores volts while the property works in kV: setting 13.8 stores 13800, and
        /// reading divides by 1000 again.
        /// </summary>
        [Editable]
        public override float BasekV
        {
            get { return m_BaseV / 1000; }
            set { m_BaseV = value * 1000; }
        }
        internal CurrentUnitsEnum GetCurrentUnit()
        {
            return this.m_currentUnit;
        }
        internal void SetCurrentUnit(CurrentUnitsEnum value)
        {
            this.m_currentUnit = value;
        }
        #endregion
        #region GraphElement Properties
        internal override CGraphElement CurveTop { get { return this; } }
        /// <summary>
        /// With at least three raw points, the label sits at the third point's Y and at 1.3 times
        /// its X, scaled by the shift factor. For example, X 100 with a factor of 2 gives 260. With
        /// fewer points the base position is used.
        /// </summary>
        internal override PointF DefaultLabelPosition
        {
            get
            {
                if (RawDataPoints != null && RawDataPoints.Length > 2)
                {
                    return new PointF(RawDataPoints[2].X * 1.3f * CalculatedShiftFactor, RawDataPoints[2].Y);
                }

                return base.DefaultLabelPosition;
            }
        }
        internal override string EditPath
        { get { return string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")); } }
        /// <summary>
        /// The fault type comes from the parent motor, and the setter ignores values.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            get { return m_ParentMotor.FaultType; }
            set { }
        }
        [Editable]
        public string HP
        {
            get { return m_ParentMotor.HP; }
        }
        [Editable]
        public string IFL
        {
            get { return ValueFormatter.FormatPositiveValue(m_ParentMotor.GetFullLoadAmps()); }
        }
        [Editable]
        public string LRC
        {
            get { return ValueFormatter.FormatPositiveValue(m_ParentMotor.LRC); }
        }
        [Editable]
        public string RatedkV
        {
            get { return ValueFormatter.FormatkV(m_ParentMotor.RatedkV); }
        }
        [Editable]
        public MotorRatingUnitsEnum RatingUnits
        {
            get { return m_ParentMotor.RatingUnits; }
        }
        [Editable]
        public string SF
        {
            get { return ValueFormatter.FormatFactor(m_ParentMotor.SF); }
        }
        [Editable]
        public string StallColdStart
        {
            get { return ValueFormatter.FormatTime(m_ParentMotor.StallColdStart); }
        }
        [Editable]
        public string StallHotStart
        {
            get { return ValueFormatter.FormatTime(m_ParentMotor.StallHotStart); }
        }
        [Editable]
        public string StartTypeString
        {
            get { return m_ParentMotor.StartTypeString; }
        }
        [Editable]
        public string HotThermalCurveLabel
        {
            get { return m_ParentMotor.HotThermalCurveLabel; }
            set { m_ParentMotor.HotThermalCurveLabel = value; }
        }
        [Editable]
        public string ColdThermalCurveLabel
        {
            get { return m_ParentMotor.ColdThermalCurveLabel; }
            set { m_ParentMotor.ColdThermalCurveLabel = value; }
        }
        #endregion

        #region Grid Hidden properties overriding
        /// <summary>
        /// These device fields always return an empty string, and the setters that exist discard
        /// input.
        /// </summary>
        [PropertyFlag]
        public override string Manufacturer
        { get { return string.Empty; } set { } }
        [PropertyFlag]
        public override string MaxTripTime
        { get { return string.Empty; } }
        [PropertyFlag]
        public override string MinTripTime
        { get { return string.Empty; } }
        [PropertyFlag]
        public override string Model
        { get { return string.Empty; } set { } }
        [PropertyFlag]
        public override string NoMaxTripTime
        { get { return string.Empty; } }
        [PropertyFlag]
        public override string NoMinTripTime
        { get { return string.Empty; } }
        #endregion

        #region Overriding
        protected override bool NeedRangeCheck
        { get { return false; } }
        #endregion

        /// <summary>
        /// Always empty.
        /// </summary>
        [PropertyFlag]
        public string MotorIDSuffix
        { get { return string.Empty; } }

        public bool StatorCurve
        { get { return m_ParentMotor.StatorCurve; } }

        /// <summary>
        /// The cold curve returns the motor's cold-start points and the hot curve returns the
        /// hot-start points.
        /// </summary>
        public PointF[] StatorCurvePoints
        {
            get
            {
				if (DamageCurveType.Cold == m_type)
				{
					return m_ParentMotor.ColdStartDataPoints;
				}                    

                return m_ParentMotor.HotStartDataPoints;
            }
        }

        /// <summary>
        /// Top and SelectTop both return the curve itself, not the parent motor.
        /// </summary>
        public override CGraphElement Top
        {
            get { return this; }
        }
    }
}
