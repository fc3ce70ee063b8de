using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    public partial class AutoStarTCCGraph
    {
        /// <summary>
        /// While a time difference is picked, the mouse shows the arrow of the curve to pick:
        /// the top arrow for the first curve, the bottom arrow for the second.
        /// </summary>
        private void InitCursorEvents()
        {
            MouseMove += new MouseEventHandler(OnTimeDifferenceCursor);
        }

        private void OnTimeDifferenceCursor(object sender, MouseEventArgs e)
        {
            switch (TimeDifferenceState)
            {
                case 2:
                    base.Cursor = m_TimeDiffTop;
                    break;
                case 1:
                    base.Cursor = m_TimeDiffBottom;
                    break;
            }
        }

        /// <summary>
        /// The graph whose series of devices this evaluation graph coordinates (the graph that
        /// opened it), or null once it is released.
        /// </summary>
        internal ValueFormatter GetSeriesCoordinationGraph()
        {
            return m_Parent;
        }
    }
}
