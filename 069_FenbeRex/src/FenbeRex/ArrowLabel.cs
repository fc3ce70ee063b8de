/*
 * Provides a label for fault arrows that sits to the right of its arrow, and static arrays that
 * group its placeholder template strings.
 */
namespace FenbeRex
{
    using LorraTix;

    public class ArrowLabel : PositionedLabel
    {
        #region Constructors
        public ArrowLabel()
        {
        }

        public ArrowLabel(CLabelProperties Properties, LabelPositionEnum Relation)
            : base(Properties, Relation)
        {
        }

        /// <summary>
        /// Takes label properties from the arrow and fixes the position to Right; Owner is assigned
        /// before strings are refreshed, and only in standard calculation mode.
        /// </summary>
        public ArrowLabel(CFaultArrow Owner)
            : base(Owner.Properties.m_LabelProperties, LabelPositionEnum.Right)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
            {
                UpdateStrings();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call builds a new array from the current static field values, so callers may change
        /// it freely.
        /// </summary>
        static internal string[] GetAllTemplates()
        {
            return new string[] { IdTemplate, KilovoltTemplate, FaultValueTemplate };
        }

        static internal string[] GetSecondaryTemplates()
        {
            // Replaces the kilovolt template with the primary one and appends the shift-factor
            // label.
            return new string[] { PrimaryTemplate, FaultValueTemplate, LabelElement.ShiftFactorLabel };
        }

        static internal string[] GetIdTemplates()
        {
            return new string[] { IdTemplate };
        }

        static internal string IdTemplate = "{ID}";
        static internal string KilovoltTemplate = "{kA}kA @ {BasekV}kV";
        static internal string PrimaryTemplate = ResourceText.GetText("");
        static internal string FaultValueTemplate = "({FaultValueTypeString})";
        #endregion

    }
}
