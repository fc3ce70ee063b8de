/*
 * Describes a VFD as a ProtectiveDevice whose ratings, control settings, library references,
 * reliability figures and bookkeeping entries are all stored as strings. XmlSerializer maps each
 * of them onto an XML attribute. Every private field is reached through exactly one property whose
 * getter and setter pass the value straight through, so nothing is parsed, converted, defaulted or
 * checked. Unit tags, aliases and XML names are attached as metadata, and nothing in this class
 * reads them. A null property is omitted on writing, an attribute absent on reading leaves its
 * property null, and the constructor fixes the inherited isPD and numOfPins.
 */
using System;
using System.Xml.Serialization;
namespace TalviRix
{
    /// <summary>
    /// Each member is a plain pass-through, so the class acts as a flat record. To add a setting,
    /// add a field, a property and an XmlAttribute name that no other member here uses, because
    /// XmlSerializer rejects a type that maps two members to one attribute name.
    /// </summary>
    public class VFD : ProtectiveDevice      
    {
        #region Fields
        /// <summary>
        /// None of these fields is initialised, so each starts as null. A field only gets a value
        /// when its matching setter runs.
        /// </summary>
        private String kW;
        private String outputkV;
        private String outputfrequency;
        private String acGrounded;
        private String acGroundR;
        private String bypassSwitch;
        private String dwHigh;
        private String dwLow;
        private String inputFLA;
        private String maxFreq;
        private String minFreq;
        private String operatingVoltPerHz;
        private String outputFLA;
        private String outputKVA;
        private String outputLoad;
        private String outputMaxFLA;
        private String outputMaxVLimit;
        private String percentCurrentLimit;
        private String percentOperFreq;
        private String pWMFactor;
        private String synchTime;
        private String tr;
        private String variableVHz;
        private String vFDDCLinkC;
        private String vFDDCLinkL;
        private String vFDDCLinkR;
        private String vFDType;
        private String alpha;
        private String beta;
        private String libOrCalc;
        private String maxOrder;
        private String shiftAngle;
        private String xc;
        private String autoClose;
        private String bypassSwitchLF;
        private String controlledPF;
        private String operatingPF;
        private String percentPF;
        private String contDF;
        private String interDF;
        private String controlType;
        private String deviceType;
        private String mfrModelID;
        private String sourceType;
        private String distributedNeutral;
        private String earthingType;
        private String inputBus;
        private String inputkV;
        private String kf;
        private String ki;
        private String kp;
        private String kVA;
        private String numberOfPulse;
        private String percentEFF;
        private String percentLoad0;
        private String percentLoad1;
        private String percentLoad2;
        private String percentLoad3;
        private String percentLoad4;
        private String percentLoad5;
        private String percentLoad6;
        private String percentLoad7;
        private String percentLoad8;
        private String percentLoad9;
        private String priority;
        private String scK;
        private String starterControl;
        private String libAccess;
        private String spareDF;
        private String equipmentName;
        private String mFRName;
        private String checkedBy;
        private String checkedTime;
        private String dataRevs;
        private String dataType;
        private String failureRate;
        private String issue;
        private String kWButton;
        private String libRating;
        private String libSource;
        private String libType;
        private String loadSector;
        private String mTTR;
        private String noOfLoads;
        private String oneLineDWG;
        private String outageRate;
        private String outageTime;
        private String permFailureRate;
        private String purchasingDate;
        private String referenceDWG;
        private String replaceTime;
        private String revision;
        private String spareAvail;
        private String switchTime;
        private String unitLength;
        #endregion
        #region Properties

