using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using TalviRix;

namespace TalviRix
{
    /// <summary>
    /// Control the properies of the DC Circuit Breaker
    /// </summary>
    public class DCCircuitBreaker : DCProtectiveDevice
    {
        #region -- Define local Fields --

        /// <summary>
        /// No field has an initializer, so each setting is null until it is set or read from XML. A
        /// missing attribute in a saved file simply leaves it null.
        /// </summary>
        private string amp;

        private string sckA;

        private string electroMechInst;

        private string electroMechInstPickup;

        private string electroMechInstPickup_Label;

        private string electroMechLT;

        private string electroMechLTBand;

        private string electroMechLTBand_Label;

        private string electroMechLTPickup;

        private string electroMechLTPickup_Label;

        private string electroMechST;

        private string electroMechSTBand;

        private string electroMechSTBand_Label;

        private string electroMechSTHBand;

        private string electroMechSTHBand_Label;

        private string electroMechSTPickup;

        private string electroMechSTPickup_Label;

        private string fused;

        private string iecMaxV;

        private string iecServiceBreaking;

        private string iecMfr;

        private string iecModel;

        private string limiter;

        private string mcpPickup;

        private string mcpPickup_Label;

        private string mcpPickupRange;

        private string sstGrd;

        private string sstGrdBand;

        private string sstGrdBand_Label;

        private string sstGrdI2t;

        private string sstGrdPickup;

        private string sstGrdPickup_Label;

        private string sstGrdPickup_Tag;

        private string sstPhInst;

        private string sstPhInstPickup;

        private string sstPhInstPickup_Label;

        private string sstPhLT;

        private string sstPhLTBand;

        private string sstPhLTBand_Label;

        private string sstPhLTPickup;

        private string sstPhLTPickup_Label;

        private string sstPhST;

        private string sstPhSTBand;

        private string sstPhSTBand_Label;

        private string sstPhSTI2t;

        private string sstPhSTPickup;

        private string sstPhSTPickup_Label;

        private string sstRatingPlug;

        private string thermalMagGrdPickup;

        private string thermalMagGrdTimeDelay;

        private string thermalMagMagTrip;

        private string thermalMagMagTrip_Label;

        private string thermalMagThermalTrip;

        private string tripDeviceModel;

        private string tripDeviceSizeID;

        private string tripDeviceTypeName;

        private string typeOfBreaker;

        private string unitLength;

        private string noOfLoads;

        private string equipmentName;

        private string electricalStandard;

        private string fromBus;

        private string toBus;

        private string sizeID;

        private string baseV;

        private string cBTripDeviceState;

        private string checkedBy;

        private string checkedTime;

        private string dataRevs;

        private string failureRate;

        private string faultArrow;

        private string iecLibAccess;

        private string issue;

        private string libAccess;

        private string libHeaderData;

        private string libRating;

        private string libSource;

        private string libType;

        private string loadSector;

        private string locked;

        private string mfr;

        private string mFRName;

        private string model;

        private string mTTR;

        private string oneLineDWG;

        private string outageRate;

        private string outageTime;

        private string permFailureRate;

        private string pinSCkA;

        private string purchasingDate;

        private string referenceDWG;

        private string replaceTime;

        private string revision;

        private string spareAvail;

        private string sstGrdBand_Tag;

        private string sstGrdCurve_Name;

        private string sstGrdCurve_Tag;

        private string sstGrdPickupLib;

        private string sstGrdUnit;

        private string sstMaintenanceGrd;

        private string sstMaintenanceGrdPickup;

        private string sstMaintenanceGrdPickup_Label;

        private string sstMaintenanceGrdPickup_Tag;

        private string sstMaintenanceGrdPickupLib;

        private string sstMaintenanceGrdPkUpUnit;

        private string sstMaintenancePh;

        private string sstMaintenancePhPickup;

        private string sstMaintenancePhPickup_Label;

        private string sstMaintenancePhPickup_Tag;

        private string sstMaintenancePhPickupLib;

        private string sstMaintenancePhPkUpUnit;

        private string sstPhInstOverride;

        private string sstPhInstPickup_Tag;

        private string sstPhInstPickupLib;

        private string sstPhInstUnit;

        private string sstPhLTBand_Tag;

        private string sstPhLTCurve_Name;

        private string sstPhLTCurve_Tag;

        private string sstPhLTPickup_Tag;

        private string sstPhLTPickupLib;

        private string sstPhLTUnit;

        private string sstPhSTBand_Tag;

        private string sstPhSTCurve_Name;

        private string sstPhSTCurve_Tag;

        private string sstPhSTPickup_Tag;

        private string sstPhSTPickupLib;

        private string sstPhSTUnit;

        private string switchTime;

        private string systemCalculated;

        private string totalFaultkA;

        private string tripDeviceMFR;

        private string uDBaseV;

        private string uDFaultkA;

        #endregion

        #region -- Properties --

