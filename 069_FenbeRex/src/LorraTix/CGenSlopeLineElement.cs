/*
 * Draws a generator damage line on the time-current graph as a base smooth curve through a single
 * anchor at the parent generator's FLA and ThermalCapKFactor. CalculateDataPoints bounds the
 * line's current range to 1.16 through 3 times FLA, sets the anchor, and lets the base class
 * transform the points into picture coordinates. It does nothing while FLA is not positive.
 * Ratings, fault type, plot kV and the anchor values are all read from the parent generator, and
 * the constructor registers the element with it.
 */
namespace LorraTix
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using RenvaRex;
    using FenbeRex;

    public class CGenSlopeLineElement : SmoothCurve
    {
        public CGenSlopeLineElement(CGraphElementProperties Properties, CGenerator Parent)
            : base(Properties)
        {
            m_ParentGenerator = Parent;
            // An I2t line: slope -2 on the log-log axes through the anchor point.
            base.SmoothingRadius = -2f;
            InitializeComponent();
            m_SelectPath = new GraphicsPath();
            m_Properties.m_ElementType = this.GetType();
            Label = new ElementLabel(this);
            LinePen = m_Properties.GetPen();
            Parent.Add(this);
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            g.DrawPath(m_LinePen, m_Path);
            base.OnPaint(ptOffset, g);
        }
        
        internal override string DeviceName()
        {
            return DamageCurveKey;
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // With no positive FLA the method returns at once, leaving limits, points and label
            // untouched.
            float fla = GetCurrentUnit();
            if (fla > 0)
            {
                // Both X limits are switched on; for example, an FLA of 100 A bounds the line to
                // 116 A through 300 A.
                bUpperLimitX = bLowerLimitX = true;
                LowerLimitX = fla * MinimumFLAMultiplier;
                UpperLimitX = fla * MaximumFLAMultiplier;
                     
                // The anchor sits at exactly one times FLA, with time equal to ThermalCapKFactor.
                SetLastPoint(new PointF(fla, ThermalCapKFactor));
                base.CalculateDataPoints(ptOffset, true); //Transform the two points to picture coordinates
                
                // ShiftFactor text is shown only when the shift is not 1.
                if (AllowLabelUpdate())
                {
                    m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1));
                    DisableAutoShiftStrings();
                    m_Label.UpdateStrings();
                }
            }
        }

        public override string GetElementName()
        {
            return DamageCurveDisplayName;
        }

        internal override string GetIndex()
        {
            return DamageCurveDisplayName;
        }
        internal override float GetPlotkV(out DBID BusDbid)
        {
            float kV = m_ParentGenerator.GetPlotkV(out BusDbid);
            return kV;
        }
        internal override void LogInvisibleCurves()
        {
            // There are no settings to check here: a disabled line logs one message, and any other
            // line goes straight to the base logging.
            if (!m_Enabled)
            {
                LogTemporaryMessage(ResourceText.GetText("I2_t_disabled"));
                return;
            }

            BaseLogInvisibleCurves();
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
            UpdateSelectPath();
        }

        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Built once and shared by all instances, using the LayoutMode label format and with
            // plot kV display off.
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(DamageCurveKey, DamageCurveDisplayName, CGenerator.DefaultColorsEntry,
                    ElementLabel.LayoutMode(), typeof(CGenSlopeLineElement));
                s_DefaultProperty.SetShowPlotsKV(false);
            }
            return s_DefaultProperty;
        }


        internal override bool ConnectToPreviousWithLine
        {
            get
            {
                return false;
            }
        }
        internal override CGraphElement CurveTop
        {
            get
            {
                return this;
            }
        }

        public override Boolean Enabled
        {
            get
            {
                // Needs only availability, the enabled flag and Show(); none of the parent's
                // values are tested.
                return (Available && m_Enabled && Show());
            }
            set
            {
                base.Enabled = value;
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
        /// <summary>
        /// The anchor's Y value, read from the parent on every access.
        /// </summary>
        [Editable]
        public float ThermalCapKFactor
        {
            get
            {
                return m_ParentGenerator.ThermalCapKFactor;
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
        internal static readonly String DamageCurveKey =  "Damage Curve";
        internal static readonly String DamageCurveDisplayName = ResourceText.GetText("LordelinGr_Damage_Curve");

        protected CGenerator m_ParentGenerator;
        /// <summary>
        /// Multipliers of FLA that bound the line's X range.
        /// </summary>
        protected static readonly float MinimumFLAMultiplier = 1.16f;
        protected static readonly float MaximumFLAMultiplier = 3f;
        protected static CGraphElementProperties s_DefaultProperty = null;
        #endregion
    }
}
