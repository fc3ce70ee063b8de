/*
 * Places an element's identification label on one side of the element or at its center.
 * PositionedLabel stores the chosen relative position and picks one of five shared locator objects
 * for it, falling back to the base class default for any other value. When the graph has no
 * properties load key, it resets the label's logical location and recomputes its physical one.
 * OwnerLabel always uses the left position and the owner's label properties, and refreshes its
 * text at construction in standard calculation mode.
 */
using System.Drawing;

namespace FenbeRex
{
    #region PositionedLabel - represents the identification text that is associated with an element.
    /// <summary>
    /// Label placed at a fixed position relative to its owning element.
    /// </summary>
    public class PositionedLabel : LabelElement
    {
        /// <summary>
        /// One locator per position, created once and shared by every label that uses that
        /// position.
        /// </summary>
        private static LabelLocator aboveLocator = new BottomLeftLocator();
        private static LabelLocator rightLocator = new RightCenterLocator();
        private static LabelLocator belowLocator = new TopLeftLocator();
        private static LabelLocator leftLocator = new LeftCenterLocator();
        private static LabelLocator centerLocator = new GeometricCenterLocator();

        protected LorraTix.LabelPositionEnum RelativePosition;

        public PositionedLabel()
        {
            // The parameterless constructor places the label below its element.
            RelativePosition = LorraTix.LabelPositionEnum.Below;
            LabelPlacer = belowLocator;
        }

        public PositionedLabel(LorraTix.CLabelProperties Properties, LorraTix.LabelPositionEnum Relation) : base(Properties)
        {

            RelativePosition = Relation;
            LabelPlacer = GetPlacement(Relation);
        }

        public PositionedLabel(LorraTix.CLabelProperties Properties) : this(Properties, LorraTix.LabelPositionEnum.Below) { }

        /// <summary>
        /// Maps a position to its shared locator, for example Left to leftLocator; any value not
        /// listed gets LabelElement.DefaultPlacer.
        /// </summary>
        internal static LabelLocator GetPlacement(LorraTix.LabelPositionEnum Relation)
        {
            switch (Relation)
            {
                case LorraTix.LabelPositionEnum.Above:
                    return aboveLocator;
                case LorraTix.LabelPositionEnum.Right:
                    return rightLocator;
                case LorraTix.LabelPositionEnum.Below:
                    return belowLocator;
                case LorraTix.LabelPositionEnum.Left:
                    return leftLocator;
                case LorraTix.LabelPositionEnum.Center:
                    return centerLocator;
                default:
                    return LabelElement.DefaultPlacer;
            }
        }

        public override void InitializeLogicalLocation()
        {
            // Only if the graph is making its own symbol properties - otherwise
            // let logical locations be determined by symbol drawing method.
            if (string.IsNullOrEmpty(this.Graph.GetGraphPropertiesLoadKey()))
            {
                // Both coordinates are set to float.Epsilon, the smallest positive float, and the
                // physical location is then derived from this logical one.
                LabelProperties.m_BaseProperty.m_LocationProperty.m_Location = new PointF(float.Epsilon, float.Epsilon);
                UpdatePhysicalLoc();
            }
        }
    }
    #endregion PositionedLabel

    #region OwnerLabel
    /// <summary>
    /// Label shown to the left of its owning element.
    /// </summary>
    public class OwnerLabel : PositionedLabel
    {
        public OwnerLabel(LorraTix.CGraphElement Owner)
            : base(Owner.Properties.m_LabelProperties, LorraTix.LabelPositionEnum.Left)
        {
            // The owner is assigned before UpdateStrings runs, so that call can see which element
            // the label belongs to.
            base.Owner = Owner;
            if (IsStandardCalculationMode())
            {
                UpdateStrings();
            }


        }

        /// <summary>
        /// Hides the base class method of the same name and returns a two-element array of display
        /// strings.
        /// </summary>
        internal new static string[] LayoutMode()
        {
            return new string[] { ResourceText.GetText("LordelinGr_FullLoadAmps_Amps"), LabelElement.ShiftFactorLabel };
        }

        internal new static string[] AutoLocation()
        {
            return new string[] { ResourceText.GetText("LordelinGr_ID"), ResourceText.GetText("LordelinGr_FLA") };
        }
    }
    #endregion OwnerLabel
}
