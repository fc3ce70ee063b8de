using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph base: the state the TCC autoscale reads (what it scales for, its fall-backs, and
    /// when it must wait).
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>true while saved graph properties are being applied (autoscale waits).</summary>
        protected bool m_LoadingProps;

        /// <summary>true while the graph changes several elements at once.</summary>
        protected bool IsChangingState;

        /// <summary>Set while buses of different voltages are combined on one plot.</summary>
        protected bool DoBusCombinationIssue;

        /// <summary>The calculation the autoscale is done for.</summary>
        protected CalculationMode m_AutoScaleOption = CalculationMode.Standard;

        /// <summary>The faulted bus a fault plot is scaled to.</summary>
        protected CGraphElement _FaultAtBus;

        /// <summary>Plot voltage when no curve gives one: none (the axes keep their base).</summary>
        protected static readonly float NoCurveAutoScaleVoltage = CGraphElement.UnknownValue;

        /// <summary>Current multiplier of a plot at its own voltage.</summary>
        protected static readonly float AutoScaleUnitySetting = 1.0f;

        /// <summary>
        /// true while the autoscale must not change the axes (saved properties are being applied).
        /// </summary>
        protected bool IsAutoScaleSuppressed()
        {
            return m_LoadingProps;
        }

        protected internal void OnLayoutChanged()
        {
            OnLayoutChanged(true);
        }

        /// <summary>
        /// Lays the graph out again; Recalculate also works every element out again.
        /// </summary>
        protected void OnLayoutChanged(bool Recalculate)
        {
            UpdateAxisLayout();
            if (Recalculate)
            {
                RefreshGraph();
            }
            else
            {
                Invalidate();
            }
        }
    }
}
