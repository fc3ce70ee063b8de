/*
 * Holds a frequency converter's frequency, MW and kV limits and operating mode as public quantity
 * fields. The three setters build new quantity objects from plain doubles.
 */
using GarneBex.Core;

namespace GarneBex.Wires
{
    public class LordelinFrequencyConverter : LordelinRegulatingCondEq
    {
        public Frequency frequency;

        public ActivePower maximumMW;
        public Voltage maximumKV;

        public ActivePower minimumMW;
        public Voltage minimumKV;

        public OperatingMode operatingMode;


        public LordelinFrequencyConverter() : base()
        {

        }

        /// <summary>
        /// Assigns a new ActivePower built from value rather than changing the existing field's
        /// value; SetMaximumKV and SetFrequency work the same way.
        /// </summary>
        public void SetMaximumMW(double value)
        {
            this.maximumMW = new ActivePower(value);
        }

        public void SetMaximumKV(double value)
        {
            this.maximumKV = new Voltage(value);
        }

        public void SetFrequency(double value)
        {
            this.frequency = new Frequency(value);
        }
    }
}
