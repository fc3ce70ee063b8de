namespace LorraTix
{
    /// <summary>
    /// The auto-shift arrow of a plot (CGraphProperties.AutoShiftArrowIID numbers it); like the
    /// time measurement and the crosshair it shows no factor field in the properties dialog.
    /// </summary>
    public class CAutoShiftArrow
    {
    }

    public partial class CGraphElementProperties
    {
        /// <summary>
        /// The label fields were written to this node: it keeps a label of its own and no longer
        /// follows the changes of its parent.
        /// </summary>
        internal void ApplyLabelUpdate()
        {
            m_AcceptParentChanges = false;
            m_LabelProperties = m_LabelProperties.Clone() as CLabelProperties;
        }
    }
}
