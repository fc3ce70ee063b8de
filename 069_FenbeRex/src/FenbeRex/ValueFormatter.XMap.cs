using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph base under the names the AutoStar graph reads it by: the top axis, the axis
    /// maps, the plot window, the picked object, the element lists and the plot settings.
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>The top current axis (the one near its labels); set replaces it on the graph.</summary>
        protected HorizontalNearLabelAxis m_TopAxis
        {
            get
            {
                foreach (IGraphElement component in _Components)
                {
                    HorizontalNearLabelAxis axis = component as HorizontalNearLabelAxis;
                    if (null != axis)
                    {
                        return axis;
                    }
                }
                return null;
            }
            set
            {
                int i = _Components.IndexOf(m_TopAxis);
                if (i < 0)
                {
                    _Components.Add(value);
                }
                else
                {
                    _Components[i] = value;
                }
                UpdateAxisLayout();
                Invalidate();
            }
        }

        /// <summary>The axis that maps X pixels of the plot window to current.</summary>
        protected HorizontalAxisBase XMap { get { return GetXAxis(); } }

        /// <summary>The axis that maps Y pixels of the plot window to time.</summary>
        protected VerticalAxisBase YMap { get { return GetYAxis(); } }

        /// <summary>The data area the curves are drawn in, in control coordinates.</summary>
        protected Rectangle m_PlotWindowRect { get { return GraphPosition; } }

        /// <summary>The object the last click picked (element or label), or null.</summary>
        protected IGraphElement m_SelectedPlotObject { get { return _SelectedElementList.Selected(); } }

        /// <summary>The graph's elements.</summary>
        protected ArrayList m_Elements { get { return _AllElements; } }
        protected ArrayList m_PlotElements { get { return _AllElements; } }
        protected ArrayList m_StandardElements { get { return _AllElements; } }

        /// <summary>Set while measurement elements wait to be connected to the graph.</summary>
        protected bool NeedConnection;

        /// <summary>Labels may be dragged by the user.</summary>
        internal bool LabelMoveEnabled = true;

        /// <summary>Guidelines are drawn while an element is dragged.</summary>
        internal bool ShowGuidelinesEnabled = true;

        /// <summary>
        /// A point of the control in the graph's logical coordinates; the graph paints without a
        /// transform, so both are the same.
        /// </summary>
        protected PointF MapBaseScreenPointToLogicalPoint(Point Location)
        {
            return new PointF(Location.X, Location.Y);
        }

        /// <summary>Replaces the graph's legend; null takes it off.</summary>
        protected void SetLegend(Legend NewLegend)
        {
            _Components.RemoveAll(component => component is Legend);
            if (null != NewLegend)
            {
                _Components.Add(NewLegend);
            }
            if (!m_Constructing)
            {
                UpdateAxisLayout();
                Invalidate();
            }
        }

        protected void SetLabelMoveEnabled(bool Enabled)
        {
            LabelMoveEnabled = Enabled;
        }

        protected void SetShowGuidelinesEnabled(bool Enabled)
        {
            ShowGuidelinesEnabled = Enabled;
        }

        /// <summary>Lays out and repaints the graph.</summary>
        public void UpdateGraph()
        {
            RefreshGraph();
        }

        /// <summary>Scales the axes to the curves on the graph.</summary>
        public void AutoScaleGraph()
        {
            DoAutoScale();
        }

        /// <summary>Turns the automatic voltage shift of the plot on or off and repaints.</summary>
        public void SetAutoShift(bool AutoShift)
        {
            m_GraphProps.SetAutoShift(AutoShift);
            RefreshGraph();
        }

        /// <summary>true when the plot shifts voltage levels automatically.</summary>
        public bool UseAutoShiftVoltageLevel()
        {
            return AutoShift;
        }

        /// <summary>The labels are laid out again at their computed positions.</summary>
        public void DoForceLabelPositionUpdate()
        {
            ResetLabelPositions();
        }

        /// <summary>true when the plot scales its axes to the curves.</summary>
        public bool GetAutoScale()
        {
            return m_GraphProps.AutoScale;
        }

        /// <summary>The plot settings (as GetGraphProperties).</summary>
        public CGraphProperties GetPlotSettings()
        {
            return GetGraphProperties();
        }

        /// <summary>Works out every combined curve on the graph again and repaints.</summary>
        public void DoCombinedCurves()
        {
            foreach (CGraphElement element in _AllElements.ToArray())
            {
                IntegratedShape shape = element as IntegratedShape;
                if (null != shape)
                {
                    SetupIntegratedCurve(shape);
                }
            }
            RefreshGraph();
        }
    }
}
