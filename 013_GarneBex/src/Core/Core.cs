using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;



namespace GarneBex.Core
{
    /// <summary>
    /// This is an abstract class that represents any powersystem resource.
    /// It is a common root (or CIM/RDFS class) for all other classes in CIM.
    /// Organizing Powersystem Resources:
    /// PowerSystemResource
    /// ConductingEquipment
    /// EquipmentContainer
    /// Defining Connectivity:
    /// PSREvent
    /// Fault
    /// Hazard
    /// Voltage Level
    /// Bay
    /// Substation
    /// Logical Modules:
    /// Function
    /// BaseDomainVersion
    /// </summary>
    public class LordelinIdentifiedObject
    {
        #region Class declaration
        //**
        //** A field for each CommonServciceProfile (i.e class to persist into a database).
        //** Field and ProfileName are mandatory attributes.

        /// <summary>
        /// Master Resource Identifier - a saved identifier.
        /// CommonServiceProfile
        /// Type: string
        /// Field: (OIDS: IdentifiedObject.mRID)
        /// ProfileName: Common.IdentifiedObject.mrid
        /// Scope: Package::Core, CIM::ComService, EAI::ComService,
        /// Description: mRID is either an UUID, or an mapping to any number of mRID.
        /// </summary>
        string mRID;

        ////////////////////////////////////////////
        /// OIDS/ Optional attributes (strings)
        ////////////////////////////////////////////

        /// <summary>
        /// The name of the object to be displayed in user interfaces.
        /// CommonServiceProfile
        /// Type: string
        /// Field: OIDS.IdentifiedObject.name
        /// ProfileName: Common.NamingElement.name
        /// Scope: Package: Core, EAI::ComService, CIM::ComService
        /// </summary>
        string name;
        /// <summary>
        /// A text string describing the object.
        /// EAI ComService
        /// Type: string
        /// Field: OIDS.IdentifiedObject.localName
        /// ProfileName: NORRITIX.IdentifiedObject.localName
        /// Scope: Package::Core, CIM::ComService
        /// </summary>
        string localName;
        /// <summary>
        /// PathName is a method to locate the CIM object using a human-readable path, so users of the CIM can find the object.
        /// It is essentially a way to try to create "friendly" mRID values.
        /// CIM ComService.
        /// Type: string
        /// Field: OIDS.IdentifiedObject.pathName
        /// ProfileName: NORRITIX.IdentifiedObject.pathName
        /// Scope: Package: Core, CIM: EAI::ComService
        /// </summary>
        string pathName;
        /// <summary>
        /// A field for mapping NORRITIX aliases in a text string.
        /// CommonServiceProfile
        /// Type: string
        /// Field: OIDS.IdentifiedObject.aliasName
        /// ProfileName: NORRITIX.IdentifiedObject.aliasName
        /// Scope: Package::Core, EAI::ComService, CIM::ComService
        /// </summary>
        string aliasName;
        /// <summary>
        /// A text string describing the object.
        /// CommonServiceProfile
        /// Type: string
        /// Field: OIDS.IdentifiedObject.description
        /// ProfileName: Common.IdentifiedObject.description
        /// Scope: Package::Core, EAI::ComService, CIM::ComService
        /// </summary>

        string description;

