namespace FenbeRex
{
    // The mouse tools' states the Auto-Evaluation report's toolbar reads: 0 while a tool is idle.
    public partial class ValueFormatter
    {
        /// <summary>1 while a zoom window is being drawn, else 0.</summary>
        public int ZoomWindowState
        {
            get { return m_Zooming ? 1 : 0; }
        }

        /// <summary>3 while a crosshair is being placed (time difference state 3), else 0.</summary>
        public int CrosshairCursorState
        {
            get { return 3 == _TimeDifferenceState ? 3 : 0; }
        }
    }
}