        /// <summary>
        /// Amp rating of the device
        /// </summary>
        [NorritixCurrentUnit("A")]
        [XmlAttribute("Amp"), DefaultValue(null)]
        public string Amp
        {
            // Every setting is kept as raw text and nothing here parses it. A number with a unit
            // or a display alias stays a string, and callers must parse it and deal with empty or
            // malformed text themselves.
            get { return amp; }
            // The setter stores the value as given, with no check, trimming or unit conversion.
            // With DefaultValue(null), a null value leaves the "Amp" attribute out of the XML. An
            // empty string still writes Amp="", so null and empty do not round-trip the same.
            set { amp = value; }
        }
        /// <summary>
        /// Short circuit current of the device
        /// </summary>
         [NorritixCurrentUnit("kA")]
        [XmlAttribute("SckA"), DefaultValue(null)]
        public string SckA
        {
            // The kA marker on this property only labels the text. The stored string is never
            // scaled, so a value such as "25" is kept exactly as "25".
            get { return sckA; }
            // The setter does no conversion between A and kA. Whatever the caller passes is what
            // gets written back to the "SckA" attribute.
            set { sckA = value; }
        }
        /// <summary>
        /// ElectroMech Inst of the device
        /// </summary>
        [XmlAttribute("ElectroMechInst"), DefaultValue(null)]
        public string ElectroMechInst
        {
            get { return electroMechInst; }
            set { electroMechInst = value; }
        }
        /// <summary>
        /// ElectroMech Inst Pickup of the device
        /// </summary>
        [XmlAttribute("ElectroMechInstPickup"), DefaultValue(null)]
        public string ElectroMechInstPickup
        {
            get { return electroMechInstPickup; }
            set { electroMechInstPickup = value; }
        }
        /// <summary>
        /// ElectroMech Inst Pickup_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechInstPickup_Label"), DefaultValue(null)]
        public string ElectroMechInstPickup_Label
        {
            get { return electroMechInstPickup_Label; }
            set { electroMechInstPickup_Label = value; }
        }
        /// <summary>
        /// ElectroMech LT of the device
        /// </summary>
        [XmlAttribute("ElectroMechLT"), DefaultValue(null)]
        public string ElectroMechLT
        {
            get { return electroMechLT; }
            set { electroMechLT = value; }
        }
        /// <summary>
        /// ElectroMech LTBand of the device
        /// </summary>
        [XmlAttribute("ElectroMechLTBand"), DefaultValue(null)]
        public string ElectroMechLTBand
        {
            get { return electroMechLTBand; }
            set { electroMechLTBand = value; }
        }
        /// <summary>
        /// ElectroMech LTBand_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechLTBand_Label"), DefaultValue(null)]
        public string ElectroMechLTBand_Label
        {
            get { return electroMechLTBand_Label; }
            set { electroMechLTBand_Label = value; }
        }
        /// <summary>
        /// ElectroMech LTPickup of the device
        /// </summary>
        [XmlAttribute("ElectroMechLTPickup"), DefaultValue(null)]
        public string ElectroMechLTPickup
        {
            get { return electroMechLTPickup; }
            set { electroMechLTPickup = value; }
        }
        /// <summary>
        /// ElectroMech LTPickup_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechLTPickup_Label"), DefaultValue(null)]
        public string ElectroMechLTPickup_Label
        {
            get { return electroMechLTPickup_Label; }
            set { electroMechLTPickup_Label = value; }
        }
        /// <summary>
        /// ElectroMech ST of the device
        /// </summary>
        [XmlAttribute("ElectroMechST"), DefaultValue(null)]
        public string ElectroMechST
        {
            get { return electroMechST; }
            set { electroMechST = value; }
        }
        /// <summary>
        /// ElectroMech STBand of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTBand"), DefaultValue(null)]
        public string ElectroMechSTBand
        {
            get { return electroMechSTBand; }
            set { electroMechSTBand = value; }
        }
        /// <summary>
        /// ElectroMech STBand_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTBand_Label"), DefaultValue(null)]
        public string ElectroMechSTBand_Label
        {
            get { return electroMechSTBand_Label; }
            set { electroMechSTBand_Label = value; }
        }
        /// <summary>
        /// ElectroMech STHBand of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTHBand"), DefaultValue(null)]
        public string ElectroMechSTHBand
        {
            get { return electroMechSTHBand; }
            set { electroMechSTHBand = value; }
        }
        /// <summary>
        /// ElectroMech STHBand_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTHBand_Label"), DefaultValue(null)]
        public string ElectroMechSTHBand_Label
        {
            get { return electroMechSTHBand_Label; }
            set { electroMechSTHBand_Label = value; }
        }
        /// <summary>
        /// ElectroMech STPickup of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTPickup"), DefaultValue(null)]
        public string ElectroMechSTPickup
        {
            get { return electroMechSTPickup; }
            set { electroMechSTPickup = value; }
        }
        /// <summary>
        /// ElectroMech STPickup_Label of the device
        /// </summary>
        [XmlAttribute("ElectroMechSTPickup_Label"), DefaultValue(null)]
        public string ElectroMechSTPickup_Label
        {
            get { return electroMechSTPickup_Label; }
            set { electroMechSTPickup_Label = value; }
        }
        /// <summary>
        /// Fused of the device
        /// </summary>
        [XmlAttribute("Fused"), DefaultValue(null)]
        public string Fused
        {
            // Fused is text as well. Any yes/no meaning has to be parsed by whoever reads it.
            get { return fused; }
            set { fused = value; }
        }
        /// <summary>
        /// IecMaxV of the device
        /// </summary>
        [NorritixVoltageUnit("V")]
        [XmlAttribute("IecMaxV"), DefaultValue(null)]
        public string IecMaxV
        {
            // IecMaxV is tagged in volts and, like every other value here, is stored unchecked as
            // text.
            get { return iecMaxV; }
            set { iecMaxV = value; }
        }
        /// <summary>
        /// IecServiceBreaking of the device
        /// </summary>
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("IecServiceBreaking"), DefaultValue(null)]
        public string IecServiceBreaking
        {
            // IecServiceBreaking is tagged in kA. The string is written back as given.
            get { return iecServiceBreaking; }
            set { iecServiceBreaking = value; }
        }
        /// <summary>
        /// IecMfr of the device
        /// </summary>
        [XmlAttribute("IecMfr"), DefaultValue(null)]
        public string IecMfr
        {
            // The IEC manufacturer and model sit apart from Mfr and Model. Both sets are saved.
            get { return iecMfr; }
            set { iecMfr = value; }
        }
        /// <summary>
        /// IecModel of the device
        /// </summary>
        [XmlAttribute("IecModel"), DefaultValue(null)]
        public string IecModel
        {
            get { return iecModel; }
            set { iecModel = value; }
        }
        /// <summary>
        /// Limiter of the device
        /// </summary>
        [XmlAttribute("Limiter"), DefaultValue(null)]
        public string Limiter
        {
            // Limiter is stored as text, with the same parsing burden as Fused.
            get { return limiter; }
            set { limiter = value; }
        }
        /// <summary>
        /// McpPickup of the device
        /// </summary>
        [XmlAttribute("McpPickup"), DefaultValue(null)]
        public string McpPickup
        {
            get { return mcpPickup; }
            set { mcpPickup = value; }
        }
        /// <summary>
        /// McpPickup_Label of the device
        /// </summary>
        [XmlAttribute("McpPickup_Label"), DefaultValue(null)]
        public string McpPickup_Label
        {
            get { return mcpPickup_Label; }
            set { mcpPickup_Label = value; }
        }
        /// <summary>
        /// McpPickupRange of the device
        /// </summary>
        [XmlAttribute("McpPickupRange"), DefaultValue(null)]
        public string McpPickupRange
        {
            get { return mcpPickupRange; }
            // McpPickupRange is independent of McpPickup. A pickup outside the range is not
            // rejected here.
            set { mcpPickupRange = value; }
        }
        /// <summary>
        /// SstGrd of the device
        /// </summary>
        [XmlAttribute("SstGrd"), DefaultValue(null)]
        public string SstGrd
        {
            get { return sstGrd; }
            set { sstGrd = value; }
        }
        /// <summary>
        /// SstGrdBand of the device
        /// </summary>
        [XmlAttribute("SstGrdBand"), DefaultValue(null)]
        public string SstGrdBand
        {
            get { return sstGrdBand; }
            set { sstGrdBand = value; }
        }
        /// <summary>
        /// SstGrdBand_Label of the device
        /// </summary>
        [XmlAttribute("SstGrdBand_Label"), DefaultValue(null)]
        public string SstGrdBand_Label
        {
            get { return sstGrdBand_Label; }
            set { sstGrdBand_Label = value; }
        }
        /// <summary>
        /// SstGrdI2t of the device
        /// </summary>
        [XmlAttribute("SstGrdI2t"), DefaultValue(null)]
        public string SstGrdI2t
        {
            get { return sstGrdI2t; }
            set { sstGrdI2t = value; }
        }
        /// <summary>
        /// SstGrdPickup of the device
        /// </summary>
        [XmlAttribute("SstGrdPickup"), DefaultValue(null)]
        public string SstGrdPickup
        {
            get { return sstGrdPickup; }
            set { sstGrdPickup = value; }
        }
        /// <summary>
        /// SstGrdPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstGrdPickup_Label"), DefaultValue(null)]
        public string SstGrdPickup_Label
        {
            get { return sstGrdPickup_Label; }
            // The label is saved as its own attribute. It can fall out of step with SstGrdPickup
            // if only one of them is edited.
            set { sstGrdPickup_Label = value; }
        }
        /// <summary>
        /// SstGrdPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstGrdPickup_Tag"), DefaultValue(null)]
        public string SstGrdPickup_Tag
        {
            // The _Label and _Tag companions of each pickup or band are separate attributes.
            // Setting a value does not update its label or tag, so a caller that changes one must
            // change the others itself.
            get { return sstGrdPickup_Tag; }
            set { sstGrdPickup_Tag = value; }
        }
        /// <summary>
        /// SstPhInst of the device
        /// </summary>
        [XmlAttribute("SstPhInst"), DefaultValue(null)]
        public string SstPhInst
        {
            get { return sstPhInst; }
            set { sstPhInst = value; }
        }
        /// <summary>
        /// SstPhInstPickup of the device
        /// </summary>
        [XmlAttribute("SstPhInstPickup"), DefaultValue(null)]
        public string SstPhInstPickup
        {
            get { return sstPhInstPickup; }
            set { sstPhInstPickup = value; }
        }
        /// <summary>
        /// SstPhInstPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstPhInstPickup_Label"), DefaultValue(null)]
        public string SstPhInstPickup_Label
        {
            get { return sstPhInstPickup_Label; }
            set { sstPhInstPickup_Label = value; }
        }
        /// <summary>
        /// SstPhLT of the device
        /// </summary>
        [XmlAttribute("SstPhLT"), DefaultValue(null)]
        public string SstPhLT
        {
            get { return sstPhLT; }
            set { sstPhLT = value; }
        }
        /// <summary>
        /// SstPhLTBand of the device
        /// </summary>
        [XmlAttribute("SstPhLTBand"), DefaultValue(null)]
        public string SstPhLTBand
        {
            get { return sstPhLTBand; }
            set { sstPhLTBand = value; }
        }
        /// <summary>
        /// SstPhLTBand_Label of the device
        /// </summary>
        [XmlAttribute("SstPhLTBand_Label"), DefaultValue(null)]
        public string SstPhLTBand_Label
        {
            get { return sstPhLTBand_Label; }
            set { sstPhLTBand_Label = value; }
        }
        /// <summary>
        /// SstPhLTPickup of the device
        /// </summary>
        [XmlAttribute("SstPhLTPickup"), DefaultValue(null)]
        public string SstPhLTPickup
        {
            get { return sstPhLTPickup; }
            set { sstPhLTPickup = value; }
        }
        /// <summary>
        /// SstPhLTPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstPhLTPickup_Label"), DefaultValue(null)]
        public string SstPhLTPickup_Label
        {
            get { return sstPhLTPickup_Label; }
            set { sstPhLTPickup_Label = value; }
        }
        /// <summary>
        /// SstPhST of the device
        /// </summary>
        [XmlAttribute("SstPhST"), DefaultValue(null)]
        public string SstPhST
        {
            get { return sstPhST; }
            set { sstPhST = value; }
        }
        /// <summary>
        /// SstPhSTBand of the device
        /// </summary>
        [XmlAttribute("SstPhSTBand"), DefaultValue(null)]
        public string SstPhSTBand
        {
            get { return sstPhSTBand; }
            set { sstPhSTBand = value; }
        }
        /// <summary>
        /// SstPhSTBand_Label of the device
        /// </summary>
        [XmlAttribute("SstPhSTBand_Label"), DefaultValue(null)]
        public string SstPhSTBand_Label
        {
            get { return sstPhSTBand_Label; }
            set { sstPhSTBand_Label = value; }
        }
        /// <summary>
        /// SstPhSTI2t of the device
        /// </summary>
        [XmlAttribute("SstPhSTI2t"), DefaultValue(null)]
        public string SstPhSTI2t
        {
            get { return sstPhSTI2t; }
            set { sstPhSTI2t = value; }
        }
        /// <summary>
        /// SstPhSTPickup of the device
        /// </summary>
        [XmlAttribute("SstPhSTPickup"), DefaultValue(null)]
        public string SstPhSTPickup
        {
            get { return sstPhSTPickup; }
            set { sstPhSTPickup = value; }
        }
        /// <summary>
        /// SstPhSTPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstPhSTPickup_Label"), DefaultValue(null)]
        public string SstPhSTPickup_Label
        {
            get { return sstPhSTPickup_Label; }
            set { sstPhSTPickup_Label = value; }
        }
        /// <summary>
        /// SstRatingPlug of the device
        /// </summary>
        [XmlAttribute("SstRatingPlug"), DefaultValue(null)]
        public string SstRatingPlug
        {
            get { return sstRatingPlug; }
            // SstRatingPlug is not checked against Amp or any pickup value.
            set { sstRatingPlug = value; }
        }
        /// <summary>
        /// ThermalMagGrdPickup of the device
        /// </summary>
        [XmlAttribute("ThermalMagGrdPickup"), DefaultValue(null)]
        public string ThermalMagGrdPickup
        {
            get { return thermalMagGrdPickup; }
            set { thermalMagGrdPickup = value; }
        }
        /// <summary>
        /// ThermalMagGrdTimeDelay of the device
        /// </summary>
        [XmlAttribute("ThermalMagGrdTimeDelay"), DefaultValue(null)]
        public string ThermalMagGrdTimeDelay
        {
            get { return thermalMagGrdTimeDelay; }
            set { thermalMagGrdTimeDelay = value; }
        }
        /// <summary>
        /// ThermalMagMagTrip of the device
        /// </summary>
        [XmlAttribute("ThermalMagMagTrip"), DefaultValue(null)]
        public string ThermalMagMagTrip
        {
            get { return thermalMagMagTrip; }
            set { thermalMagMagTrip = value; }
        }
        /// <summary>
        /// ThermalMagMagTrip_Label of the device
        /// </summary>
        [XmlAttribute("ThermalMagMagTrip_Label"), DefaultValue(null)]
        public string ThermalMagMagTrip_Label
        {
            get { return thermalMagMagTrip_Label; }
            set { thermalMagMagTrip_Label = value; }
        }
        /// <summary>
        /// ThermalMagThermalTrip of the device
        /// </summary>
        [XmlAttribute("ThermalMagThermalTrip"), DefaultValue(null)]
        public string ThermalMagThermalTrip
        {
            get { return thermalMagThermalTrip; }
            set { thermalMagThermalTrip = value; }
        }
        /// <summary>
        /// TripDeviceModel of the device
        /// </summary>
        [XmlAttribute("TripDeviceModel"), DefaultValue(null)]
        public string TripDeviceModel
        {
            get { return tripDeviceModel; }
            set { tripDeviceModel = value; }
        }
        /// <summary>
        /// TripDeviceSizeID of the device
        /// </summary>
        [XmlAttribute("TripDeviceSizeID"), DefaultValue(null)]
        public string TripDeviceSizeID
        {
            // TripDeviceSizeID is separate from SizeID. Changing one leaves the other untouched.
            get { return tripDeviceSizeID; }
            set { tripDeviceSizeID = value; }
        }
        /// <summary>
        /// TripDeviceTypeName of the device
        /// </summary>
        [XmlAttribute("TripDeviceTypeName"), DefaultValue(null)]
        public string TripDeviceTypeName
        {
            get { return tripDeviceTypeName; }
            set { tripDeviceTypeName = value; }
        }
        /// <summary>
        /// TypeOfBreaker of the device
        /// </summary>
        [XmlAttribute("TypeOfBreaker"), DefaultValue(null)]
        public string TypeOfBreaker
        {
            get { return typeOfBreaker; }
            set { typeOfBreaker = value; }
        }
        /// <summary>
        /// UnitLength of the device
        /// </summary>
        [XmlAttribute("UnitLength"), DefaultValue(null)]
        public string UnitLength
        {
            // UnitLength is text with no unit attached.
            get { return unitLength; }
            set { unitLength = value; }
        }
        /// <summary>
        /// NoOfLoads of the device
        /// </summary>
        [XmlAttribute("NoOfLoads"), DefaultValue(null)]
        public string NoOfLoads
        {
            // NoOfLoads is text, not a count, so zero, negative or non-numeric text is accepted.
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }
        /// <summary>
        /// EquipmentName of the device
        /// </summary>
        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName"), DefaultValue(null)]
        public string EquipmentName
        {
            // The Alias attribute gives a display name with a space, "Equipment Name", but the XML
            // still uses "EquipmentName". Changing either name alone leaves the other as it is.
            get { return equipmentName; }
            set { equipmentName = value; }
        }
        /// <summary>
        /// ElectricalStandard of the device
        /// </summary>
        [XmlAttribute("ElectricalStandard"), DefaultValue(null)]
        public string ElectricalStandard
        {
            get { return electricalStandard; }
            set { electricalStandard = value; }
        }
        /// <summary>
        /// FromBus of the device
        /// </summary>
        [Alias("From Bus")]
        [XmlAttribute("FromBus"), DefaultValue(null)]
        public string FromBus
        {
            // FromBus holds the bus name as text, not a link to a bus object. Renaming a bus
            // elsewhere does not update this value.
            get { return fromBus; }
            set { fromBus = value; }
        }
        /// <summary>
        /// ToBus of the device
        /// </summary>
        [Alias("To Bus")]
        [XmlAttribute("ToBus"), DefaultValue(null)]
        public string ToBus
        {
            // ToBus is stored the same way as FromBus. Nothing here stops FromBus and ToBus from
            // being equal, null or empty.
            get { return toBus; }
            set { toBus = value; }
        }
        /// <summary>
        /// SizeID of the device
        /// </summary>
        [XmlAttribute("SizeID"), DefaultValue(null)]
        public string SizeID
        {
            // SizeID is independent of TripDeviceSizeID.
            get { return sizeID; }
            set { sizeID = value; }
        }
        /// <summary>
        /// BaseV of the device
        /// </summary>
        [NorritixVoltageUnit("V")]
        [XmlAttribute("BaseV"), DefaultValue(null)]
        public string BaseV
        {
            // BaseV is tagged in volts, but the text is stored as given. A value such as "125"
            // stays "125" with no unit check.
            get { return baseV; }
            set { baseV = value; }
        }
        /// <summary>
        /// CBTripDeviceState of the device
        /// </summary>
        [XmlAttribute("CBTripDeviceState"), DefaultValue(null)]
        public string CBTripDeviceState
        {
            // CBTripDeviceState is text, and its allowed values are not enforced here.
            get { return cBTripDeviceState; }
            set { cBTripDeviceState = value; }
        }
        /// <summary>
        /// LIBCheckedBy of the device
        /// </summary>
        [XmlAttribute("CheckedBy"), DefaultValue(null)]
        public string CheckedBy
        {
            // The XML attribute is "CheckedBy", not the LIB-prefixed name in the summary. Saved
            // files depend on the string in XmlAttribute, not on the summary or the property name.
            get { return checkedBy; }
            set { checkedBy = value; }
        }
        /// <summary>
        /// LIBCheckedTime of the device
        /// </summary>
        [XmlAttribute("CheckedTime"), DefaultValue(null)]
        public string CheckedTime
        {
            // CheckedTime is free text, so no date format is enforced when it is read or written.
            get { return checkedTime; }
            set { checkedTime = value; }
        }
        /// <summary>
        /// DataRevs of the device
        /// </summary>
        [XmlAttribute("DataRevs"), DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            // DataRevs is plain text and is not incremented on change.
            set { dataRevs = value; }
        }

