/*
 * Holds the data of one motor-operated valve load as string properties, each backed by a private
 * field and mapped to an XML attribute, so XmlSerializer can write and read the element with no
 * conversion in this class. The constructor sets the load flag, a single pin, and "0" for the
 * cable-validity and phase-connection strings before any attribute is read. Attributes missing
 * from the XML therefore leave those two values at "0" and every other value at null. Every getter
 * and setter passes its value straight through, with no parsing, range check or unit conversion.
 * Units and labels sit only in attributes (Alias, NorritixCurrentUnit, NorritixPowerUnit) for
 * other code to read.
 */
namespace TalviRix {
	/// <summary>
	/// isLoad and numOfPins are not declared in this class, so the constructor writes inherited
	/// members. phaseConnection and validEquipmentCable are this class's own private fields,
	/// declared below.
	/// </summary>
	public class MotorOperatedValve :ACLoadElement{
       

       /// <summary>
       /// XmlSerializer creates objects through a public parameterless constructor before it
       /// applies any attribute, so the assignments here act as the values a deserialized valve
       /// keeps for attributes absent from the file. Adding parameters to the only constructor
       /// would stop the serializer from creating this type.
       /// </summary>
       public MotorOperatedValve()
		{
			this.isLoad=true;
			this.numOfPins = 1;
			// Starts as "0", not null, so the DefaultValue(null) on ValidEquipmentCable does not
			// suppress it: a freshly built valve serializes with ValidEquipmentCable="0".
			this.validEquipmentCable = "0";
			// The PhaseConnection property has no DefaultValue at all, so this "0" is written for
			// a new valve, and reading a file without that attribute leaves "0" in place.
			this.phaseConnection = "0";
		}

        /// <summary>
        /// Every field is a string with no initializer, so each stays null until the constructor, a
        /// setter or the serializer assigns it. Only phaseConnection and validEquipmentCable get a
        /// constructor value.
        /// </summary>
        private string closeDF;
        private string eff;
        private string fSTime;
        private string fStrokeTime;
        private string i_LR;
        private string i_NL;
        private string i_Normal;
        private string i_RatedT;
        private string mLibName;
        private string nameplateBits;
        private string normalTime;
        private string nPBitset;
        private string openDF;
        private string pF_LR;
        private string pF_NL;
        private string pF_Normal;
        private string pF_RatedT;
        private string ratedT;
        private string seatTime;
        private string stallTime;
        private string startCat;
        private string startTime;
        private string strokeTime;
        private string throttleDF;
        private string vLimit;
        private string vLimitSeating;
        private string vLimitTravel;
        private string poles;
        private string pF;
        private string equipName;
        private string priority;
        private string spareDF;
        /// <summary>
        /// Assigned "0" in the constructor above; the later field initializers do not touch it
        /// because it has none.
        /// </summary>
        private string phaseConnection;
        private string sP3Wire;
        private string quantity;
        private string hP;
        private string nPLibModified;
        private string heaterLibName;
        private string heaterR;
        private string useDMF;
        private string iFL;
        private string kVA;
        /// <summary>
        /// Ten separate fields rather than an array, so each maps to its own PercentLoadN
        /// attribute. Adding another step means adding a new field, property and attribute name,
        /// and no code here loops over them.
        /// </summary>
        private string percentLoad0;
        private string percentLoad1;
        private string percentLoad2;
        private string percentLoad3;
        private string percentLoad4;
        private string percentLoad5;
        private string percentLoad6;
        private string percentLoad7;
        private string percentLoad8;
        private string percentLoad9;
        /// <summary>
        /// Set to "0" by the constructor, so this field is non-null on every new instance unless a
        /// setter later assigns null.
        /// </summary>
        private string validEquipmentCable;
        private string vMaxLimit;
        private string vMinLimit;
        private string rPM;
        private string bus;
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
        private string mFRName;
        private string mTTR;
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
        /// CloseDF, OpenDF, ThrottleDF and SpareDF are four independent strings. Nothing here makes
        /// them sum to anything, keeps them in a range, or checks that they are numbers.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("CloseDF")]
        [Alias("Closing Demand Factor")]
        public string CloseDF
        {
            // The getter and setter only store and return the reference. An empty string or
            // non-numeric text is kept and written back exactly as given, and assigning null makes
            // the attribute drop out of the next serialized output.
            get { return this.closeDF; }
            set { this.closeDF = value; }
        }
    
