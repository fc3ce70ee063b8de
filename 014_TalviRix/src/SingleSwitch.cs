/*
 * Extends the ground switch record with ratings, identifiers, reliability figures and library
 * references, all held as strings and serialized by XmlSerializer as XML attributes. Because it
 * derives from GroundSwitch, a serialized SingleSwitch element carries the inherited attributes
 * such as EquipName, FromBus and Status alongside the ones declared here, so new attribute names
 * must stay distinct from those. The constructor runs the inherited construction first and then
 * sets two inherited fields. No property parses or checks its value, so numeric ratings and rates
 * stay text until some other code converts them.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class SingleSwitch : GroundSwitch
    {
        /// <summary>
        /// Tagged with the unit kV; the value is kept exactly as given, with no conversion to or
        /// from that unit.
        /// </summary>
        string bIL;
        [XmlAttribute("BIL")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string BIL
        {
            get { return bIL; }
            set { bIL = value; }
        }
        string equipDesc;
        [XmlAttribute("EquipDesc")]
        [DefaultValue(null)]
        
        public string EquipDesc
        {
            get { return equipDesc; }
            set { equipDesc = value; }
        }
        /// <summary>
        /// Interrupting is tagged kA while ContinCurrent below is tagged A, so the two current
        /// ratings are recorded in units a thousand times apart.
        /// </summary>
        string interrupting;
        [XmlAttribute("Interrupting")]
        [DefaultValue(null)]

        [NorritixCurrentUnit("kA")]
        public string Interrupting
        {
            get { return interrupting; }
            set { interrupting = value; }
        }
        string continCurrent;
        /// <summary>
        /// ContinCurrent is the only property in this class with an Alias label, which differs from
        /// its XML name.
        /// </summary>
        [XmlAttribute("ContinCurrent")]
        [DefaultValue(null)]
        [Alias("Continuous Amp")]
        [NorritixCurrentUnit("A")]
        public string ContinCurrent
        {
            get { return continCurrent; }
            set { continCurrent = value; }
        }
        /// <summary>
        /// FromElement and ToElement sit beside the inherited FromBus and ToBus; they are separate
        /// attributes and nothing here keeps them in step.
        /// </summary>
        string fromElement;
        [XmlAttribute("FromElement")]
        [DefaultValue(null)]
        public string FromElement
        {
            get { return fromElement; }
            set { fromElement = value; }
        }
        string toElement;
        [XmlAttribute("ToElement")]
        [DefaultValue(null)]
        public string ToElement
        {
            get { return toElement; }
            set { toElement = value; }
        }

        string circuitLevel;
        [XmlAttribute("CircuitLevel")]
        [DefaultValue(null)]
        public string CircuitLevel
        {
            get { return circuitLevel; }
            set { circuitLevel = value; }
        }
        string createdBy;
        [XmlAttribute("CreatedBy")]
        [DefaultValue(null)]
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        string createdTime;
        [XmlAttribute("CreatedTime")]
        [DefaultValue(null)]
        public string CreatedTime
        {
            get { return createdTime; }
            set { createdTime = value; }
        }
        string dateInstalled;
        [XmlAttribute("DateInstalled")]
        [DefaultValue(null)]        
        public string DateInstalled
        {
            get { return dateInstalled; }
            set { dateInstalled = value; }
        }
        /// <summary>
        /// FeederID and FeederIID differ by one letter but map to separate fields, so setting one
        /// leaves the other null.
        /// </summary>
        string feederID;
        [XmlAttribute("FeederID")]
        [DefaultValue(null)]
        public string FeederID
        {
            get { return feederID; }
            set { feederID = value; }
        }
        /// <summary>
        /// ObjectID and OID are likewise two separate attributes with no link between their values.
        /// </summary>
        string objectID;
        [XmlAttribute("ObjectID")]
        [DefaultValue(null)]
        public string ObjectID
        {
            get { return objectID; }
            set { objectID = value; }
        }
        string feederIID;
        [XmlAttribute("FeederIID")]
        [DefaultValue(null)]
        public string FeederIID
        {
            get { return feederIID; }
            set { feederIID = value; }
        }
        string oID;
        [XmlAttribute("OID")]
        [DefaultValue(null)]
        public string OID
        {
            get { return oID; }
            set { oID = value; }
        }
        string warehouseRef;
        [XmlAttribute("WarehouseRef")]
        [DefaultValue(null)]
        public string WarehouseRef
        {
            get { return warehouseRef; }
            set { warehouseRef = value; }
        }
        /// <summary>
        /// Voltage is tagged kV, the same unit as BIL.
        /// </summary>
        string voltage;
        [XmlAttribute("Voltage")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }
        string tDPhase;
        [XmlAttribute("TDPhase")]
        [DefaultValue(null)]
        public string TDPhase
        {
            get { return tDPhase; }
            set { tDPhase = value; }
        }
        string libRating;
        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }
        string libSource;
        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }
        string libType;
        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }
        /// <summary>
        /// MTTR, the outage and failure rates, and the replace and switch times are independent
        /// strings; nothing here derives one from another.
        /// </summary>
        string mTTR;
        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get { return mTTR; }
            set { mTTR = value; }
        }
        /// <summary>
        /// These two verification attributes differ only by the H1 suffix and are stored
        /// independently.
        /// </summary>
        string needsToBeVerifiedDistributionShared;
        [XmlAttribute("NeedsToBeVerifiedDistributionShared")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionShared
        {
            get { return needsToBeVerifiedDistributionShared; }
            set { needsToBeVerifiedDistributionShared = value; }
        }
        string needsToBeVerifiedDistributionSharedH1;
        [XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionSharedH1
        {
            get { return needsToBeVerifiedDistributionSharedH1; }
            set { needsToBeVerifiedDistributionSharedH1 = value; }
        }
        /// <summary>
        /// NoOfLoads is a string, so a count becomes numeric only once some reader parses it; an
        /// absent attribute leaves null, not zero.
        /// </summary>
        string noOfLoads;
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }
        string outageRate;
        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }
        string outageTime;
        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }
        string permFailureRate;
        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }
        string replaceTime;
        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }
        string spareAvail;
        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get { return spareAvail; }
            set { spareAvail = value; }
        }
        string subType;
        [XmlAttribute("SubType")]
        [DefaultValue(null)]
        public string SubType
        {
            get { return subType; }
            set { subType = value; }
        }
        string switchTime;
        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get { return switchTime; }
            set { switchTime = value; }
        }
        /// <summary>
        /// UnitLength carries no unit attribute, unlike BIL, Interrupting, ContinCurrent and
        /// Voltage, so its unit is not recorded here.
        /// </summary>
        string unitLength;
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }


        /// <summary>
        /// Calls GroundSwitch's implicit parameterless constructor, which runs ProtectiveDevice's
        /// in turn; XmlSerializer also needs this public parameterless constructor to create
        /// instances when reading.
        /// </summary>
        public SingleSwitch():base(){
            // Set after the base constructors finish, so these values replace any isPD or
            // numOfPins value assigned further up the chain.
            this.isPD = true;
            this.numOfPins = 2;
        }
    }
}
