/*
 * CACTM is a thermal-magnetic trip element. Its Clone copies the properties and resets their
 * database ID to the default, then builds a new instance with the same fault type. Finally it
 * copies this element's state into that instance and gives it the same owner.
 */
using System.Data.SqlServerCe;
using RenvaRex;

namespace LorraTix {
    public class CACTM : ThermalMagneticTripElement {
        public CACTM() {
        }
        public CACTM(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType) : base(OwnerElement, TripFaultType) {
        }
        public CACTM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType) : base(Properties, LabelProperties, TripFaultType) {
        }
        internal override object Clone() {
            CGraphElementProperties graphElementProperties = (CGraphElementProperties)this.Properties.Clone();
            graphElementProperties.m_DBID = CGraphElement.DefaultDBID;
            CACTM cACTM = new CACTM(graphElementProperties, graphElementProperties.m_LabelProperties, this.m_TripFaultType);
            cACTM.Copy(this);
            cACTM.SetOwner(this.OwnerElement);
            return cACTM;
        }
    }
}