        /// <summary>
        /// FailureRate of the device
        /// </summary>
        [XmlAttribute("FailureRate"), DefaultValue(null)]
        public string FailureRate
        {
            // FailureRate and the other reliability figures are strings. Any arithmetic on them
            // needs a parse that handles null and empty.
            get { return failureRate; }
            set { failureRate = value; }
        }
        /// <summary>
        /// FaultArrow of the device
        /// </summary>
        [XmlAttribute("FaultArrow"), DefaultValue(null)]
        public string FaultArrow
        {
            get { return faultArrow; }
            set { faultArrow = value; }
        }
        /// <summary>
        /// IecLibAccess of the device
        /// </summary>
        [XmlAttribute("IecLibAccess"), DefaultValue(null)]
        public string IecLibAccess
        {
            get { return iecLibAccess; }
            set { iecLibAccess = value; }
        }
        /// <summary>
        /// Issue of the device
        /// </summary>
        [XmlAttribute("Issue"), DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }
        /// <summary>
        /// LibAccess of the device
        /// </summary>
        [XmlAttribute("LibAccess"), DefaultValue(null)]
        public string LibAccess
        {
            get { return libAccess; }
            set { libAccess = value; }
        }
        /// <summary>
        /// LibHeaderData of the device
        /// </summary>
        [XmlAttribute("LibHeaderData"), DefaultValue(null)]
        public string LibHeaderData
        {
            // LibHeaderData is a single attribute string, so any structure inside it has to be
            // encoded and decoded by callers.
            get { return libHeaderData; }
            set { libHeaderData = value; }
        }
        /// <summary>
        /// LibRating of the device
        /// </summary>
        [XmlAttribute("LibRating"), DefaultValue(null)]
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }
        /// <summary>
        /// LibSource of the device
        /// </summary>
        [XmlAttribute("LibSource"), DefaultValue(null)]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }
        /// <summary>
        /// LibType of the device
        /// </summary>
        [XmlAttribute("LibType"), DefaultValue(null)]
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }
        /// <summary>
        /// LoadSector of the device
        /// </summary>
        [XmlAttribute("LoadSector"), DefaultValue(null)]
        public string LoadSector
        {
            get { return loadSector; }
            set { loadSector = value; }
        }
        /// <summary>
        /// Locked of the device
        /// </summary>
        [XmlAttribute("Locked"), DefaultValue(null)]
        public string Locked
        {
            // Locked is text, not a bool. Values such as "True", "true" or "1" are all kept as
            // written, and callers must agree on one form.
            get { return locked; }
            set { locked = value; }
        }
        /// <summary>
        /// Mfr of the device
        /// </summary>
        [XmlAttribute("Mfr"), DefaultValue(null)]
        public string Mfr
        {
            get { return mfr; }
            set { mfr = value; }
        }
        /// <summary>
        /// MFRName of the device
        /// </summary>
        [XmlAttribute("MFRName"), DefaultValue(null)]
        public string MFRName
        {
            // MFRName and Mfr are both stored, and the class does not keep them in agreement.
            get { return mFRName; }
            set { mFRName = value; }
        }
        /// <summary>
        /// Model of the device
        /// </summary>
        [XmlAttribute("Model"), DefaultValue(null)]
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        /// <summary>
        /// MTTR of the device
        /// </summary>
        [XmlAttribute("MTTR"), DefaultValue(null)]
        public string MTTR
        {
            // MTTR is stored as given, with no unit or range check.
            get { return mTTR; }
            set { mTTR = value; }
        }
        /// <summary>
        /// OneLineDWG of the device
        /// </summary>
        [XmlAttribute("OneLineDWG"), DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
        /// <summary>
        /// OutageRate of the device
        /// </summary>
        [XmlAttribute("OutageRate"), DefaultValue(null)]
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }
        /// <summary>
        /// OutageTime of the device
        /// </summary>
        [XmlAttribute("OutageTime"), DefaultValue(null)]
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }
        /// <summary>
        /// PermFailureRate of the device
        /// </summary>
        [XmlAttribute("PermFailureRate"), DefaultValue(null)]
        public string PermFailureRate
        {
            // PermFailureRate is kept apart from FailureRate. The class does not keep the two
            // consistent.
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }
        /// <summary>
        /// PinSCkA of the device
        /// </summary>
        [XmlAttribute("PinSCkA"), DefaultValue(null)]
        public string PinSCkA
        {
            get { return pinSCkA; }
            set { pinSCkA = value; }
        }
        /// <summary>
        /// PurchasingDate of the device
        /// </summary>
        [XmlAttribute("PurchasingDate"), DefaultValue(null)]
        public string PurchasingDate
        {
            // PurchasingDate is also plain text. Sorting or comparing it as a string does not
            // order dates in general.
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }
        /// <summary>
        /// ReferenceDWG of the device
        /// </summary>
        [XmlAttribute("ReferenceDWG"), DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }
        /// <summary>
        /// ReplaceTime of the device
        /// </summary>
        [XmlAttribute("ReplaceTime"), DefaultValue(null)]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }
        /// <summary>
        /// Revision of the device
        /// </summary>
        [XmlAttribute("Revision"), DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            // Revision, Issue and DataRevs are three distinct attributes, and none of them is set
            // automatically.
            set { revision = value; }
        }
        /// <summary>
        /// SpareAvail of the device
        /// </summary>
        [XmlAttribute("SpareAvail"), DefaultValue(null)]
        public string SpareAvail
        {
            // SpareAvail is text, so any boolean or count meaning is up to callers.
            get { return spareAvail; }
            set { spareAvail = value; }
        }
        /// <summary>
        /// SstGrdBand_Tag of the device
        /// </summary>
        [XmlAttribute("SstGrdBand_Tag"), DefaultValue(null)]
        public string SstGrdBand_Tag
        {
            get { return sstGrdBand_Tag; }
            set { sstGrdBand_Tag = value; }
        }
        /// <summary>
        /// SstGrdCurve_Name of the device
        /// </summary>
        [XmlAttribute("SstGrdCurve_Name"), DefaultValue(null)]
        public string SstGrdCurve_Name
        {
            get { return sstGrdCurve_Name; }
            set { sstGrdCurve_Name = value; }
        }
        /// <summary>
        /// SstGrdCurve_Tag of the device
        /// </summary>
        [XmlAttribute("SstGrdCurve_Tag"), DefaultValue(null)]
        public string SstGrdCurve_Tag
        {
            get { return sstGrdCurve_Tag; }
            set { sstGrdCurve_Tag = value; }
        }
        /// <summary>
        /// SstGrdPickupLib of the device
        /// </summary>
        [XmlAttribute("SstGrdPickupLib"), DefaultValue(null)]
        public string SstGrdPickupLib
        {
            // The Lib value is kept alongside the pickup rather than replacing it. Both are
            // written to XML independently.
            get { return sstGrdPickupLib; }
            set { sstGrdPickupLib = value; }
        }
        /// <summary>
        /// SstGrdUnit of the device
        /// </summary>
        [XmlAttribute("SstGrdUnit"), DefaultValue(null)]
        public string SstGrdUnit
        {
            // The unit is held as separate text. The pickup value is never converted when this
            // changes.
            get { return sstGrdUnit; }
            set { sstGrdUnit = value; }
        }
        /// <summary>
        /// SstMaintenanceGrd of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrd"), DefaultValue(null)]
        public string SstMaintenanceGrd
        {
            get { return sstMaintenanceGrd; }
            set { sstMaintenanceGrd = value; }
        }
        /// <summary>
        /// SstMaintenanceGrdPickup of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrdPickup"), DefaultValue(null)]
        public string SstMaintenanceGrdPickup
        {
            get { return sstMaintenanceGrdPickup; }
            set { sstMaintenanceGrdPickup = value; }
        }
        /// <summary>
        /// SstMaintenanceGrdPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrdPickup_Label"), DefaultValue(null)]
        public string SstMaintenanceGrdPickup_Label
        {
            get { return sstMaintenanceGrdPickup_Label; }
            set { sstMaintenanceGrdPickup_Label = value; }
        }
        /// <summary>
        /// SstMaintenanceGrdPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrdPickup_Tag"), DefaultValue(null)]
        public string SstMaintenanceGrdPickup_Tag
        {
            get { return sstMaintenanceGrdPickup_Tag; }
            set { sstMaintenanceGrdPickup_Tag = value; }
        }
        /// <summary>
        /// SstMaintenanceGrdPickupLib of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrdPickupLib"), DefaultValue(null)]
        public string SstMaintenanceGrdPickupLib
        {
            get { return sstMaintenanceGrdPickupLib; }
            set { sstMaintenanceGrdPickupLib = value; }
        }
        /// <summary>
        /// SstMaintenanceGrdPkUpUnit of the device
        /// </summary>
        [XmlAttribute("SstMaintenanceGrdPkUpUnit"), DefaultValue(null)]
        public string SstMaintenanceGrdPkUpUnit
        {
            // This unit name uses "PkUp", not "Pickup". It must match the XmlAttribute string
            // exactly, or saved files will not map to it.
            get { return sstMaintenanceGrdPkUpUnit; }
            set { sstMaintenanceGrdPkUpUnit = value; }
        }
        /// <summary>
        /// SstMaintenancePh of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePh"), DefaultValue(null)]
        public string SstMaintenancePh
        {
            get { return sstMaintenancePh; }
            set { sstMaintenancePh = value; }
        }
        /// <summary>
        /// SstMaintenancePhPickup of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePhPickup"), DefaultValue(null)]
        public string SstMaintenancePhPickup
        {
            get { return sstMaintenancePhPickup; }
            set { sstMaintenancePhPickup = value; }
        }
        /// <summary>
        /// SstMaintenancePhPickup_Label of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePhPickup_Label"), DefaultValue(null)]
        public string SstMaintenancePhPickup_Label
        {
            get { return sstMaintenancePhPickup_Label; }
            set { sstMaintenancePhPickup_Label = value; }
        }
        /// <summary>
        /// SstMaintenancePhPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePhPickup_Tag"), DefaultValue(null)]
        public string SstMaintenancePhPickup_Tag
        {
            get { return sstMaintenancePhPickup_Tag; }
            set { sstMaintenancePhPickup_Tag = value; }
        }
        /// <summary>
        /// SstMaintenancePhPickupLib of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePhPickupLib"), DefaultValue(null)]
        public string SstMaintenancePhPickupLib
        {
            get { return sstMaintenancePhPickupLib; }
            set { sstMaintenancePhPickupLib = value; }
        }
        /// <summary>
        /// SstMaintenancePhPkUpUnit of the device
        /// </summary>
        [XmlAttribute("SstMaintenancePhPkUpUnit"), DefaultValue(null)]
        public string SstMaintenancePhPkUpUnit
        {
            // The phase maintenance unit uses the same "PkUp" spelling as the ground one.
            get { return sstMaintenancePhPkUpUnit; }
            set { sstMaintenancePhPkUpUnit = value; }
        }
        /// <summary>
        /// SstPhInstOverride of the device
        /// </summary>
        [XmlAttribute("SstPhInstOverride"), DefaultValue(null)]
        public string SstPhInstOverride
        {
            // SstPhInstOverride is stored independently of SstPhInst and SstPhInstPickup. Nothing
            // here ties the three together.
            get { return sstPhInstOverride; }
            set { sstPhInstOverride = value; }
        }
        /// <summary>
        /// SstPhInstPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhInstPickup_Tag"), DefaultValue(null)]
        public string SstPhInstPickup_Tag
        {
            get { return sstPhInstPickup_Tag; }
            set { sstPhInstPickup_Tag = value; }
        }
        /// <summary>
        /// SstPhInstPickupLib of the device
        /// </summary>
        [XmlAttribute("SstPhInstPickupLib"), DefaultValue(null)]
        public string SstPhInstPickupLib
        {
            get { return sstPhInstPickupLib; }
            set { sstPhInstPickupLib = value; }
        }
        /// <summary>
        /// SstPhInstUnit of the device
        /// </summary>
        [XmlAttribute("SstPhInstUnit"), DefaultValue(null)]
        public string SstPhInstUnit
        {
            get { return sstPhInstUnit; }
            set { sstPhInstUnit = value; }
        }
        /// <summary>
        /// SstPhLTBand_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhLTBand_Tag"), DefaultValue(null)]
        public string SstPhLTBand_Tag
        {
            get { return sstPhLTBand_Tag; }
            set { sstPhLTBand_Tag = value; }
        }
        /// <summary>
        /// SstPhLTCurve_Name of the device
        /// </summary>
        [XmlAttribute("SstPhLTCurve_Name"), DefaultValue(null)]
        public string SstPhLTCurve_Name
        {
            get { return sstPhLTCurve_Name; }
            // The curve name and curve tag are separate attributes, and neither one is derived
            // from the other.
            set { sstPhLTCurve_Name = value; }
        }
        /// <summary>
        /// SstPhLTCurve_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhLTCurve_Tag"), DefaultValue(null)]
        public string SstPhLTCurve_Tag
        {
            get { return sstPhLTCurve_Tag; }
            set { sstPhLTCurve_Tag = value; }
        }
        /// <summary>
        /// SstPhLTPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhLTPickup_Tag"), DefaultValue(null)]
        public string SstPhLTPickup_Tag
        {
            get { return sstPhLTPickup_Tag; }
            set { sstPhLTPickup_Tag = value; }
        }
        /// <summary>
        /// SstPhLTPickupLib of the device
        /// </summary>
        [XmlAttribute("SstPhLTPickupLib"), DefaultValue(null)]
        public string SstPhLTPickupLib
        {
            get { return sstPhLTPickupLib; }
            set { sstPhLTPickupLib = value; }
        }
        /// <summary>
        /// SstPhLTUnit of the device
        /// </summary>
        [XmlAttribute("SstPhLTUnit"), DefaultValue(null)]
        public string SstPhLTUnit
        {
            get { return sstPhLTUnit; }
            set { sstPhLTUnit = value; }
        }
        /// <summary>
        /// SstPhSTBand_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhSTBand_Tag"), DefaultValue(null)]
        public string SstPhSTBand_Tag
        {
            get { return sstPhSTBand_Tag; }
            set { sstPhSTBand_Tag = value; }
        }
        /// <summary>
        /// SstPhSTCurve_Name of the device
        /// </summary>
        [XmlAttribute("SstPhSTCurve_Name"), DefaultValue(null)]
        public string SstPhSTCurve_Name
        {
            get { return sstPhSTCurve_Name; }
            set { sstPhSTCurve_Name = value; }
        }
        /// <summary>
        /// SstPhSTCurve_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhSTCurve_Tag"), DefaultValue(null)]
        public string SstPhSTCurve_Tag
        {
            get { return sstPhSTCurve_Tag; }
            set { sstPhSTCurve_Tag = value; }
        }
        /// <summary>
        /// SstPhSTPickup_Tag of the device
        /// </summary>
        [XmlAttribute("SstPhSTPickup_Tag"), DefaultValue(null)]
        public string SstPhSTPickup_Tag
        {
            get { return sstPhSTPickup_Tag; }
            set { sstPhSTPickup_Tag = value; }
        }
        /// <summary>
        /// SstPhSTPickupLib of the device
        /// </summary>
        [XmlAttribute("SstPhSTPickupLib"), DefaultValue(null)]
        public string SstPhSTPickupLib
        {
            get { return sstPhSTPickupLib; }
            set { sstPhSTPickupLib = value; }
        }
        /// <summary>
        /// SstPhSTUnit of the device
        /// </summary>
        [XmlAttribute("SstPhSTUnit"), DefaultValue(null)]
        public string SstPhSTUnit
        {
            get { return sstPhSTUnit; }
            set { sstPhSTUnit = value; }
        }
        /// <summary>
        /// SwitchTime of the device
        /// </summary>
        [XmlAttribute("SwitchTime"), DefaultValue(null)]
        public string SwitchTime
        {
            get { return switchTime; }
            set { switchTime = value; }
        }
        /// <summary>
        /// SystemCalculated of the device
        /// </summary>
        [XmlAttribute("SystemCalculated"), DefaultValue(null)]
        public string SystemCalculated
        {
            get { return systemCalculated; }
            // SystemCalculated is stored like any user value. This class draws no line between
            // calculated and entered data.
            set { systemCalculated = value; }
        }
        /// <summary>
        /// TotalFaultkA of the device
        /// </summary>
        [XmlAttribute("TotalFaultkA"), DefaultValue(null)]
        public string TotalFaultkA
        {
            // TotalFaultkA also has no unit attribute. Any kA meaning comes only from the name and
            // is not enforced.
            get { return totalFaultkA; }
            set { totalFaultkA = value; }
        }
        /// <summary>
        /// TripDeviceMFR of the device
        /// </summary>
        [XmlAttribute("TripDeviceMFR"), DefaultValue(null)]
        public string TripDeviceMFR
        {
            get { return tripDeviceMFR; }
            set { tripDeviceMFR = value; }
        }
        /// <summary>
        /// UDBaseV of the device
        /// </summary>
        [NorritixVoltageUnit("V")]
        [XmlAttribute("UDBaseV"), DefaultValue(null)]
        public string UDBaseV
        {
            // UDBaseV has the same volt marker as BaseV but its own backing field. Setting one
            // never changes the other.
            get { return uDBaseV; }
            set { uDBaseV = value; }
        }
        /// <summary>
        /// UDFaultkA of the device
        /// </summary>
        [XmlAttribute("UDFaultkA"), DefaultValue(null)]
        public string UDFaultkA
        {
            // UDFaultkA carries no unit attribute, unlike SckA and IecServiceBreaking, even though
            // its name ends in kA.
            get { return uDFaultkA; }
            set { uDFaultkA = value; }
        }

        #endregion

        #region -- Constructors --
        /// <summary>
        /// Default constructors of the CircuitBreaker class. All properties andfields are setted to their initial values.
        /// </summary>
        public DCCircuitBreaker()
        {
            // This runs on every new breaker and on every XML read, because XmlSerializer needs
            // this public parameterless constructor to build the object before it applies the
            // attributes.
            isPD = true;
            // There are two pins, one for each end the breaker joins, just as it holds exactly one
            // FromBus and one ToBus.
            numOfPins = 2;
            isDC = true;
        }

        #endregion

    }
}
