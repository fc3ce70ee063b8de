using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using GarneBex.Core;
using GarneBex.Wires;
using GarneBex.LoadModel;
using GarneBex.Production;
using GarneBex.UnitTest;

namespace GarneBex
{
    #region CIM class - the root element of the CIM model in CIM/RDF/XML
    /// <summary>
    /// Represents the CIM mapping: the root of the CIM tree containing all classes/objects.
    /// </summary>
    [XmlRoot(ElementName = "RDF", Namespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#")]
    public class CIM
    {
        // Connectivity-related classes.
        [XmlElement("ACLineSegment", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinACLineSegment> acLines = new HashSet<LordelinACLineSegment>();
        /// <summary>
        /// Each collection maps one CIM element name in the cim10 namespace. XmlSerializer writes
        /// one sibling element per item, with no wrapper element, directly under rdf:RDF.
        /// </summary>
        [XmlElement("BusbarSection", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinBusbarSection> busBarSections = new HashSet<LordelinBusbarSection>();
        /// <summary>
        /// The set type only affects duplicates in memory. Items are distinguished by reference,
        /// not by MRID, so two objects with the same rdf:ID can both be kept and both be written.
        /// </summary>
        [XmlElement("EquivalentSource", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinEquivalentSource> lordelinEquivalentSource = new HashSet<LordelinEquivalentSource>();
        /// <summary>
        /// XmlSerializer fills these sets by calling Add on the instance the field initializer
        /// created, so the initializer must stay. Without it deserialization has no collection to
        /// add to.
        /// </summary>
        [XmlElement("Fuse", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinFuse> lordelinFuse = new HashSet<LordelinFuse>();
        /// <summary>
        /// Field names need not match the element name. The XmlElement name alone decides what is
        /// read and written.
        /// </summary>
        [XmlElement("GroundDisconnector", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinGroundDisconnector> lordelinGroundDisc = new HashSet<LordelinGroundDisconnector>();
        /// <summary>
        /// Items go out in HashSet enumeration order, which is not insertion order. Element order
        /// in the output is therefore not guaranteed.
        /// </summary>
        [XmlElement("ShuntCompensator", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinShuntCompensator> lordelinShuntCompensator = new HashSet<LordelinShuntCompensator>();
        /// <summary>
        /// Only objects whose runtime type is exactly this type use this element name. A derived
        /// type is not mapped here and makes serialization fail unless it is declared with its own
        /// XmlElement or XmlInclude.
        /// </summary>
        [XmlElement("SynchronousMachine", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinSynchronousMachine> lordelinSyncMachine = new HashSet<LordelinSynchronousMachine>();
        /// <summary>
        /// Like every collection here, an empty set writes no elements, and a document without this
        /// element leaves the set empty rather than null.
        /// </summary>
        [XmlElement("StaticVarCompensator", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinStaticVarCompensator> lordelinStaticVarComp = new HashSet<LordelinStaticVarCompensator>();
        /// <summary>
        /// Element names must stay unique across the fields of this class, because the serializer
        /// uses the name to pick the target collection when reading.
        /// </summary>
        [XmlElement("RectifierInverter", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinRectifierInverter> lordelinRectInverter = new HashSet<LordelinRectifierInverter>();
        /// <summary>
        /// The element name is singular while the field holds many items; each item becomes its own
        /// LoadBreakSwitch element.
        /// </summary>
        [XmlElement("LoadBreakSwitch", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinLoadBreakSwitch> lordelinLoadBreakerSwitch = new HashSet<LordelinLoadBreakSwitch>();
        /// <summary>
        /// The namespace string must match the incoming document exactly, character for character.
        /// A file using a different CIM namespace URI leaves this set empty without any error.
        /// </summary>
        [XmlElement("Disconnector", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinDisconnector> lordelinDisconnector = new HashSet<LordelinDisconnector>();
        /// <summary>
        /// The field name spelling has no effect on the XML because the element name is set
        /// explicitly.
        /// </summary>
        [XmlElement("DCLineSegment", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinDCLineSegment> lordelinDCLineSegnment = new HashSet<LordelinDCLineSegment>();
        /// <summary>
        /// Uses the same namespace as the other wire classes, so a namespace change has to be
        /// applied to every field together.
        /// </summary>
        [XmlElement("EnergyConsumer", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinEnergyConsumer> lordelinEnergyConsumer = new HashSet<LordelinEnergyConsumer>();
        /// <summary>
        /// The LVCB suffix in the field name does not narrow the mapping. Every Breaker element is
        /// read into this set.
        /// </summary>
        [XmlElement("Breaker", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinBreaker> lordelinBreakerLVCB = new HashSet<LordelinBreaker>();        
        /// <summary>
        /// Conductor is mapped here and ACLineSegment separately. An object serialized as one
        /// element name is read back only into the matching set.
        /// </summary>
        [XmlElement("Conductor", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinConductor> lordelinConductor = new HashSet<LordelinConductor>();
        /// <summary>
        /// Same mapping rules as the other connectivity sets above.
        /// </summary>
        [XmlElement("FrequencyConverter", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinFrequencyConverter> lordelinFreqConverter = new HashSet<LordelinFrequencyConverter>();
        /// <summary>
        /// Same mapping rules as the other connectivity sets above.
        /// </summary>
        [XmlElement("InductionMotorLoad", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinInductionMotorLoad> lordelinInductionMotor = new HashSet<LordelinInductionMotorLoad>();
        /// <summary>
        /// Windings are kept in their own top-level set rather than nested under the transformer,
        /// so a transformer and its windings are written as sibling elements.
        /// </summary>
        [XmlElement("PowerTransformer", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinPowerTransformer> lordelinPowerTransformer = new HashSet<LordelinPowerTransformer>();
        /// <summary>
        /// Same mapping rules as the other connectivity sets above.
        /// </summary>
        [XmlElement("SeriesCompensator", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinSeriesCompensator> lordelinSeriesCompensator = new HashSet<LordelinSeriesCompensator>();
        /// <summary>
        /// Windings appear as top-level elements. Any link to a transformer has to be carried
        /// inside the winding object.
        /// </summary>
        [XmlElement("TransformerWinding", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinTransformerWinding> lordelinTransformerWinding = new HashSet<LordelinTransformerWinding>();

        // Generation related classes
        [XmlElement("ThermalGeneratingUnit", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinThermalGeneratingUnit> lordelinThermalGeneratingUnit = new HashSet<LordelinThermalGeneratingUnit>();
        /// <summary>
        /// The element name HydroGeneratingUnit is spelled correctly in the XML even though the
        /// class and field name differ. Only the attribute controls the wire format.
        /// </summary>
        [XmlElement("HydroGeneratingUnit", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinHyrdoGeneratingUnit> lordelinHyrdoGeneratingUnit = new HashSet<LordelinHyrdoGeneratingUnit>();
        /// <summary>
        /// GeneratingUnit is kept apart from the Thermal and Hydro sets. A specialised unit placed
        /// in this set is not written under its own element name.
        /// </summary>
        [XmlElement("GeneratingUnit", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinGeneratingUnit> lordelinGeneratingUnit = new HashSet<LordelinGeneratingUnit>();        
        /// <summary>
        /// Same mapping rules as the other generation sets.
        /// </summary>
        [XmlElement("EquivalentLoad", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinEquivalentLoad> lordelinEquivalentLoad = new HashSet<LordelinEquivalentLoad>();

        /// <summary>
        /// Same mapping rules as the sets above; an empty set is simply omitted from the output.
        /// </summary>
        [XmlElement("Connector", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinConnector> lordelinConnector = new HashSet<LordelinConnector>();
        /// <summary>
        /// Voltage levels are written at top level. References between objects are not resolved by
        /// the serializer, so any nested objects are copied inline rather than linked.
        /// </summary>
        [XmlElement("VoltageLevel", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinVoltageLevel> lordelinVoltageLevel = new HashSet<LordelinVoltageLevel>();
        /// <summary>
        /// Base voltages are written at top level. Any equipment that also embeds a base voltage
        /// writes its own inline copy as well.
        /// </summary>
        [XmlElement("BaseVoltage", Namespace = "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
        public HashSet<LordelinBaseVoltage> lordelinBaseVoltage = new HashSet<LordelinBaseVoltage>();
                
        #region Class functions
        /// <summary>
        /// A test hook with no effect on the serialized model. Because it is public, XmlSerializer
        /// ignores it, since only fields and properties are serialized.
        /// </summary>
        public void CIMClassInitializationTesting()
        {
            // A new tester is created on every call, so nothing is carried over between calls.
            ClassInitialTesting cit = new ClassInitialTesting();
            // Any exception thrown by the initializer propagates to the caller unchanged.
            cit.IntializeClasses();
        }

        #endregion
    }
    #endregion

    #region CIM Datatypes
    /// <summary>
    /// Represents a specific point in Coordinated Universal Time (UTC).
    /// </summary>
    public class AbsoluteDateTime
    {
        #region Constructors
        /// <summary>
        /// The public parameterless constructor is required for XmlSerializer to create this type.
        /// The class has no members, so it writes as an empty element.
        /// </summary>
        public AbsoluteDateTime()
        {
        }
        #endregion
    }
    /// <summary>
    /// Active power in watts (W).
    /// </summary>
    public class ActivePower
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor is needed for deserialization. It leaves value at 0.0 and
        /// units null.
        /// </summary>
        public ActivePower()
        {
        }
        /// <summary>
        /// Sets only the number. units stays null, and a null string field is left out of the XML.
        /// </summary>
        public ActivePower(double value)
        {
            this.value = value;
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Active power.
        /// </summary>
        public double value;
        /// <summary>
        /// Free text; nothing here checks it against the W unit given in the summary.
        /// </summary>
        public string units;
        #endregion
    }
    /// <summary>
    /// Admittance (S).
    /// </summary>
    public class Admittance
    {
        #region Class declaration
        /// <summary>
        /// Admittance.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit; never checked against siemens.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The value starts at 0.0.
        /// </summary>
        public Admittance()
        {
        }
        #endregion
    }
    /// <summary>
    /// Angle in radians.
    /// </summary>
    public class AngleRadians
    {
        #region Class declaration
        /// <summary>
        /// Angle in radians.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit. Nothing converts between units, so a value written in degrees stays as
        /// that number.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public AngleRadians()
        {
        }
        #endregion
    }
    /// <summary>
    /// Apparent power.
    /// </summary>
    public class ApparentPower
    {
        #region Class declaration
        /// <summary>
        /// No unit is implied by the code; the meaning comes from units.
        /// </summary>
        public double value;
        /// <summary>
        /// May be null, in which case it is left out of the XML.
        /// </summary>
        public string units;

        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public ApparentPower()
        {
        }
        #endregion
    }
    /// <summary>
    /// Classification in integer.
    /// </summary>
    public class Classification
    {
        #region Class declaration
        /// <summary>
        /// Classification in integer.
        /// </summary>
        public int value;
        /// <summary>
        /// Stored next to an integer value; nothing uses it in calculations.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Classification()
        {
        }
        #endregion
    }
    /// <summary>
    /// A complex number with a real and an imaginary part.
    /// </summary>
    public class Complex
    {
        #region Class declaration
        /// <summary>
        /// Two public fields, both starting at 0.0. Each is written as its own element, in
        /// declaration order.
        /// </summary>
        public double real, imaginary;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Complex()
        {
        }
        #endregion
    }
    //
    // Summary:
    //     Conductance that might vary with frequency, applicable to DC and AC (G), unit
    //     siemens (S), could be a negative value.
    public class Conductance
    {
        #region Class declaration
        /// <summary>
        /// The private fields are not serialized directly. The XML carries Value and Units through
        /// the public properties, which need both get and set to round-trip.
        /// </summary>
        private double value;
        /// <summary>
        /// Null units make the Units property element drop out of the output.
        /// </summary>
        private string units;
        /// <summary>
        /// A plain pass-through with no checks. Negative numbers are accepted, in line with the
        /// summary.
        /// </summary>
        public double Value
        {
            // Returns the stored field without any change.
            get { return this.value; }
            // Inside the setter, this.value is the field and value is the incoming argument;
            // dropping "this." would assign the argument to itself.
            set { this.value = value; }
        }
        /// <summary>
        /// Serialized under the element name Units, with a capital letter, unlike the lowercase
        /// units field used by the public-field types.
        /// </summary>
        public string Units
        {
            // Returns the stored unit text as given.
            get { return this.units; }
            // Stores the text as given; no unit is checked.
            set { this.units = value; }
        }
        #endregion
    }
    /// <summary>
    /// Controlmode defines the various control modes for Control.
    /// </summary>
    public class ControlMode
    {
        #region Class declaration
        /// <summary>
        /// value as String.
        /// </summary>
        public string value;
        #endregion
    }
    /// <summary>
    /// Counter datatype is used to represent an integer counter.
    /// </summary>
    public class Counter
    {
        #region Class declaration
        /// <summary>
        /// counts as an int.
        /// </summary>
        public int value;
        /// <summary>
        /// Kept next to a count; no conversion uses it.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Counter()
        {
        }
        #endregion
    }
    /// <summary>
    /// Current applicable to DC and AC.
    /// </summary>
    public class CurrentFlow
    {
        #region Class declaration
        /// <summary>
        /// Current in amperes.
        /// </summary>
        public double value;
        /// <summary>
        /// Current in amperes.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. Starts at 0 A with null units.
        /// </summary>
        public CurrentFlow()
        {
        }
        /// <summary>
        /// Sets only the number; units stays null.
        /// </summary>
        public CurrentFlow(double value)
        {
            // The field name matches the parameter, so the "this." prefix is required.
            this.value = value;
        }
        #endregion
    }
    /// <summary>
    /// Damping in watts-seconds per radians-second.
    /// </summary>
    public class Damping
    {
        #region Class declaration
        /// <summary>
        /// Damping as a double.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Damping()
        {
        }
        #endregion
    }
    /// <summary>
    /// This class represents the CIM/ RDF/ XML domain version number and date.
    /// </summary>
    public class LordelinDomainVersion
    {
        #region Class declaration
        /// <summary>
        /// This sequence number identifies sequential versions of a domain.
        /// </summary>
        public string version;
        /// <summary>
        /// The date and time of this domain version.
        /// </summary>
        public DateTime date;
        #endregion
    }
    /// <summary>
    /// Excitation current in amperes.
    /// </summary>
    public class ExcitingCurrent
    {
        #region Class declaration
        /// <summary>
        /// Excitation current.
        /// </summary>
        public double value;
        /// <summary>
        /// Exciting Current unit, defined as a string.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public ExcitingCurrent()
        {
        }
        #endregion
    }
    /// <summary>
    /// The exponent applied to voltage (P) or frequency (Q) in the associated static load model representation:
    /// P as applied to voltage is defined as: Pactual=Po(V/Vo)**Kpv.
    /// Q as applicable to frequency is defined as: Qactual=Qo(V/Vo)**Kqf, where 'o' is the rated value.
    /// This is applicable to both active and reactive loads.
    /// </summary>
    public class Exponent
    {
        #region Class declaration
        /// <summary>
        /// The exponent (applied) to voltage or frequency.
        /// </summary>
        public double value;
        /// <summary>
        /// The exponent has no unit; a null value is simply left out of the XML.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Exponent()
        {
        }
        #endregion
    }
    /// <summary>
    /// Fraction is a value between 0 and 1, unit percentage (%).
    /// </summary>
    public class Fraction
    {
        #region Class declaration
        /// <summary>
        /// The 0 to 1 range given in the summary is not enforced, so any double is stored,
        /// including negative numbers and NaN.
        /// </summary>
        public double value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. Starts at 0.
        /// </summary>
        public Fraction()
        {
        }
        #endregion
    }
    /// <summary>
    /// Frequency in Hz (Hertz). Used for 50 Hz systems, a nominal value (50 Hz) minus an offset (for example, 0,05 Hz).
    /// </summary>
    public class Frequency
    {
        #region Class declaration
        /// <summary>
        /// Frequency in Hz (Hertz). Used for 50 Hz systems, a nominal value (50 Hz) minus an offset (for example, 0,05 Hz).
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The value starts at 0 Hz, not at a nominal frequency.
        /// </summary>
        public Frequency()
        {
        }

        /// <summary>
        /// Stores the given frequency unchanged; no offset from a nominal value is applied.
        /// </summary>
        public Frequency(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion
    }
    /// <summary>
    /// Impedance is applicable to DC and AC, unit Ohm (Ω).
    /// </summary>
    public class Impedance
    {
        #region Class declaration
        /// <summary>
        /// Impedance value.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Impedance()
        {
        }
        #endregion
    }
    /// <summary>
    /// Inductance could be negative.
    /// </summary>
    public class Inductance
    {
        #region Class declaration
        /// <summary>
        /// Inductance value, which could possibly be a negative number.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Inductance()
        {
        }
        #endregion
    }
    /// <summary>
    /// The inertia (I) constant in MWs2/(MVA).
    /// </summary>
    public class Inertia
    {
        #region Class declaration
        /// <summary>
        /// The inertia (I) constant.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Inertia()
        {
        }
        #endregion
    }
    /// <summary>
    /// Load codes are used to generate a number that shows which category (area and light) a link falls into.
    /// </summary>
    public class LoadPrimitive
    {
        #region Class declaration
        /// <summary>
        /// Stored as a plain double; nothing here computes a category from it.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public LoadPrimitive()
        {
        }
        #endregion
    }
    /// <summary>
    /// The load-loss in watts is load* (per unit resistance/ per unit impedance) in transformer.
    /// </summary>
    public class LoadLoss
    {
        #region Class declaration
        /// <summary>
        /// The load-loss in W.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit of load-loss, defined as a string.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public LoadLoss()
        {
        }
        #endregion
    }
    /// <summary>
    /// Used as distance, with unit in meters.
    /// </summary>
    public class LongLength
    {
        #region Class declaration
        /// <summary>
        /// Length in meters.
        /// </summary>
        public double value;
        /// <summary>
        /// The magnitude of length, default in meters.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. Nothing defaults units to meters; it starts as null.
        /// </summary>
        public LongLength()
        {
        }
        #endregion
    }
    /// <summary>
    /// The no-load-loss, W. No-load-loss = (no load core loss/ neutral resistance or impedance of the transformer) *100.
    /// </summary>
    public class NoLoadLoss
    {
        #region Class declaration
        /// <summary>
        /// Quantity.
        /// </summary>
        public double value;
        /// <summary>
        /// Unit of no-load-loss.
        /// </summary>
        public string units;
        #endregion

        /// <summary>
        /// Needed for XmlSerializer. The loss is stored as given; no formula is applied.
        /// </summary>
        public NoLoadLoss()
        {
        }
    }
    /// <summary>
    /// OperatingMode defines the various static modes of operation for Control.
    /// </summary>
    public class OperatingMode
    {
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public OperatingMode()
        {
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Free text; any string is accepted as a mode.
        /// </summary>
        public string value;
        #endregion
    }
    /// <summary>
    /// Used when percent scale is necessary. The value is a number ranging from 0% to 100% (%).
    /// </summary>
    public class PerCent
    {
        #region Class declaration
        /// <summary>
        /// Used when percent scale is necessary. The value is a number ranging from 0% to 100% (%).
        /// </summary>
        public double value;
        /// <summary>
        /// The 0 to 100 range is not enforced, and no scaling between 0..1 and 0..100 takes place.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PerCent()
        {
        }
        #endregion
    }
    /// <summary>
    /// These are the possible phases that a device may be connected to. Unit symbol = 1: 1; 2: 1, 2; 3: 3; 4: 1, 3; 5: 2, 3; 6: 1, 2, 3.
    /// Note that the typical phase codes "A", "B", or "C" (1, 2, and 3) is NOT used in this list (see PhaseCode = #3).
    /// </summary>
    public class PhaseCode
    {
        #region Class declaration
        /// <summary>
        /// Phase code list.
        /// </summary>
        private string value;
        /// <summary>
        /// Any string is stored, and it is not checked against the listed phase codes.
        /// </summary>
        public string Value
        {
            // Returns the empty string until something is set.
            get { return this.value; }
            // The "this." prefix separates the field from the property's value argument.
            set { this.value = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Starting with an empty string means Value is never null on a new object, so SetPhaseCode
        /// and callers can read it without a null check.
        /// </summary>
        public PhaseCode()
        {
            // An empty string is still written as an element by XmlSerializer, whereas null would
            // be left out.
            value = string.Empty;
        }
        #endregion
    }
    /// <summary>
    /// Power factor is the ratio of active power (P) to apparent power (S). Unit symbol = one.
    /// </summary>
    public class PowerFactor
    {
        #region Class declaration
        /// <summary>
        /// The ratio of active power (P) to apparent power (S); defined to be between 0 and 1.0.
        /// </summary>
        public double value;
        /// <summary>
        /// Unit of power factor.
        /// </summary>
        public string units;
        #endregion
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PowerFactor()
        {
        }

        /// <summary>
        /// The 0 to 1.0 range in the summary is not checked.
        /// </summary>
        public PowerFactor(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion
    }
    /// <summary>
    /// The PU value in Watts. This value corresponds to the capability of the unit to change active power output of a unit measured in
    /// GW at a specific time. Multiplying this value by the nominal power of the unit provides the absolute value in MW/sec or MW /min.
    /// </summary>
    public class PowerROCPerMin
    {
        #region Class declaration
        /// <summary>
        /// Power Rate OF Change Mega watts per minute.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit of power change per minute.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PowerROCPerMin()
        {
        }
        #endregion
    }
    /// <summary>
    /// punit value in W/second. This value corresponds to the capability of the unit to change active power output of a unit measured in
    /// GW per second. Multiplying this value by the nominal power of the unit provides the absolute value in MW/sec.
    /// </summary>
    public class PowerROCPerSec
    {
        #region Class declaration
        /// <summary>
        /// A punit value.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit value, defined as a string.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PowerROCPerSec()
        {
        }
        #endregion
    }
    /// <summary>
    /// The function is the MW loading-frequency curve.
    /// </summary>
    public class PowerVersusFrequency
    {
        #region Class declaration
        /// <summary>
        /// Total load for the frequency.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit of the load value.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PowerVersusFrequency()
        {
        }
        #endregion
    }
    /// <summary>
    /// The function is the MW loading-voltage curve.
    /// </summary>
    public class PowerVersusVoltage
    {
        #region Class declaration
        /// <summary>
        ///  Total load for the voltage value.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit that can be measured in PU.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PowerVersusVoltage()
        {
        }
        #endregion
    }
    /// <summary>
    /// PU is per-unit value.
    /// </summary>
    public class PU
    {

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The value starts at 0.
        /// </summary>
        public PU()
        {
        }
        #endregion

        #region Class declaration
        //
        // Summary:
        //     Per unit - a positive or negative value referred to a defined base.
        public double value;
        #endregion
    }
    /// <summary>
    /// The reactive power per unit (PU) kV.
    /// </summary>
    public class PUkVPerMVAr
    {
        #region Class declaration
        /// <summary>
        /// The reactive power value.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit, here defined as a string.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public PUkVPerMVAr()
        {
        }
        #endregion
    }
    /// <summary>
    /// Rate of change is the slope of the curve, for example, service characteristics/ rate of change, default properties are given value and units.
    /// </summary>
    public class RateOfChange
    {
        #region Class declaration
        /// <summary>
        /// Slope value, stored as given.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;

        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public RateOfChange()
        {
        }
        #endregion
    }
    /// <summary>
    /// This type defines a numerical ratio. The default unit symbol is one.
    /// </summary>
    public class Ratio
    {
        #region Class declaration
        /// <summary>
        /// Numbers can be continuous (e.g. 0.13245) or the ratio could be defined by a counter, e.g.1:46.
        /// </summary>
        public double value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. A ratio such as 1:46 has to be stored as its quotient, since
        /// only one double is held.
        /// </summary>
        public Ratio()
        {
        }
        #endregion
    }
    /// <summary>
    /// Reactance in Ohms.
    /// This is the imaginary part of Impedance.
    /// </summary>
    public class Reactance
    {
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Reactance()
        {
        }
        /// <summary>
        /// Sets only the number; units stays null.
        /// </summary>
        public Reactance(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Not tied to any Resistance object; the two parts of an impedance are held separately.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion
    }
    /// <summary>
    /// The reactive power in voltampere reactive (VAr).
    /// </summary>
    public class ReactivePower
    {
        #region Class declaration
        /// <summary>
        /// The reactive power value.
        /// </summary>
        public double value;
        /// <summary>
        /// The unit here is defined as a string.
        /// </summary>
        public string units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public ReactivePower()
        {
        }
        #endregion
    }
    /// <summary>
    /// Identifier for various types of measurement or measurement value or event location, like station number, event source, default value = 0 .
    /// </summary>
    public class ReferencePrimitive
    {
        #region Class declaration
        /// <summary>
        /// Identifier for various types of measurement or measurement value or event location, like station number, event source, default value = 0.
        /// </summary>
        public string value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The value starts as null, not "0".
        /// </summary>
        public ReferencePrimitive()
        {
        }
        #endregion
    }
    /// <summary>
    /// Resistance in Ohms.
    /// This is the real part of Impedance.
    /// </summary>
    public class Resistance
    {

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Resistance()
        {
        }

        /// <summary>
        /// Sets only the number; units stays null.
        /// </summary>
        public Resistance(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion

        #region Class declaration
        //
        // Summary:
        //     Quantity in Ohms
        public double value;
        /// <summary>
        /// Free-text unit.
        /// </summary>
        public string units;
        #endregion
    }
    /// <summary>
    /// a value represented as Seconds.
    /// </summary>
    public class Seconds
    {
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Seconds()
        {
        }
        /// <summary>
        /// Sets only the number; units stays null.
        /// </summary>
        public Seconds(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Negative durations are not rejected.
        /// </summary>
        public double value;
        /// <summary>
        /// Free-text unit, even though the type name already fixes seconds.
        /// </summary>
        public string units;

        #endregion
    }
    /// <summary>
    /// Used to decribe short distance unit.
    /// </summary>
    public class ShortLength
    {
        #region Class declaration
        /// <summary>
        /// a short type for length unit.
        /// </summary>
        public double value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public ShortLength()
        {
        }
        #endregion
    }
    /// <summary>
    /// Susceptance (B), applicable to DC and AC, unit siemens (S): could be a negative value.
    /// </summary>
    [Serializable]
    public class Susceptance
    {

        #region Constructor

        /// <summary>
        /// Needed for XmlSerializer. [Serializable] matters only to the binary and runtime
        /// formatters, not to XmlSerializer.
        /// </summary>
        public Susceptance()
        {
            // Setting zero repeats the default for a double field.
            this.value = 0;
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// The fields are private, so only the Value and Units properties reach the XML.
        /// </summary>
        private double value;
        /// <summary>
        /// Null units leave out the Units element.
        /// </summary>
        private string units;

        /// <summary>
        /// Any sign is accepted, as the summary allows.
        /// </summary>
        public double Value
        {
            // Returns the stored field without any change.
            get { return this.value; }
            // The "this." prefix separates the field from the property's value argument.
            set { this.value = value; }
        }

        /// <summary>
        /// Serialized under the element name Units.
        /// </summary>
        public string Units
        {
            // Returns the stored unit text as given.
            get { return this.units; }
            // Stores the text as given; no unit is checked.
            set { this.units = value; }
        }
        #endregion
    }
    /// <summary>
    /// Represents the tap step with an integer.
    /// </summary>
    public class TapStep
    {
        #region Class declaration
        /// <summary>
        /// The tap step as an integer.
        /// </summary>
        public int value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public TapStep()
        {
        }
        #endregion
    }
    /// <summary>
    /// A class used to represent temperature in degrees Celcius, with 1 decimal digit precision.
    /// </summary>
    public class Temperature
    {
        #region Class declaration
        /// <summary>
        /// decimal value.
        /// </summary>
        public double value;
        /// <summary>
        /// Units of measurement for referencing the decimal value.
        /// </summary>
        public TemperatureUnits units;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The one-decimal precision in the summary is not applied; the
        /// full double is kept.
        /// </summary>
        public Temperature()
        {
        }
        #endregion
    }
    /// <summary>
    /// Count of the number of terminals on this Conducting Equipment.
    /// </summary>
    public class TerminalCount
    {
        #region Class declaration
        /// <summary>
        /// value as int.
        /// </summary>
        public int value;
        #endregion
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public TerminalCount()
        {
        }
        #endregion
    }
    /// <summary>
    /// Defines the types of terminals on this Conducting Equipment..
    /// </summary>
    public class TerminalType
    {
        #region Class declaration
        /// <summary>
        /// value as Int.
        /// </summary>
        public int value;
        #endregion

        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public TerminalType()
        {
        }
        #endregion
    }
    /// <summary>
    /// Voltage applicable to DC and AC, unit volts (V).
    /// It could be across two terminals, as a potential difference (difference in 'voltage levels' at the two ends the element)
    /// or it could be voltage level at a bus (in comparison to a connection to ground).
    /// It's squared value could be used to relate to energy.
    /// </summary>
    public class Voltage
    {
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer.
        /// </summary>
        public Voltage()
        {
        }

        /// <summary>
        /// Sets only the number; units stays null, so the unit has to be inferred from context.
        /// </summary>
        public Voltage(double value)
        {
            // The "this." prefix separates the field from the parameter.
            this.value = value;
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Voltage applicable to DC and AC, unit Volts (V).
        /// </summary>
        public double value;
        /// <summary>
        /// Unit of voltage, can be expressed in terms of volt, kv (PU), or in mv.
        /// </summary>
        public string units;
        #endregion
    }
    /// <summary>
    /// The function is derivative of voltage with respect to reactive power Q and can be considered (at the first approximation)
    /// as a linearization coefficient that relates change in system voltage with a change in reactive power of the unit.
    /// </summary>
    public class VoltagePerReactivePower
    {
        #region Constructors
        /// <summary>
        /// Needed for XmlSerializer. The class has no members and writes as an empty element.
        /// </summary>
        public VoltagePerReactivePower()
        {
        }
        #endregion
    }
    #endregion
}
