/*
 * Conducting equipment that keeps nine electrical and length quantities in private wrapper objects
 * and exposes each one as a pair of public properties for XML serialization: a double value and a
 * unit string. The getters and setters read and write the wrapper's members in place, so the
 * wrappers created by the constructor live as long as the conductor does. A conductor type object
 * is created alongside them and can be replaced through the conductorType property.
 */
using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Wires
{
    public class LordelinConductor : LordelinConductingEquipment
    {
        /// <summary>
        /// Only this element sets Namespace, to the string "cim", so it is written in a different
        /// XML namespace from the other Conductor elements.
        /// </summary>
        [XmlElement("Conductor.b0ch", Namespace = "cim")]
        public double B0CH
        {
            get
            {
                // Susceptance and Conductance expose Value and Units, while LongLength, Resistance
                // and Reactance expose lowercase value and units. This is why the later properties
                // read different member names.
                return this.b0ch.Value;
            }
            set
            {
                this.b0ch.Value = value;
            }
        }
        /// <summary>
        /// The unit properties carry no XmlElement attribute, so XmlSerializer writes each one as
        /// an element named after the property, for example B0CH_Unit.
        /// </summary>
        public string B0CH_Unit
        {
            get
            {
                return this.b0ch.Units;
            }
            set
            {
                b0ch.Units = value;
            }
        }
        [XmlElement("Conductor.bch")]
        public double BCH
        {
            get
            {
                return this.bch.Value;
            }
            set
            {
                this.bch.Value = value;
            }
        }
        public string BCH_Unit
        {
            get
            {
                return this.bch.Units;
            }
            set
            {
                bch.Units = value;
            }
        }
        [XmlElement("Conductor.g0ch")]
        public double G0ch
        {
            get
            {
                return this.g0ch.Value;
            }
            set
            {
                this.g0ch.Value = value;
            }
        }
        public string G0ch_Unit
        {
            get
            {
                return this.g0ch.Units;
            }
            set
            {
                g0ch.Units = value;
            }
        }
        [XmlElement("Conductor.gch")]
        public double Gch
        {
            get
            {
                return this.gch.Value;
            }
            set
            {
                this.gch.Value = value;
            }
        }
        public string Gch_Unit
        {
            get
            {
                return this.gch.Units;
            }
            set
            {
                gch.Units = value;
            }
        }
        /// <summary>
        /// Setting Length = 12.5 and then Length_Unit = "km" changes only the two members of the
        /// existing LongLength wrapper; no new wrapper is created.
        /// </summary>
        [XmlElement("Conductor.length")]
        public double Length
        {
            get
            {
                return this.length.value;
            }
            set
            {
                this.length.value = value;
            }
        }
        public string Length_Unit
        {
            get
            {
                return this.length.units;
            }
            set
            {
                length.units = value;
            }
        }
        [XmlElement("Conductor.r")]
        public double R
        {
            get
            {
                return this.r.value;
            }
            set
            {
                this.r.value = value;
            }
        }
        public string R_Unit
        {
            get
            {
                return this.r.units;
            }
            set
            {
                r.units = value;
            }
        }
        [XmlElement("Conductor.r0")]
        public double R0
        {
            get
            {
                return this.r0.value;
            }
            set
            {
                this.r0.value = value;
            }
        }
        public string R0_Unit
        {
            get
            {
                return this.r0.units;
            }
            set
            {
                r0.units = value;
            }
        }
        [XmlElement("Conductor.x")]
        public double X
        {
            get
            {
                return this.x.value;
            }
            set
            {
                this.x.value = value;
            }
        }
        public string X_Unit
        {
            get
            {
                return this.x.units;
            }
            set
            {
                x.units = value;
            }
        }
        [XmlElement("Conductor.x0")]
        public double X0
        {
            get
            {
                return this.x0.value;
            }
            set
            {
                this.x0.value = value;
            }
        }
        public string X0_Unit
        {
            get
            {
                return this.x0.units;
            }
            set
            {
                x0.units = value;
            }
        }

        /// <summary>
        /// XmlSerializer ignores these private fields; they reach the XML only through the public
        /// properties above.
        /// </summary>
        private Susceptance b0ch;
        private Susceptance bch;
        private Conductance g0ch;
        private Conductance gch;
        private LongLength length;
        private Resistance r;
        private Resistance r0;
        private Reactance x;
        private Reactance x0;

        /// <summary>
        /// The private field is capitalized and the public property lowercase; the XML maps to the
        /// property through the element name Conductor.ConductorType.
        /// </summary>
        private LordelinConductorType ConductorType;
        [XmlElement("Conductor.ConductorType")]
        public LordelinConductorType conductorType
        {
            get
            {
                return this.ConductorType;
            }
            // The setter stores the reference as given, so two conductors assigned the same object
            // share one LordelinConductorType, and null is accepted.
            set
            {
                this.ConductorType = value;
            }
        }
        /// <summary>
        /// Every wrapper is created here so the value and unit properties never hit a null
        /// reference. Each conductor gets its own LordelinConductorType, which costs two ten-slot arrays
        /// per instance.
        /// </summary>
        public LordelinConductor()
        {
            // During deserialization, XmlSerializer calls this parameterless constructor before
            // any property setter. The wrappers therefore exist when a setter such as B0CH writes
            // into them.
            b0ch = new Susceptance();
            bch = new Susceptance();
            g0ch = new Conductance();
            gch = new Conductance();
            length = new LongLength();
            r = new Resistance();
            r0 = new Resistance();
            x = new Reactance();
            x0 = new Reactance();
            // When the XML contains a Conductor.ConductorType element, the serializer assigns a
            // new object through the setter, replacing the one created here.
            ConductorType = new LordelinConductorType();
        }
    }
}