        /// <summary>
        /// Carries no unit attribute, so whether the value is a fraction or a percentage is not
        /// fixed by this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Eff")]
        [Alias("Efficiency")]
        public string Eff
        {
            get { return this.eff; }
            set { this.eff = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("FSTime")]
        [Alias("Full Speed Time")]
        public string FSTime
        {
            get { return this.fSTime; }
            set { this.fSTime = value; }
        }
    
        /// <summary>
        /// Has no Alias, unlike StrokeTime below. The two are stored separately, and nothing keeps
        /// them equal or ordered.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("FStrokeTime")]
        public string FStrokeTime
        {
            get { return this.fStrokeTime; }
            set { this.fStrokeTime = value; }
        }
    
        /// <summary>
        /// NorritixCurrentUnit carries the unit shown with the value. Here it is "%", so the string
        /// is read as a percentage, not amperes. IFL, by contrast, is tagged "A".
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("%")]
        [Alias("Locked Rotor Current")]
        [System.Xml.Serialization.XmlAttribute("I_LR")]
        public string I_LR
        {
            get { return this.i_LR; }
            set { this.i_LR = value; }
        }
    
        /// <summary>
        /// Uses the same "%" tag as I_LR. The aliases pair I_LR, I_NL, I_Normal and I_RatedT with
        /// PF_LR, PF_NL, PF_Normal and PF_RatedT, but that pairing exists only in names and labels,
        /// and no code here links a current to its PF.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("I_NL")]
        [Alias("No Load Current")]
        [NorritixCurrentUnit("%")]
        public string I_NL
        {
            get { return this.i_NL; }
            set { this.i_NL = value; }
        }
    
