namespace FenbeRex
{
    using LorraTix;
    using System;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Label showing the time difference of a time measurement.
    /// </summary>
    public class TimeDifferenceLabel : PositionedLabel
    {
        /// <summary>
        /// LabelTemplate is the text shown by the label.
        /// </summary>
        public static string LabelTemplate = "∆ {TimeDifference} s";

        /// <summary>
        /// Default Constructor (don't remove!)
        /// </summary>
        public TimeDifferenceLabel()
        {
        }

        public TimeDifferenceLabel(CTimeMeasurement Owner)
            : base( Owner.Properties.m_LabelProperties, LabelPositionEnum.Right )
        {
            this.Owner = Owner;
            // This assignment has no effect on the reading, because the ShowSetting override
            // always returns true.
            ShowSetting = true;
            if (IsStandardCalculationMode())
            {
                // The label text is filled in at construction only in standard calculation mode;
                // in any other mode it stays unset here.
                UpdateStrings(); 
            }
        }
        
        protected override bool DrawArrow
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// settings for each label type
        /// </summary>
        public static String[] LayoutMode()
        {
            // Only one layout is offered, and it uses the shared LabelTemplate, so any change to
            // the template also changes this layout.
            return new string[] { LabelTemplate };
        }

        public override bool ShowSetting 
        { 
            get
            {
                return true;
            }
        }
    }
}
