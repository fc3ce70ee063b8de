namespace FenbeRex
{
    /// <summary>
    /// The graph's paint passes and study states that the elements ask about while they paint or
    /// compute their limits.
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>true while the graph is shown as a presentation (elements draw no fills).</summary>
        internal bool m_DuringPresentation;
        /// <summary>true while the graph paints every fill in a pass of its own before the lines.</summary>
        internal bool m_PaintingFillsFirst;
        /// <summary>true while the graph handles the measurement points before the curves.</summary>
        internal bool m_HandlingMeasurementPointsFirst;
        /// <summary>true when the graph plots an under-voltage study (times have a floor).</summary>
        internal bool m_UnderVoltageStudy;
        /// <summary>true while a new element is placed on the graph by the mouse.</summary>
        internal bool m_VisualPlacement;
        /// <summary>true when the graph itself is an annotation of another graph.</summary>
        internal bool m_Annotation;
        /// <summary>true when the plotted data spans ranges that the axes cannot tell apart.</summary>
        internal bool m_AmbiguousDataRange;
        /// <summary>true when a cable limiting device is plotted on the graph.</summary>
        internal bool m_ExistCableLimitingDevices;
        /// <summary>true when the cable limiting devices clip the curves they protect.</summary>
        internal bool m_RespectCableLimitingDevices;
        /// <summary>true when the graph shows the last event of its sequence.</summary>
        internal bool m_LastEvent = true;

        /// <summary>
        /// Curve segments left of the clipping point keep the minimum continuous trip time on a
        /// log time axis.
        /// </summary>
        internal bool ubEnableMinimumContinousLogTripTime;

        internal bool IsDuringPresentation() { return m_DuringPresentation; }
        internal bool IsPaintingFillsFirst() { return m_PaintingFillsFirst; }
        internal bool IsHandlingMeasurementPointsFirst() { return m_HandlingMeasurementPointsFirst; }
        internal bool IsUnderVoltageStudy() { return m_UnderVoltageStudy; }
        internal bool IsVisualPlacement() { return m_VisualPlacement; }
        internal bool IsAnnotation() { return m_Annotation; }

        internal bool HasAmbiguousDataRange
        {
            get { return m_AmbiguousDataRange; }
        }

        internal bool ExistCableLimitingDevices
        {
            get { return m_ExistCableLimitingDevices; }
        }

        internal bool RespectCableLimitingDevicesWhenViewingTcc
        {
            get { return m_RespectCableLimitingDevices; }
        }

        internal bool LastEvent
        {
            get { return m_LastEvent; }
        }
    }
}
