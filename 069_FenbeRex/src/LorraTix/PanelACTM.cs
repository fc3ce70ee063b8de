/*
 * PanelACTM is a PanelTM variant that keeps no state of its own. It overrides cloning so that a
 * copy keeps the PanelACTM type. It also overrides ApplyProperties so that a property record typed
 * as the base PanelTM is retagged as PanelACTM before the base class applies it.
 */
namespace LorraTix
{
    public class PanelACTM : PanelTM
    {
        public PanelACTM()
        {
        }

        public PanelACTM(PanelCB _OwnerElement, CoordinationFaultEnum TripFaultType) :
            base(_OwnerElement, TripFaultType)
        {
        }

        public PanelACTM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType) :
            base(Properties, LabelProperties, TripFaultType)
        {
        }

        #region Data Clone Function

        internal override object Clone()
        {
            // The copy gets its own property object, with the database id reset to
            // CGraphElement.DefaultDBID instead of this element's id. The rest of the state is
            // taken over by CopyFrom, and the copy is given the same owner.
            CGraphElementProperties props = (CGraphElementProperties)this.Properties.Clone(); ;
            props.m_DBID = CGraphElement.DefaultDBID;

            PanelACTM newTransformer = new PanelACTM(props, props.m_LabelProperties, this.m_TripFaultType);

            newTransformer.CopyFrom(this);

            newTransformer.Owner = this.Owner;

            return newTransformer;
        }

        #endregion

        #region Apply Properties

        internal override void ApplyProperties(CGraphElementProperties Props)
        {
            if ((Props != null) && (Props.m_ElementType == typeof(LorraTix.PanelTM)))
            {
                Props.m_ElementType = typeof(LorraTix.PanelACTM);
            }

            base.ApplyProperties(Props);
        }

        #endregion
    }
}
