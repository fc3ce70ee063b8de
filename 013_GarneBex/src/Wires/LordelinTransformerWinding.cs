/*
 * Describes one transformer winding by its ratings, connection type, grounding values, series and
 * shunt parameters and winding role, along with its owning transformer and tap changers.
 */
using GarneBex.Core;
namespace GarneBex.Wires

{
    public class LordelinTransformerWinding : LordelinConductingEquipment
    {
        public Susceptance b;
        public Voltage insulationKV;

        public WindingConnection connectionType;
        public ApparentPower EmergencyMVA;
        public Conductance g;
        /// <summary>
        /// grounded is a plain bool stored alongside the typed rground and xground quantities.
        /// </summary>
        public bool grounded;
        public Resistance r;
        public Resistance r0;
        public Voltage ratedKV;
        public ApparentPower ratedMVA;
        public Resistance rground;
        public ApparentPower shortTermMVA;
        public WindingType windingType;
        public Reactance x;
        public Reactance x0;
        public Reactance xground;

        public LordelinPowerTransformer MemberOf_PowerTransformer;
        /// <summary>
        /// Each LordelinTapChanger refers back through its TransformerWinding field; nothing here
        /// keeps the two links matched.
        /// </summary>
        public LordelinTapChanger[] TapChangers;

        public LordelinTransformerWinding() : base()
        {
            
        }
    }
}
