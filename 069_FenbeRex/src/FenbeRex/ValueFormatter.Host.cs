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

        // The same under the short names some callers use.
        internal CalculationMode CalculationModeSetting
        {
            get { return m_CalculationMode; }
            set { m_CalculationMode = value; }
        }

        internal CalculationMode CurrentCalculationMode()
        {
            return m_CalculationMode;
        }

        /// <summary>The one-line host (bus ids, phase types, ids by name).</summary>
        internal IOneLineHost OneLineHost
        {
            get { return etap; }
        }

        /// <summary>The graph's properties.</summary>
        internal CGraphProperties CurrentGraphProperties()
        {
            return m_GraphProps;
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
        /// The graph that draws (this one), its current-axis data (whether the base values are
        /// set) and its plot voltage.
        /// </summary>
        internal ValueFormatter Graphical()
        {
            return this;
        }

        internal CAxisProperties GetMetaGraphInfo()
        {
            return m_GraphProps.m_XAxisProps;
        }

        internal float GetPhaseBaseVoltage()
        {
            return GetBaseVoltage();
        }

        /// <summary>
        /// The graph's current axis and time axis.
        /// </summary>
        public HorizontalAxisBase XAxis
        {
            get { return GetXAxis(); }
        }

        public VerticalAxisBase YAxis
        {
            get { return GetYAxis(); }
        }

        /// <summary>
        /// Where the axes are on the control.
        /// </summary>
        public Rectangle XAxisPosition
        {
            get { HorizontalAxisBase axis = GetXAxis(); return null == axis ? Rectangle.Empty : axis.Bounds; }
        }

        public Rectangle YAxisPosition
        {
            get { VerticalAxisBase axis = GetYAxis(); return null == axis ? Rectangle.Empty : axis.Bounds; }
        }

        /// <summary>
        /// Whether the curves are shifted automatically to the plot voltage.
        /// </summary>
        public bool AutoShift
        {
            get { return null != m_GraphProps && m_GraphProps.GetAutoShift(); }
        }

        /// <summary>
        /// true when the graph applies changed settings itself; a graph of the host's devices
        /// hands them to the host (ChangeGraphElement).
        /// </summary>
        public virtual bool HandlesPropertyChanges()
        {
            return false;
        }

        /// <summary>
        /// A setting of a device changed on the graph (a handle was dragged): the host gets the
        /// change as its XML command; the device then reads its data again.
        /// </summary>
        public bool ChangeGraphElement(string Xml, CGraphElement Top)
        {
            return null != etap && etap.NotifyPropertyChanges(Xml);
        }

        /// <summary>
        /// A setting changed on a graph that applies the changes itself: the value goes to the
        /// project by the device's id.
        /// </summary>
        public virtual void NotifyToptPropertyValueChanged(CGraphElement Element, string PropertyName, object PropertyValue)
        {
            if (null != etap && null != Element && null != PropertyValue)
            {
                etap.SetDBValue(Element.Top.DBID, PropertyName, PropertyValue.ToString());
            }
        }

        public virtual void NotifyToptPropertyValueChanged(CGraphElement Element, string[] PropertyNames, object[] PropertyValues)
        {
            for (int i = 0; i < PropertyNames.Length && i < PropertyValues.Length; i++)
            {
                NotifyToptPropertyValueChanged(Element, PropertyNames[i], PropertyValues[i]);
            }
        }

        /// <summary>
        /// Takes a combined curve off the graph.
        /// </summary>
        internal void DeleteIntegratedShape(IntegratedShape Shape)
        {
            if (null != Shape)
            {
                RemoveGraphElement(Shape, true);
            }
        }

        /// <summary>
        /// Lets a long calculation go on: the window's messages are handled, and it stops when
        /// the graph closes.
        /// </summary>
        internal bool ContinueProcessing()
        {
            Application.DoEvents();
            return !IsDisposing();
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
