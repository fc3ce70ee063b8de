/*
 * PanelDCTM is a PanelTM variant that clones into its own concrete type. Before the base class
 * handles a property record typed as the base PanelTM, it retags that record as PanelDCTM. It also
 * adds a read-only base voltage in volts, derived from BasekV.
 */
namespace LorraTix
{
    public class PanelDCTM : PanelTM
    {
        public PanelDCTM()
        {
        }

        public PanelDCTM(PanelCB _OwnerElement, CoordinationFaultEnum TripFaultType) :
            base(_OwnerElement, TripFaultType)
        {
        }

        public PanelDCTM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType) :
            base(Properties, LabelProperties, TripFaultType)
        {
        }

        #region Data Clone Function

        internal override object Clone()
        {
            // The copy gets its own property object, with the database id reset to
            // CGraphElement.DefaultDBID instead of this element's id, and then takes over the rest
            // of its state and owner.
            CGraphElementProperties props = (CGraphElementProperties)this.Properties.Clone(); ;
            props.m_DBID = CGraphElement.DefaultDBID;

            PanelDCTM newTransformer = new PanelDCTM(props, props.m_LabelProperties, this.m_TripFaultType);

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
                Props.m_ElementType = typeof(LorraTix.PanelDCTM);
            }

            base.ApplyProperties(Props);
        }

        #endregion

        #region Base Voltage

        /// <summary>
        /// Nothing is stored here: the value is worked out on each read from BasekV, so it always
        /// follows it. For example, a BasekV of 0.4 gives 400.
        /// </summary>
        [FenbeRex.Editable]
        public float BaseV
        {
            get { return (1000.0F * this.BasekV); }
        }

        #endregion
    }
}
