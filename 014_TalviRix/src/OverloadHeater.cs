/*
 * Holds the settings and identification data of an overload heater protective device as a flat set
 * of strings that XmlSerializer maps one-to-one onto XML attributes. Each public property reads
 * and writes its own private field with no conversion or checks, so an object round-trips whatever
 * text it was given. The parameterless constructor runs before deserialization applies any
 * attributes, which gives OverloadType a starting value of "0" and sets two inherited fields.
 * Attributes present in the XML then overwrite those values. A few properties also carry unit or
 * alias attributes as extra metadata.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Because this derives from ProtectiveDevice, an XmlSerializer for this type also reads and
    /// writes any public read/write members the base exposes, alongside the attributes declared
    /// here. The isPD and numOfPins assignments in the constructor show those two fields come from
    /// the base.
    /// </summary>
    public class OverloadHeater : ProtectiveDevice
    {
        #region private attributes
        /// <summary>
        /// Backing store for the properties below. Each field is read and written only by its one
        /// matching property, so the properties are the only way values get in or out. Every field
        /// starts as null except overloadType, which the constructor sets.
        /// </summary>
        string acceleration;
        string accelerationTrip;
        string accelerationTripRange;
        string accelerationType;
        string accl_K_Dial;
        string acclTimeDial;
        string coldStart;
        string fLAType;
        string ground;
        string groundTimeDelay;
        string groundTrip;
        string groundTripRange;
        string heaterUnit;
        string hotStart;
        string instantaneous;
        string instantaneousTimeDelay;
        string instantaneousTrip;
        string instantaneousTripRange;
        string integrated;
        string jam;
        string jamTimeDelay;
        string jamTrip;
        string jamTripRange;
        string loadGID;
        string loadIID;
        string oLR_K_Dial;
        string oLRTimeDial;
        string overloadType;
        string pLCAmp;
        string pLCPercent;
        /// <summary>
        /// Keeping these as strings means trip settings, currents, kA figures and percentages are
        /// stored exactly as typed or read. Nothing in this class parses, rounds or range-checks
        /// them, so "1.5", "1,5" and "abc" are all accepted as they stand.
        /// </summary>
        string preLoadCurrent;
        string resistance;
        string thermal;
        string thermalTrip;
        string thermalTripRange;
        string thermalType;
        string userDefinedLRC;
        string userDefinedValue;
        string curveType;
        string manufacturer;
        string model;
        string equipmentName;
        string basekV;
        string faultArrow3Phase;
        string faultArrow3PhaseMin;
        string faultArrowLG;
        string faultArrowLGMin;
        string symRMS;
        string totalAsym3PhasekA;
        string totalAsymLGkA;
        string totalSym3PhasekA;
        string totalSym3PhasekAMin;
        string totalSymLGkA;
        string totalSymLGkAMin;
        string uDBasekVMin;
        string uDGroundkA;
        string uDGroundkAMin;
        string uDPhasekA;
        string uDPhasekAMin;
        string libHeaderData;
        string pinSCkA;
        string referencekVMelnetor;
        string uDBasekV;
        string systemCalculated;
        string tolerance;
        string checkedBy;
        string checkedTime;
        string dataRevs;
        string deviceDBGID;
        string deviceDBIID;
        string deviceTypeGID;
        string issue;
        string mFRName;
        string oneLineDWG;
        string preloadingAccel;
        string preloadingRangeAccel;
        string preloadingRangeThermal;
        string preloadingThermal;
        string purchasingDate;
        string referenceDWG;
        string revision;
        string userDefined;
        string userDefinedFLA;
        string userDefinedSF;
        #endregion
       
        #region public properties
        /// <summary>
        /// Every property follows this pattern, and the XmlAttribute name equals the property name.
        /// Renaming the C# property leaves the XML unchanged, but changing the string breaks
        /// reading files written with the old name: XmlSerializer ignores unknown attributes, so
        /// the value would stay null. DefaultValue(null) makes the serializer omit the attribute
        /// when the value is null. An empty string differs from null, so Acceleration = "" is
        /// written as Acceleration="" and read back as "".
        /// </summary>
        [XmlAttribute("Acceleration")]
        [DefaultValue(null)]
        public string Acceleration
        {
            // A public getter and setter are both needed for XmlSerializer to round-trip the
            // value. A property with no public setter would be skipped when writing and never
            // filled when reading.
            get { return acceleration; }
            set { acceleration = value; }
        }
    
        [XmlAttribute("AccelerationTrip")]
        [DefaultValue(null)]
        public string AccelerationTrip
        {
            get { return accelerationTrip; }
            set { accelerationTrip = value; }
        }
    
        [XmlAttribute("AccelerationTripRange")]
        [DefaultValue(null)]
        public string AccelerationTripRange
        {
            get { return accelerationTripRange; }
            set { accelerationTripRange = value; }
        }
    
        [XmlAttribute("AccelerationType")]
        [DefaultValue(null)]
        public string AccelerationType
        {
            get { return accelerationType; }
            set { accelerationType = value; }
        }
    
        [XmlAttribute("Accl_K_Dial")]
        [DefaultValue(null)]
        public string Accl_K_Dial
        {
            get { return accl_K_Dial; }
            set { accl_K_Dial = value; }
        }
    
        [XmlAttribute("AcclTimeDial")]
        [DefaultValue(null)]
        public string AcclTimeDial
        {
            get { return acclTimeDial; }
            set { acclTimeDial = value; }
        }
    
        [XmlAttribute("ColdStart")]
        [DefaultValue(null)]
        public string ColdStart
        {
            get { return coldStart; }
            set { coldStart = value; }
        }
    
        [XmlAttribute("FLAType")]
        [DefaultValue(null)]
        public string FLAType
        {
            get { return fLAType; }
            set { fLAType = value; }
        }
    
        [XmlAttribute("Ground")]
        [DefaultValue(null)]
        public string Ground
        {
            get { return ground; }
            set { ground = value; }
        }
    
        [XmlAttribute("GroundTimeDelay")]
        [DefaultValue(null)]
        public string GroundTimeDelay
        {
            get { return groundTimeDelay; }
            set { groundTimeDelay = value; }
        }
    
        [XmlAttribute("GroundTrip")]
        [DefaultValue(null)]
        public string GroundTrip
        {
            get { return groundTrip; }
            set { groundTrip = value; }
        }
    
        [XmlAttribute("GroundTripRange")]
        [DefaultValue(null)]
        public string GroundTripRange
        {
            get { return groundTripRange; }
            set { groundTripRange = value; }
        }
    
        [XmlAttribute("HeaterUnit")]
        [DefaultValue(null)]
        public string HeaterUnit
        {
            get { return heaterUnit; }
            set { heaterUnit = value; }
        }
    
        [XmlAttribute("HotStart")]
        [DefaultValue(null)]
        public string HotStart
        {
            get { return hotStart; }
            set { hotStart = value; }
        }
    
        [XmlAttribute("Instantaneous")]
        [DefaultValue(null)]
        public string Instantaneous
        {
            get { return instantaneous; }
            set { instantaneous = value; }
        }
    
        [XmlAttribute("InstantaneousTimeDelay")]
        [DefaultValue(null)]
        public string InstantaneousTimeDelay
        {
            get { return instantaneousTimeDelay; }
            set { instantaneousTimeDelay = value; }
        }
    
        [XmlAttribute("InstantaneousTrip")]
        [DefaultValue(null)]
        public string InstantaneousTrip
        {
            get { return instantaneousTrip; }
            set { instantaneousTrip = value; }
        }
    
        [XmlAttribute("InstantaneousTripRange")]
        [DefaultValue(null)]
        public string InstantaneousTripRange
        {
            get { return instantaneousTripRange; }
            set { instantaneousTripRange = value; }
        }
    
        [XmlAttribute("Integrated")]
        [DefaultValue(null)]
        public string Integrated
        {
            get { return integrated; }
            set { integrated = value; }
        }
    
        [XmlAttribute("Jam")]
        [DefaultValue(null)]
        public string Jam
        {
            get { return jam; }
            set { jam = value; }
        }
    
        [XmlAttribute("JamTimeDelay")]
        [DefaultValue(null)]
        public string JamTimeDelay
        {
            get { return jamTimeDelay; }
            set { jamTimeDelay = value; }
        }
    
        [XmlAttribute("JamTrip")]
        [DefaultValue(null)]
        public string JamTrip
        {
            get { return jamTrip; }
            set { jamTrip = value; }
        }
    
        [XmlAttribute("JamTripRange")]
        [DefaultValue(null)]
        public string JamTripRange
        {
            get { return jamTripRange; }
            set { jamTripRange = value; }
        }
    
        [XmlAttribute("LoadGID")]
        [DefaultValue(null)]
        public string LoadGID
        {
            get { return loadGID; }
            set { loadGID = value; }
        }
    
        [XmlAttribute("LoadIID")]
        [DefaultValue(null)]
        public string LoadIID
        {
            get { return loadIID; }
            set { loadIID = value; }
        }
    
        [XmlAttribute("OLR_K_Dial")]
        [DefaultValue(null)]
        public string OLR_K_Dial
        {
            get { return oLR_K_Dial; }
            set { oLR_K_Dial = value; }
        }
    
        [XmlAttribute("OLRTimeDial")]
        [DefaultValue(null)]
        public string OLRTimeDial
        {
            get { return oLRTimeDial; }
            set { oLRTimeDial = value; }
        }
    
        /// <summary>
        /// This is the only property with a non-null starting value. Since "0" does not equal the
        /// declared default of null, a freshly constructed heater writes OverloadType="0" even if
        /// no caller set it. Assigning null removes the attribute from the output.
        /// </summary>
        [XmlAttribute("OverloadType")]
        [DefaultValue(null)]
        public string OverloadType
        {
            get { return overloadType; }
            set { overloadType = value; }
        }
    
        /// <summary>
        /// PLCAmp, PLCPercent and PreLoadCurrent are separate strings. Setting one does not derive
        /// or update the others, so keeping them consistent is up to whoever assigns them.
        /// </summary>
        [XmlAttribute("PLCAmp")]
        [DefaultValue(null)]
        public string PLCAmp
        {
            get { return pLCAmp; }
            set { pLCAmp = value; }
        }
    
        [XmlAttribute("PLCPercent")]
        [DefaultValue(null)]
        public string PLCPercent
        {
            get { return pLCPercent; }
            set { pLCPercent = value; }
        }
    
        [XmlAttribute("PreLoadCurrent")]
        [DefaultValue(null)]
        public string PreLoadCurrent
        {
            get { return preLoadCurrent; }
            set { preLoadCurrent = value; }
        }
    
        /// <summary>
        /// The unit tag is metadata on the property, readable through reflection. The setter still
        /// stores raw text, so a value such as "0.25" carries no unit in the string itself.
        /// </summary>
        [XmlAttribute("Resistance")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
        
        public string Resistance
        {
            get { return resistance; }
            set { resistance = value; }
        }
    
        [XmlAttribute("Thermal")]
        [DefaultValue(null)]
        public string Thermal
        {
            get { return thermal; }
            set { thermal = value; }
        }
    
        /// <summary>
        /// Tagged with the current unit "A" as metadata. The stored value is still a plain string,
        /// with no conversion on get or set.
        /// </summary>
        [XmlAttribute("ThermalTrip")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public string ThermalTrip
        {
            get { return thermalTrip; }
            set { thermalTrip = value; }
        }
    
        [XmlAttribute("ThermalTripRange")]
        [DefaultValue(null)]
        public string ThermalTripRange
        {
            get { return thermalTripRange; }
            set { thermalTripRange = value; }
        }
    
        [XmlAttribute("ThermalType")]
        [DefaultValue(null)]
        public string ThermalType
        {
            get { return thermalType; }
            set { thermalType = value; }
        }
    
        [XmlAttribute("UserDefinedLRC")]
        [DefaultValue(null)]
        public string UserDefinedLRC
        {
            get { return userDefinedLRC; }
            set { userDefinedLRC = value; }
        }
    
        [XmlAttribute("UserDefinedValue")]
        [DefaultValue(null)]
        public string UserDefinedValue
        {
            get { return userDefinedValue; }
            set { userDefinedValue = value; }
        }
    
        [XmlAttribute("CurveType")]
        [DefaultValue(null)]
        public string CurveType
        {
            get { return curveType; }
            set { curveType = value; }
        }
    
        [XmlAttribute("Manufacturer")]
        [DefaultValue(null)]
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
    
        [XmlAttribute("Model")]
        [DefaultValue(null)]
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
    
        /// <summary>
        /// Alias attaches a second, space-separated name, while the XML attribute stays
        /// "EquipmentName". Code that looks members up by one of the names will not find them by
        /// the other.
        /// </summary>
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        [Alias("Equipment Name")]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }
    
        /// <summary>
        /// Tagged with the voltage unit "kV". Like the other unit tags, this does not change what
        /// the setter stores.
        /// </summary>
        [XmlAttribute("BasekV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string BasekV
        {
            get { return basekV; }
            set { basekV = value; }
        }
    
        /// <summary>
        /// FaultArrow3Phase and its Min, LG and LGMin siblings are independent fields. Setting one
        /// never changes another, so a value and its Min counterpart can disagree unless the caller
        /// keeps them in step.
        /// </summary>
        [XmlAttribute("FaultArrow3Phase")]
        [DefaultValue(null)]
        public string FaultArrow3Phase
        {
            get { return faultArrow3Phase; }
            set { faultArrow3Phase = value; }
        }
    
        [XmlAttribute("FaultArrow3PhaseMin")]
        [DefaultValue(null)]
        public string FaultArrow3PhaseMin
        {
            get { return faultArrow3PhaseMin; }
            set { faultArrow3PhaseMin = value; }
        }
    
        [XmlAttribute("FaultArrowLG")]
        [DefaultValue(null)]
        public string FaultArrowLG
        {
            get { return faultArrowLG; }
            set { faultArrowLG = value; }
        }
    
        [XmlAttribute("FaultArrowLGMin")]
        [DefaultValue(null)]
        public string FaultArrowLGMin
        {
            get { return faultArrowLGMin; }
            set { faultArrowLGMin = value; }
        }
    
        [XmlAttribute("SymRMS")]
        [DefaultValue(null)]
        public string SymRMS
        {
            get { return symRMS; }
            set { symRMS = value; }
        }
    
        [XmlAttribute("TotalAsym3PhasekA")]
        [DefaultValue(null)]
        public string TotalAsym3PhasekA
        {
            get { return totalAsym3PhasekA; }
            set { totalAsym3PhasekA = value; }
        }
    
        [XmlAttribute("TotalAsymLGkA")]
        [DefaultValue(null)]
        public string TotalAsymLGkA
        {
            get { return totalAsymLGkA; }
            set { totalAsymLGkA = value; }
        }
    
        /// <summary>
        /// No relation is enforced between the symmetric and asymmetric values or between the
        /// 3-phase and LG ones. Each is written and read as its own attribute.
        /// </summary>
        [XmlAttribute("TotalSym3PhasekA")]
        [DefaultValue(null)]
        public string TotalSym3PhasekA
        {
            get { return totalSym3PhasekA; }
            set { totalSym3PhasekA = value; }
        }
    
        [XmlAttribute("TotalSym3PhasekAMin")]
        [DefaultValue(null)]
        public string TotalSym3PhasekAMin
        {
            get { return totalSym3PhasekAMin; }
            set { totalSym3PhasekAMin = value; }
        }
    
        [XmlAttribute("TotalSymLGkA")]
        [DefaultValue(null)]
        public string TotalSymLGkA
        {
            get { return totalSymLGkA; }
            set { totalSymLGkA = value; }
        }
    
        [XmlAttribute("TotalSymLGkAMin")]
        [DefaultValue(null)]
        public string TotalSymLGkAMin
        {
            get { return totalSymLGkAMin; }
            set { totalSymLGkAMin = value; }
        }
    
        /// <summary>
        /// The UD values are stored separately from BasekV and the Total* figures. Nothing here
        /// copies or compares them, so both sets can be present at once.
        /// </summary>
        [XmlAttribute("UDBasekVMin")]
        [DefaultValue(null)]
        public string UDBasekVMin
        {
            get { return uDBasekVMin; }
            set { uDBasekVMin = value; }
        }
    
        [XmlAttribute("UDGroundkA")]
        [DefaultValue(null)]
        public string UDGroundkA
        {
            get { return uDGroundkA; }
            set { uDGroundkA = value; }
        }
    
        [XmlAttribute("UDGroundkAMin")]
        [DefaultValue(null)]
        public string UDGroundkAMin
        {
            get { return uDGroundkAMin; }
            set { uDGroundkAMin = value; }
        }
    
        [XmlAttribute("UDPhasekA")]
        [DefaultValue(null)]
        public string UDPhasekA
        {
            get { return uDPhasekA; }
            set { uDPhasekA = value; }
        }
    
        [XmlAttribute("UDPhasekAMin")]
        [DefaultValue(null)]
        public string UDPhasekAMin
        {
            get { return uDPhasekAMin; }
            set { uDPhasekAMin = value; }
        }
    
        [XmlAttribute("LibHeaderData")]
        [DefaultValue(null)]
        public string LibHeaderData
        {
            get { return libHeaderData; }
            set { libHeaderData = value; }
        }
    
        [XmlAttribute("PinSCkA")]
        [DefaultValue(null)]
        public string PinSCkA
        {
            get { return pinSCkA; }
            set { pinSCkA = value; }
        }
    
        [XmlAttribute("ReferencekVMelnetor")]
        [DefaultValue(null)]
        public string ReferencekVMelnetor
        {
            get { return referencekVMelnetor; }
            set { referencekVMelnetor = value; }
        }
    
        /// <summary>
        /// The order of attributes on a member has no effect. Listing the unit tag before
        /// DefaultValue behaves the same as the order used on BasekV.
        /// </summary>
        [XmlAttribute("UDBasekV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string UDBasekV
        {
            get { return uDBasekV; }
            set { uDBasekV = value; }
        }
    
        [XmlAttribute("SystemCalculated")]
        [DefaultValue(null)]
        public string SystemCalculated
        {
            get { return systemCalculated; }
            set { systemCalculated = value; }
        }
    
        /// <summary>
        /// The alias text here differs from the property name by more than spacing. A lookup by
        /// alias must use "Impedance Tolerance", not "Tolerance".
        /// </summary>
        [XmlAttribute("Tolerance")]
        [DefaultValue(null)]
        [Alias("Impedance Tolerance")]
        public string Tolerance
        {
            get { return tolerance; }
            set { tolerance = value; }
        }
    
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }
    
        /// <summary>
        /// CheckedTime is held as text, not a DateTime. No culture formatting is applied on write
        /// or parsing on read, so the string round-trips unchanged.
        /// </summary>
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }
    
        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }
    
        [XmlAttribute("DeviceDBGID")]
        [DefaultValue(null)]
        public string DeviceDBGID
        {
            get { return deviceDBGID; }
            set { deviceDBGID = value; }
        }
    
        [XmlAttribute("DeviceDBIID")]
        [DefaultValue(null)]
        public string DeviceDBIID
        {
            get { return deviceDBIID; }
            set { deviceDBIID = value; }
        }
    
        [XmlAttribute("DeviceTypeGID")]
        [DefaultValue(null)]
        public string DeviceTypeGID
        {
            get { return deviceTypeGID; }
            set { deviceTypeGID = value; }
        }
    
        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }
    
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }
    
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
    
        [XmlAttribute("PreloadingAccel")]
        [DefaultValue(null)]
        public string PreloadingAccel
        {
            get { return preloadingAccel; }
            set { preloadingAccel = value; }
        }
    
        [XmlAttribute("PreloadingRangeAccel")]
        [DefaultValue(null)]
        public string PreloadingRangeAccel
        {
            get { return preloadingRangeAccel; }
            set { preloadingRangeAccel = value; }
        }
    
        [XmlAttribute("PreloadingRangeThermal")]
        [DefaultValue(null)]
        public string PreloadingRangeThermal
        {
            get { return preloadingRangeThermal; }
            set { preloadingRangeThermal = value; }
        }
    
        [XmlAttribute("PreloadingThermal")]
        [DefaultValue(null)]
        public string PreloadingThermal
        {
            get { return preloadingThermal; }
            set { preloadingThermal = value; }
        }
    
        /// <summary>
        /// PurchasingDate is likewise a string. Any date format, or none, is kept exactly as
        /// assigned.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }
    
        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }
    
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }
    
        [XmlAttribute("UserDefined")]
        [DefaultValue(null)]
        public string UserDefined
        {
            get { return userDefined; }
            set { userDefined = value; }
        }
    
        [XmlAttribute("UserDefinedFLA")]
        [DefaultValue(null)]
        public string UserDefinedFLA
        {
            get { return userDefinedFLA; }
            set { userDefinedFLA = value; }
        }
    
        /// <summary>
        /// This is the last serialized property. A new setting needs its own field, an attribute
        /// name unique across this type and its base, and a public setter. XmlSerializer throws
        /// InvalidOperationException when building a serializer for a type with two members mapped
        /// to the same attribute name.
        /// </summary>
        [XmlAttribute("UserDefinedSF")]
        [DefaultValue(null)]
        public string UserDefinedSF
        {
            get { return userDefinedSF; }
            set { userDefinedSF = value; }
        }
    
        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and calls it before applying
        /// attributes, so the assignments act as defaults. XML without an OverloadType attribute
        /// yields "0", while OverloadType="3" replaces it.
        /// </summary>
        public OverloadHeater()
        {
            OverloadType = "0";
            // This runs after the ProtectiveDevice constructor has finished, so these values
            // replace anything the base assigns to isPD and numOfPins. Deserialization can then
            // overwrite them again only if the base exposes them as public serializable members.
            isPD = true;
            numOfPins = 2;
        }
    }
}
