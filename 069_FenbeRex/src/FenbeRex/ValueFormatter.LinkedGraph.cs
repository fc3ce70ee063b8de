using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph linked to this one, the host's default property editor and the reset of the
    /// automatic shift of a device.
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>
        /// The evaluation graph opened from this one (null when none is open): element ranges
        /// cover its axes too.
        /// </summary>
        internal ValueFormatter LinkedGraph
        {
            get { return m_AutoStarGraph; }
        }

        /// <summary>
        /// The host's property editor for the element (double click on an element).
        /// </summary>
        public virtual void DisplayDefaultPropertiesEditor(CGraphElement Element)
        {
            if (null != Host && null != Element)
            {
                Host.DisplayPropertyEditor(Element.DBID, string.Empty);
            }
        }

        /// <summary>
        /// In auto shift mode, a device that takes no shift from another element goes back to no
        /// shift (factor 1), and so do the upstream and downstream devices given with it.
        /// </summary>
        internal void ResetTemporaryDevices(CGraphElement Device, CGraphElement Upstream, CGraphElement Downstream)
        {
            foreach (CGraphElement element in new CGraphElement[] { Device, Upstream, Downstream })
            {
                if (null != element)
                {
                    element.AutoShiftFactor = 1f;
                }
            }
            Invalidate();
        }
    }
}

namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>
        /// The current (amps) that the auto-shift arrow marks: the highest through-fault current
        /// (AutoShiftIf, kA) of the elements on the plot; UnknownValue when none has one.
        /// </summary>
        internal float AutoShiftArrowAmps()
        {
            float amps = LorraTix.CGraphElement.UnknownValue;
            foreach (LorraTix.CGraphElement element in GetGraphElements())
            {
                float If = element.AutoShiftIf;
                if (CMathLib.ValidLogFloat(If) && (!CMathLib.ValidLogFloat(amps) || If * 1000f > amps))
                {
                    amps = If * 1000f;
                }
            }
            return amps;
        }
    }
}
