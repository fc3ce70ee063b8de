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
        private void CTCCGraph_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomMouseDown(e);
        }

        private void CTCCGraph_MouseMove(object sender, MouseEventArgs e)
        {
            ZoomMouseMove(e);
        }

        private void CTCCGraph_MouseUp(object sender, MouseEventArgs e)
        {
            ZoomMouseUp(e);
        }

        /// <summary>
        /// Escape stops the zoom window, the crosshair and the time difference in progress.
        /// </summary>
        private void CTCCGraph_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                CancelState();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Base voltage (volts) of the current axis: the graph's.
        /// </summary>
        private float GetXAxisBaseValue()
        {
            return GetBaseVoltage();
        }

        /// <summary>
        /// Base voltage of the extra current axis: its own when set, else the graph's.
        /// </summary>
        private float GetExtraAxisBaseValue()
        {
            float value = m_GraphProps.ExtraAxisProps(0).BaseValue;
            return 0 < value ? value : GetBaseVoltage();
        }
    }
}
