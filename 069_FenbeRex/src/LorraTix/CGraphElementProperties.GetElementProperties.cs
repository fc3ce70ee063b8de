namespace LorraTix
{
    /// <summary>
    /// The members the graph properties dialog and the label editor call on an element's
    /// properties.
    /// </summary>
    public partial class CGraphElementProperties
    {
        /// <summary>
        /// The tags an element's label can show: its label's id lines (the second list the
        /// two-list constructors take), offered by the label editor to insert as {tag}.
        /// </summary>
        internal static object[] GetElementProperties(CGraphElementProperties properties)
        {
            if (null == properties || null == properties.m_LabelProperties)
            {
                return new object[0];
            }
            return properties.m_LabelProperties.GetIDFormatText();
        }

        /// <summary>
        /// A lower node of a group is about to get its own line settings: it takes a pen of its
        /// own and no longer follows the changes of its parent.
        /// </summary>
        internal void ApplyLowerNodeUpdate()
        {
            m_AcceptParentChanges = false;
            m_LinePenProperties = m_LinePenProperties.Clone() as CPenProperties;
        }

        /// <summary>The stored properties, as the defaults editor keeps them.</summary>
        internal CGraphElementProperties RawPlotProps
        {
            get { return this; }
        }

        /// <summary>Takes every setting of the defaults, keeping this element's own id.</summary>
        internal void CopyWithFlatten(CGraphElementProperties defaults)
        {
            CopyFromDefaults(defaults);
        }
    }
}
