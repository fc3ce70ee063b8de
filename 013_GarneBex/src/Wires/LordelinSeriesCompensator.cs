/*
 * Stores a series compensator's resistance r and reactance x, each set through a helper that wraps
 * a double in a new quantity object.
 */
using GarneBex.Core;
namespace GarneBex.Wires
{
    public class LordelinSeriesCompensator : LordelinConductingEquipment
    {
        public Resistance r;
        public Reactance x;

        /// <summary>
        /// Initializes a new instance of the LordelinSeriesCompensator class.
        /// </summary>
        public LordelinSeriesCompensator() : base()
        {
            
        }

        public void SetRResistance(double value)
        {
            this.r = new Resistance(value);
        }

        /// <summary>
        /// Despite its name, SetXResistance sets the reactance x, assigning a new Reactance built
        /// from value.
        /// </summary>
        public void SetXResistance(double value)
        {
            this.x = new Reactance(value);
        }
    }
}
