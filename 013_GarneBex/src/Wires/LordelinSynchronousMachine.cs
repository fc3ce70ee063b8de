/*
 * Describes a synchronous machine by its AVR timing, MVAr and kV limits, and resistances and
 * reactances, including direct- and quadrature-axis values. It also links the machine to
 * capability curves, a hydro pump, a generating unit and prime movers. From
 * LordelinRegulatingCondEq it inherits one measurement and an array of controls.
 */
using GarneBex.Core;
using GarneBex.GenerationDynamics;
using GarneBex.Production;
namespace GarneBex.Wires

{
    public class LordelinSynchronousMachine : LordelinRegulatingCondEq
    {
        public Seconds aVRToManualLag;
        public Seconds aVRToManualLead;
        public ReactivePower baseMVAr;
        /// <summary>
        /// coolantCondition is a plain double, unlike the typed quantity fields around it.
        /// </summary>
        public double coolantCondition;
        public CoolantType coolantType;
        public Damping damping;
        public Inertia inertia;
        public Seconds manualToAVR;
        public Voltage maximumKV;
        public ReactivePower maximumMVAr;
        public Voltage minimumKV;
        public ReactivePower minimumMVAr;
        public Resistance r;
        public Resistance r0;
        public ApparentPower ratedMVA;
        public Reactance x;
        public Reactance x0;
        public Reactance xDirectSubtrans;
        public Reactance xDirectSync;
        public Reactance xDirectTrans;
        public Reactance xQuadSubtrans;
        public Reactance xQuadSync;
        public Reactance xQuadTrans;
        public SynchronousMachineOperatingMode operatingMode;
        public SynchronousMachineType type;

        public ActivePower condenserMW;

        /// <summary>
        /// LordelinMVArCapabilityCurve holds SynchronousMachines and
        /// InitiallyUsedBySynchronousMachine pointing the other way, and neither side updates the
        /// other.
        /// </summary>
        public LordelinMVArCapabilityCurve[] MVArCapabilityCurves;
        public LordelinMVArCapabilityCurve InitiallyUsesMVArCapabilityCurve;
        public LordelinHydroPump Drives_HydroPump;
        public LordelinGeneratingUnit MemberOf_GeneratingUnit;
        public LordelinPrimeMover[] DrivenBy_PrimeMover;


        public LordelinSynchronousMachine() : base()
        {
            
        }
    }
}