        /// <summary>
        /// Master Resource Identifier - a saved identifier.
        /// </summary>
        [XmlAttribute("ID", Namespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#")]
        public string MRID { get { return this.mRID; } set { this.mRID = value; } }

        /// <summary>
        /// Unlike the other name fields, this uses the Naming.name element rather than an
        /// IdentifiedObject-prefixed name. No namespace is given, so it inherits from the
        /// containing element.
        /// </summary>
        [XmlElement("Naming.name")]
        public string Name { get { return this.name; } set { this.name = value; } }
        /// <summary>
        /// PathName is a method to locate the CIM object using a human-readable path, so users of the CIM can find the object.
        /// It is essentially a way to try to create "friendly" mRID values.
        /// </summary>
        [XmlElement("IdentifiedObject.pathName")]
        public string PathName { get { return this.pathName; } set { this.pathName = value; } }
        /// <summary>
        /// This is used as per custom user preference to give the object a more "friendly" name (as opposed to the mRID).
        /// </summary>
        [XmlElement("IdentifiedObject.localName")]
        public string LocalName { get { return this.localName; } set { this.localName = value; } }
        /// <summary>
        /// A field for mapping NORRITIX aliases in a text string.
        /// </summary>
        [XmlElement("IdentifiedObject.aliasName")]
        public string AliasName { get { return this.aliasName; } set { this.aliasName = value; } }
        /// <summary>
        /// A text string describing the object.
        /// </summary>
        [XmlElement("IdentifiedObject.description")]
        public string Description { get { return this.description; } set { this.description = value; } }
        #endregion
    }

    /// <summary>
    /// The base power used for naming and per-unit calculations.
    /// </summary>
    public class LordelinBasePower : LordelinIdentifiedObject
    {
        /// <summary>
        /// A public field, so it is serialized under the name basePower; it is null until assigned.
        /// </summary>
        public ApparentPower basePower;
    }

    /// <summary>
    /// The nominal voltage for this Base Voltage, used for naming and interconnection consistency.
    /// This is the set of voltages that is reflective to what is found in ESRI's nominalvoltages table.
    /// </summary>
    public class LordelinBaseVoltage : LordelinIdentifiedObject
    {
        #region Class declaration
        /// <summary>
        /// The private backing field is serialized only through NominalVoltage.
        /// </summary>
        private Voltage nominalVoltage;
        /// <summary>
        /// The conducting equipment referee to the base voltage.
        /// </summary>
        LordelinConductingEquipment[] ConductingEquipment;
        /// <summary>
        /// Defines the base voltage used for all equipment within the voltage level.   This reference is primarily used by distribution applications for zone modeling and by transmission applications for bus branch modeling.
        /// </summary>
        LordelinVoltageLevel[] VoltageLevel;
        #endregion
        #region Constructors
        /// <summary>
        /// Every new base voltage gets a non-null NominalVoltage, so reading it never hits a null.
        /// </summary>
        public LordelinBaseVoltage()
        {
            // Starts at 0 with null units.
            this.nominalVoltage = new Voltage();
            // Private arrays are not serialized. These fixed slots of 10 start as nulls and are
            // not used elsewhere in this class.
            ConductingEquipment = new LordelinConductingEquipment[10];
            // Same fixed size of 10, with null entries.
            VoltageLevel = new LordelinVoltageLevel[10];
        }
        #endregion

        /// <summary>
        /// Namespace is given as the RDF URI. The element is
        /// therefore written in the RDF namespace.
        /// </summary>
        [XmlElement ("BaseVoltage.nominalVoltage", Namespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#")]
        public Voltage NominalVoltage { get { return this.nominalVoltage; } set { this.nominalVoltage = value; } }
        /// <summary>
        /// This property has a getter and no setter, so XmlSerializer skips it. Nothing is written
        /// or read under this name.
        /// </summary>
        [XmlElement("resource", Namespace = "rdf")]
        public string Resource { get { return this.MRID; } }
    }

    /// <summary>
    /// An organisation that manages the function, control, maintenance, or operation of parts of the electric power system. This could be a distribution company, station owner/operator, meter manager, power generating plant owner, substation provider, transmission operator, government body etc.
    /// </summary>
    public class LordelinCompany : LordelinIdentifiedObject
    {
        /// <summary>
        /// Public field, serialized as companyType.
        /// </summary>
        public CompanyType companyType;

        /// <summary>
        /// Nothing keeps this in step with the resource's OperatedBy_Companies, so the two sides
        /// can disagree.
        /// </summary>
        public LordelinPowerSystemResource[] Operates_PSRs;
    }
    /// <summary>
    /// A power system resource, such as an item of equipment or an equipment container, operated by companies.
    /// </summary>
    public class LordelinPowerSystemResource : LordelinIdentifiedObject
    {
        /// <summary>
        /// A Power System Resource can be an item of Equipment such as a Switch, an EquipmentContainer containing many individual items of Equipment such as a Substation, or an OrganisationRole.
        /// Supports a one to many relationship where a power system resource can be owned by multiple organizations.
        /// </summary>
        public LordelinCompany[] OperatedBy_Companies;
        /// <summary>
        /// Every power system resource is referenced by a PSR type
        /// </summary>
        public LordelinPSRType PSRType;
        /// <summary>
        /// The collection of Measurements associated with this Power System Resource. This is not only a referece point for the EMS/SCADA domain,
        /// but also an origin from to the data which supports why optional attributes are necessary.
        /// </summary>
        public GarneBex.Meas.LordelinMeasurement[] Contains_Measurements;

        /// <summary>
        /// A public reference, serialized inline as a nested object when set.
        /// </summary>
        public GarneBex.Outage.LordelinOutageSchedule OutageSchedule;

    }
    /// <summary>
    /// An Equipment object is a physical device, scheduling and status methods or electrical network.
    /// It has one or more terminals that may be connected to other equipment or have connections to the electricity supply network.
    /// </summary>
    public class LordelinEquipment : LordelinPowerSystemResource
    {
        /// <summary>
        /// The collection of PowerSystemResources within the Equipment.
        /// Each EquipmentContainer has a class 'EquipmentContainer' to represent its various collections of equipment.
        /// EquipmentContainer is used to group conducting equipment for a variety of reasons.The equipment may, or
        /// may not be physically connected but it provides a means of structuring the collections as needed.
        /// For instance, the Equipment may be in the same Bay or Voltage Level.
        /// </summary>
        [XmlElement("Equipment.MemberOf_EquipmentContainer")]
        public LordelinEquipmentContainer MemberOf_EquipmentContainer;
        
    }
    /// <summary>
    /// The concrete class whose functionality is used to encapsulate the list of Phases in an array.
    /// and also
    /// The collection of electrically connected Terminals of the conducting equipment.
    /// and
    /// The collection of ClearanceTags that determine the state of this conducing equipment.
    /// and
    /// Represents discrepancies in naming convention between a number of different AE main attributes
    /// </summary>
    public class LordelinConductingEquipment : LordelinEquipment
    {
        #region Constructors
        /// <summary>
        /// Every conducting equipment starts with non-null phases and a base voltage, so
        /// SetPhaseCode and baseVoltage are safe to use right away.
        /// </summary>
        public LordelinConductingEquipment()
        {
            // Needed because SetPhaseCode writes through phases without checking for null.
            this.phases = new PhaseCode();
            // Each equipment gets its own new base voltage, not a shared one. Once serialized,
            // every equipment writes its own inline copy.
            BaseVoltage = new LordelinBaseVoltage();
            // Two terminal slots to start with, both null. The setter can replace the array with
            // one of any length.
            Terminals = new LordelinTerminal[2];
            // These fixed arrays of 10 hold nulls. They are private and have no property, so they
            // never reach the XML.
            ClearanceTags = new GarneBex.Outage.LordelinClearanceTag[10];
            // Same: ten null slots that are not serialized.
            ProtectionEquipments = new GarneBex.Protection.LordelinProtectionEquipment[10];
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Exposed only through Phases, which is XmlIgnore, so the phase code never appears in the
        /// XML.
        /// </summary>
        PhaseCode phases;
        /// <summary>
        /// Backing field for terminals. Its null elements are left out when the array is
        /// serialized.
        /// </summary>
        LordelinTerminal[] Terminals;
        /// <summary>
        /// This type maps conductingequipment.Basevoltage
        /// </summary>
        LordelinBaseVoltage BaseVoltage;
        /// <summary>
        /// Private and never exposed.
        /// </summary>
        GarneBex.Outage.LordelinClearanceTag[] ClearanceTags;
        /// <summary>
        /// Private and never exposed.
        /// </summary>
        GarneBex.Protection.LordelinProtectionEquipment[] ProtectionEquipments;
        #endregion

        #region Function call API
        /// <summary>
        /// Function that sets the phase configuration.
        /// </summary>
        [XmlIgnore()]
        public PhaseCode Phases { get { return this.phases; } set { this.phases = value; } }
        /// <summary>
        /// Defines the base voltage used for all equipment within the voltage level.
        /// </summary>
        [XmlElement("ConductingEquipment.BaseVoltage")]
        public LordelinBaseVoltage baseVoltage { get { return this.BaseVoltage; } set { this.BaseVoltage = value; } }
        /// <summary>
        /// Collection of electrically connected Terminals of the conducting equipment.
        /// </summary>
        public LordelinTerminal[] terminals { get { return this.Terminals; } set { this.Terminals = value; } }
        /// <summary>
        /// This sets the various phases value.
        /// </summary>
        /// <param name="phase"></param>
        public void SetPhaseCode(string phase)
        {
            // Writes into the existing PhaseCode object. If Phases has been set to null, this
            // throws NullReferenceException.
            this.phases.Value = phase;
        }

        #endregion

        /// <summary>
        /// This class does not declare IXmlSerializable, so XmlSerializer never calls this method.
        /// </summary>
        public XmlSchema GetSchema()
        {
            // Returns null, which is the expected result for the interface pattern this follows.
            return null;
        }

        /// <summary>
        /// Never called by XmlSerializer, because the class does not implement IXmlSerializable.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
        }
    }
    /// <summary>
    /// The version of IEC61970CIM triad - Core/Wires/Domain.
    /// </summary>
    public class LordelinCoreVersion
    {
        #region Constructors
        /// <summary>
        /// Fixed version tag, set the same way on every instance.
        /// </summary>
        public LordelinCoreVersion()
        {
            // Public field, so deserialization overwrites it with the value found in the document.
            this.version = "Core_v006";
            // A date with no time part and Kind Unspecified.
            this.Date = new DateTime(2007, 1, 23);
        }
        #endregion

        #region Class declaration
        /// <summary>
        /// Public field, serialized as version.
        /// </summary>
        public string version;
        /// <summary>
        /// Public field, serialized as Date.
        /// </summary>
        public DateTime  Date;
        #endregion
    }
    /// <summary>
    /// A set of values, each value related to a specified x value. The x value represents one, and possibly more than one coordinate in the series.
    /// </summary>
    public class LordelinCurve : LordelinIdentifiedObject
    {
        /// <summary>
        /// Free-text unit label for x.
        /// </summary>
        public string xUnit;
        /// <summary>
        /// Free-text unit label for y1.
        /// </summary>
        public string y1Unit;
        /// <summary>
        /// Free-text unit label for y2. The field can be left null when a curve has a single y
        /// series.
        /// </summary>
        public string y2Unit;
        /// <summary>
        /// Nothing keeps the back-reference in each point pointing to this curve. A two-way link
        /// makes XmlSerializer fail with a circular reference error.
        /// </summary>
        public LordelinCurveData[] CurveScheduleDatas;
    }

    /// <summary>
    /// One point of a curve. The x value is not required to be unique or sorted.
    /// </summary>
    public class LordelinCurveData
    {
        /// <summary>
        /// All three values default to 0.
        /// </summary>
        public double xvalue;
        /// <summary>
        /// First y value for this x.
        /// </summary>
        public double y1value;
        /// <summary>
        /// Second y value for this x.
        /// </summary>
        public double y2value;

        /// <summary>
        /// A back-reference to the curve. If set at the same time as the curve's point list,
        /// serialization loops.
        /// </summary>
        public LordelinCurve CurveSchedule;
    }

    /// <summary>
    /// A grouping of conducting equipment from the Wires Profile that can consist of conducting equipment grouped into Bays, Stations, or just a flat tertiary list.
    /// </summary>
    public class LordelinEquipmentContainer : LordelinPowerSystemResource
    {

        /// <summary>
        /// Public field, serialized as an array of nested nodes.
        /// </summary>
        public GarneBex.Topology.LordelinConnectivityNode[] ConnectivityNodes;
        
        /// <summary>
        /// Nothing keeps the equipment's MemberOf_EquipmentContainer pointing back here. If both
        /// sides are set, serialization hits a circular reference.
        /// </summary>
        public LordelinEquipment[] Contains_Equipments;
    }

    /// <summary>
    /// The type, classification or category or asset of a power system resource.
    /// </summary>
    public class LordelinPSRType : LordelinIdentifiedObject
    {
        /// <summary>
        /// The power system resources of this type.
        /// </summary>
        public LordelinPowerSystemResource[] PowerSystemResource;
    }
    /// <summary>
    /// Position where this terminal is attached to its conducting equipment. In case of transmission towers, for example, this field records whether this terminal is on left or right side of the tower (geographically or geater and lower along the station voltage busbar).
    /// </summary>
    public class LordelinTerminal : LordelinIdentifiedObject
    {
        /// <summary>
        /// The conducting equipment of the terminal. Conducting equipment have terminals that may be connected to other conducting equipment terminals via connectivity nodes or topological nodes.
        /// </summary>
        public LordelinConductingEquipment ConductingEquipment;
        /// <summary>
        /// The Measurements associated with the Terminal.
        /// </summary>
        public GarneBex.Meas.LordelinMeasurement[] Measurements;

        /// <summary>
        /// Public field, serialized inline as a nested node.
        /// </summary>
        public GarneBex.Topology.LordelinConnectivityNode ConnectivityNode;
    }

    /// <summary>
    /// Representation of resource capacity, limitations, timing or other sequencing to execute overtask, or use as part of forecasted work.
    /// </summary>
    public class LordelinUnit : LordelinIdentifiedObject
    {
        /// <summary>
        /// A Control is associated with a Measurement for supervision and control.
        /// </summary>
        public GarneBex.Meas.LordelinControl[] Controls; 
        /// <summary>
        /// This class reprsents any measurements related to a 'work'.
        /// For generation unit, this unit could be 'Load capability' or 'Capacity Unit' across 24 hours (or any time span).
        /// </summary>
        public GarneBex.Meas.LordelinMeasurement[] Measurements;

    }

    /// <summary>
    /// A collection of equipment acc ording to point of connection electrically to a defined earth level. Calling it a voltage 'level' allows grouping of transformer windings for convenience in CIM-RDF/XML. This class also added to facilitate GIS mapping this works closely with BaseVoltage.
    /// </summary>
    public class LordelinVoltageLevel : LordelinEquipmentContainer
    {
        #region Class declaration
        /// <summary>
        /// High voltage normal limit, normally applies to sub station and primary or subtransmission with high to low voltage levels. High and low limits usually apply to distribution bus.
        /// </summary>
        public Voltage highVoltageLimit;
        /// <summary>
        /// Low voltage normal limit.
        /// </summary>
        public Voltage lowVoltageLimit;
        /// <summary>
        /// Defines the base voltage used for all equipment within the voltage level. This reference is primarily used by distribution applications for zone modeling and by transmission applications for bus branch modeling.
        /// </summary>
        public LordelinBaseVoltage BaseVoltage;

        #endregion

        #region Constructors
        /// <summary>
        /// Leaves all three fields null, unlike LordelinBaseVoltage, which creates its voltage in
        /// the constructor.
        /// </summary>
        public LordelinVoltageLevel()
        {
        } 
        #endregion
    }
}
