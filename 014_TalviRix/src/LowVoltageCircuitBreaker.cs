/*
 * Holds a low-voltage circuit breaker record as a flat set of string properties that XmlSerializer
 * reads from and writes to XML attributes, extending CircuitBreaker with protection settings,
 * ratings, short-circuit figures and bookkeeping data. Each public property wraps exactly one
 * private field. Its getter and setter only return or store the string, so nothing here parses,
 * converts units, checks ranges or updates another field. The XmlAttribute names fix the wire
 * format, and several of them differ from the property name in case or wording. The parameterless
 * constructor, which XmlSerializer runs before it applies any attribute, sets two inherited fields
 * and leaves every field declared here null.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Extends CircuitBreaker, so each instance also carries the inherited members, including the
    /// isPD and numOfPins fields that the constructor assigns. No member here is marked override,
    /// so base-class behaviour is left as it is.
    /// </summary>
    public class LowVoltageCircuitBreaker : CircuitBreaker
    {
        /// <summary>
        /// Backing fields, one for each property below. None has an initializer and the constructor
        /// does not touch them, so each starts as null. A property whose attribute is absent from
        /// the XML being read therefore stays null after deserialization.
        /// </summary>
        private string ansiIntrWithoutInst;
        private string ansiTestPF;
        private string cBTripDeviceState;
        /// <summary>
        /// The electroMech fields come in setting and _Label pairs, such as electroMechLTPickup and
        /// electroMechLTPickup_Label. The two halves are separate strings, and assigning one never
        /// changes the other, so code that edits a setting must update its label itself if the two
        /// are meant to agree.
        /// </summary>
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
        /// <summary>
        /// fused and limiter hold whatever text the caller or the XML supplies. A flag-like value
        /// such as "True" stays text and is never converted to bool.
        /// </summary>
        private string fused;
        private string iecServiceBreaking;
        private string iectimeDelay;
        private string limiter;
        /// <summary>
        /// The mcp fields keep a pickup, its label and a range as three unrelated strings. Nothing
        /// checks that mcpPickup falls inside mcpPickupRange.
        /// </summary>
        private string mcpPickup;
        private string mcpPickup_Label;
        private string mcpPickupRange;
        /// <summary>
        /// The sstGrd fields follow the same layout as the phase groups further down. Each has a
        /// value, a _Label and a _Tag, and for the curve a _Name and a _Tag, and every one of them
        /// is stored on its own.
        /// </summary>
        private string sstGrd;
        private string sstGrdBand;
        private string sstGrdBand_Label;
        private string sstGrdBand_Tag;
        private string sstGrdCurve_Name;
        private string sstGrdCurve_Tag;
        private string sstGrdI2t;
        private string sstGrdPickup;
        private string sstGrdPickup_Label;
        private string sstGrdPickup_Tag;
        /// <summary>
        /// The sstMaintenanceGrd and sstMaintenancePh groups mirror each other field for field: an
        /// enable value, a pickup, and that pickup's _Label and _Tag.
        /// </summary>
        private string sstMaintenanceGrd;
        private string sstMaintenanceGrdPickup;
        private string sstMaintenanceGrdPickup_Label;
        private string sstMaintenanceGrdPickup_Tag;
        private string sstMaintenancePh;
        private string sstMaintenancePhPickup;
        private string sstMaintenancePhPickup_Label;
        private string sstMaintenancePhPickup_Tag;
        /// <summary>
        /// sstPhInstOverride sits next to the instantaneous pickup fields but is only another
        /// string. No code in this class makes the pickup depend on it.
        /// </summary>
        private string sstPhInst;
        private string sstPhInstOverride;
        private string sstPhInstPickup;
        private string sstPhInstPickup_Label;
        private string sstPhInstPickup_Tag;
        /// <summary>
        /// The sstPhLT and sstPhST groups share one layout of enable, band, curve and pickup, each
        /// with its _Label or _Tag companions. Only the ST group adds an I2t field.
        /// </summary>
        private string sstPhLT;
        private string sstPhLTBand;
        private string sstPhLTBand_Label;
        private string sstPhLTBand_Tag;
        private string sstPhLTCurve_Name;
        private string sstPhLTCurve_Tag;
        private string sstPhLTPickup;
        private string sstPhLTPickup_Label;
        private string sstPhLTPickup_Tag;
        private string sstPhST;
        private string sstPhSTBand;
        private string sstPhSTBand_Label;
        private string sstPhSTBand_Tag;
        private string sstPhSTCurve_Name;
        private string sstPhSTCurve_Tag;
        private string sstPhSTI2t;
        private string sstPhSTPickup;
        private string sstPhSTPickup_Label;
        private string sstPhSTPickup_Tag;
        /// <summary>
        /// The rating plug and the sstZSI fields are plain strings. The delay fields, such as
        /// sstZSIStDelay, are not parsed as numbers or times.
        /// </summary>
        private string sstRatingPlug;
        private string sstZSIExtModel;
        private string sstZSIOpt;
        private string sstZSISt;
        private string sstZSIStDelay;
        private string sstZSIGrd;
        private string sstZSIGrdDelay;
        private string sstZSIInst;
        private string sstZSIInstDelay;
        /// <summary>
        /// The thermalMag fields hold trip and ground settings. Only thermalMagMagTrip has a _Label
        /// companion.
        /// </summary>
        private string thermalMagThermalTrip;
        private string thermalMagGrdPickup;
        private string thermalMagGrdTimeDelay;
        private string thermalMagMagTrip;
        private string thermalMagMagTrip_Label;
        /// <summary>
        /// The tripDevice fields identify the trip unit purely as text. This class does not link
        /// them to any lookup or to one another.
        /// </summary>
        private string tripDeviceMFR;
        private string tripDeviceModel;
        private string tripDeviceSizeID;
        private string tripDeviceTypeName;
        private string typeOfBreaker;
        /// <summary>
        /// The properties for basekV and the ansi and iec rating fields below carry unit
        /// attributes. The fields themselves store only the text that was set, with no unit
        /// appended.
        /// </summary>
        private string basekV;
        private string ansiCurrent;
        private string ansiInterrupting;
        private string ansiVoltage;
        private string iecBreaking;
        private string iecCurrent;
        private string iecMaking;
        private string iecVoltage;
        /// <summary>
        /// ithr and tkr are the only two fields whose properties carry no DefaultValue attribute.
        /// </summary>
        private string ithr;
        private string tkr;
        /// <summary>
        /// fromElement and toElement are strings, not object references. Renaming the element they
        /// name elsewhere leaves the text here unchanged.
        /// </summary>
        private string fromElement;
        private string toElement;
        /// <summary>
        /// ansiLibMod and iecLibMod are written under the XML names ansiLibModified and
        /// iecLibModified. The field, the property and the attribute therefore each use a different
        /// spelling.
        /// </summary>
        private string ansiLibMod;
        private string iecLibMod;
        private string electricalStandard;
        /// <summary>
        /// The four pre/post open/close fields, logic_Comment and overRide are stored verbatim.
        /// Setting one has no effect on the others.
        /// </summary>
        private string isPostClose;
        private string isPostOpen;
        private string isPreClose;
        private string isPreOpen;
        private string logic_Comment;
        private string overRide;
        /// <summary>
        /// The faultArrow, total, symRMS and uD fields have names ending in kA or Min but are typed
        /// string. Any arithmetic on them requires the caller to parse the text first.
        /// </summary>
        private string faultArrow3Phase;
        private string faultArrow3PhaseMin;
        private string faultArrowLG;
        private string faultArrowLGMin;
        private string symRMS;
        private string totalAsym3PhasekA;
        private string totalAsymLGkA;
        private string totalSym3PhasekA;
        private string totalSym3PhasekAMin;
        private string totalSymLGkA;
        private string totalSymLGkAMin;
        private string uDBasekVMin;
        private string uDGroundkA;
        private string uDGroundkAMin;
        private string uDPhasekA;
        private string uDPhasekAMin;
        /// <summary>
        /// feederIID through warehouseRef are kept exactly as given. No field is computed from
        /// another, even where the names overlap, as with uDBasekV and referencekVMelnetor.
        /// </summary>
        private string feederIID;
        private string libHeaderData;
        private string pinSCkA;
        private string rCShortCircuitCurrent;
        private string revCtrl;
        private string referencekVMelnetor;
        private string uDBasekV;
        private string sizeID;
        private string warehouseRef;
        /// <summary>
        /// systemCalculated, status and the checked fields are ordinary strings. Assigning status
        /// does not stamp checkedBy or checkedTime.
        /// </summary>
        private string systemCalculated;
        private string status;
        private string checkedBy;
        private string checkedTime;
        /// <summary>
        /// The failure, outage, repair and date fields hold rates and times as text. A value such
        /// as "0.5" or "0,5" is kept exactly as written, including its decimal separator.
        /// </summary>
        private string dataRevs;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string mTTR;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string outServiceYear;
        private string permFailureRate;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        /// <summary>
        /// Each ...PickupLib field is paired with a ...Unit or ...PkUpUnit field. These pairs are
        /// separate from the pickup and _Label fields above, so up to three strings can describe
        /// one pickup without any code keeping them in step.
        /// </summary>
        private string sstGrdPickupLib;
        private string sstGrdUnit;
        private string sstMaintenanceGrdPickupLib;
        private string sstMaintenanceGrdPkUpUnit;
        private string sstMaintenancePhPickupLib;
        private string sstMaintenancePhPkUpUnit;
        private string sstPhInstPickupLib;
        private string sstPhInstUnit;
        private string sstPhLTPickupLib;
        private string sstPhLTUnit;
        private string sstPhSTPickupLib;
        private string sstPhSTUnit;
        /// <summary>
        /// iecTk is a field apart from tkr and is written under a different XML name, IECTk rather
        /// than Tkr. A value set on one is not visible through the other.
        /// </summary>
        private string switchTime;
        private string unitLength;
        private string iecTk;

        /// <summary>
        /// XmlSerializer writes this property as the AnsiIntrWithoutInst attribute. With
        /// DefaultValue(null) and a null field, no attribute is written at all. An empty string is
        /// not equal to null, so it is written as AnsiIntrWithoutInst="".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("AnsiIntrWithoutInst")]
        public string AnsiIntrWithoutInst
        {
            get
            {
                // Returns the stored reference unchanged. Null means the attribute was absent when
                // the XML was read, or the property was never set.
                return this.ansiIntrWithoutInst;
            }
            set
            {
                // Accepts any string, including null, empty or whitespace, with no validation.
                // Assigning null makes the attribute disappear the next time the object is
                // serialized.
                this.ansiIntrWithoutInst = value;
            }
        }

        /// <summary>
        /// The XML name begins with a lowercase a (ansiTestPF) while the property begins with A.
        /// XmlSerializer matches attribute names case-sensitively, so an input attribute spelled
        /// AnsiTestPF would be ignored and this property would stay null.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ansiTestPF")]
        public string AnsiTestPF
        {
            get
            {
                return this.ansiTestPF;
            }
            set
            {
                this.ansiTestPF = value;
            }
        }

        /// <summary>
        /// The trip device state is plain text. Setting it changes no other property of the
        /// breaker.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("CBTripDeviceState")]
        public string CBTripDeviceState
        {
            get
            {
                return this.cBTripDeviceState;
            }
            set
            {
                this.cBTripDeviceState = value;
            }
        }

        /// <summary>
        /// ElectroMechInst, its pickup and that pickup's label are saved as three attributes. They
        /// can be read back in any order, because XML attribute order carries no meaning for
        /// deserialization.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectroMechInst")]
        public string ElectroMechInst
        {
            get
            {
                return this.electroMechInst;
            }
            set
            {
                this.electroMechInst = value;
            }
        }

        /// <summary>
        /// A pickup such as "10" is stored as text. ElectroMechInstPickup_Label is neither derived
        /// from it nor cleared when it changes.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectroMechInstPickup")]
        public string ElectroMechInstPickup
        {
            get
            {
                return this.electroMechInstPickup;
            }
            set
            {
                this.electroMechInstPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechInstPickup_Label")]
        public string ElectroMechInstPickup_Label
        {
            get
            {
                return this.electroMechInstPickup_Label;
            }
            set
            {
                this.electroMechInstPickup_Label = value;
            }
        }

        /// <summary>
        /// ElectroMechLT, its band and its pickup each have a _Label sibling serialized as a
        /// separate attribute. A file can therefore carry a label for a band that is itself null.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectroMechLT")]
        public string ElectroMechLT
        {
            get
            {
                return this.electroMechLT;
            }
            set
            {
                this.electroMechLT = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechLTBand")]
        public string ElectroMechLTBand
        {
            get
            {
                return this.electroMechLTBand;
            }
            set
            {
                this.electroMechLTBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechLTBand_Label")]
        public string ElectroMechLTBand_Label
        {
            get
            {
                return this.electroMechLTBand_Label;
            }
            set
            {
                this.electroMechLTBand_Label = value;
            }
        }

        /// <summary>
        /// If this is set to "0.8" and ElectroMechLTPickup_Label is left null, only
        /// ElectroMechLTPickup="0.8" is written. Reading that XML back restores "0.8" and leaves
        /// the label null.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectroMechLTPickup")]
        public string ElectroMechLTPickup
        {
            get
            {
                return this.electroMechLTPickup;
            }
            set
            {
                this.electroMechLTPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechLTPickup_Label")]
        public string ElectroMechLTPickup_Label
        {
            get
            {
                return this.electroMechLTPickup_Label;
            }
            set
            {
                this.electroMechLTPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechST")]
        public string ElectroMechST
        {
            get
            {
                return this.electroMechST;
            }
            set
            {
                this.electroMechST = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTBand")]
        public string ElectroMechSTBand
        {
            get
            {
                return this.electroMechSTBand;
            }
            set
            {
                this.electroMechSTBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTBand_Label")]
        public string ElectroMechSTBand_Label
        {
            get
            {
                return this.electroMechSTBand_Label;
            }
            set
            {
                this.electroMechSTBand_Label = value;
            }
        }

        /// <summary>
        /// ElectroMechSTHBand and ElectroMechSTBand map to attribute names that differ only by the
        /// H. The two strings must stay distinct, because XmlSerializer rejects a type in which two
        /// members map to the same attribute name.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTHBand")]
        public string ElectroMechSTHBand
        {
            get
            {
                return this.electroMechSTHBand;
            }
            set
            {
                this.electroMechSTHBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTHBand_Label")]
        public string ElectroMechSTHBand_Label
        {
            get
            {
                return this.electroMechSTHBand_Label;
            }
            set
            {
                this.electroMechSTHBand_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTPickup")]
        public string ElectroMechSTPickup
        {
            get
            {
                return this.electroMechSTPickup;
            }
            set
            {
                this.electroMechSTPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ElectroMechSTPickup_Label")]
        public string ElectroMechSTPickup_Label
        {
            get
            {
                return this.electroMechSTPickup_Label;
            }
            set
            {
                this.electroMechSTPickup_Label = value;
            }
        }

        /// <summary>
        /// A flag kept as text: "True", "true" and "1" each round-trip unchanged and are not equal
        /// to one another as strings. Comparisons elsewhere must allow for whichever spelling the
        /// data uses.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Fused")]
        public string Fused
        {
            get
            {
                return this.fused;
            }
            set
            {
                this.fused = value;
            }
        }

        /// <summary>
        /// Tagged with NorritixCurrentUnit carrying "kA". The getter returns the stored text
        /// without scaling or converting it, so a value of "25" stays "25".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("IecServiceBreaking")]
        [NorritixCurrentUnit("kA")]
        public string IecServiceBreaking
        {
            get
            {
                return this.iecServiceBreaking;
            }
            set
            {
                this.iecServiceBreaking = value;
            }
        }

        /// <summary>
        /// The property name starts with a lowercase i, unlike its neighbours, and matches the XML
        /// attribute iecTimeDelay. The backing field is spelled iectimeDelay with a lowercase t, so
        /// a search for one spelling will not find the other.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("iecTimeDelay")]
        public string iecTimeDelay
        {
            get
            {
                return this.iectimeDelay;
            }
            set
            {
                this.iectimeDelay = value;
            }
        }

        /// <summary>
        /// Limiter serializes under the attribute of the same name. A null value leaves the
        /// attribute out.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Limiter")]
        public string Limiter
        {
            get
            {
                return this.limiter;
            }
            set
            {
                this.limiter = value;
            }
        }

        /// <summary>
        /// McpPickup, McpPickup_Label and McpPickupRange become three attributes. A pickup outside
        /// the range text is accepted, because no comparison is made here.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("McpPickup")]
        public string McpPickup
        {
            get
            {
                return this.mcpPickup;
            }
            set
            {
                this.mcpPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("McpPickup_Label")]
        public string McpPickup_Label
        {
            get
            {
                return this.mcpPickup_Label;
            }
            set
            {
                this.mcpPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("McpPickupRange")]
        public string McpPickupRange
        {
            get
            {
                return this.mcpPickupRange;
            }
            set
            {
                this.mcpPickupRange = value;
            }
        }

        /// <summary>
        /// SstGrd opens the ground group. It has no effect on whether the other SstGrd properties
        /// are written: each one appears in the XML as soon as it is non-null.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrd")]
        public string SstGrd
        {
            get
            {
                return this.sstGrd;
            }
            set
            {
                this.sstGrd = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstGrdBand")]
        public string SstGrdBand
        {
            get
            {
                return this.sstGrdBand;
            }
            set
            {
                this.sstGrdBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstGrdBand_Label")]
        public string SstGrdBand_Label
        {
            get
            {
                return this.sstGrdBand_Label;
            }
            set
            {
                this.sstGrdBand_Label = value;
            }
        }

        /// <summary>
        /// The _Tag attributes are written alongside the _Label ones. Both, only one, or neither
        /// may be set, and each combination round-trips as given.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdBand_Tag")]
        public string SstGrdBand_Tag
        {
            get
            {
                return this.sstGrdBand_Tag;
            }
            set
            {
                this.sstGrdBand_Tag = value;
            }
        }

        /// <summary>
        /// SstGrdCurve_Name and SstGrdCurve_Tag describe the same curve in two strings. Changing
        /// the name leaves the tag as it was.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdCurve_Name")]
        public string SstGrdCurve_Name
        {
            get
            {
                return this.sstGrdCurve_Name;
            }
            set
            {
                this.sstGrdCurve_Name = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstGrdCurve_Tag")]
        public string SstGrdCurve_Tag
        {
            get
            {
                return this.sstGrdCurve_Tag;
            }
            set
            {
                this.sstGrdCurve_Tag = value;
            }
        }

        /// <summary>
        /// SstGrdI2t is a string like every other member, so whatever the data uses, such as "On"
        /// or "1", is kept verbatim.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdI2t")]
        public string SstGrdI2t
        {
            get
            {
                return this.sstGrdI2t;
            }
            set
            {
                this.sstGrdI2t = value;
            }
        }

        /// <summary>
        /// SstGrdPickup is stored independently of SstGrdPickupLib and SstGrdUnit further down.
        /// Reading or writing one of them never touches the others.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdPickup")]
        public string SstGrdPickup
        {
            get
            {
                return this.sstGrdPickup;
            }
            set
            {
                this.sstGrdPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstGrdPickup_Label")]
        public string SstGrdPickup_Label
        {
            get
            {
                return this.sstGrdPickup_Label;
            }
            set
            {
                this.sstGrdPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstGrdPickup_Tag")]
        public string SstGrdPickup_Tag
        {
            get
            {
                return this.sstGrdPickup_Tag;
            }
            set
            {
                this.sstGrdPickup_Tag = value;
            }
        }

        /// <summary>
        /// The maintenance ground group starts here. Its four properties map to attributes prefixed
        /// SstMaintenanceGrd, matching the phase group that follows.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrd")]
        public string SstMaintenanceGrd
        {
            get
            {
                return this.sstMaintenanceGrd;
            }
            set
            {
                this.sstMaintenanceGrd = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrdPickup")]
        public string SstMaintenanceGrdPickup
        {
            get
            {
                return this.sstMaintenanceGrdPickup;
            }
            set
            {
                this.sstMaintenanceGrdPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrdPickup_Label")]
        public string SstMaintenanceGrdPickup_Label
        {
            get
            {
                return this.sstMaintenanceGrdPickup_Label;
            }
            set
            {
                this.sstMaintenanceGrdPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrdPickup_Tag")]
        public string SstMaintenanceGrdPickup_Tag
        {
            get
            {
                return this.sstMaintenanceGrdPickup_Tag;
            }
            set
            {
                this.sstMaintenanceGrdPickup_Tag = value;
            }
        }

        /// <summary>
        /// SstMaintenancePh mirrors SstMaintenanceGrd. Setting one does not copy anything into the
        /// other.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePh")]
        public string SstMaintenancePh
        {
            get
            {
                return this.sstMaintenancePh;
            }
            set
            {
                this.sstMaintenancePh = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePhPickup")]
        public string SstMaintenancePhPickup
        {
            get
            {
                return this.sstMaintenancePhPickup;
            }
            set
            {
                this.sstMaintenancePhPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePhPickup_Label")]
        public string SstMaintenancePhPickup_Label
        {
            get
            {
                return this.sstMaintenancePhPickup_Label;
            }
            set
            {
                this.sstMaintenancePhPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePhPickup_Tag")]
        public string SstMaintenancePhPickup_Tag
        {
            get
            {
                return this.sstMaintenancePhPickup_Tag;
            }
            set
            {
                this.sstMaintenancePhPickup_Tag = value;
            }
        }

        /// <summary>
        /// SstPhInst begins the instantaneous phase group, which has an override, a pickup, a
        /// _Label and a _Tag, but no band or curve properties.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhInst")]
        public string SstPhInst
        {
            get
            {
                return this.sstPhInst;
            }
            set
            {
                this.sstPhInst = value;
            }
        }

        /// <summary>
        /// SstPhInstOverride is serialized as its own attribute. Its value does not alter what
        /// SstPhInstPickup returns.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhInstOverride")]
        public string SstPhInstOverride
        {
            get
            {
                return this.sstPhInstOverride;
            }
            set
            {
                this.sstPhInstOverride = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhInstPickup")]
        public string SstPhInstPickup
        {
            get
            {
                return this.sstPhInstPickup;
            }
            set
            {
                this.sstPhInstPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhInstPickup_Label")]
        public string SstPhInstPickup_Label
        {
            get
            {
                return this.sstPhInstPickup_Label;
            }
            set
            {
                this.sstPhInstPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhInstPickup_Tag")]
        public string SstPhInstPickup_Tag
        {
            get
            {
                return this.sstPhInstPickup_Tag;
            }
            set
            {
                this.sstPhInstPickup_Tag = value;
            }
        }

        /// <summary>
        /// SstPhLT begins the phase group named LT, which has band, curve and pickup properties,
        /// each with a _Label and/or a _Tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhLT")]
        public string SstPhLT
        {
            get
            {
                return this.sstPhLT;
            }
            set
            {
                this.sstPhLT = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTBand")]
        public string SstPhLTBand
        {
            get
            {
                return this.sstPhLTBand;
            }
            set
            {
                this.sstPhLTBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTBand_Label")]
        public string SstPhLTBand_Label
        {
            get
            {
                return this.sstPhLTBand_Label;
            }
            set
            {
                this.sstPhLTBand_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTBand_Tag")]
        public string SstPhLTBand_Tag
        {
            get
            {
                return this.sstPhLTBand_Tag;
            }
            set
            {
                this.sstPhLTBand_Tag = value;
            }
        }

        /// <summary>
        /// The curve name is free text. A change in it is not reflected in SstPhLTCurve_Tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhLTCurve_Name")]
        public string SstPhLTCurve_Name
        {
            get
            {
                return this.sstPhLTCurve_Name;
            }
            set
            {
                this.sstPhLTCurve_Name = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTCurve_Tag")]
        public string SstPhLTCurve_Tag
        {
            get
            {
                return this.sstPhLTCurve_Tag;
            }
            set
            {
                this.sstPhLTCurve_Tag = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTPickup")]
        public string SstPhLTPickup
        {
            get
            {
                return this.sstPhLTPickup;
            }
            set
            {
                this.sstPhLTPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTPickup_Label")]
        public string SstPhLTPickup_Label
        {
            get
            {
                return this.sstPhLTPickup_Label;
            }
            set
            {
                this.sstPhLTPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTPickup_Tag")]
        public string SstPhLTPickup_Tag
        {
            get
            {
                return this.sstPhLTPickup_Tag;
            }
            set
            {
                this.sstPhLTPickup_Tag = value;
            }
        }

        /// <summary>
        /// SstPhST begins the phase group named ST. Its layout matches the LT group, with
        /// SstPhSTI2t added.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhST")]
        public string SstPhST
        {
            get
            {
                return this.sstPhST;
            }
            set
            {
                this.sstPhST = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTBand")]
        public string SstPhSTBand
        {
            get
            {
                return this.sstPhSTBand;
            }
            set
            {
                this.sstPhSTBand = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTBand_Label")]
        public string SstPhSTBand_Label
        {
            get
            {
                return this.sstPhSTBand_Label;
            }
            set
            {
                this.sstPhSTBand_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTBand_Tag")]
        public string SstPhSTBand_Tag
        {
            get
            {
                return this.sstPhSTBand_Tag;
            }
            set
            {
                this.sstPhSTBand_Tag = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTCurve_Name")]
        public string SstPhSTCurve_Name
        {
            get
            {
                return this.sstPhSTCurve_Name;
            }
            set
            {
                this.sstPhSTCurve_Name = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTCurve_Tag")]
        public string SstPhSTCurve_Tag
        {
            get
            {
                return this.sstPhSTCurve_Tag;
            }
            set
            {
                this.sstPhSTCurve_Tag = value;
            }
        }

        /// <summary>
        /// SstPhSTI2t has no counterpart in the LT group. Its closest parallel is SstGrdI2t in the
        /// ground group.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhSTI2t")]
        public string SstPhSTI2t
        {
            get
            {
                return this.sstPhSTI2t;
            }
            set
            {
                this.sstPhSTI2t = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTPickup")]
        public string SstPhSTPickup
        {
            get
            {
                return this.sstPhSTPickup;
            }
            set
            {
                this.sstPhSTPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTPickup_Label")]
        public string SstPhSTPickup_Label
        {
            get
            {
                return this.sstPhSTPickup_Label;
            }
            set
            {
                this.sstPhSTPickup_Label = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTPickup_Tag")]
        public string SstPhSTPickup_Tag
        {
            get
            {
                return this.sstPhSTPickup_Tag;
            }
            set
            {
                this.sstPhSTPickup_Tag = value;
            }
        }

        /// <summary>
        /// SstRatingPlug is kept as text. Pickup values elsewhere are not recalculated when it
        /// changes.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstRatingPlug")]
        public string SstRatingPlug
        {
            get
            {
                return this.sstRatingPlug;
            }
            set
            {
                this.sstRatingPlug = value;
            }
        }

        /// <summary>
        /// The SstZSI properties are independent strings written under attribute names that match
        /// the property names exactly.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstZSIExtModel")]
        public string SstZSIExtModel
        {
            get
            {
                return this.sstZSIExtModel;
            }
            set
            {
                this.sstZSIExtModel = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstZSIOpt")]
        public string SstZSIOpt
        {
            get
            {
                return this.sstZSIOpt;
            }
            set
            {
                this.sstZSIOpt = value;
            }
        }

        /// <summary>
        /// SstZSISt and SstZSIStDelay are separate attributes. A delay may be present while
        /// SstZSISt is null, and both round-trip unchanged.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstZSISt")]
        public string SstZSISt
        {
            get
            {
                return this.sstZSISt;
            }
            set
            {
                this.sstZSISt = value;
            }
        }

        /// <summary>
        /// A delay such as "0.1" stays text. No time unit is attached here, unlike the unit-tagged
        /// rating properties further down.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstZSIStDelay")]
        public string SstZSIStDelay
        {
            get
            {
                return this.sstZSIStDelay;
            }
            set
            {
                this.sstZSIStDelay = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstZSIGrd")]
        public string SstZSIGrd
        {
            get
            {
                return this.sstZSIGrd;
            }
            set
            {
                this.sstZSIGrd = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstZSIGrdDelay")]
        public string SstZSIGrdDelay
        {
            get
            {
                return this.sstZSIGrdDelay;
            }
            set
            {
                this.sstZSIGrdDelay = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstZSIInst")]
        public string SstZSIInst
        {
            get
            {
                return this.sstZSIInst;
            }
            set
            {
                this.sstZSIInst = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstZSIInstDelay")]
        public string SstZSIInstDelay
        {
            get
            {
                return this.sstZSIInstDelay;
            }
            set
            {
                this.sstZSIInstDelay = value;
            }
        }

        /// <summary>
        /// ThermalMagThermalTrip has no label property of its own. Only ThermalMagMagTrip has one.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ThermalMagThermalTrip")]
        public string ThermalMagThermalTrip
        {
            get
            {
                return this.thermalMagThermalTrip;
            }
            set
            {
                this.thermalMagThermalTrip = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ThermalMagGrdPickup")]
        public string ThermalMagGrdPickup
        {
            get
            {
                return this.thermalMagGrdPickup;
            }
            set
            {
                this.thermalMagGrdPickup = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ThermalMagGrdTimeDelay")]
        public string ThermalMagGrdTimeDelay
        {
            get
            {
                return this.thermalMagGrdTimeDelay;
            }
            set
            {
                this.thermalMagGrdTimeDelay = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ThermalMagMagTrip")]
        public string ThermalMagMagTrip
        {
            get
            {
                return this.thermalMagMagTrip;
            }
            set
            {
                this.thermalMagMagTrip = value;
            }
        }

        /// <summary>
        /// ThermalMagMagTrip_Label is the single _Label property in the thermalMag group.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ThermalMagMagTrip_Label")]
        public string ThermalMagMagTrip_Label
        {
            get
            {
                return this.thermalMagMagTrip_Label;
            }
            set
            {
                this.thermalMagMagTrip_Label = value;
            }
        }

        /// <summary>
        /// TripDeviceMFR, TripDeviceModel, TripDeviceSizeID and TripDeviceTypeName are written as
        /// four attributes. Nothing verifies that they belong together.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TripDeviceMFR")]
        public string TripDeviceMFR
        {
            get
            {
                return this.tripDeviceMFR;
            }
            set
            {
                this.tripDeviceMFR = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TripDeviceModel")]
        public string TripDeviceModel
        {
            get
            {
                return this.tripDeviceModel;
            }
            set
            {
                this.tripDeviceModel = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TripDeviceSizeID")]
        public string TripDeviceSizeID
        {
            get
            {
                return this.tripDeviceSizeID;
            }
            set
            {
                this.tripDeviceSizeID = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TripDeviceTypeName")]
        public string TripDeviceTypeName
        {
            get
            {
                return this.tripDeviceTypeName;
            }
            set
            {
                this.tripDeviceTypeName = value;
            }
        }

        /// <summary>
        /// TypeOfBreaker is plain text. The constructor does not set it, so it starts as null like
        /// every other property here.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TypeOfBreaker")]
        public string TypeOfBreaker
        {
            get
            {
                return this.typeOfBreaker;
            }
            set
            {
                this.typeOfBreaker = value;
            }
        }

        /// <summary>
        /// Tagged with NorritixVoltageUnit carrying "kV". The stored text has no unit suffix, so
        /// "0.48" is written as BasekV="0.48".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("BasekV")]
        [NorritixVoltageUnit("kV")]
        public string BasekV
        {
            get
            {
                return this.basekV;
            }
            set
            {
                this.basekV = value;
            }
        }

        /// <summary>
        /// Combines an Alias of "ANSI Current", a unit tag of "A" and the lowercase XML name
        /// ansiCurrent. The property name starts with a capital A, so the XML attribute and the
        /// property differ in case.
        /// </summary>
        [DefaultValue(null)]
        [Alias("ANSI Current")]
        [NorritixCurrentUnit("A")]
        [XmlAttribute("ansiCurrent")]
        public string AnsiCurrent
        {
            get
            {
                return this.ansiCurrent;
            }
            set
            {
                this.ansiCurrent = value;
            }
        }

        /// <summary>
        /// The unit tag here is "kA", while AnsiCurrent above is tagged "A". The two properties
        /// hold values in different units even though both are strings.
        /// </summary>
        [DefaultValue(null)]
        [Alias("ANSI Interrupting kA")]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("ansiInterrupting")]
        public string AnsiInterrupting
        {
            get
            {
                return this.ansiInterrupting;
            }
            set
            {
                this.ansiInterrupting = value;
            }
        }

        /// <summary>
        /// AnsiVoltage carries the "kV" unit tag and the Alias "ANSI Voltage", and is written as
        /// the lowercase attribute ansiVoltage.
        /// </summary>
        [DefaultValue(null)]
        [Alias("ANSI Voltage")]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("ansiVoltage")]
        public string AnsiVoltage
        {
            get
            {
                return this.ansiVoltage;
            }
            set
            {
                this.ansiVoltage = value;
            }
        }

        /// <summary>
        /// IecBreaking has a "kA" unit tag but no Alias attribute, unlike the other iec rating
        /// properties around it.
        /// </summary>
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("iecBreaking")]
        public string IecBreaking
        {
            get
            {
                return this.iecBreaking;
            }
            set
            {
                this.iecBreaking = value;
            }
        }

        /// <summary>
        /// The Alias text "IEC Continuous Amp" differs from the property name IecCurrent. The XML
        /// attribute is iecCurrent, the property name with a lowercase first letter.
        /// </summary>
        [DefaultValue(null)]
        [Alias("IEC Continuous Amp")]
        [NorritixCurrentUnit("A")]
        [XmlAttribute("iecCurrent")]
        public string IecCurrent
        {
            get
            {
                return this.iecCurrent;
            }
            set
            {
                this.iecCurrent = value;
            }
        }

        /// <summary>
        /// Tagged "kA" and written as iecMaking. Its value is independent of IecBreaking.
        /// </summary>
        [DefaultValue(null)]
        [Alias("IEC Making kA")]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("iecMaking")]
        public string IecMaking
        {
            get
            {
                return this.iecMaking;
            }
            set
            {
                this.iecMaking = value;
            }
        }

        /// <summary>
        /// IecVoltage carries the "kV" tag. It is not compared with BasekV or AnsiVoltage.
        /// </summary>
        [DefaultValue(null)]
        [Alias("IEC Voltage kV")]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("iecVoltage")]
        public string IecVoltage
        {
            get
            {
                return this.iecVoltage;
            }
            set
            {
                this.iecVoltage = value;
            }
        }

        /// <summary>
        /// Without a DefaultValue attribute, a null value is still omitted from the output, because
        /// XmlSerializer writes no attribute for a null string. An empty string is written as
        /// Ithr="" with or without the attribute.
        /// </summary>
        [Alias("ST Withstanding")]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("Ithr")]
        public string Ithr
        {
            get
            {
                return this.ithr;
            }
            set
            {
                this.ithr = value;
            }
        }

        /// <summary>
        /// Tkr has neither a DefaultValue nor a unit attribute. It is written as Tkr, separately
        /// from IECTk at the end of the class.
        /// </summary>
        [XmlAttribute("Tkr")]
        public string Tkr
        {
            get
            {
                return this.tkr;
            }
            set
            {
                this.tkr = value;
            }
        }

        /// <summary>
        /// FromElement and ToElement are written as the attributes of the same names. Both are
        /// plain text, so nothing here resolves them to objects.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FromElement")]
        public string FromElement
        {
            get
            {
                return this.fromElement;
            }
            set
            {
                this.fromElement = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ToElement")]
        public string ToElement
        {
            get
            {
                return this.toElement;
            }
            set
            {
                this.toElement = value;
            }
        }

        /// <summary>
        /// The property is AnsiLibMod but the XML attribute is ansiLibModified. An input attribute
        /// named AnsiLibMod would not be mapped to this property.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ansiLibModified")]
        public string AnsiLibMod
        {
            get
            {
                return this.ansiLibMod;
            }
            set
            {
                this.ansiLibMod = value;
            }
        }

        /// <summary>
        /// IecLibMod reads and writes the attribute iecLibModified, following the same naming
        /// scheme as AnsiLibMod.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("iecLibModified")]
        public string IecLibMod
        {
            get
            {
                return this.iecLibMod;
            }
            set
            {
                this.iecLibMod = value;
            }
        }

        /// <summary>
        /// ElectricalStandard is text only. Setting it does not choose between the ansi and iec
        /// properties, and both sets can be non-null at once.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ElectricalStandard")]
        public string ElectricalStandard
        {
            get
            {
                return this.electricalStandard;
            }
            set
            {
                this.electricalStandard = value;
            }
        }

        /// <summary>
        /// The Is... properties are strings despite their boolean-style names. An empty string and
        /// null are distinct states: the first is written as IsPostClose="", the second is not
        /// written.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("IsPostClose")]
        public string IsPostClose
        {
            get
            {
                return this.isPostClose;
            }
            set
            {
                this.isPostClose = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("IsPostOpen")]
        public string IsPostOpen
        {
            get
            {
                return this.isPostOpen;
            }
            set
            {
                this.isPostOpen = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("IsPreClose")]
        public string IsPreClose
        {
            get
            {
                return this.isPreClose;
            }
            set
            {
                this.isPreClose = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("IsPreOpen")]
        public string IsPreOpen
        {
            get
            {
                return this.isPreOpen;
            }
            set
            {
                this.isPreOpen = value;
            }
        }

        /// <summary>
        /// Logic_Comment may hold free text. XmlSerializer escapes characters such as &amp;, &lt;
        /// and " when it writes the attribute, and restores them on reading.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Logic_Comment")]
        public string Logic_Comment
        {
            get
            {
                return this.logic_Comment;
            }
            set
            {
                this.logic_Comment = value;
            }
        }

        /// <summary>
        /// The property is OverRide, the field overRide and the XML attribute Override. Only the
        /// attribute spelling matters for files, so renaming the property alone does not change the
        /// XML.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Override")]
        public string OverRide
        {
            get
            {
                return this.overRide;
            }
            set
            {
                this.overRide = value;
            }
        }

        /// <summary>
        /// The FaultArrow properties come in a value and Min pair for 3Phase and for LG. Each is an
        /// independent attribute.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FaultArrow3Phase")]
        public string FaultArrow3Phase
        {
            get
            {
                return this.faultArrow3Phase;
            }
            set
            {
                this.faultArrow3Phase = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("FaultArrow3PhaseMin")]
        public string FaultArrow3PhaseMin
        {
            get
            {
                return this.faultArrow3PhaseMin;
            }
            set
            {
                this.faultArrow3PhaseMin = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("FaultArrowLG")]
        public string FaultArrowLG
        {
            get
            {
                return this.faultArrowLG;
            }
            set
            {
                this.faultArrowLG = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("FaultArrowLGMin")]
        public string FaultArrowLGMin
        {
            get
            {
                return this.faultArrowLGMin;
            }
            set
            {
                this.faultArrowLGMin = value;
            }
        }

        /// <summary>
        /// SymRMS is stored as text. The Total...kA values are not derived from it.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SymRMS")]
        public string SymRMS
        {
            get
            {
                return this.symRMS;
            }
            set
            {
                this.symRMS = value;
            }
        }

        /// <summary>
        /// Names ending in kA, such as TotalAsym3PhasekA, carry no unit attribute. Only the name
        /// hints at the unit.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TotalAsym3PhasekA")]
        public string TotalAsym3PhasekA
        {
            get
            {
                return this.totalAsym3PhasekA;
            }
            set
            {
                this.totalAsym3PhasekA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TotalAsymLGkA")]
        public string TotalAsymLGkA
        {
            get
            {
                return this.totalAsymLGkA;
            }
            set
            {
                this.totalAsymLGkA = value;
            }
        }

        /// <summary>
        /// TotalSym3PhasekA and TotalSym3PhasekAMin are two separate strings. Nothing checks that
        /// the Min value is the smaller one.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TotalSym3PhasekA")]
        public string TotalSym3PhasekA
        {
            get
            {
                return this.totalSym3PhasekA;
            }
            set
            {
                this.totalSym3PhasekA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TotalSym3PhasekAMin")]
        public string TotalSym3PhasekAMin
        {
            get
            {
                return this.totalSym3PhasekAMin;
            }
            set
            {
                this.totalSym3PhasekAMin = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TotalSymLGkA")]
        public string TotalSymLGkA
        {
            get
            {
                return this.totalSymLGkA;
            }
            set
            {
                this.totalSymLGkA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("TotalSymLGkAMin")]
        public string TotalSymLGkAMin
        {
            get
            {
                return this.totalSymLGkAMin;
            }
            set
            {
                this.totalSymLGkAMin = value;
            }
        }

        /// <summary>
        /// UDBasekVMin has no unit tag, whereas UDBasekV further down is tagged "kV".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("UDBasekVMin")]
        public string UDBasekVMin
        {
            get
            {
                return this.uDBasekVMin;
            }
            set
            {
                this.uDBasekVMin = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("UDGroundkA")]
        public string UDGroundkA
        {
            get
            {
                return this.uDGroundkA;
            }
            set
            {
                this.uDGroundkA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("UDGroundkAMin")]
        public string UDGroundkAMin
        {
            get
            {
                return this.uDGroundkAMin;
            }
            set
            {
                this.uDGroundkAMin = value;
            }
        }

        /// <summary>
        /// UDPhasekA and UDGroundkA, each with a Min partner, are stored and written exactly as
        /// set.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("UDPhasekA")]
        public string UDPhasekA
        {
            get
            {
                return this.uDPhasekA;
            }
            set
            {
                this.uDPhasekA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("UDPhasekAMin")]
        public string UDPhasekAMin
        {
            get
            {
                return this.uDPhasekAMin;
            }
            set
            {
                this.uDPhasekAMin = value;
            }
        }

        /// <summary>
        /// FeederIID is text, not a reference to another object. A feeder that is renamed or
        /// removed does not update it.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FeederIID")]
        public string FeederIID
        {
            get
            {
                return this.feederIID;
            }
            set
            {
                this.feederIID = value;
            }
        }

        /// <summary>
        /// LibHeaderData is written as one attribute. Any structure inside the string is left as is
        /// here.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LibHeaderData")]
        public string LibHeaderData
        {
            get
            {
                return this.libHeaderData;
            }
            set
            {
                this.libHeaderData = value;
            }
        }

        /// <summary>
        /// PinSCkA and RCShortCircuitCurrent are independent strings. Neither one is computed from
        /// the other.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PinSCkA")]
        public string PinSCkA
        {
            get
            {
                return this.pinSCkA;
            }
            set
            {
                this.pinSCkA = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("RCShortCircuitCurrent")]
        public string RCShortCircuitCurrent
        {
            get
            {
                return this.rCShortCircuitCurrent;
            }
            set
            {
                this.rCShortCircuitCurrent = value;
            }
        }

        /// <summary>
        /// RevCtrl sits apart from Revision and DataRevs, and the three are written as three
        /// separate attributes.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("RevCtrl")]
        public string RevCtrl
        {
            get
            {
                return this.revCtrl;
            }
            set
            {
                this.revCtrl = value;
            }
        }

        /// <summary>
        /// ReferencekVMelnetor is kept as given and has no unit attribute, unlike BasekV and
        /// UDBasekV.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ReferencekVMelnetor")]
        public string ReferencekVMelnetor
        {
            get
            {
                return this.referencekVMelnetor;
            }
            set
            {
                this.referencekVMelnetor = value;
            }
        }

        /// <summary>
        /// UDBasekV carries the "kV" unit tag. It is not copied from or to BasekV.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("UDBasekV")]
        [NorritixVoltageUnit("kV")]
        public string UDBasekV
        {
            get
            {
                return this.uDBasekV;
            }
            set
            {
                this.uDBasekV = value;
            }
        }

        /// <summary>
        /// SizeID is separate from TripDeviceSizeID. Each maps to its own attribute.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SizeID")]
        public string SizeID
        {
            get
            {
                return this.sizeID;
            }
            set
            {
                this.sizeID = value;
            }
        }

        /// <summary>
        /// WarehouseRef is plain text that round-trips unchanged.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("WarehouseRef")]
        public string WarehouseRef
        {
            get
            {
                return this.warehouseRef;
            }
            set
            {
                this.warehouseRef = value;
            }
        }

        /// <summary>
        /// SystemCalculated is a string, so a true/false-style value is kept with whatever spelling
        /// the source used.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SystemCalculated")]
        public string SystemCalculated
        {
            get
            {
                return this.systemCalculated;
            }
            set
            {
                this.systemCalculated = value;
            }
        }

        /// <summary>
        /// Status is free text. Setting it stamps neither CheckedBy nor CheckedTime.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Status")]
        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// CheckedBy holds a name string exactly as supplied.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("CheckedBy")]
        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }

        /// <summary>
        /// CheckedTime is a string, not a DateTime. Whatever date and time format the data uses is
        /// written back unchanged, and no time zone is applied.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("CheckedTime")]
        public string CheckedTime
        {
            get
            {
                return this.checkedTime;
            }
            set
            {
                this.checkedTime = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get
            {
                return this.dataRevs;
            }
            set
            {
                this.dataRevs = value;
            }
        }

        /// <summary>
        /// FailureRate, PermFailureRate and OutageRate are three separate attributes. None of them
        /// is computed from the others.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FailureRate")]
        public string FailureRate
        {
            get
            {
                return this.failureRate;
            }
            set
            {
                this.failureRate = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("Issue")]
        public string Issue
        {
            get
            {
                return this.issue;
            }
            set
            {
                this.issue = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibRating")]
        public string LibRating
        {
            get
            {
                return this.libRating;
            }
            set
            {
                this.libRating = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibSource")]
        public string LibSource
        {
            get
            {
                return this.libSource;
            }
            set
            {
                this.libSource = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibType")]
        public string LibType
        {
            get
            {
                return this.libType;
            }
            set
            {
                this.libType = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("LoadSector")]
        public string LoadSector
        {
            get
            {
                return this.loadSector;
            }
            set
            {
                this.loadSector = value;
            }
        }

        /// <summary>
        /// MTTR is serialized under the attribute MTTR. The field name, mTTR, differs only in the
        /// case of its first letter.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MTTR")]
        public string MTTR
        {
            get
            {
                return this.mTTR;
            }
            set
            {
                this.mTTR = value;
            }
        }

        /// <summary>
        /// NoOfLoads is text, so "3" round-trips as "3", and a non-numeric value is accepted just
        /// the same.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("NoOfLoads")]
        public string NoOfLoads
        {
            get
            {
                return this.noOfLoads;
            }
            set
            {
                this.noOfLoads = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get
            {
                return this.oneLineDWG;
            }
            set
            {
                this.oneLineDWG = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageRate")]
        public string OutageRate
        {
            get
            {
                return this.outageRate;
            }
            set
            {
                this.outageRate = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageTime")]
        public string OutageTime
        {
            get
            {
                return this.outageTime;
            }
            set
            {
                this.outageTime = value;
            }
        }

        /// <summary>
        /// OutServiceYear and PurchasingDate are strings and are not compared with each other.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("OutServiceYear")]
        public string OutServiceYear
        {
            get
            {
                return this.outServiceYear;
            }
            set
            {
                this.outServiceYear = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("PermFailureRate")]
        public string PermFailureRate
        {
            get
            {
                return this.permFailureRate;
            }
            set
            {
                this.permFailureRate = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("PurchasingDate")]
        public string PurchasingDate
        {
            get
            {
                return this.purchasingDate;
            }
            set
            {
                this.purchasingDate = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get
            {
                return this.referenceDWG;
            }
            set
            {
                this.referenceDWG = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get
            {
                return this.replaceTime;
            }
            set
            {
                this.replaceTime = value;
            }
        }

        /// <summary>
        /// Revision is written as the Revision attribute and is independent of DataRevs and
        /// RevCtrl.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("Revision")]
        public string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }

        /// <summary>
        /// SpareAvail holds availability as text in whatever form the data uses.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SpareAvail")]
        public string SpareAvail
        {
            get
            {
                return this.spareAvail;
            }
            set
            {
                this.spareAvail = value;
            }
        }

        /// <summary>
        /// SstGrdPickupLib is stored apart from SstGrdPickup, so the two values can differ without
        /// anything here noticing.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdPickupLib")]
        public string SstGrdPickupLib
        {
            get
            {
                return this.sstGrdPickupLib;
            }
            set
            {
                this.sstGrdPickupLib = value;
            }
        }

        /// <summary>
        /// SstGrdUnit is a unit string kept beside the ground pickup. It is written as the
        /// attribute SstGrdUnit and does not scale any value.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstGrdUnit")]
        public string SstGrdUnit
        {
            get
            {
                return this.sstGrdUnit;
            }
            set
            {
                this.sstGrdUnit = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrdPickupLib")]
        public string SstMaintenanceGrdPickupLib
        {
            get
            {
                return this.sstMaintenanceGrdPickupLib;
            }
            set
            {
                this.sstMaintenanceGrdPickupLib = value;
            }
        }

        /// <summary>
        /// The maintenance unit attributes use PkUpUnit in their names, while the other pickup
        /// units end in Unit alone. The XML names must match that spelling exactly.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstMaintenanceGrdPkUpUnit")]
        public string SstMaintenanceGrdPkUpUnit
        {
            get
            {
                return this.sstMaintenanceGrdPkUpUnit;
            }
            set
            {
                this.sstMaintenanceGrdPkUpUnit = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePhPickupLib")]
        public string SstMaintenancePhPickupLib
        {
            get
            {
                return this.sstMaintenancePhPickupLib;
            }
            set
            {
                this.sstMaintenancePhPickupLib = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstMaintenancePhPkUpUnit")]
        public string SstMaintenancePhPkUpUnit
        {
            get
            {
                return this.sstMaintenancePhPkUpUnit;
            }
            set
            {
                this.sstMaintenancePhPkUpUnit = value;
            }
        }

        /// <summary>
        /// SstPhInstPickupLib and SstPhInstUnit form the instantaneous pair. Neither reads nor
        /// writes SstPhInstPickup.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhInstPickupLib")]
        public string SstPhInstPickupLib
        {
            get
            {
                return this.sstPhInstPickupLib;
            }
            set
            {
                this.sstPhInstPickupLib = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhInstUnit")]
        public string SstPhInstUnit
        {
            get
            {
                return this.sstPhInstUnit;
            }
            set
            {
                this.sstPhInstUnit = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTPickupLib")]
        public string SstPhLTPickupLib
        {
            get
            {
                return this.sstPhLTPickupLib;
            }
            set
            {
                this.sstPhLTPickupLib = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhLTUnit")]
        public string SstPhLTUnit
        {
            get
            {
                return this.sstPhLTUnit;
            }
            set
            {
                this.sstPhLTUnit = value;
            }
        }

        /// <summary>
        /// SstPhSTPickupLib and SstPhSTUnit complete the PickupLib and Unit pairs. That gives one
        /// pair each for ground, maintenance ground, maintenance phase, instantaneous, LT and ST.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SstPhSTPickupLib")]
        public string SstPhSTPickupLib
        {
            get
            {
                return this.sstPhSTPickupLib;
            }
            set
            {
                this.sstPhSTPickupLib = value;
            }
        }

        [DefaultValue(null)]
        [XmlAttribute("SstPhSTUnit")]
        public string SstPhSTUnit
        {
            get
            {
                return this.sstPhSTUnit;
            }
            set
            {
                this.sstPhSTUnit = value;
            }
        }

        /// <summary>
        /// SwitchTime is text. No time unit is attached or converted here.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SwitchTime")]
        public string SwitchTime
        {
            get
            {
                return this.switchTime;
            }
            set
            {
                this.switchTime = value;
            }
        }

        /// <summary>
        /// UnitLength is written under the attribute UnitLength, with no conversion.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("UnitLength")]
        public string UnitLength
        {
            get
            {
                return this.unitLength;
            }
            set
            {
                this.unitLength = value;
            }
        }

        /// <summary>
        /// IECTk is the last attribute-mapped property. Its XML name, IECTk, is capitalised
        /// differently from the iec... attributes above.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("IECTk")]
        public string IECTk
        {
            get
            {
                return this.iecTk;
            }
            set
            {
                this.iecTk = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and calls it before it applies
        /// any attribute values. The assignments here are therefore in place before deserialized
        /// data is read into the object.
        /// </summary>
        public LowVoltageCircuitBreaker()
        {
            // Assigns the inherited isPD field true for every new instance, whether it is created
            // in code or by the serializer.
            this.isPD = true;
            // Assigns the inherited numOfPins field 2 for every new instance. No property in this
            // class reads or changes it afterwards.
            this.numOfPins = 2;
        }
    }
}