        /// <summary>
        /// The XML name "KW" and the alias "kW" differ only in case, and XML attribute names are
        /// case-sensitive. A document with kW="75" does not fill this property; KW="75" does, and
        /// it arrives as the string "75" with no scaling implied by the kW tag.
        /// </summary>
        [XmlAttribute("KW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("kW")]
        public String KW
        {

            get { return kW; }

            set { kW = value; }

        }


        /// <summary>
        /// The kV tag is metadata only. The setter keeps whatever text arrives, so "0.48" and "480"
        /// are both stored exactly as given.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutputkV")]
        public String OutputkV
        {

            get { return outputkV; }

            set { outputkV = value; }

        }


        /// <summary>
        /// The backing field is spelled outputfrequency, while the property and XML name use
        /// OutputFrequency. The field can be renamed freely, but changing the "OutputFrequency"
        /// string would stop existing documents from filling this property.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutputFrequency")]
        public String OutputFrequency
        {

            get { return outputfrequency; }

            set { outputfrequency = value; }

        }


        /// <summary>
        /// AcGrounded is text rather than bool, so any token in the XML is stored as written and is
        /// never coerced to true or false.
        /// </summary>
        [XmlAttribute("AcGrounded")]
        [System.ComponentModel.DefaultValue(null)]
        public String AcGrounded
        {

            get { return acGrounded; }

            set { acGrounded = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("AcGroundR")]
        public String AcGroundR
        {

            get { return acGroundR; }

            set { acGroundR = value; }

        }


        /// <summary>
        /// The alias "Rating - Bypass Switch" is a separate label from the XML name "BypassSwitch",
        /// and editing one leaves the other unchanged. BypassSwitchLF further down is an unrelated
        /// attribute with its own field.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("BypassSwitch")]
        [Alias("Rating - Bypass Switch")]
        public String BypassSwitch
        {

            get { return bypassSwitch; }

            set { bypassSwitch = value; }

        }


        [XmlAttribute("DwHigh")]
        [System.ComponentModel.DefaultValue(null)]
        public String DwHigh
        {

            get { return dwHigh; }

            set { dwHigh = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DwLow")]
        public String DwLow
        {

            get { return dwLow; }

            set { dwLow = value; }

        }


        /// <summary>
        /// InputFLA, OutputFLA and OutputMaxFLA all carry the "A" tag but are stored independently.
        /// Setting OutputFLA to "120" neither limits nor changes OutputMaxFLA.
        /// </summary>
        [XmlAttribute("InputFLA")]
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public String InputFLA
        {

            get { return inputFLA; }

            set { inputFLA = value; }

        }


        /// <summary>
        /// MaxFreq and MinFreq are separate strings with no ordering check between them. A MinFreq
        /// larger than MaxFreq is stored and serialized like any other value.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MaxFreq")]
        public String MaxFreq
        {

            get { return maxFreq; }

            set { maxFreq = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MinFreq")]
        public String MinFreq
        {

            get { return minFreq; }

            set { minFreq = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OperatingVoltPerHz")]
        public String OperatingVoltPerHz
        {

            get { return operatingVoltPerHz; }

            set { operatingVoltPerHz = value; }

        }


        [XmlAttribute("OutputFLA")]
        [NorritixCurrentUnit("A")]
        [System.ComponentModel.DefaultValue(null)]
        public String OutputFLA
        {

            get { return outputFLA; }

            set { outputFLA = value; }

        }


        /// <summary>
        /// OutputKVA and the later KVA share the "kVA" tag but map to different XML attributes and
        /// fields, so filling one leaves the other null.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("OutputKVA")]
        [System.ComponentModel.DefaultValue(null)]
        public String OutputKVA
        {

            get { return outputKVA; }

            set { outputKVA = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutputLoad")]
        public String OutputLoad
        {

            get { return outputLoad; }

            set { outputLoad = value; }

        }


        [NorritixCurrentUnit("A")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutputMaxFLA")]
        public String OutputMaxFLA
        {

            get { return outputMaxFLA; }

            set { outputMaxFLA = value; }

        }


        /// <summary>
        /// This property is tagged with the unit "%", while OutputkV and InputkV are tagged "kV".
        /// In every case the value itself is still stored as plain text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutputMaxVLimit")]
        [NorritixVoltageUnit("%")]
        public String OutputMaxVLimit
        {

            get { return outputMaxVLimit; }

            set { outputMaxVLimit = value; }

        }


        /// <summary>
        /// Percentages are plain text too, so "110" and "110%" are both accepted and kept exactly
        /// as typed.
        /// </summary>
        [XmlAttribute("PercentCurrentLimit")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentCurrentLimit
        {

            get { return percentCurrentLimit; }

            set { percentCurrentLimit = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentOperFreq")]
        public String PercentOperFreq
        {

            get { return percentOperFreq; }

            set { percentOperFreq = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PWMFactor")]
        public String PWMFactor
        {

            get { return pWMFactor; }

            set { pWMFactor = value; }

        }


        [XmlAttribute("SynchTime")]
        [System.ComponentModel.DefaultValue(null)]
        public String SynchTime
        {

            get { return synchTime; }

            set { synchTime = value; }

        }


        /// <summary>
        /// Tr, Xc, Kf, Ki and Kp bind only when the document uses these exact short names,
        /// including case. An attribute written as TR or kp is not matched, and the property stays
        /// null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Tr")]
        public String Tr
        {

            get { return tr; }

            set { tr = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("VariableVHz")]
        public String VariableVHz
        {

            get { return variableVHz; }

            set { variableVHz = value; }

        }


        /// <summary>
        /// The three VFDDCLink properties are independent strings whose XML names end in C, L and
        /// R. Supplying only one of them leaves the other two null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("VFDDCLinkC")]
        public String VFDDCLinkC
        {

            get { return vFDDCLinkC; }

            set { vFDDCLinkC = value; }

        }


        [XmlAttribute("VFDDCLinkL")]
        [System.ComponentModel.DefaultValue(null)]
        public String VFDDCLinkL
        {

            get { return vFDDCLinkL; }

            set { vFDDCLinkL = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("VFDDCLinkR")]
        public String VFDDCLinkR
        {

            get { return vFDDCLinkR; }

            set { vFDDCLinkR = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("VFDType")]
        public String VFDType
        {

            get { return vFDType; }

            set { vFDType = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Alpha")]
        public String Alpha
        {

            get { return alpha; }

            set { alpha = value; }

        }


        [XmlAttribute("Beta")]
        [System.ComponentModel.DefaultValue(null)]
        public String Beta
        {

            get { return beta; }

            set { beta = value; }

        }


        /// <summary>
        /// LibOrCalc is free text with no fixed set of choices. Nothing here ties it to LibAccess,
        /// LibRating, LibSource or LibType, each of which is filled or left null on its own.
        /// </summary>
        [XmlAttribute("LibOrCalc")]
        [System.ComponentModel.DefaultValue(null)]
        public String LibOrCalc
        {

            get { return libOrCalc; }

            set { libOrCalc = value; }

        }


        /// <summary>
        /// The alias "Max Order" contains a space that the XML name "MaxOrder" lacks. Documents
        /// must use the XML name.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Max Order")]
        [XmlAttribute("MaxOrder")]
        public String MaxOrder
        {

            get { return maxOrder; }

            set { maxOrder = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ShiftAngle")]
        public String ShiftAngle
        {

            get { return shiftAngle; }

            set { shiftAngle = value; }

        }


        [XmlAttribute("Xc")]
        [System.ComponentModel.DefaultValue(null)]
        public String Xc
        {

            get { return xc; }

            set { xc = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("AutoClose")]
        public String AutoClose
        {

            get { return autoClose; }

            set { autoClose = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("BypassSwitchLF")]
        public String BypassSwitchLF
        {

            get { return bypassSwitchLF; }

            set { bypassSwitchLF = value; }

        }


        /// <summary>
        /// ControlledPF, OperatingPF and PercentPF are three separate attributes. A value of "0.9"
        /// in one is not copied into PercentPF as "90" or otherwise carried across.
        /// </summary>
        [XmlAttribute("ControlledPF")]
        [System.ComponentModel.DefaultValue(null)]
        public String ControlledPF
        {

            get { return controlledPF; }

            set { controlledPF = value; }

        }


        [XmlAttribute("OperatingPF")]
        [System.ComponentModel.DefaultValue(null)]
        public String OperatingPF
        {

            get { return operatingPF; }

            set { operatingPF = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentPF")]
        public String PercentPF
        {

            get { return percentPF; }

            set { percentPF = value; }

        }


        /// <summary>
        /// ContDF, InterDF and the later SpareDF each have their own field. Setting one has no
        /// effect on the other two.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ContDF")]
        public String ContDF
        {

            get { return contDF; }

            set { contDF = value; }

        }


        [XmlAttribute("InterDF")]
        [System.ComponentModel.DefaultValue(null)]
        public String InterDF
        {

            get { return interDF; }

            set { interDF = value; }

        }


        [XmlAttribute("ControlType")]
        [System.ComponentModel.DefaultValue(null)]
        public String ControlType
        {

            get { return controlType; }

            set { controlType = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DeviceType")]
        public String DeviceType
        {

            get { return deviceType; }

            set { deviceType = value; }

        }


        /// <summary>
        /// The XML name here is spelled "MfrModelID", while MFRName uses all capitals. Because
        /// attribute names are case-sensitive, each must appear in a document exactly as its
        /// XmlAttribute writes it.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MfrModelID")]
        public String MfrModelID
        {

            get { return mfrModelID; }

            set { mfrModelID = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SourceType")]
        public String SourceType
        {

            get { return sourceType; }

            set { sourceType = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DistributedNeutral")]
        public String DistributedNeutral
        {

            get { return distributedNeutral; }

            set { distributedNeutral = value; }

        }


        [XmlAttribute("EarthingType")]
        [System.ComponentModel.DefaultValue(null)]
        public String EarthingType
        {

            get { return earthingType; }

            set { earthingType = value; }

        }

        /// <summary>
        /// The alias "Input Bus" and the XML name "InputBus" differ by a space. Only the XML name
        /// is used when reading or writing documents.
        /// </summary>
        [Alias("Input Bus")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("InputBus")]
        public String InputBus
        {

            get { return inputBus; }

            set { inputBus = value; }

        }


        /// <summary>
        /// InputkV carries four attributes: a "kV" tag, an XML name, an alias and the null default.
        /// None of them alters the stored string.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("InputkV")]
        [Alias("Input kV")]
        public String InputkV
        {

            get { return inputkV; }

            set { inputkV = value; }

        }


        [XmlAttribute("Kf")]
        [System.ComponentModel.DefaultValue(null)]
        public String Kf
        {

            get { return kf; }

            set { kf = value; }

        }


        [XmlAttribute("Ki")]
        [System.ComponentModel.DefaultValue(null)]
        public String Ki
        {

            get { return ki; }

            set { ki = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Kp")]
        public String Kp
        {

            get { return kp; }

            set { kp = value; }

        }


        [XmlAttribute("KVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public String KVA
        {

            get { return kVA; }

            set { kVA = value; }

        }


        /// <summary>
        /// The pulse count is text, so "6" or "12" is stored as is, and no integer or range check
        /// applies.
        /// </summary>
        [XmlAttribute("NumberOfPulse")]
        [System.ComponentModel.DefaultValue(null)]
        public String NumberOfPulse
        {

            get { return numberOfPulse; }

            set { numberOfPulse = value; }

        }

        /// <summary>
        /// The alias "% Efficiency" is only a label. The value is read and written under
        /// "PercentEFF".
        /// </summary>
        [Alias("% Efficiency")]
        [XmlAttribute("PercentEFF")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentEFF
        {

            get { return percentEFF; }

            set { percentEFF = value; }

        }


        /// <summary>
        /// PercentLoad0 to PercentLoad9 are ten independent properties, each with its own field and
        /// XML attribute, not an array. A document supplying only PercentLoad0 and PercentLoad1
        /// leaves the other eight null, and they are omitted again on output. A further slot needs
        /// another field and property pair.
        /// </summary>
        [XmlAttribute("PercentLoad0")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad0
        {

            get { return percentLoad0; }

            set { percentLoad0 = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentLoad1")]
        public String PercentLoad1
        {

            get { return percentLoad1; }

            set { percentLoad1 = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentLoad2")]
        public String PercentLoad2
        {

            get { return percentLoad2; }

            set { percentLoad2 = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentLoad3")]
        public String PercentLoad3
        {

            get { return percentLoad3; }

            set { percentLoad3 = value; }

        }


        [XmlAttribute("PercentLoad4")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad4
        {

            get { return percentLoad4; }

            set { percentLoad4 = value; }

        }


        [XmlAttribute("PercentLoad5")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad5
        {

            get { return percentLoad5; }

            set { percentLoad5 = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentLoad6")]
        public String PercentLoad6
        {

            get { return percentLoad6; }

            set { percentLoad6 = value; }

        }


        [XmlAttribute("PercentLoad7")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad7
        {

            get { return percentLoad7; }

            set { percentLoad7 = value; }

        }


        [XmlAttribute("PercentLoad8")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad8
        {

            get { return percentLoad8; }

            set { percentLoad8 = value; }

        }


        [XmlAttribute("PercentLoad9")]
        [System.ComponentModel.DefaultValue(null)]
        public String PercentLoad9
        {

            get { return percentLoad9; }

            set { percentLoad9 = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Priority")]
        public String Priority
        {

            get { return priority; }

            set { priority = value; }

        }


        [XmlAttribute("ScK")]
        [System.ComponentModel.DefaultValue(null)]
        public String ScK
        {

            get { return scK; }

            set { scK = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("StarterControl")]
        public String StarterControl
        {

            get { return starterControl; }

            set { starterControl = value; }

        }


        [XmlAttribute("LibAccess")]
        [System.ComponentModel.DefaultValue(null)]
        public String LibAccess
        {

            get { return libAccess; }

            set { libAccess = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SpareDF")]
        public String SpareDF
        {

            get { return spareDF; }

            set { spareDF = value; }

        }


        /// <summary>
        /// The alias "MFR Name" adds a space that the XML name "MFRName" does not have. The XML
        /// name is the one documents must use.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MFRName")]
        [Alias("MFR Name")]
        public String MFRName
        {

            get { return mFRName; }

            set { mFRName = value; }

        }


        /// <summary>
        /// EquipmentName, with the alias "Equipment Name", is an ordinary pass-through string like
        /// the rest. The Ammeter class uses the XML name "EquipName" for its own equipment name,
        /// not this one.
        /// </summary>
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Equipment Name")]
        public String EquipmentName
        {

            get { return equipmentName; }

            set { equipmentName = value; }

        }


        /// <summary>
        /// CheckedBy and the bookkeeping properties after it use the same XML names as the matching
        /// Ammeter properties. Each class keeps its own fields, though, so a VFD and an Ammeter
        /// never share these values.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CheckedBy")]
        public String CheckedBy
        {

            get { return checkedBy; }

            set { checkedBy = value; }

        }


        /// <summary>
        /// CheckedTime and PurchasingDate hold dates and times as strings. No format is enforced,
        /// and reading or writing them cannot fail on a parse.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CheckedTime")]
        public String CheckedTime
        {

            get { return checkedTime; }

            set { checkedTime = value; }

        }


        [XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
        public String DataRevs
        {

            get { return dataRevs; }

            set { dataRevs = value; }

        }


        [XmlAttribute("DataType")]
        [System.ComponentModel.DefaultValue(null)]
        public String DataType
        {

            get { return dataType; }

            set { dataType = value; }

        }


        /// <summary>
        /// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime and SwitchTime
        /// are independent text values. None is computed from another, so changing FailureRate
        /// leaves PermFailureRate as it was.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("FailureRate")]
        public String FailureRate
        {

            get { return failureRate; }

            set { failureRate = value; }

        }


        [XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue(null)]
        public String Issue
        {

            get { return issue; }

            set { issue = value; }

        }


        /// <summary>
        /// KWButton is a separate attribute from KW. Setting either one has no effect on the other.
        /// </summary>
        [XmlAttribute("KWButton")]
        [System.ComponentModel.DefaultValue(null)]
        public String KWButton
        {

            get { return kWButton; }

            set { kWButton = value; }

        }


        [XmlAttribute("LibRating")]
        [System.ComponentModel.DefaultValue(null)]
        public String LibRating
        {

            get { return libRating; }

            set { libRating = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LibSource")]
        public String LibSource
        {

            get { return libSource; }

            set { libSource = value; }

        }


        [XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValue(null)]
        public String LibType
        {

            get { return libType; }

            set { libType = value; }

        }


        [XmlAttribute("LoadSector")]
        [System.ComponentModel.DefaultValue(null)]
        public String LoadSector
        {

            get { return loadSector; }

            set { loadSector = value; }

        }


        [XmlAttribute("MTTR")]
        [System.ComponentModel.DefaultValue(null)]
        public String MTTR
        {

            get { return mTTR; }

            set { mTTR = value; }

        }


        /// <summary>
        /// NoOfLoads is text as well, so a count such as "3" is neither checked for being whole or
        /// positive nor compared with PercentLoad0 to PercentLoad9.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NoOfLoads")]
        public String NoOfLoads
        {

            get { return noOfLoads; }

            set { noOfLoads = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OneLineDWG")]
        public String OneLineDWG
        {

            get { return oneLineDWG; }

            set { oneLineDWG = value; }

        }


        [XmlAttribute("OutageRate")]
        [System.ComponentModel.DefaultValue(null)]
        public String OutageRate
        {

            get { return outageRate; }

            set { outageRate = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutageTime")]
        public String OutageTime
        {

            get { return outageTime; }

            set { outageTime = value; }

        }


        [XmlAttribute("PermFailureRate")]
        [System.ComponentModel.DefaultValue(null)]
        public String PermFailureRate
        {

            get { return permFailureRate; }

            set { permFailureRate = value; }

        }


        [XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
        public String PurchasingDate
        {

            get { return purchasingDate; }

            set { purchasingDate = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ReferenceDWG")]
        public String ReferenceDWG
        {

            get { return referenceDWG; }

            set { referenceDWG = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ReplaceTime")]
        public String ReplaceTime
        {

            get { return replaceTime; }

            set { replaceTime = value; }

        }


        [XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
        public String Revision
        {

            get { return revision; }

            set { revision = value; }

        }


        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SpareAvail")]
        public String SpareAvail
        {

            get { return spareAvail; }

            set { spareAvail = value; }

        }


        [XmlAttribute("SwitchTime")]
        [System.ComponentModel.DefaultValue(null)]
        public String SwitchTime
        {

            get { return switchTime; }

            set { switchTime = value; }

        }


        /// <summary>
        /// UnitLength is the last pass-through property and behaves like the rest: null by default,
        /// omitted when null, and stored verbatim otherwise.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("UnitLength")]
        public String UnitLength
        {

            get { return unitLength; }

            set { unitLength = value; }

        }

        #endregion Properties
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading. It sets the inherited isPD to true and numOfPins to 2, the same values Ammeter
        /// uses, before any attribute value is applied.
        /// </summary>
        public VFD()
        {
            this.isPD = true;
            this.numOfPins = 2;
        }
    }
}
