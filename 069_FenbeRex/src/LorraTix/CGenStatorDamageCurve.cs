/*
 * Shows a generator's stator damage curve on the time-current graph. Its ID, points and on/off
 * flag are read from the parent generator rather than stored here. Default properties come first
 * from saved graph properties keyed by the element's DBID, when the graph was loaded with a
 * property key, and otherwise from the global property for the top element's device name. Copying
 * takes the base settings and the current unit, then recalculates the points, while Clone returns
 * null.
 */
namespace LorraTix
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using RenvaRex;
    using FenbeRex;

    public class CGenStatorDamageCurve : CurveElement2
    {
        #region Constructors

        public CGenStatorDamageCurve(CGraphElementProperties Properties, CGenerator Parent)
            : base(Properties)
        {
            m_ParentGenerator = Parent;
            m_SelectPath = new GraphicsPath();
            m_Properties.m_ElementType = this.GetType();
            LinePen = m_Properties.GetPen();
            InitializeComponent();
            UseCurveFlag = true;
            Label = new ElementLabel(this);
            Parent.Add(this);
        }

        #endregion Constructors

        #region Public Methods

        internal override Object Clone()
        {
            return null; //it should not be undoable
        }

        //
        // make this instance just as (used for undo/redo)
        internal void Copy(CGenStatorDamageCurve Other)
        {
            // Takes the base settings and the current unit, then rebuilds the points at StdOffset
            // using the copied unit.
            CopyFrom(Other);
            m_currentUnit = Other.m_currentUnit;
            CalculateDataPoints(StdOffset, true);
        }

        internal override void Copy(CGraphElement Other)
        {
            // Another stator curve gets the full copy with recalculation; any other element gets
            // only the base copy.
            if (Other is CGenStatorDamageCurve)
            {
                Copy((CGenStatorDamageCurve)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        public override DamageElementType AutoStarDamageElementType
        {
            get
            {
                // The damage element type follows the parent, and writes are ignored.
                return m_ParentGenerator.AutoStarDamageElementType;
            }
            set
            {
            }
        }

        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            // Reports only the enabled flag; StarOwner is not consulted.
            return m_Enabled;
        }

        internal override void ApplyPropertyChanges()
        {
            // The label is refreshed only if one exists, then the pen is rebuilt from the current
            // properties before the base step runs.
            if (m_Label != null)
            {
                m_Label.ApplyPropertyChanges();
            }
            LinePen = m_Properties.GetPen();
            BaseApplyPropertyChanges();
        }

        public CGraphElementProperties  DefaultProperty
        {
            set
            {
                defaultProperty = value;
            }
        }

        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties props = null;
            //Special processing to use custom loaded graph element properties
            if (Graph != null && !String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                // A graph loaded with a property key may hold saved properties for this element's
                // DBID, and those take precedence over the global defaults.
                props = GetSavedProperties(Graph.GetSavedGraphProperties(), VeryTop);
            }
            if (props == null)
            {
                // This fallback also covers a graph with a load key but no saved entry for the
                // DBID; the lookup is keyed by VeryTop's device name.
                props = CGraphProperties.FindGlobalElementProperty(VeryTop.DeviceName());
            }
            return props;
        }

        /// <summary>
        /// Retrieve properties from saved graph element properties.
        /// </summary>
        /// <param name="props">saved properties all kept by graph properties</param>
        /// <param name="element">Graph Element</param>
        internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, CGraphElement element)
        {
            // A null at any level, or no entry for the DBID, yields null, which DefaultProperties
            // treats as not found.
            if (props != null && props.m_GraphElementProps != null && props.m_GraphElementProps.Contains(element.DBID))
            {
                return props.m_GraphElementProps.GetProperties(element.DBID);
            }
            return null;
        }

        internal override string GetIndex()
        {
            return (s_CurveName);
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            float kV = m_ParentGenerator.GetPlotkV(out BusDbid);
            return kV;
        }

        public override IGraphElement HitTest(Point pt)
        {
            // A disabled curve never hits. An enabled curve hits on its own path first, then falls
            // back to whatever the base finds.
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
        public override IGraphElement SelectTop()
        {
            return this;
        }
 
        public override String GetElementName()
        {
            return s_CurveDisplayName;
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            g.DrawPath(LinePen, m_Path);

            base.OnPaint(ptOffset, g);
        }

        #endregion Public Methods

        #region Public Static Methods

        /// <summary>
        /// Get programmed default properties for Stator Damage Curve
        /// </summary>
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(s_CurveName, s_CurveDisplayName,
                    CGenerator.DefaultColorsEntry, ElementLabel.GetCategoryOnlyFormats(), typeof(CGenStatorDamageCurve));
                s_DefaultProperty.SetShowPlotsKV(false);
            }
            return s_DefaultProperty;
        }
        #endregion Public Static Methods

        #region Protected and Internal Properties

        /// <summary>
        /// Base kV
        /// </summary>
        [Editable]
        public override float BasekV
        {
            get
            {
                // BasekV is stored in volts: setting 13.8 stores 13800, and reading it back
                // divides by 1000.
                return m_BaseV/1000;
            }
            set
            {
                m_BaseV = value*1000;
            }
        }

        internal CurrentUnitsEnum CurrentUnit
        {
            get
            {
                return m_currentUnit;
            }
            set
            {
                m_currentUnit = value;
            }
        }

        internal override CGraphElement CurveTop
        {
            get
            {
                return this;
            }
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                // Needs at least three raw points. The label sits at 1.3 times the third point's
                // X, times the shift factor, at that point's height; otherwise the base position
                // is used.
                if (null != RawDataPoints && RawDataPoints.Length > 2)
                {
                    return new PointF(RawDataPoints[2].X * 1.3f * CalculatedShiftFactor, RawDataPoints[2].Y);
                }
                return base.DefaultLabelPosition;
            }
        }

        internal override String EditPath
        {
            get
            {
                return String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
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
        protected override bool NeedRangeCheck
        {
            get
            {
                return false;
            }
        }
        [Editable]
        public String StatorThermalID
        {
            get
            {
                // The stator ID, flag and points are read from the parent on each access, so they
                // reflect its current settings.
                return m_ParentGenerator.StatorCurveID;
            }
        }

        public bool StatorCurve
        {
            get
            {
                return m_ParentGenerator.StatorCurve;
            }
        }
        public PointF[] StatorCurvePoints
        {
            get
            {
                return m_ParentGenerator.StatorCurvePoints;
            }
        }

        public override CGraphElement Top
        {
            get
            {
                return this;
            }
        }

        #endregion Protected and Internal Properties

        #region Variables
        /// <summary>
        /// The key and the display name are the same fixed text; the display name is not looked up
        /// in resources here.
        /// </summary>
        internal const string s_CurveName = "Stator Damage";
        internal static readonly String s_CurveDisplayName = "Stator Damage";
        protected CGenerator m_ParentGenerator;
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// Written only through the DefaultProperty setter; no getter exposes it.
        /// </summary>
        protected CGraphElementProperties defaultProperty;
        #endregion Variables
    }
}
