/*
 * Draws the red handle line of a time difference measurement and passes its value through the
 * owning measurement. Moving the handle writes an X value that the measurement clamps, and the
 * shown value is read back scaled. Every instance shares one static properties object.
 */
namespace FenbeRex
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    //
    // this class displays the handle of a time difference measurement
    //
    
    public class TimeDifferenceHandle : ExtrapolatedChainLine
    {
        protected LorraTix.CTimeMeasurement Measurement; 
    
        /// <summary>
        /// Object initializer
        /// <param name="OwnerElement">reference to the time measurement object</param>
        /// </summary>
        public TimeDifferenceHandle(LorraTix.CTimeMeasurement OwnerElement)
            : base(SharedProperties)
        {
            Measurement = OwnerElement;
            LinePen = new Pen(Color.Red, 1.0f);
        }

        internal void CopyFrom(TimeDifferenceHandle Other)
        {
            base.CopyFrom(Other);

            // The copy never carries over the size-selection state from the source.
            m_SelectingSize = false; 
        }

        internal override void Copy(LorraTix.CGraphElement Other)
        {
            // Only another handle takes this path; any other element falls through to the base
            // copy.
            if (Other is TimeDifferenceHandle)
            {
                CopyFrom((TimeDifferenceHandle)Other);
                return; 
            }

            base.Copy(Other);
        }
        
        /// <summary>
        /// CurrentValue is the value of the handle object which is displayed when moving the object. 
        /// </summary>
        internal override float CurrentValue
        {
            get
            {
                return (Measurement.GetScaledXValue()); 
            }

            set
            {
                // Clamping is left to the measurement, so the getter can return a different value
                // than was set.
                Measurement.SetXValueClamped(value);    
            }
        }

        internal static readonly String DisplayName = "Time Difference Handle";
        internal static readonly String LookupName = ResourceText.GetText("Time_Difference_Handle");

        /// <summary>
        /// Both getters return this same object, so a change to it affects every handle.
        /// </summary>
        protected static LorraTix.CGraphElementProperties SharedProperties = new LorraTix.CGraphElementProperties(DisplayName, Color.Red, LorraTix.LORDELINLineStyleEnum.Solid, 1.0f, new String[] {}, typeof(TimeDifferenceHandle));

        internal static LorraTix.CGraphElementProperties GetDefaultProperties()
        {
            return SharedProperties;
        }

        internal static LorraTix.CGraphElementProperties GetProperties()
        {
            return SharedProperties;
        }
        
        internal Point CurrentPoint()
        {
            // Needs at least one display point.
            return (Point.Round(DisplayPoints[0]));
        }
        
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // Only a path of exactly two points is painted; otherwise nothing is drawn, not even
            // the base part.
            if (2 == m_Path.PointCount)
            {
                base.OnPaint(ptOffset, g);

                g.DrawPath(m_LinePen, m_Path);
                g.DrawPath(DashPen, m_ExtrapolatePath); 
            }
        }
    }
}
