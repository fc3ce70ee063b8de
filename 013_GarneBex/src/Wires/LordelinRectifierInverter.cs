/*
 * Holds a rectifier-inverter's rated kV, bridge count, commutating and compound values, frequency,
 * and MW and kV limits as public quantity fields with no behaviour.
 */
using GarneBex.Core;
namespace GarneBex.Wires

{
    public class LordelinRectifierInverter : LordelinConductingEquipment
    {
        public Voltage ratedKV;
        /// <summary>
        /// The bridge count is a Counter quantity, not a plain int.
        /// </summary>
        public Counter bridges;
        public Reactance commutatingReactance;
        public Resistance commutatingResistance;
        public Resistance compoundResistance;
        public Voltage minCompoundVoltage;
        public Frequency frequency;
        public ActivePower maximumMW;
        public ActivePower minimumMW;
        public Voltage minimumKV;

        /// <summary>
        /// Uses the same OperatingMode type as LordelinFrequencyConverter.
        /// </summary>
        public OperatingMode operatingMode;

        /// <summary>
        /// Initializes a new instance of the LordelinRectifierInverter class.
        /// </summary>
        public LordelinRectifierInverter()
        {
            
        }
    }
}
