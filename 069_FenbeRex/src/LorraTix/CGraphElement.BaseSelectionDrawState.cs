using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The graph element's selection drawing state, measurement range, tree path and the kind
    /// that detailed time results report.
    /// </summary>
    public abstract partial class CGraphElement
    {
        protected SelectionState m_SelectionDrawState;

        /// <summary>Keeps the new selection drawing state and redraws the element when it changed.</summary>
        protected void BaseSelectionDrawState(SelectionState value)
        {
            if (m_SelectionDrawState != value)
            {
                m_SelectionDrawState = value;
                Invalidate();
            }
        }

        /// <summary>A measurement may reach as far as the element's own x range.</summary>
        protected float BaseMaximumMeasurementXValue()
        {
            return MaximumXValue;
        }

        protected float BaseMinimumMeasurementXValue()
        {
            return MinimumXValue;
        }

        /// <summary>The relay kind of the element in a detailed time result (none for a plain element).</summary>
        internal virtual RelayType GetElementType()
        {
            return RelayType.NotUsed;
        }

        /// <summary>
        /// Shows the size handles while the element is selected and may be adjusted; hides them
        /// otherwise.
        /// </summary>
        internal void UpdateSizeHandlesVisible()
        {
            if (null == m_SizeHandles)
            {
                return;
            }
            bool show = m_Selected && IsElementAdjustable;
            foreach (SizeHandleControl handle in m_SizeHandles)
            {
                if (null != handle)
                {
                    handle.Visible = show;
                }
            }
        }
    }
}
