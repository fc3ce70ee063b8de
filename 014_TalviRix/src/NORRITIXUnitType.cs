using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// The unit types that NORRITIX really deals with.
    /// </summary>
    public enum NORRITIXUnitType
    {
        /// <summary>
        /// Values are implicit from 0 in this order, so inserting a member shifts every later
        /// value.
        /// </summary>
        Power, Current, Voltage, Impedance, Angle, PowerFactor, Length, Frequency, Speed,
        Time, IncidentEnergy, Temperature, Torque, Inertia, Weight, Numerical
    }
}
