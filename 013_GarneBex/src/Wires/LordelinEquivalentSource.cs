/*
 * Models an equivalent source whose nine public double properties each read and write the value
 * field of a private quantity object. As a result, XmlSerializer sees plain doubles named
 * EquivalentSource.* while the class keeps typed quantities. The constructor creates every backing
 * object before any property is used.
 */
using System.Xml.Serialization;
using GarneBex.Core;

namespace GarneBex.Wires
{
    public class LordelinEquivalentSource : LordelinConductingEquipment
    {
        #region EquivalentSource

        /// <summary>
        /// XmlElement makes the serializer read and write this property under the tag
        /// EquivalentSource.xn rather than XN; the other properties follow the same pattern.
        /// </summary>
        [XmlElement("EquivalentSource.xn")]
        public double XN
        {
            set { this.xn.value = value; }
            get { return this.xn.value; }
        }
        /// <summary>
        /// Backing quantity for XN; only its value field is exposed, so any other state it carries
        /// is neither serialized nor reachable from outside.
        /// </summary>
        private Reactance xn;

        [XmlElement("EquivalentSource.rn")]
        public double RN
        {
            set { this.rn.value = value; }
            get { return this.rn.value; }
        }
        private Resistance rn;

        [XmlElement("EquivalentSource.nominalVoltage")]
        public double NominalVoltage
        {
            set { this.nominalVoltage.value = value; }
            get { return this.nominalVoltage.value; }
        }
        private Voltage nominalVoltage;

        [XmlElement("EquivalentSource.x")]
        public double X
        {
            set { this.x.value = value; }
            get { return this.x.value; }
        }
        private Reactance x;

        [XmlElement("EquivalentSource.r")]
        public double R
        {
            set { this.r.value = value; }
            get { return this.r.value; }
        }
        private Resistance r; 

        [XmlElement("EquivalentSource.voltageMagnitude")]
        public double VoltageMagnitude
        {
            set { this.voltageMagnitude.value = value; }
            get { return this.voltageMagnitude.value; }
        }
        private Voltage voltageMagnitude;

        [XmlElement("EquivalentSource.x0")]
        public double X0
        {
            set { this.x0.value = value; }
            get { return this.x0.value; }
        }
        private Reactance x0;

        [XmlElement("EquivalentSource.r0")]
        public double R0
        {
            set { this.r0.value = value; }
            get { return this.r0.value; }
        }
        private Resistance r0;

        [XmlElement("EquivalentSource.activePower")]
        public double ActivePower
        {
            set { this.activePower.value = value; }
            get { return this.activePower.value; }
        }
        /// <summary>
        /// The field shares its type's name, ActivePower, and differs from the property only in
        /// case.
        /// </summary>
        private ActivePower activePower;

        /// <summary>
        /// Creates all nine backing quantities so that the first getter or setter, including those
        /// XmlSerializer calls after this parameterless constructor, finds an object to work on.
        /// </summary>
        public LordelinEquivalentSource()
        {
            xn = new Reactance();
            rn = new Resistance();

            nominalVoltage = new Voltage();

            x = new Reactance();
            r = new Resistance();
            voltageMagnitude = new Voltage();
            x0 = new Reactance();
            r0 = new Resistance();

            activePower = new ActivePower();
        }
        #endregion
    }
}
