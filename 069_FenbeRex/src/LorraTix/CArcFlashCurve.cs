using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace LorraTix
{
    /// <summary>
    /// Arc flash energy curve owned by a bus; label, fault type and ID all come from the owner.
    /// </summary>
    public class CArcFlashCurve : FenbeRex.SplineCurveElement
    {
        protected float m_IncidentEnergy;
        protected string m_Category;

        public CArcFlashCurve(string CurveType, CBus Parent)
            : base(Parent.Properties)
        {   //  When the Arc Flash Curve was defined at the generation level (100% of V2) lower busses shifted this curve by their Voltage
            //  ratio to 100% of V2 (V2/V) - the shifted curve was saved in the bus model (this explained the CurveTop and FaultType members and their "redirection"
            //  to the Owner (which was a bus)).  With the addition of plot reference kV in V3 we need clarification between editing (these need to be unshifted)
            //  and other components (these need to be shifted to a common plot reference kV).  The base properties include bShifted
            //  The element must be created with the correct property for this purpose.
            m_Category = String.Empty;
            InitializeComponent();
            // Registers itself with the parent during construction, so the parent holds it before
            // the name and pen are set.
            Parent.Add(this);

            Name = CurveType;
            m_SelectPath = new GraphicsPath();

            m_Properties.m_ElementType = GetType();

            Label = new FenbeRex.ArcFlashLabelFormats(this);

            LinePen = m_Properties.CreatePen();
        }

        public CArcFlashCurve(string CurveType, CBusEnergyCurves Parent, CGraphElementProperties Props)
            : base(Props)
        {
            m_Category = String.Empty;

            InitializeComponent();
            Parent.Add(this);

            Name = CurveType;
            m_SelectPath = new GraphicsPath();

            m_Properties.m_ElementType = GetType();

            Label = new FenbeRex.ArcFlashLabelFormats(this);

            LinePen = m_Properties.CreatePen();
        }

        /// <summary>
        /// Returns null, so this element cannot be cloned through Clone.
        /// </summary>
        internal override object Clone() { return null; }

        internal void CopyArcFlashValues(CArcFlashCurve Other)
        {
            // Wraps the copy in StartSettingValues/EndSettingValues so the copied values are
            // applied as one batch.
            StartSettingValues();
            base.CopyFromSpline(Other);
            m_IncidentEnergy = Other.m_IncidentEnergy;
            m_Category = Other.m_Category;
            EndSettingValues();
        }

        internal override void Copy(CGraphElement Other)
        {
            if (Other is CArcFlashCurve)
                CopyArcFlashValues((CArcFlashCurve)Other);
            else
                base.Copy(Other);
        }

        internal override void ApplyPropertyChanges()
        {
            // Label formats saved before version 5.03037 get the arrow and auto-location formats
            // added on load.
            if (m_Label != null && m_Properties.m_LabelProperties.m_Version < 5.03037f)
                m_Properties.m_LabelProperties.AddFormats(FenbeRex.ArcFlashLabelFormats.ArrowEnabled(), FenbeRex.ArcFlashLabelFormats.AutoLocation());
            base.ApplyPropertyChanges();
        }

        public string BusID
        {   // Since we are child element to the bus, we can get its name as ID to display help string
            // Throws if there is no owner element; the curve must be attached to a bus first.
            get { return m_OwnerElement.ID; }
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // While a blocker is set, recalculation is skipped and only flagged as blocked.
            FenbeRex.ElementBlocker io = Blocker;
            if (io == null)
            {
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                if (AllowLabelUpdate())
                {
                    // The shift tag shows only when the shift factor differs from 1.
                    m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0F));
                    DisableAutoShiftStrings();
                    m_Label.SetTagStatus("Category", (Category.Length > 0));
                    m_Label.UpdateStrings();
                }
            }
            else
                io.SetBlocked(true);
        }

        [FenbeRex.EditableAttribute]
        public string Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }

        internal override CGraphElement CurveTop
        {
            get { return this; }
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                PointF ReturnValue = base.DefaultLabelPosition;
                if (Enabled && null != RawDataPoints && 1 < RawDataPoints.Length)
                    ReturnValue = CMathLib.Average(RawDataPoints[0], RawDataPoints[RawDataPoints.Length - 1]);
                // The label X sits 20% past the endpoint midpoint after the shift; with a midpoint
                // at 1000 A and shift 1, that is 1200 A.
                ReturnValue.X *= (1.2f * CalculatedShiftFactor);
                return ReturnValue;
            }
        }

        internal override CoordinationFaultEnum FaultType
        {
            get { return m_OwnerElement.FaultType; }
        }

        internal override string GetIndex()
        {
            return Name;
        }

        [FenbeRex.EditableAttribute]
        public float IncidentEnergy
        {
            get { return m_IncidentEnergy; }
            set { m_IncidentEnergy = value; }
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (Enabled)
            {
                base.OnPaint(ptOffset, g);
                if (m_Path.PointCount > 0)
                {
                    Pen tmpPen = LinePen;
                    g.DrawPath(tmpPen, m_Path);
                }
            }
        }

        public override FenbeRex.IGraphElement SelectTop()
        {
            return this;
        }

        internal void SetCurveData(ArrayList Points, float IncidentEnergy, string Category)
        {
            // Points must all be PointF, or ToArray with typeof(PointF) throws.
            this.DataPoints = (PointF[])Points.ToArray(typeof(PointF));
            m_IncidentEnergy = IncidentEnergy;
            m_Category = Category;
            if (AllowLabelUpdate())
                m_Label.UpdateStrings();
        }

        public override CGraphElement Top
        {
            get { return this; }
        }

        public override string ToolTipText
        {
            get
            {
                if (Owner != null && Owner.GetGraphSettings().m_ShowExtendedTooltip)
                    return ((CGraphElement)SelectTop()).ExtendedTooltip;

                // Without the extended tooltip, the first layout-mode label string is shown when
                // there is one.
                if (m_Label != null && m_Label.LayoutMode() != null && 1 <= m_Label.LayoutMode().Length)
                    return m_Label.LayoutMode()[0];

                return base.ToolTipText;
            }
        }

        /// <summary>
        /// Same upgrade as ApplyPropertyChanges but with a 5.03006 threshold; Changed is ORed so
        /// earlier changes are kept.
        /// </summary>
        internal static void UpgradeLabelProperties(CGraphElementProperties Props, ref bool Changed)
        {
            if (Props != null && Props.m_LabelProperties != null && Props.m_LabelProperties.m_Version < 5.03006f)
                Changed |= Props.m_LabelProperties.AddFormats(FenbeRex.ArcFlashLabelFormats.ArrowEnabled(), FenbeRex.ArcFlashLabelFormats.AutoLocation());
        }

        /// <summary>
        /// Hides the base GetCurrentUnit without overriding it; calls through a SplineCurveElement
        /// reference still smooth, and only this type's calls set the label format.
        /// </summary>
        internal void GetCurrentUnit()
        {
            if (AllowLabelUpdate())
                m_Label.Properties.SetIDFormatText(FenbeRex.ArcFlashLabelFormats.BusIdLabel);
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {   // Simplified path now that we have no need to account for curves intercepting each other
            base.UpdatePath(ptOffset, bDescend);
            UpdateSelectPath();
        }

        public override HashSet<string> GetMismatchedkVMessages()
        {
            return new HashSet<string> { "Arc Flash Curve - Trip element reference kV is not the same as plot reference kV." };
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText("LordelinGr_Arc_Flash");
        }
    }

}
