using System.Drawing;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph base: what the elements ask their graph about the host (the one-line host under
    /// its several names, the system frequency), the calculation the graph is drawn for, and the
    /// graph's own state (closing, margins).
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>The calculation the curves are drawn for (standard, arc flash, Auto-Evaluation...).</summary>
        internal CalculationMode m_CalculationMode = CalculationMode.Standard;

        /// <summary>The Auto-Evaluation graph this graph works for, if any.</summary>
        internal ValueFormatter m_AutoStarGraph;

        /// <summary>Whether the data points of the curves are drawn (all graphs).</summary>
        internal static bool ShowPointsFlag;

        internal CalculationMode CalcMode
        {
            get { return m_CalculationMode; }
            set { m_CalculationMode = value; }
        }

        internal CalculationMode GetCalculationMode()
        {
            return m_CalculationMode;
        }

        /// <summary>The one-line host: project data, connections and URL tokens.</summary>
        public IOneLineHost Host
        {
            get { return etap; }
        }

        public IOneLineHost Project
        {
            get { return etap; }
        }

        public IOneLineHost NorritixInterface
        {
            get { return etap; }
        }

        /// <summary>The host's alert log (messages of the elements, by level and category).</summary>
        public IOneLineHost AlertLog
        {
            get { return etap; }
        }

        /// <summary>The application host.</summary>
        public IAppHost AppHost
        {
            get { return et_object; }
        }

        /// <summary>
        /// System frequency (Hz) the host gives; 60 without a host.
        /// </summary>
        public float SystemFrequency
        {
            get { return null == etap ? 60.0f : etap.GetSystemFrequency(); }
        }

        public float CyclesPerSecond
        {
            get { return SystemFrequency; }
        }

        /// <summary>
        /// Base voltage (volts) the curves are plotted at.
        /// </summary>
        public float PhaseBaseVoltage
        {
            get { return GetBaseVoltage(); }
        }

        /// <summary>
        /// true while the graph is being disposed (the elements stop asking it for values).
        /// </summary>
        public bool IsDisposing()
        {
            return Disposing || IsDisposed;
        }

        /// <summary>
        /// true when the graph shows the one-line matrix instead of curves; a TCC graph doesn't.
        /// </summary>
        public virtual bool IsOneLineMatrixView()
        {
            return false;
        }

        /// <summary>
        /// Space between the control's edge and the data area (left, top, right, bottom).
        /// </summary>
        public Padding GetTccMargins()
        {
            CGrid grid = DataArea;
            if (null == grid)
            {
                return Padding.Empty;
            }
            return new Padding(grid.Left, grid.Top, System.Math.Max(0, Width - grid.Right), System.Math.Max(0, Height - grid.Bottom));
        }

        /// <summary>
        /// Works every element out again and repaints.
        /// </summary>
        public void ResetGraph()
        {
            UpdateAxisLayout();
            RefreshGraph();
        }
    }
}
