/*
 * Models a shunt compensator for XML serialization. Each public property stores its double or int
 * in the value field of a private quantity object and is written under a ShuntCompensator.*
 * element. The constructor creates all thirteen backing objects. Three of them, nominalMVAr,
 * switchOnDate and yPerSection, have no property, so XmlSerializer, which skips private fields,
 * neither writes nor reads them.
 */
using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Wires
{
    /// <summary>
    /// XmlType sets the serialized type name to ShuntCompensator instead of the class name,
    /// matching the element prefix used below.
    /// </summary>
    [XmlType("ShuntCompensator")]
    public class LordelinShuntCompensator : LordelinRegulatingCondEq
    {
        #region ShuntCompensator
        [XmlElement("ShuntCompensator.aVRDelay")]
        public double AVRDelay
        {
            set { this.aVRDelay.value = value; }
            get { return this.aVRDelay.value; }
        }
        private Seconds aVRDelay;

        [XmlElement("ShuntCompensator.impedance")]
        public double Impedance
        {
            set { this.impedance.value = value; }
            get { return this.impedance.value; }
        }
        private Impedance impedance;

        [XmlElement("ShuntCompensator.maximumkV")]
        public double MaximumkV
        {
            set { this.maximumkV.value = value; }
            get { return this.maximumkV.value; }
        }
        private Voltage maximumkV;

        [XmlElement("ShuntCompensator.maximumSections")]
        public int MaximumSections
        {
            set { this.maximumSections.value = value; }
            get { return this.maximumSections.value; } 
        }
        private Counter maximumSections;

        [XmlElement("ShuntCompensator.minimumkV")]
        public double MinimumkV
        {
            set { this.minimumkV.value = value; }
            get { return this.minimumkV.value; }
        }
        private Voltage minimumkV;

        [XmlElement("ShuntCompensator.mVArPerSection")]
        public double MVArPerSection
        {
            set { this.mVArPerSection.value = value; }
            get { return this.mVArPerSection.value; }
        }
        private ReactivePower mVArPerSection;

        [XmlElement("ShuntCompensator.nominalkV")]
        public double NominalkV
        {
            set { this.nominalkV.value = value; }
            get { return this.nominalkV.value; }
        }
        private Voltage nominalkV;

        /// <summary>
        /// No property wraps nominalMVAr, so it is created in the constructor but never serialized
        /// or reachable from outside.
        /// </summary>
        private ReactivePower nominalMVAr;

        [XmlElement("ShuntCompensator.normalSections")]
        public int NormalSections
        {
            set { this.normalSections.value = value; }
            get { return this.normalSections.value; }
        }
        private Counter normalSections;

        [XmlElement("ShuntCompensator.switchOnCount")]
        public int SwitchOnCount
        {
            set { this.switchOnCount.value = value; }
            get { return this.switchOnCount.value; }  
        }
        private Counter switchOnCount;

        /// <summary>
        /// No property wraps switchOnDate either, so its value stays whatever AbsoluteDateTime's
        /// constructor gives it.
        /// </summary>
        private AbsoluteDateTime switchOnDate;

        [XmlElement("ShuntCompensator.voltSensitivity")]
        public double VoltSensitivity
        {
            set { this.voltSensitivity.value = value; }
            get { return this.voltSensitivity.value; }  
        }
        private PUkVPerMVAr voltSensitivity;

        /// <summary>
        /// yPerSection, like nominalMVAr and switchOnDate, has no property and takes no part in
        /// serialization.
        /// </summary>
        private Admittance yPerSection;

        /// <summary>
        /// XmlSerializer calls this parameterless constructor and then the property setters. Every
        /// backing object is therefore created here first, in the same order as the fields,
        /// including the three that have no property.
        /// </summary>
        public LordelinShuntCompensator()
        {
            aVRDelay = new Seconds();

            impedance = new Impedance();

            maximumkV = new Voltage();
            maximumSections = new Counter();

            minimumkV = new Voltage();

            mVArPerSection = new ReactivePower();
            nominalkV = new Voltage();
            nominalMVAr = new ReactivePower();
            normalSections = new Counter();
            switchOnCount = new Counter();
            switchOnDate = new AbsoluteDateTime();
            voltSensitivity = new PUkVPerMVAr();
            yPerSection = new Admittance();
        }
        #endregion
    }
}
