/*
 * Holds every setting of a charger element as a string, and XmlSerializer reads and writes each
 * one as an XML attribute named by its XmlAttribute tag. Values are never parsed or checked here,
 * so whatever text is set is what gets serialized, and whatever text is in the file is what a
 * reader gets back. The DefaultValue of null on each property lets XmlSerializer leave out any
 * attribute whose field is still null. The constructor fills in the inherited branch, DC and
 * pin-count state and gives Phase and PhaseConnection the value "0", so those two are written even
 * when nothing else is set.
 */
using System.Xml.Serialization;

namespace TalviRix
{
    public class Charger : BranchElement
    {
        /// <summary>
        /// One backing field per serialized property. All of them start null except phase and
        /// phaseConnection, which the constructor sets to "0".
        /// </summary>
        private string dcVFloatMax;
        private string dcVFloatMin;
        private string chargerType;
        private string chargerXFMR;
        private string dCGounded;
        private string dcLoadkW;
        private string dcVeq;
        private string dcVeqMax;
        private string dcVeqMin;
        private string dcVFloat;
        private string floatOrEqualizeV;
        private string mVASc;
        private string mVAScButton;
        private string operatingAlfa;
        private string percentDF;
        private string percentVButton;
        private string scContribution;
        private string systemR;
        private string systemX;
        private string systemXOverR;
        private string updateZFromSc;
        private string xfmrR;
        private string xfmrX;
        private string dCGroundR;
        private string mVA;
        private string mVAButton;
        private string scK;
        private string phase;
        private string kV;
        private string equipmentName;
        private string alpha;
        private string beta;
        private string libOrCalc;
        private string maxOrder;
        private string shiftAngle;
        private string xc;
        private string numberOfPulse;
        private string constVdcOrFixedAngle;
        private string sP3Wire;
        private string contDF;
        private string interDF;
        private string cZNetwork;
        private string dcPercentIMax;
        private string dcV;
        private string dckW;
        private string earthingType;
        private string deviceType;
        private string mfrModelID;
        private string sourceType;
        private string kVA;
        private string percentEFF;
        /// <summary>
        /// The ten numbered load slots are separate fields rather than an array, so each index maps
        /// to its own attribute, PercentLoad0 through PercentLoad9, and adding another slot needs a
        /// new field and property pair.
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
        private string phaseConnection;
        private string spareDF;
        private string priority;
        private string libAccess;
        private string bus;
        private string checkedBy;
        /// <summary>
        /// Time and date values are plain strings here, so no format is enforced and the text
        /// round-trips unchanged.
        /// </summary>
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
        private string serviceState;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        /// <remarks/>
        [XmlAttribute("DcVFloatMax")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVFloatMax
        {
            // The NorritixVoltageUnit tag of "%" says the value is a percentage. It is not a voltage
            // in volts, so it must not be mixed with DcV, which is tagged "V".
            get { return this.dcVFloatMax; }
            // The setter stores the value as given. An empty string is not null, so it still
            // differs from the default and is written out as an empty attribute.
            set { this.dcVFloatMax = value; }
        }
        /// <remarks/>
        [XmlAttribute("DcVFloatMin")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVFloatMin
        {
            // The setter is listed before the getter here. Accessor order inside a property has no
            // effect on behavior or on serialization.
            set { this.dcVFloatMin = value; }
            get { return this.dcVFloatMin; }
        }

        /// <remarks/>
        [XmlAttribute("ChargerType")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ChargerType
        {
            // Free text with no list of allowed values checked, so any string is stored and
            // written back as is.
            get { return this.chargerType; }
            set { this.chargerType = value; }
        }

        /// <remarks/>
        [XmlAttribute("ChargerXFMR")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ChargerXFMR
        {
            // Carries no unit tag and is independent of XfmrR and XfmrX; setting it changes
            // neither.
            get { return this.chargerXFMR; }
            set { this.chargerXFMR = value; }
        }

        /// <remarks/>
        [XmlAttribute("DCGounded")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DCGounded
        {
            // The XML name is exactly DCGounded, so an attribute spelled any other way will not
            // bind to this property when a file is read.
            get { return this.dCGounded; }
            set { this.dCGounded = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcLoadkW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcLoadkW
        {
            // Tagged kW, the same tag as DckW. Both are text, so any arithmetic on them needs
            // parsing by the caller.
            get { return this.dcLoadkW; }
            set { this.dcLoadkW = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcVeq")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVeq
        {
            // DcVeq, DcVeqMax and DcVeqMin share the % voltage tag with the DcVFloat group, so all
            // six are stated in the same unit.
            get { return this.dcVeq; }
            set { this.dcVeq = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcVeqMax")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVeqMax
        {
            get { return this.dcVeqMax; }
            set { this.dcVeqMax = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcVeqMin")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVeqMin
        {
            // Nothing ties DcVeqMin to DcVeqMax, so a minimum above the maximum is stored exactly
            // as given.
            get { return this.dcVeqMin; }
            set { this.dcVeqMin = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcVFloat")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcVFloat
        {
            // Shares the % tag with DcVFloatMax and DcVFloatMin, but no range check keeps it
            // between those two values.
            get { return this.dcVFloat; }
            set { this.dcVFloat = value; }
        }

        /// <remarks/>
        [XmlAttribute("FloatOrEqualizeV")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string FloatOrEqualizeV
        {
            // Carries no unit tag, unlike the percentage voltages stored around it.
            get { return this.floatOrEqualizeV; }
            set { this.floatOrEqualizeV = value; }
        }

        /// <remarks/>
        [XmlAttribute("MVASc")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MVASc
        {
            // The unit tag here is kVA, and the tag, not the property name, states the unit of the
            // stored text.
            get { return this.mVASc; }
            set { this.mVASc = value; }
        }

        /// <remarks/>
        [XmlAttribute("MVAScButton")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MVAScButton
        {
            // Stored beside MVASc with no unit tag; nothing in this class links the two values or
            // updates one from the other.
            get { return this.mVAScButton; }
            set { this.mVAScButton = value; }
        }

        /// <remarks/>
        [XmlAttribute("OperatingAlfa")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string OperatingAlfa
        {
            // Stored apart from Alpha and Beta; setting any one of the three leaves the other two
            // unchanged.
            get { return this.operatingAlfa; }
            set { this.operatingAlfa = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentDF")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentDF
        {
            // Has no unit tag even though its name says percent, and the stored text is neither
            // scaled nor range checked.
            get { return this.percentDF; }
            set { this.percentDF = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentVButton")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentVButton
        {
            get { return this.percentVButton; }
            set { this.percentVButton = value; }
        }

        /// <remarks/>
        [XmlAttribute("ScContribution")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ScContribution
        {
            get { return this.scContribution; }
            set { this.scContribution = value; }
        }

        /// <remarks/>
        [XmlAttribute("SystemR")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SystemR
        {
            // SystemR, SystemX and SystemXOverR all carry the % impedance tag. None is derived
            // from the others, so keeping the three consistent is up to whoever sets them.
            get { return this.systemR; }
            set { this.systemR = value; }
        }

        /// <remarks/>
        [XmlAttribute("SystemX")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SystemX
        {
            get { return this.systemX; }
            set { this.systemX = value; }
        }

        /// <remarks/>
        [XmlAttribute("SystemXOverR")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SystemXOverR
        {
            get { return this.systemXOverR; }
            set { this.systemXOverR = value; }
        }

        /// <remarks/>
        [XmlAttribute("UpdateZFromSc")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string UpdateZFromSc
        {
            // Only stored. This class does not recompute SystemR or SystemX from MVASc when this
            // value is set.
            get { return this.updateZFromSc; }
            set { this.updateZFromSc = value; }
        }

        /// <remarks/>
        [XmlAttribute("XfmrR")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string XfmrR
        {
            // Unlike SystemR and SystemX, XfmrR and XfmrX carry no unit tag, so their unit is not
            // recorded on the property.
            get { return this.xfmrR; }
            set { this.xfmrR = value; }
        }

        /// <remarks/>
        [XmlAttribute("XfmrX")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string XfmrX
        {
            get { return this.xfmrX; }
            set { this.xfmrX = value; }
        }

        /// <remarks/>
        [XmlAttribute("DCGroundR")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DCGroundR
        {
            // A separate attribute from DCGounded; neither value is derived from the other.
            get { return this.dCGroundR; }
            set { this.dCGroundR = value; }
        }

        /// <remarks/>
        [XmlAttribute("MVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MVA
        {
            // Tagged kVA, the same tag as MVASc and KVA, so all three are stated in the same unit.
            get { return this.mVA; }
            set { this.mVA = value; }
        }

        /// <remarks/>
        [XmlAttribute("MVAButton")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MVAButton
        {
            get { return this.mVAButton; }
            set { this.mVAButton = value; }
        }

        /// <remarks/>
        [XmlAttribute("ScK")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ScK
        {
            get { return this.scK; }
            set { this.scK = value; }
        }

        /// <remarks/>
        [XmlAttribute("Phase")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Phase
        {
            // The constructor starts this at "0" rather than null, so unlike most properties it is
            // serialized even on a freshly built Charger unless it is set back to null.
            get { return this.phase; }
            set { this.phase = value; }
        }

        /// <remarks/>
        [XmlAttribute("KV")]
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string KV
        {
            // The only kV-tagged voltage in the class. The DC voltages carry % tags, except DcV,
            // which is tagged V.
            get { return this.kV; }
            set { this.kV = value; }
        }


        /// <remarks/>
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string EquipmentName
        {
            // Free text; nothing here checks it against other elements or requires it to be set.
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }

        /// <remarks/>
        [XmlAttribute("Alpha")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Alpha
        {
            get { return this.alpha; }
            set { this.alpha = value; }
        }

        /// <remarks/>
        [XmlAttribute("Beta")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Beta
        {
            get { return this.beta; }
            set { this.beta = value; }
        }

        /// <remarks/>
        [XmlAttribute("LibOrCalc")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LibOrCalc
        {
            get { return this.libOrCalc; }
            set { this.libOrCalc = value; }
        }

        /// <remarks/>
        [XmlAttribute("MaxOrder")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MaxOrder
        {
            // Kept as text, so any value, numeric or not, is stored and serialized without
            // complaint.
            get { return this.maxOrder; }
            set { this.maxOrder = value; }
        }

        /// <remarks/>
        [XmlAttribute("ShiftAngle")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ShiftAngle
        {
            get { return this.shiftAngle; }
            set { this.shiftAngle = value; }
        }

        /// <remarks/>
        [XmlAttribute("Xc")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Xc
        {
            get { return this.xc; }
            set { this.xc = value; }
        }

        /// <remarks/>
        [XmlAttribute("NumberOfPulse")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string NumberOfPulse
        {
            // Like every count in this class, held as a string and never converted here.
            get { return this.numberOfPulse; }
            set { this.numberOfPulse = value; }
        }

        /// <remarks/>
        [XmlAttribute("ConstVdcOrFixedAngle")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ConstVdcOrFixedAngle
        {
            get { return this.constVdcOrFixedAngle; }
            set { this.constVdcOrFixedAngle = value; }
        }

        /// <remarks/>
        [XmlAttribute("SP3Wire")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Alias("Phase Wires")]
        public string SP3Wire
        {
            // The XML attribute stays SP3Wire. The Alias text is a separate label that
            // XmlSerializer ignores, since it only acts on its own Xml attributes.
            get { return this.sP3Wire; }
            set { this.sP3Wire = value; }
        }

        /// <remarks/>
        [XmlAttribute("ContDF")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Alias("Continuous Demand Factor")]
        public string ContDF
        {
            // As with SP3Wire, the Alias does not change the attribute name read or written, which
            // remains ContDF.
            get { return this.contDF; }
            set { this.contDF = value; }
        }

        /// <remarks/>
        [XmlAttribute("InterDF")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string InterDF
        {
            get { return this.interDF; }
            set { this.interDF = value; }
        }

        /// <remarks/>
        [XmlAttribute("CZNetwork")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string CZNetwork
        {
            get { return this.cZNetwork; }
            set { this.cZNetwork = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcPercentIMax")]
        [NorritixCurrentUnit("%")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcPercentIMax
        {
            // The only current-tagged value in the class; its unit tag is %.
            get { return this.dcPercentIMax; }
            set { this.dcPercentIMax = value; }
        }

        /// <remarks/>
        [XmlAttribute("DcV")]
        [NorritixVoltageUnit("V")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DcV
        {
            get { return this.dcV; }
            set { this.dcV = value; }
        }

        /// <remarks/>
        [XmlAttribute("DckW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DckW
        {
            // Tagged kW like DcLoadkW; neither value is computed from DcV or from the other.
            get { return this.dckW; }
            set { this.dckW = value; }
        }

        /// <remarks/>
        [XmlAttribute("EarthingType")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string EarthingType
        {
            get { return this.earthingType; }
            set { this.earthingType = value; }
        }

        /// <remarks/>
        [XmlAttribute("DeviceType")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        /// <remarks/>
        [XmlAttribute("MfrModelID")]
        [Alias("MFR Model ID")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MfrModelID
        {
            // The Alias is placed before DefaultValue here; the order of attributes has no effect.
            get { return this.mfrModelID; }
            set { this.mfrModelID = value; }
        }


        /// <remarks/>
        [XmlAttribute("SourceType")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Alias("Source")]
        public string SourceType
        {
            // The Alias label differs from the XML name, but files still use SourceType as the
            // attribute.
            get { return this.sourceType; }
            set { this.sourceType = value; }
        }

        /// <remarks/>
        [XmlAttribute("KVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string KVA
        {
            // Shares the kVA tag with MVA and MVASc; none of the three is derived from the others.
            get { return this.kVA; }
            set { this.kVA = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentEFF")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentEFF
        {
            get { return this.percentEFF; }
            set { this.percentEFF = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad0")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad0
        {
            // The ten PercentLoad values are independent. None is required, and nothing checks
            // them against each other or against any total.
            get { return this.percentLoad0; }
            set { this.percentLoad0 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad1")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad1
        {
            get { return this.percentLoad1; }
            set { this.percentLoad1 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad2")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad2
        {
            get { return this.percentLoad2; }
            set { this.percentLoad2 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad3")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad3
        {
            get { return this.percentLoad3; }
            set { this.percentLoad3 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad4")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad4
        {
            get { return this.percentLoad4; }
            set { this.percentLoad4 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad5")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad5
        {
            get { return this.percentLoad5; }
            set { this.percentLoad5 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad6")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad6
        {
            get { return this.percentLoad6; }
            set { this.percentLoad6 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad7")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad7
        {
            get { return this.percentLoad7; }
            set { this.percentLoad7 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad8")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad8
        {
            get { return this.percentLoad8; }
            set { this.percentLoad8 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PercentLoad9")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PercentLoad9
        {
            get { return this.percentLoad9; }
            set { this.percentLoad9 = value; }
        }

        /// <remarks/>
        [XmlAttribute("PhaseConnection")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Alias("Phase Connection")]
        public string PhaseConnection
        {
            // Like Phase, the constructor sets this to "0", so it is written out unless it is
            // cleared to null.
            get { return this.phaseConnection; }
            set { this.phaseConnection = value; }
        }

        /// <remarks/>
        [XmlAttribute("SpareDF")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SpareDF
        {
            get { return this.spareDF; }
            set { this.spareDF = value; }
        }

        /// <remarks/>
        [XmlAttribute("Priority")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        /// <remarks/>
        [XmlAttribute("LibAccess")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LibAccess
        {
            get { return this.libAccess; }
            set { this.libAccess = value; }
        }

        /// <remarks/>
        [XmlAttribute("Bus")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Bus
        {
            // Holds the bus only as text. Nothing here checks that it names an existing bus or
            // updates it when that bus changes.
            get { return this.bus; }
            set { this.bus = value; }
        }

        /// <remarks/>
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string CheckedBy
        {
            get { return this.checkedBy; }
            set { this.checkedBy = value; }
        }

        /// <remarks/>
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string CheckedTime
        {
            // Stored as plain text, so no date or time format is checked or converted on read or
            // write.
            get { return this.checkedTime; }
            set { this.checkedTime = value; }
        }

        /// <remarks/>
        [XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }

        /// <remarks/>
        [XmlAttribute("DataType")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        /// <remarks/>
        [XmlAttribute("FailureRate")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string FailureRate
        {
            get { return this.failureRate; }
            set { this.failureRate = value; }
        }

        /// <remarks/>
        [XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Issue
        {
            get { return this.issue; }
            set { this.issue = value; }
        }

        /// <remarks/>
        [XmlAttribute("LibRating")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LibRating
        {
            get { return this.libRating; }
            set { this.libRating = value; }
        }

        /// <remarks/>
        [XmlAttribute("LibSource")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LibSource
        {
            get { return this.libSource; }
            set { this.libSource = value; }
        }

        /// <remarks/>
        [XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LibType
        {
            get { return this.libType; }
            set { this.libType = value; }
        }

        /// <remarks/>
        [XmlAttribute("LoadSector")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LoadSector
        {
            get { return this.loadSector; }
            set { this.loadSector = value; }
        }

        /// <remarks/>
        [XmlAttribute("Locked")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Locked
        {
            // A string, not a bool, so any text is accepted, and nothing in this class blocks the
            // other setters from changing a Charger whatever this holds.
            get { return this.locked; }
            set { this.locked = value; }
        }

        /// <remarks/>
        [XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MFRName
        {
            get { return this.mFRName; }
            set { this.mFRName = value; }
        }

        /// <remarks/>
        [XmlAttribute("MTTR")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string MTTR
        {
            get { return this.mTTR; }
            set { this.mTTR = value; }
        }

        /// <remarks/>
        [XmlAttribute("NoOfLoads")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string NoOfLoads
        {
            // A count kept as text; a non-numeric value passes through unchanged.
            get { return this.noOfLoads; }
            set { this.noOfLoads = value; }
        }

        /// <remarks/>
        [XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string OneLineDWG
        {
            get { return this.oneLineDWG; }
            set { this.oneLineDWG = value; }
        }

        /// <remarks/>
        [XmlAttribute("OutageRate")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string OutageRate
        {
            // The outage, failure and repair values carry no unit tag, so their rate and time
            // units are not recorded on the properties.
            get { return this.outageRate; }
            set { this.outageRate = value; }
        }

        /// <remarks/>
        [XmlAttribute("OutageTime")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string OutageTime
        {
            get { return this.outageTime; }
            set { this.outageTime = value; }
        }

        /// <remarks/>
        [XmlAttribute("PermFailureRate")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PermFailureRate
        {
            get { return this.permFailureRate; }
            set { this.permFailureRate = value; }
        }

        /// <remarks/>
        [XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string PurchasingDate
        {
            // Date text like CheckedTime; it is not parsed, so any format round-trips.
            get { return this.purchasingDate; }
            set { this.purchasingDate = value; }
        }

        /// <remarks/>
        [XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ReferenceDWG
        {
            get { return this.referenceDWG; }
            set { this.referenceDWG = value; }
        }

        /// <remarks/>
        [XmlAttribute("ReplaceTime")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ReplaceTime
        {
            get { return this.replaceTime; }
            set { this.replaceTime = value; }
        }

        /// <remarks/>
        [XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        /// <remarks/>
        [XmlAttribute("ServiceState")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ServiceState
        {
            get { return this.serviceState; }
            set { this.serviceState = value; }
        }

        /// <remarks/>
        [XmlAttribute("SpareAvail")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SpareAvail
        {
            get { return this.spareAvail; }
            set { this.spareAvail = value; }
        }

        /// <remarks/>
        [XmlAttribute("SwitchTime")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string SwitchTime
        {
            get { return this.switchTime; }
            set { this.switchTime = value; }
        }

        /// <remarks/>
        [XmlAttribute("UnitLength")]
        [System.ComponentModel.DefaultValue((string)null)]
        public string UnitLength
        {
            // Last of the plain string attributes; like the others, it is omitted from the XML
            // while null.
            get { return this.unitLength; }
            set { this.unitLength = value; }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before applying
        /// the file's attributes. Phase and PhaseConnection therefore stay "0" only when the file
        /// has no such attribute, and any value in the file overwrites them. It also sets the
        /// inherited BranchElement state: branch and DC flags on and a pin count of 2.
        /// </summary>
        public Charger()
        {
            this.isBranch = true;
            this.numOfPins = 2;
            this.phase = "0";
            this.phaseConnection = "0";
            this.isDC = true;
        }
    }
}