        /// <summary>
        /// The XML name I_Normal and the label "Traveling Period Current" differ. Files are keyed
        /// by the XmlAttribute name only, so renaming the label is harmless to stored data while
        /// renaming the attribute is not.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("I_Normal")]
        [Alias("Traveling Period Current")]
        [NorritixCurrentUnit("%")]
        public string I_Normal
        {
            get { return this.i_Normal; }
            set { this.i_Normal = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("I_RatedT")]
        [Alias("Seating/Unseating Current")]
        [NorritixCurrentUnit("%")]
        public string I_RatedT
        {
            get { return this.i_RatedT; }
            set { this.i_RatedT = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("MLibName")]
        public string MLibName
        {
            get { return this.mLibName; }
            set { this.mLibName = value; }
        }
    
        /// <summary>
        /// NameplateBits and NPBitset are two unrelated strings in this class, and no code here
        /// converts between them or keeps them consistent.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NameplateBits")]
        public string NameplateBits
        {
            get { return this.nameplateBits; }
            set { this.nameplateBits = value; }
        }
    
        /// <summary>
        /// The XML key is NormalTime while the label reads "Travel Time". XmlSerializer ignores
        /// unknown attributes by default, so changing this key would make older files load with
        /// NormalTime silently null instead of failing.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NormalTime")]
        [Alias("Travel Time")]
        public string NormalTime
        {
            get { return this.normalTime; }
            set { this.normalTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NPBitset")]
        public string NPBitset
        {
            get { return this.nPBitset; }
            set { this.nPBitset = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OpenDF")]
        [Alias("Opening Demand Factor")]
        public string OpenDF
        {
            get { return this.openDF; }
            set { this.openDF = value; }
        }
    
        /// <summary>
        /// The power factors carry no unit attribute, unlike the four currents tagged "%", so any
        /// scale for them is set outside this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PF_LR")]
        [Alias("Locked Rotor PF")]
        public string PF_LR
        {
            get { return this.pF_LR; }
            set { this.pF_LR = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PF_NL")]
        [Alias("No Load PF")]
        public string PF_NL
        {
            get { return this.pF_NL; }
            set { this.pF_NL = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PF_Normal")]
        [Alias("Traveling Period PF")]
        public string PF_Normal
        {
            get { return this.pF_Normal; }
            set { this.pF_Normal = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PF_RatedT")]
        [Alias("Seating/Unseating PF")]
        public string PF_RatedT
        {
            get { return this.pF_RatedT; }
            set { this.pF_RatedT = value; }
        }
    
        /// <summary>
        /// RatedT has its own attribute, while I_RatedT and PF_RatedT carry "Seating/Unseating"
        /// labels. The three are stored independently.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("RatedT")]
        [Alias("Rated Torque")]
        public string RatedT
        {
            get { return this.ratedT; }
            set { this.ratedT = value; }
        }
    
        /// <summary>
        /// Here Alias precedes XmlAttribute, unlike most properties. The order in which C#
        /// attributes are listed has no effect on serialization or on reflection lookups by type.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Seat/Unseat Time")]
        [System.Xml.Serialization.XmlAttribute("SeatTime")]
        public string SeatTime
        {
            get { return this.seatTime; }
            set { this.seatTime = value; }
        }
    
        /// <summary>
        /// StallTime, StartTime, SeatTime, NormalTime and StrokeTime are independent strings. No
        /// code here checks that the phase times add up to the stroke time.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Stall Time")]
        [System.Xml.Serialization.XmlAttribute("StallTime")]
        public string StallTime
        {
            get { return this.stallTime; }
            set { this.stallTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("StartCat")]
        [Alias("Starting Category")]
        public string StartCat
        {
            get { return this.startCat; }
            set { this.startCat = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Start Time")]
        [System.Xml.Serialization.XmlAttribute("StartTime")]
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("StrokeTime")]
        [Alias("Stroke Time")]
        public string StrokeTime
        {
            get { return this.strokeTime; }
            set { this.strokeTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ThrottleDF")]
        [Alias("Throttling Demand Factor")]
        public string ThrottleDF
        {
            get { return this.throttleDF; }
            set { this.throttleDF = value; }
        }
    
        /// <summary>
        /// VLimit, VLimitSeating and VLimitTravel are stored separately, and only VLimit carries a
        /// label. Setting one never updates the others.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("% Voltage Limit")]
        [System.Xml.Serialization.XmlAttribute("VLimit")]
        public string VLimit
        {
            get { return this.vLimit; }
            set { this.vLimit = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("VLimitSeating")]
        public string VLimitSeating
        {
            get { return this.vLimitSeating; }
            set { this.vLimitSeating = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("VLimitTravel")]
        public string VLimitTravel
        {
            get { return this.vLimitTravel; }
            set { this.vLimitTravel = value; }
        }
    
        /// <summary>
        /// Poles and RPM are both held as text, and nothing derives one from the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Poles")]
        public string Poles
        {
            get { return this.poles; }
            set { this.poles = value; }
        }
    
        /// <summary>
        /// This full-load PF is a fourth, separate value next to the four condition-specific PFs
        /// above, and nothing here copies between them.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PF")]
        [Alias("Full Loading PF")]
        public string PF
        {
            get { return this.pF; }
            set { this.pF = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("EquipName")]
        [Alias("Equipment Name")]
        public string EquipName
        {
            get { return this.equipName; }
            set { this.equipName = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Priority")]
        public string Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("SpareDF")]
        [Alias("Spare Demand Factor")]
        public string SpareDF
        {
            get { return this.spareDF; }
            set { this.spareDF = value; }
        }
    
        /// <summary>
        /// This is the only property with no DefaultValue(null). With the constructor's "0" it is
        /// written for every valve whose value has not been set to null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PhaseConnection")]
        [Alias("Phase Connection")]
        public string PhaseConnection
        {
            get { return this.phaseConnection; }
            set { this.phaseConnection = value; }
        }
    
        /// <summary>
        /// Stored as free text. No code here relates it to PhaseConnection or checks it against a
        /// set of allowed wire counts.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("SP3Wire")]
        [Alias("Phase Wires")]
        public string SP3Wire
        {
            get { return this.sP3Wire; }
            set { this.sP3Wire = value; }
        }
    
        /// <summary>
        /// Quantity and NoOfLoads are unrelated strings in this class, and no multiplication or
        /// count check happens here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Quantity")]
        public string Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
    
        /// <summary>
        /// The unit tag on this value is "kW". Any conversion depends on code that reads
        /// NorritixPowerUnit, not on this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixPowerUnit("kW")]
        [System.Xml.Serialization.XmlAttribute("HP")]
        public string HP
        {
            get { return this.hP; }
            set { this.hP = value; }
        }
    
        /// <summary>
        /// NPLibModified, MLibName and HeaterLibName are stored as given. No library lookup or
        /// refresh is triggered when they change.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NPLibModified")]
        public string NPLibModified
        {
            get { return this.nPLibModified; }
            set { this.nPLibModified = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HeaterLibName")]
        public string HeaterLibName
        {
            get { return this.heaterLibName; }
            set { this.heaterLibName = value; }
        }
    
        /// <summary>
        /// HeaterR is kept apart from HeaterLibName, so changing the library name leaves this value
        /// as it was.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HeaterR")]
        public string HeaterR
        {
            get { return this.heaterR; }
            set { this.heaterR = value; }
        }
    
        /// <summary>
        /// Typed as string rather than bool, so any text round-trips unchanged. Code reading it
        /// must decide which spellings mean on or off.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("UseDMF")]
        public string UseDMF
        {
            get { return this.useDMF; }
            set { this.useDMF = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        [Alias("Full Load Amp")]
        [System.Xml.Serialization.XmlAttribute("IFL")]
        public string IFL
        {
            get { return this.iFL; }
            set { this.iFL = value; }
        }
    
        /// <summary>
        /// KVA is tagged "kVA" and HP is tagged "kW", but no conversion happens here. Nothing
        /// derives KVA from HP, IFL or PF, so each must be set on its own.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("KVA")]
        [NorritixPowerUnit("kVA")]
        [Alias("Rated kVA")]
        public string KVA
        {
            get { return this.kVA; }
            set { this.kVA = value; }
        }
    
        /// <summary>
        /// Empty or null entries are allowed, since each PercentLoadN is optional and omitted from
        /// output while null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad0")]
        public string PercentLoad0
        {
            get { return this.percentLoad0; }
            set { this.percentLoad0 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad1")]
        public string PercentLoad1
        {
            get { return this.percentLoad1; }
            set { this.percentLoad1 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad2")]
        public string PercentLoad2
        {
            get { return this.percentLoad2; }
            set { this.percentLoad2 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad3")]
        public string PercentLoad3
        {
            get { return this.percentLoad3; }
            set { this.percentLoad3 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad4")]
        public string PercentLoad4
        {
            get { return this.percentLoad4; }
            set { this.percentLoad4 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad5")]
        public string PercentLoad5
        {
            get { return this.percentLoad5; }
            set { this.percentLoad5 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad6")]
        public string PercentLoad6
        {
            get { return this.percentLoad6; }
            set { this.percentLoad6 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad7")]
        public string PercentLoad7
        {
            get { return this.percentLoad7; }
            set { this.percentLoad7 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad8")]
        public string PercentLoad8
        {
            get { return this.percentLoad8; }
            set { this.percentLoad8 = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad9")]
        public string PercentLoad9
        {
            get { return this.percentLoad9; }
            set { this.percentLoad9 = value; }
        }
    
        /// <summary>
        /// Keeps DefaultValue(null), but the constructor's "0" means the attribute is still written
        /// for new instances, as traced at the constructor.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ValidEquipmentCable")]
        public string ValidEquipmentCable
        {
            get { return this.validEquipmentCable; }
            set { this.validEquipmentCable = value; }
        }
    
        /// <summary>
        /// VMaxLimit and VMinLimit are separate strings. Nothing here checks that the minimum stays
        /// below the maximum or that either parses as a number.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("VMaxLimit")]
        [NorritixCurrentUnit("%")]
        public string VMaxLimit
        {
            get { return this.vMaxLimit; }
            set { this.vMaxLimit = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("%")]
        [System.Xml.Serialization.XmlAttribute("VMinLimit")]
        public string VMinLimit
        {
            get { return this.vMinLimit; }
            set { this.vMinLimit = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("RPM")]
        public string RPM
        {
            get { return this.rPM; }
            set { this.rPM = value; }
        }
    
        /// <summary>
        /// Holds only a text reference. No connected object is looked up or checked for existence
        /// when it is set.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Bus")]
        public string Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("CheckedBy")]
        public string CheckedBy
        {
            get { return this.checkedBy; }
            set { this.checkedBy = value; }
        }
    
        /// <summary>
        /// CheckedTime and PurchasingDate are plain strings, so no date format or culture
        /// conversion applies. A value is read back exactly as it was stored.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("CheckedTime")]
        public string CheckedTime
        {
            get { return this.checkedTime; }
            set { this.checkedTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("DataType")]
        public string DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }
    
        /// <summary>
        /// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime, SwitchTime and
        /// SpareAvail are all independent strings. No code here computes one from another.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("FailureRate")]
        public string FailureRate
        {
            get { return this.failureRate; }
            set { this.failureRate = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Issue")]
        public string Issue
        {
            get { return this.issue; }
            set { this.issue = value; }
        }
    
        /// <summary>
        /// LibRating, LibSource and LibType are copied in and out unchanged. Nothing here ties them
        /// to MLibName or confirms that the named library entry exists.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibRating")]
        public string LibRating
        {
            get { return this.libRating; }
            set { this.libRating = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibSource")]
        public string LibSource
        {
            get { return this.libSource; }
            set { this.libSource = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibType")]
        public string LibType
        {
            get { return this.libType; }
            set { this.libType = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LoadSector")]
        public string LoadSector
        {
            get { return this.loadSector; }
            set { this.loadSector = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("MFRName")]
        public string MFRName
        {
            get { return this.mFRName; }
            set { this.mFRName = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("MTTR")]
        public string MTTR
        {
            get { return this.mTTR; }
            set { this.mTTR = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NoOfLoads")]
        public string NoOfLoads
        {
            get { return this.noOfLoads; }
            set { this.noOfLoads = value; }
        }
    
        /// <summary>
        /// OneLineDWG and ReferenceDWG store drawing identifiers as free text with no format check.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get { return this.oneLineDWG; }
            set { this.oneLineDWG = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OutageRate")]
        public string OutageRate
        {
            get { return this.outageRate; }
            set { this.outageRate = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OutageTime")]
        public string OutageTime
        {
            get { return this.outageTime; }
            set { this.outageTime = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PermFailureRate")]
        public string PermFailureRate
        {
            get { return this.permFailureRate; }
            set { this.permFailureRate = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PurchasingDate")]
        public string PurchasingDate
        {
            get { return this.purchasingDate; }
            set { this.purchasingDate = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get { return this.referenceDWG; }
            set { this.referenceDWG = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get { return this.replaceTime; }
            set { this.replaceTime = value; }
        }
    
        /// <summary>
        /// Revision and DataRevs are separate strings. Neither is incremented or compared
        /// automatically when other properties change.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Revision")]
        public string Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("SpareAvail")]
        public string SpareAvail
        {
            get { return this.spareAvail; }
            set { this.spareAvail = value; }
        }
    
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("SwitchTime")]
        public string SwitchTime
        {
            get { return this.switchTime; }
            set { this.switchTime = value; }
        }
     
        /// <summary>
        /// A new property follows the same pattern as this one: a private string field,
        /// DefaultValue(null), and an XmlAttribute name that stays fixed once files use it, since
        /// that name is how stored values are matched on read.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("UnitLength")]
        public string UnitLength
        {
            get { return this.unitLength; }
            set { this.unitLength = value; }
        }

		
    }
}
