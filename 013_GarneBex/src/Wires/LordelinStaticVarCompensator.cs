/*
 * Holds a static var compensator's capacitive and inductive ratings, control mode, slope and
 * voltage set point as public fields.
 */
using GarneBex.Core;
namespace GarneBex.Wires

{
    public class LordelinStaticVarCompensator : LordelinRegulatingCondEq
    {
        public Reactance capacitiveRating;
        public Reactance inductiveRating;
        public ControlMode sVCControlMode;
        public VoltagePerReactivePower slope;
        public Voltage voltageSetPoint;


        public LordelinStaticVarCompensator() : base()
        {
            
        }
    }
}
