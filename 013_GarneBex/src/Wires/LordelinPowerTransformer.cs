/*
 * Describes a power transformer by its magnetic saturation settings, phases and cooling type, and
 * links it to a heat exchanger and its windings.
 */
using GarneBex.Core;
namespace GarneBex.Wires

{
    public class LordelinPowerTransformer : LordelinEquipment
    {
        public PerCent bmagSat;
        public Voltage magBaseKV;
        public PerCent MagSatFlux;
        public PhaseCode phases;
        public TransformerCoolingType transfCoolingType;

        public LordelinHeatExchanger HeatExchanger;
        /// <summary>
        /// Each winding refers back through MemberOf_PowerTransformer; nothing here keeps the two
        /// sides matched.
        /// </summary>
        public LordelinTransformerWinding[] Contains_TransformerWindings;


        /// <summary>
        /// Initializes a new instance of the LordelinPowerTransformer class.
        /// </summary>
        public LordelinPowerTransformer()
        {
            
        }
    }
}
