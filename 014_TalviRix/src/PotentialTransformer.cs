/*
 * Describes a potential transformer as a flat set of string properties, each serialized by
 * XmlSerializer as an XML attribute named after the property. Values are neither parsed nor
 * validated; voltages, ratings, flags and dates are all stored as text. The parameterless
 * constructor, which XmlSerializer also uses before filling in attributes, sets two inherited
 * fields and gives PhaseConnection a starting value of "0", so that property behaves differently
 * from the rest on both read and write. Many property names match those on GroundSwitch, but this
 * class derives from DevPresentation and declares its own copies.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class PotentialTransformer : DevPresentation
    {
        /// <summary>
        /// Starts as "0" from the constructor rather than null, so it does not match the declared
        /// null default and XmlSerializer writes PhaseConnection="0" for a transformer nobody
        /// configured; when reading, an element with no PhaseConnection attribute keeps "0".
        /// </summary>
        string phaseConnection;
        [Alias("Phase Connection")]
        [XmlAttribute("PhaseConnection")]
        [DefaultValue(null)]
        public string PhaseConnection
        {
            get { return phaseConnection; }
            set { phaseConnection = value; }
        }
        string primaryKV;
        /// <summary>
        /// The unit attribute marks this as kV, but the value is an unconverted string, so nothing
        /// here guarantees it was normalized to that unit.
        /// </summary>
        [XmlAttribute("PrimaryKV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string PrimaryKV
        {
            get { return primaryKV; }
            set { primaryKV = value; }
        }
        string secondaryKV;
        /// <summary>
        /// Tagged "V", not "kV" as the name suffix might suggest, so PrimaryKV and SecondaryKV are
        /// recorded in different units.
        /// </summary>
        [XmlAttribute("SecondaryKV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("V")]
        public string SecondaryKV
        {
            get { return secondaryKV; }
            set { secondaryKV = value; }
        }
        string capacityRating;
        [XmlAttribute("CapacityRating")]
        [DefaultValue(null)]
        public string CapacityRating
        {
            get { return capacityRating; }
            set { capacityRating = value; }
        }
        string connection;
        [XmlAttribute("Connection")]
        [DefaultValue(null)]
        public string Connection
        {
            get { return connection; }
            set { connection = value; }
        }
        /// <summary>
        /// This class names its equipment through EquipmentName, while GroundSwitch uses EquipName,
        /// so code reading names across both types must look at different properties.
        /// </summary>
        string equipmentName;
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }
        /// <summary>
        /// MaxVA and VA are separate attributes with no link between them; setting one never
        /// updates the other, and VAButton is likewise independent.
        /// </summary>
        string maxVA;
        [XmlAttribute("MaxVA")]
        [DefaultValue(null)]

        public string MaxVA
        {
            get { return maxVA; }
            set { maxVA = value; }
        }
        string vA;
        [XmlAttribute("VA")]
        [DefaultValue(null)]
        public string VA
        {
            get { return vA; }
            set { vA = value; }
        }
        string vAButton;
        [XmlAttribute("VAButton")]
        [DefaultValue(null)]
        public string VAButton
        {
            get { return vAButton; }
            set { vAButton = value; }
        }
        string xRRatio;
        [XmlAttribute("XRRatio")]
        [DefaultValue(null)]
        public string XRRatio
        {
            get { return xRRatio; }
            set { xRRatio = value; }
        }
        string mFRName;
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }
        /// <summary>
        /// ACCSDGroup and CSDGroup are separate attributes; a value in one is not copied to the
        /// other.
        /// </summary>
        string aCCSDGroup;
        [XmlAttribute("ACCSDGroup")]
        [DefaultValue(null)]

        public string ACCSDGroup
        {
            get { return aCCSDGroup; }
            set { aCCSDGroup = value; }
        }
        string checkedBy;
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }
        /// <summary>
        /// CheckedTime, PurchasingDate and similar fields have no date type; the string is
        /// round-tripped exactly as read.
        /// </summary>
        string checkedTime;
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }
        string color;
        [XmlAttribute("Color")]
        [DefaultValue(null)]
        public string Color
        {
            get { return color; }
            set { color = value; }
        }
        string cSDGroup;
        [XmlAttribute("CSDGroup")]
        [DefaultValue(null)]
        public string CSDGroup
        {
            get { return cSDGroup; }
            set { cSDGroup = value; }
        }
        string dataRevs;
        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }
        string fixedLoc;
        [XmlAttribute("FixedLoc")]
        [DefaultValue(null)]
        public string FixedLoc
        {
            get { return fixedLoc; }
            set { fixedLoc = value; }
        }
        /// <summary>
        /// FromBus and ToBus here carry no Alias label, unlike GroundSwitch's properties of the
        /// same names.
        /// </summary>
        string fromBus;
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        public string FromBus
        {
            get { return fromBus; }
            set { fromBus = value; }
        }
        /// <summary>
        /// Hidden, Locked and Mirrored hold flag-like values as strings, so an absent attribute
        /// yields null rather than false.
        /// </summary>
        string hidden;
        [XmlAttribute("Hidden")]
        [DefaultValue(null)]
        public string Hidden
        {
            get { return hidden; }
            set { hidden = value; }
        }
        string inheritedState;
        [XmlAttribute("InheritedState")]
        [DefaultValue(null)]
        public string InheritedState
        {
            get { return inheritedState; }
            set { inheritedState = value; }
        }
        string issue;
        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }
        string locked;
        [XmlAttribute("Locked")]
        [DefaultValue(null)]
        public string Locked
        {
            get { return locked; }
            set { locked = value; }
        }
        string metafileName;
        [XmlAttribute("MetafileName")]
        [DefaultValue(null)]
        public string MetafileName
        {
            get { return metafileName; }
            set { metafileName = value; }
        }
        string mirrored;
        [XmlAttribute("Mirrored")]
        [DefaultValue(null)]
        public string Mirrored
        {
            get { return mirrored; }
            set { mirrored = value; }
        }
        string oneLineDWG;
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
        /// <summary>
        /// The three Pde... properties are pass-through text like the rest; this class neither
        /// reads nor sets them.
        /// </summary>
        string pdeConfig;
        [XmlAttribute("PdeConfig")]
        [DefaultValue(null)]
        public string PdeConfig
        {
            get { return pdeConfig; }
            set { pdeConfig = value; }
        }
        string pdeDumpster;
        [XmlAttribute("PdeDumpster")]
        [DefaultValue(null)]
        public string PdeDumpster
        {
            get { return pdeDumpster; }
            set { pdeDumpster = value; }
        }
        string pdeNewID;
        [XmlAttribute("PdeNewID")]
        [DefaultValue(null)]
        public string PdeNewID
        {
            get { return pdeNewID; }
            set { pdeNewID = value; }
        }
        string phase;
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }
        string purchasingDate;
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }
        string referenceDWG;
        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }
        string revision;
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }
        string serviceState;
        [XmlAttribute("ServiceState")]
        [DefaultValue(null)]
        public string ServiceState
        {
            get { return serviceState; }
            set { serviceState = value; }
        }
        /// <summary>
        /// SP2WireConnection and SP3WireConnection are independent strings; nothing keeps them
        /// consistent with each other, with Connection or with PhaseConnection.
        /// </summary>
        string sP2WireConnection;
        [XmlAttribute("SP2WireConnection")]
        [DefaultValue(null)]
        public string SP2WireConnection
        {
            get { return sP2WireConnection; }
            set { sP2WireConnection = value; }
        }
        string sP3WireConnection;
        [XmlAttribute("SP3WireConnection")]
        [DefaultValue(null)]
        public string SP3WireConnection
        {
            get { return sP3WireConnection; }
            set { sP3WireConnection = value; }
        }
        string symbolSize;
        [XmlAttribute("SymbolSize")]
        [DefaultValue(null)]
        public string SymbolSize
        {
            get { return symbolSize; }
            set { symbolSize = value; }
        }
        string symbolType;
        [XmlAttribute("SymbolType")]
        [DefaultValue(null)]
        public string SymbolType
        {
            get { return symbolType; }
            set { symbolType = value; }
        }
        string toBus;
        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        public string ToBus
        {
            get { return toBus; }
            set { toBus = value; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public PotentialTransformer()
        {
            // These assignments run after DevPresentation's parameterless constructor, so they
            // replace any isPD or numOfPins value set there.
            this.isPD = true;
            this.numOfPins = 2;
            // Writes the backing field directly to give PhaseConnection its "0" starting value;
            // only setting the property back to null lets the attribute be omitted on output.
            this.phaseConnection = "0";
        }
    }
}
