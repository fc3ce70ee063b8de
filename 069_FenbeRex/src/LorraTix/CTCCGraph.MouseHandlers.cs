using System.Drawing;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The TCC graph's zoom-window mouse handlers (hooked while a zoom window is open), its keys,
    /// and the base values of its current axes.
    /// </summary>
    public partial class CTCCGraph
    {
        /// <summary>
        /// Zoom window: a corner. Time difference: the first, then the second curve picked (the
        /// measurement is added then). Crosshair: placed where the button goes down.
        /// </summary>
        private void CTCCGraph_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomMouseDown(e);
            if (MouseButtons.Left != e.Button)
            {
                return;
            }
            CGraphElement curve = HitTest(e.Location) as CGraphElement;
            switch (_TimeDifferenceState)
            {
                case 2:
                    if (null != curve && curve.IsDataCurve())
                    {
                        _CloseTime = curve;
                        _CloseTimePoint = e.Location;
                        _TimeDifferenceState = 1;
                    }
                    break;
                case 1:
                    if (null != curve && curve.IsDataCurve() && curve != _CloseTime)
                    {
                        _FarTime = curve;
                        _FarTimePoint = e.Location;
                        AddTimeDifference();
                    }
                    break;
                case 3:
                    if (null != Crosser)
                    {
                        Crosser.CurrentValue = ToUserPoint(e.Location);
                        AddCrosshair();
                        _TimeDifferenceState = 0;
                        Cursor = Cursors.Default;
                    }
                    break;
            }
        }

        /// <summary>
        /// Zoom window: the rectangle follows. Crosshair: it follows the mouse.
        /// </summary>
        private void CTCCGraph_MouseMove(object sender, MouseEventArgs e)
        {
            ZoomMouseMove(e);
            if (3 == _TimeDifferenceState && null != Crosser)
            {
                Crosser.CurrentValue = ToUserPoint(e.Location);
                Invalidate();
            }
        }

        /// <summary>
        /// The current and time at a point of the control.
        /// </summary>
        private PointF ToUserPoint(Point Location)
        {
            CGrid grid = DataArea;
            HorizontalAxisBase x = GetXAxis();
            VerticalAxisBase y = GetYAxis();
            if (null == grid || null == x || null == y)
            {
                return PointF.Empty;
            }
            return new PointF(x.ConvertToUser(Location.X - grid.Left), y.ConvertToUser(Location.Y - grid.Top));
        }

        private void CTCCGraph_MouseUp(object sender, MouseEventArgs e)
        {
            ZoomMouseUp(e);
        }

        /// <summary>
        /// Escape stops the zoom window, the crosshair and the time difference in progress.
        /// </summary>
        internal void CTCCGraph_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                CancelState();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Base voltage (volts) of the current axis when none is stored: the plot kV that
        /// Auto-Evaluation sets, else the graph's.
        /// </summary>
        private float GetXAxisBaseValue()
        {
            if (CMathLib.ValidLogFloat(m_AutoStarPlotkV)) return m_AutoStarPlotkV * 1000f;
            return GetBaseVoltage();
        }

        /// <summary>
        /// Base voltage of the extra current axis: its own when set, else the graph's.
        /// </summary>
        private float GetExtraAxisBaseValue()
        {
            float value = m_GraphProps.ExtraAxisProps(0).BaseValue();
            return 0 < value ? value : GetBaseVoltage();
        }
    }
}
