/*
 * Holds a bus duct's ratings, impedances, reliability figures and record-keeping details as text,
 * on top of the CircuitBreaker chain. Each property is a plain get/set over a private string
 * field. Each one is tagged so XmlSerializer writes it as an XML attribute of the same name and
 * leaves it out while it is null. No property parses, validates, converts or cross-checks what it
 * stores, so numbers, units and dates all travel as text exactly as they were assigned. The
 * constructor runs the base constructors first and then sets two inherited fields and the phase
 * connection text. That fixes the starting state of both a newly created instance and one being
 * filled in by deserialization.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Inherits MFRName and EquipmentName from CircuitBreaker, so a serialized BusDuct carries
    /// those two attributes beside the ones declared here. Keep every XmlAttribute name below
    /// distinct from the inherited ones, or two members would claim the same XML attribute on one
    /// element.
    /// </summary>
    public class BusDuct : CircuitBreaker
    {
        /// <summary>
        /// None of these fields has an initializer, so each starts as null. The constructor's write
        /// to phaseConnection is the only place they are touched outside their own properties. Null
        /// is also the declared default, so a field left untouched produces no attribute at all
        /// when the object is serialized.
        /// </summary>
        private string aNSIPeak;
        private string appType;
        private string baseTemperature;
        private string busDuctLength;
        private string busDuctType;
        private string conductorsPerPhase;
        private string meterial;
        private string plotContAmp;
        private string rGnd;
        private string xGnd;
        private string zGnd;
        private string asymmRMS;
        private string continuousAmp;
        private string peak;
        private string symmRMS;
        private string impedanceUnits;
        private string maxTempValue;
        private string minTempValue;
        private string ohmsPerLengthUnit;
        private string ohmsPerLengthValue;
        private string lengthUnit;
        private string phaseConnection;
        private string rPos;
        private string rZero;
        private string xPos;
        private string xZero;
        private string zPos;
        private string zZero;
        private string basekV;
        private string circuitLevel;
        private string createdBy;
        private string createdTime;
        private string dateInstalled;
        private string feederID;
        private string objectID;
        private string fromBus;
        private string toBus;
        private string gISPhase;
        private string oID;
        private string standard;
        private string tDPhase;
        private string tolerance;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string locked;
        private string mTTR;
        private string needsToBeVerifiedDistributionShared;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string permFailureRate;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        /// <summary>
        /// DefaultValue(null) tells XmlSerializer to skip the attribute while the property equals
        /// null. An unset ANSIPeak therefore round-trips as a missing attribute rather than an
        /// empty one. An empty string is not null, so it is written as ANSIPeak="".
        /// </summary>
        [XmlAttribute("ANSIPeak"), DefaultValue((string)null)]
        public string ANSIPeak
        {
            get
            {
                return this.aNSIPeak;
            }
            set
            {
                this.aNSIPeak = value;
            }
        }

        /// <summary>
        /// The order of XmlAttribute and DefaultValue inside the brackets varies from property to
        /// property and has no effect. Both apply the same way whichever comes first.
        /// </summary>
        [XmlAttribute("AppType"), DefaultValue((string)null)]
        public string AppType
        {
            get
            {
                return this.appType;
            }
            set
            {
                this.appType = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("BaseTemperature")]
        public string BaseTemperature
        {
            get
            {
                return this.baseTemperature;
            }
            set
            {
                this.baseTemperature = value;
            }
        }

        /// <summary>
        /// NorritixLengthUnit marks this length as being in feet. A value entered in another unit
        /// should be converted before it is assigned, since the setter stores the text as given.
        /// </summary>
        [NorritixLengthUnit("ft"), DefaultValue((string)null), XmlAttribute("BusDuctLength")]
        public string BusDuctLength
        {
            get
            {
                // Nothing in this class links this value to LengthUnit or UnitLength. Each is its
                // own field and its own XML attribute, so changing one leaves the others exactly
                // as they were.
                return this.busDuctLength;
            }
            set
            {
                this.busDuctLength = value;
            }
        }

        [XmlAttribute("BusDuctType"), DefaultValue((string)null)]
        public string BusDuctType
        {
            get
            {
                return this.busDuctType;
            }
            set
            {
                this.busDuctType = value;
            }
        }

        /// <summary>
        /// Kept as text like every other property here. A value such as "2" round-trips as the
        /// string "2", and a non-numeric entry is stored without complaint.
        /// </summary>
        [XmlAttribute("ConductorsPerPhase"), DefaultValue((string)null)]
        public string ConductorsPerPhase
        {
            get
            {
                return this.conductorsPerPhase;
            }
            set
            {
                this.conductorsPerPhase = value;
            }
        }

        /// <summary>
        /// The property and its XML attribute share this spelling, so XML written by this class
        /// uses "Meterial". If the XmlAttribute text were changed, such XML would leave this
        /// property null on load, because XmlSerializer skips attributes it has no member for.
        /// </summary>
        [XmlAttribute("Meterial"), DefaultValue((string)null)]
        public string Meterial
        {
            get
            {
                return this.meterial;
            }
            set
            {
                this.meterial = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("PlotContAmp")]
        public string PlotContAmp
        {
            get
            {
                return this.plotContAmp;
            }
            set
            {
                this.plotContAmp = value;
            }
        }

        /// <summary>
        /// RGnd, XGnd and ZGnd are independent strings, and ZGnd is never computed from the other
        /// two. Setting RGnd and XGnd leaves ZGnd unchanged, and the same holds for the Pos and
        /// Zero groups further down.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("RGnd")]
        public string RGnd
        {
            get
            {
                return this.rGnd;
            }
            set
            {
                this.rGnd = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("XGnd")]
        public string XGnd
        {
            get
            {
                return this.xGnd;
            }
            set
            {
                this.xGnd = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("ZGnd")]
        public string ZGnd
        {
            get
            {
                return this.zGnd;
            }
            set
            {
                this.zGnd = value;
            }
        }

        /// <summary>
        /// AsymmRMS, ContinuousAmp, Peak and SymmRMS are stored separately, as ANSIPeak is. Writing
        /// SymmRMS does not update AsymmRMS, Peak or ANSIPeak.
        /// </summary>
        [XmlAttribute("AsymmRMS"), DefaultValue((string)null)]
        public string AsymmRMS
        {
            get
            {
                return this.asymmRMS;
            }
            set
            {
                this.asymmRMS = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("ContinuousAmp")]
        public string ContinuousAmp
        {
            get
            {
                return this.continuousAmp;
            }
            set
            {
                this.continuousAmp = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("Peak")]
        public string Peak
        {
            get
            {
                return this.peak;
            }
            set
            {
                this.peak = value;
            }
        }

        [XmlAttribute("SymmRMS"), DefaultValue((string)null)]
        public string SymmRMS
        {
            get
            {
                return this.symmRMS;
            }
            set
            {
                this.symmRMS = value;
            }
        }

        /// <summary>
        /// Records unit text beside the impedance values but never rescales them. Changing
        /// ImpedanceUnits after RPos or ZGnd have been set leaves their stored text as it was.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("ImpedanceUnits")]
        public string ImpedanceUnits
        {
            get
            {
                return this.impedanceUnits;
            }
            set
            {
                this.impedanceUnits = value;
            }
        }

        /// <summary>
        /// MaxTempValue and MinTempValue are plain text, so nothing here checks that either one
        /// parses as a number or that the minimum is below the maximum. Any such rule has to be
        /// enforced by the caller.
        /// </summary>
        [XmlAttribute("MaxTempValue"), DefaultValue((string)null)]
        public string MaxTempValue
        {
            get
            {
                return this.maxTempValue;
            }
            set
            {
                this.maxTempValue = value;
            }
        }

        [XmlAttribute("MinTempValue"), DefaultValue((string)null)]
        public string MinTempValue
        {
            get
            {
                return this.minTempValue;
            }
            set
            {
                this.minTempValue = value;
            }
        }

        /// <summary>
        /// OhmsPerLengthUnit and OhmsPerLengthValue are a pair only by name. Each has its own field
        /// and attribute, so either can appear in XML without the other, because a null one is
        /// simply left out.
        /// </summary>
        [XmlAttribute("OhmsPerLengthUnit"), DefaultValue((string)null)]
        public string OhmsPerLengthUnit
        {
            get
            {
                return this.ohmsPerLengthUnit;
            }
            set
            {
                this.ohmsPerLengthUnit = value;
            }
        }

        [XmlAttribute("OhmsPerLengthValue"), DefaultValue((string)null)]
        public string OhmsPerLengthValue
        {
            get
            {
                return this.ohmsPerLengthValue;
            }
            set
            {
                this.ohmsPerLengthValue = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("LengthUnit")]
        public string LengthUnit
        {
            get
            {
                return this.lengthUnit;
            }
            set
            {
                this.lengthUnit = value;
            }
        }

        /// <summary>
        /// This is the only property with a non-null starting value, since the constructor sets it
        /// to "0". Because the declared default is null, XmlSerializer writes PhaseConnection="0"
        /// for a new instance. On load, a missing attribute leaves the constructor's "0" in place,
        /// while an explicit value replaces it. Assigning null drops the attribute from the output,
        /// and reloading that output brings back "0".
        /// </summary>
        [XmlAttribute("PhaseConnection"), DefaultValue((string)null)]
        public string PhaseConnection
        {
            get
            {
                return this.phaseConnection;
            }
            set
            {
                this.phaseConnection = value;
            }
        }

        /// <summary>
        /// The value is never parsed, so culture plays no part here. "0.05" and "0,05" are both
        /// kept exactly as typed, and turning them into numbers is up to whatever reads them.
        /// </summary>
        [XmlAttribute("RPos"), DefaultValue((string)null)]
        public string RPos
        {
            get
            {
                return this.rPos;
            }
            set
            {
                this.rPos = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("RZero")]
        public string RZero
        {
            get
            {
                return this.rZero;
            }
            set
            {
                this.rZero = value;
            }
        }

        [XmlAttribute("XPos"), DefaultValue((string)null)]
        public string XPos
        {
            get
            {
                return this.xPos;
            }
            set
            {
                this.xPos = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("XZero")]
        public string XZero
        {
            get
            {
                return this.xZero;
            }
            set
            {
                this.xZero = value;
            }
        }

        [XmlAttribute("ZPos"), DefaultValue((string)null)]
        public string ZPos
        {
            get
            {
                return this.zPos;
            }
            set
            {
                this.zPos = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("ZZero")]
        public string ZZero
        {
            get
            {
                return this.zZero;
            }
            set
            {
                this.zZero = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("BasekV")]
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

        [DefaultValue((string)null), XmlAttribute("CircuitLevel")]
        public string CircuitLevel
        {
            get
            {
                return this.circuitLevel;
            }
            set
            {
                this.circuitLevel = value;
            }
        }

        /// <summary>
        /// Neither the constructor nor the setters stamp CreatedBy or CreatedTime. A new instance
        /// has both null, and they stay out of the XML until someone assigns them.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("CreatedBy")]
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }
            set
            {
                this.createdBy = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("CreatedTime")]
        public string CreatedTime
        {
            get
            {
                return this.createdTime;
            }
            set
            {
                this.createdTime = value;
            }
        }

        /// <summary>
        /// Dates are text, so no format is enforced or checked. The same goes for PurchasingDate
        /// and CheckedTime below.
        /// </summary>
        [XmlAttribute("DateInstalled"), DefaultValue((string)null)]
        public string DateInstalled
        {
            get
            {
                return this.dateInstalled;
            }
            set
            {
                this.dateInstalled = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("FeederID")]
        public string FeederID
        {
            get
            {
                return this.feederID;
            }
            set
            {
                this.feederID = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("ObjectID")]
        public string ObjectID
        {
            get
            {
                return this.objectID;
            }
            set
            {
                this.objectID = value;
            }
        }

        /// <summary>
        /// XmlSerializer does not read Alias, so the XML attribute name stays FromBus. The spaced
        /// text "From Bus" matters only to code that reflects on Alias.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("FromBus"), Alias("From Bus")]
        public string FromBus
        {
            get
            {
                return this.fromBus;
            }
            set
            {
                this.fromBus = value;
            }
        }

        /// <summary>
        /// ToBus is not compared with FromBus. The two may hold the same text, or either may be
        /// null.
        /// </summary>
        [XmlAttribute("ToBus"), Alias("To Bus"), DefaultValue((string)null)]
        public string ToBus
        {
            get
            {
                return this.toBus;
            }
            set
            {
                this.toBus = value;
            }
        }

        [XmlAttribute("GISPhase"), DefaultValue((string)null)]
        public string GISPhase
        {
            get
            {
                return this.gISPhase;
            }
            set
            {
                this.gISPhase = value;
            }
        }

        /// <summary>
        /// ObjectID and OID are separate members with separate fields and XML attributes, so
        /// setting one does not fill the other.
        /// </summary>
        [XmlAttribute("OID"), DefaultValue((string)null)]
        public string OID
        {
            get
            {
                return this.oID;
            }
            set
            {
                this.oID = value;
            }
        }

        [XmlAttribute("Standard"), DefaultValue((string)null)]
        public string Standard
        {
            get
            {
                return this.standard;
            }
            set
            {
                this.standard = value;
            }
        }

        [XmlAttribute("TDPhase"), DefaultValue((string)null)]
        public string TDPhase
        {
            get
            {
                return this.tDPhase;
            }
            set
            {
                this.tDPhase = value;
            }
        }

        /// <summary>
        /// Here the Alias differs from the property name by more than a space. A lookup by alias
        /// uses "Impedance Tolerance", while the property and the XML attribute both use
        /// "Tolerance".
        /// </summary>
        [XmlAttribute("Tolerance"), DefaultValue((string)null), Alias("Impedance Tolerance")]
        public string Tolerance
        {
            get
            {
                return this.tolerance;
            }
            set
            {
                this.tolerance = value;
            }
        }

        /// <summary>
        /// MultiMeter declares its own CheckedBy, CheckedTime, DataRevs, Issue, OneLineDWG,
        /// PurchasingDate, ReferenceDWG and Revision, each with its own field. A value set on one
        /// type's property does not carry over to the other, even though their XML attribute names
        /// match.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("CheckedBy")]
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

        [XmlAttribute("CheckedTime"), DefaultValue((string)null)]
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

        [DefaultValue((string)null), XmlAttribute("DataRevs")]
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

        [DefaultValue((string)null), XmlAttribute("DataType")]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        [XmlAttribute("FailureRate"), DefaultValue((string)null)]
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

        [XmlAttribute("Issue"), DefaultValue((string)null)]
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

        [DefaultValue((string)null), XmlAttribute("LibRating")]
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

        [DefaultValue((string)null), XmlAttribute("LibSource")]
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

        [XmlAttribute("LibType"), DefaultValue((string)null)]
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

        [XmlAttribute("LoadSector"), DefaultValue((string)null)]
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
        /// Locked is a string, not a bool. Setting it has no effect on any other property here,
        /// because every setter only stores its own value.
        /// </summary>
        [DefaultValue((string)null), XmlAttribute("Locked")]
        public string Locked
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }

        [XmlAttribute("MTTR"), DefaultValue((string)null)]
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

        [XmlAttribute("NeedsToBeVerifiedDistributionShared"), DefaultValue((string)null)]
        public string NeedsToBeVerifiedDistributionShared
        {
            get
            {
                return this.needsToBeVerifiedDistributionShared;
            }
            set
            {
                this.needsToBeVerifiedDistributionShared = value;
            }
        }

        [DefaultValue((string)null), XmlAttribute("NoOfLoads")]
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

        [XmlAttribute("OneLineDWG"), DefaultValue((string)null)]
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

        [XmlAttribute("OutageRate"), DefaultValue((string)null)]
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

        [DefaultValue((string)null), XmlAttribute("OutageTime")]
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

        [DefaultValue((string)null), XmlAttribute("PermFailureRate")]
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

        [XmlAttribute("PurchasingDate"), DefaultValue((string)null)]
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

        [DefaultValue((string)null), XmlAttribute("ReferenceDWG")]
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

        [XmlAttribute("ReplaceTime"), DefaultValue((string)null)]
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

        [DefaultValue((string)null), XmlAttribute("Revision")]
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

        [DefaultValue((string)null), XmlAttribute("SpareAvail")]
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

        [DefaultValue((string)null), XmlAttribute("SwitchTime")]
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

        [XmlAttribute("UnitLength"), DefaultValue((string)null)]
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
        /// The base constructors run before this body, so these assignments win over any value the
        /// base classes give isPD and numOfPins. XmlSerializer also calls this parameterless
        /// constructor when loading, so a loaded BusDuct starts from the same three values before
        /// its attributes are applied.
        /// </summary>
        public BusDuct() : base()
        {
            base.isPD = true;
            // Two pins here, against three in MultiMeter. The count lives in an inherited field
            // that no property in this class exposes.
            base.numOfPins = 2;
            this.phaseConnection = "0";
        }
    }

}
