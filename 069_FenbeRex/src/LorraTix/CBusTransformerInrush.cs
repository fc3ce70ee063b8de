/*
 * Shows a transformer inrush curve under a bus, holding points that are either calculated or
 * user-defined. The constructor gives it a forced text label and registers it with the parent bus,
 * and LoadDataPoints later replaces the points, records their source and marks the curve
 * available. CalculateDataPoints either marks a pending blocker or recalculates and refreshes the
 * label's shift-factor tag. Plot kV comes from the parent bus, and BasekV converts between kV and
 * volts.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using FenbeRex;
using System.Collections.Generic;

namespace LorraTix
{
    public class CBusTransformerInrush : CrossingCurveElement
    {
        #region Constructors

        public CBusTransformerInrush(CGraphElementProperties Properties, CBus Parent) : base(Properties)
        {
            // Set before any data is loaded, so DataSourceString reports a calculated source until
            // LoadDataPoints states otherwise.
            m_Calculated = true;

            InitializeComponent();
            m_ParentBus = Parent;

            m_SelectPath = new GraphicsPath();

            m_Properties.m_ElementType = this.GetType();

            Label = new ForcedTextLabel(m_Properties.m_LabelProperties);
            LinePen = m_Properties.GetPenAdjusted();

            // Registration with the bus happens last, after the label, pen and select path exist.
            Parent.Add(this);
        }
        #endregion
        #region Public data
        /// <summary>
        /// A fixed, untranslated key used for the default properties, unlike the localized display
        /// name below it.
        /// </summary>
        internal static readonly String ElementClassKey = "Transformer Inrush";
        internal static readonly String TransformerInrushDisplayName = ResourceText.GetText("LordelinGr_Transformer_Inrush");
        protected static CGraphElementProperties s_DefaultProperty = null;
        #endregion
        #region Protected data
        protected CBus m_ParentBus;
        protected bool m_Calculated;
        #endregion
        #region CrossingCurveElement implementation
        internal override object Clone()
        {
            return null;
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // When a blocker is present it is only marked as blocked, and both the recalculation
            // and the label refresh are skipped.
            ElementBlocker Flags = Blocker;
            if (Flags != null)
                Flags.SetBlocked(true);
            else
            {
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

                if (AllowLabelUpdate())
                {
                    // FloatEqual decides the tag: a ShiftFactor of 1.0 clears it, while 1.5 sets
                    // it.
                    bool bIsSet = (CMathLib.FloatEqual(ShiftFactor, 1.0f) == false);
                    m_Label.SetTagStatus("ShiftFactor", bIsSet);
                    DisableAutoShiftStrings();
                    m_Label.UpdateStrings();
                }
            }
        }

        /// <summary>
        /// The getter turns volts into kV (13800 gives 13.8); the setter multiplies only positive
        /// input (13.8 gives 13800) and stores zero or negative values unchanged in m_BaseV.
        /// </summary>
        [Editable]
        public override float BasekV
        {
            get
            {
                return BaseVoltage / 1000;
            }
            set
            {
                if (0 < value)
                    m_BaseV = value * 1000;
                else
                    m_BaseV = value;
            }
        }
        internal override CGraphElement CurveTop { get { return this; } }
        [Editable]
        public String DataSourceString
        {
            get
            {
                // Localized text chosen from m_Calculated, which LoadDataPoints sets.
                return m_Calculated ? ResourceText.GetText("Calculated") : ResourceText.GetText("LordelinGr_User_defined");
            }
        }
        #region Positioning
        internal override PointF DefaultLabelPosition
        {
            get
            {
                PointF pt = base.DefaultLabelPosition;
                //Check if device is active, if so, calculate our degault label point
                if (Enabled)
                {
                    // With at least two raw points, the label point sits at fraction 0.6 along the
                    // curve within the current axis ranges.
                    if (RawDataPoints != null && 1 < RawDataPoints.Length)
                    {
                        pt = CMathLib.ValueInRangeAtFraction(RawDataPoints,
                                    new PointF(Graph.XAxis.MinValue(), Graph.YAxis.MinValue()),
                                    new PointF(Graph.XAxis.MaxValue(), Graph.YAxis.MaxValue()), 0.6f);
                    }
                }
                //Offset x because labels are centered and we want the text outside of the grid
                pt.X *= 1.4f * CalculatedShiftFactor;
                // The X scaling has already been applied even when the element is disabled, for
                // example X 100 with a shift factor of 1 becomes 140.
                return pt;
            }
        }
        #endregion
        #region Editing
        internal override string EditPath { get { return String.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")); } }
        #endregion
        #region Properties
        internal static CGraphElementProperties GetCurrentUnit()
        {
            // Uses child properties at index 3 when the returned properties have more than three
            // children, else the programmed default.
            CGraphElementProperties Props = CBus.AnyChildPresentAndEnabled();
            if (3 < Props.NumChildren())
                return Props.GetChildDeviceProperties(3);
            return GetProgrammedDefaultProperties();
        }
        #endregion

        #region Ouput
        /// <summary>
        /// Get the element's name for output - for exceptions.
        /// </summary>
        /// <returns></returns>
        public override string GetElementName()
        {
            return TransformerInrushDisplayName;
        }
        internal override string GetIndex()
        {
            return TransformerInrushDisplayName;
        }
        #endregion
        #region kV level
        internal override float GetPlotkV(out DBID BusDbid)
        {
            // Both the plot kV and the bus DBID come from the parent bus.
            return m_ParentBus.GetPlotkV(out BusDbid);
        }
        #endregion
        #endregion
        #region Public default properties
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Built once and shared: plotting is off and label display is allowed.
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(ElementClassKey, TransformerInrushDisplayName, CBus.DefaultColorsTableEntry, BusLabelFormats.LayoutMode(), BusLabelFormats.ArrowEnabled(), typeof(CBusTransformerInrush));
                s_DefaultProperty.SetPlot(false);
                s_DefaultProperty.SetPreventLabelDisplay(false);
            }
            return s_DefaultProperty;
        }
        #endregion
        #region CGraphElement
        public override IGraphElement HitTest(Point pt)
        {
            return base.HitTest(pt);
        }
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // The path is drawn before the base paint, so anything the base draws appears on top
            // of the curve.
            g.DrawPath(LinePen, m_Path);
            base.OnPaint(ptOffset, g);
        }

        public override IGraphElement SelectTop() { return this; }

        public override CGraphElement Top { get { return this; } }
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            // Rebuilt after the base update so the selectable area follows the new path.
            UpdateSelectPath();
        }
        #endregion
        #region CMismatchedView implementation

        public override HashSet<string> GetMismatchedkVMessages()
        {
            // Each call returns a new set holding one fixed message.
            return new HashSet<string>() { "Transformer Inrush - Trip element reference kV is not the same as plot reference kV." };
        }
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_Protection");
        }
        #endregion

        #region External
        internal void LoadDataPoints(ArrayList pts, bool sourceCalculated)
        {
            // ToArray throws InvalidCastException if the list holds anything other than PointF.
            DataPoints = (PointF[])pts.ToArray(typeof(PointF));
            m_Calculated = sourceCalculated;
            // The curve counts as available only with two or more points: a single point is stored
            // but not available.
            m_Available = 1 < pts.Count;
        }
        #endregion
    }
}
