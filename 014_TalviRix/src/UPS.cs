/*
 * Holds the settings of one UPS element as plain strings that XmlSerializer reads from and writes
 * to XML attributes, one attribute per property. The constructor marks the instance as a branch
 * element with three pins and seeds Phase and PhaseConnection with "0". Every other field starts
 * out null. Each property only stores and returns its backing field, with no parsing, checking or
 * conversion, so numbers, flags, dates and names keep the exact text found in the file.
 * DefaultValue(null) makes the serializer leave out any attribute whose value is null. Alias and
 * the Norritix unit attributes attach extra text, such as a label or a unit name, to some
 * properties.
 */
using System.Windows.Forms;

namespace TalviRix
{
    /// <summary>
    /// The isBranch and numOfPins fields set in the constructor come from BranchElement. No
    /// property of this class reads, exposes or changes them after construction.
    /// </summary>
    public class UPS:BranchElement
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It builds each instance
        /// through it and then assigns only the attributes present in the XML, so any value set
        /// here survives when the file leaves that attribute out. For example, an element saved
        /// without a Phase attribute loads back with Phase equal to "0", not null.
        /// </summary>
        public UPS()
        {
            // Every UPS is created as a branch with three pins. The serialized properties below
            // leave these two values untouched, so loading a file never changes them.
            isBranch = true;
            numOfPins = 3;
            // DefaultValue is null rather than "0", so the serializer does not treat "0" as a
            // default. Phase="0" and PhaseConnection="0" are written on every save unless a caller
            // sets the values to null first.
            phase = "0"; phaseConnection = "0";
        }

        /// <summary>
        /// Each backing field in this class is a private string with no initializer, so it stays
        /// null until the serializer or a caller assigns it. The property pair around it reads and
        /// writes it directly.
        /// </summary>
        string aCEarthingType;
        /// <summary>
        /// The string in XmlAttribute, not the C# property name, is what saved files contain.
        /// Renaming the property leaves the XML unchanged. Changing this string means the old
        /// attribute no longer maps here, so the value stays null after loading older files.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ACEarthingType"), System.ComponentModel.DefaultValue(null)]
        public string ACEarthingType
        {
          get { return aCEarthingType; }
          set { aCEarthingType = value; }
        }
        string acKAC;
        [System.Xml.Serialization.XmlAttribute("AcKAC"), System.ComponentModel.DefaultValue(null)]
        public string AcKAC
        {
          get { return acKAC; }
          set { acKAC = value; }
        }
        string auctionDiode;
        [System.Xml.Serialization.XmlAttribute("AuctionDiode"), System.ComponentModel.DefaultValue(null)]
        public string AuctionDiode
        {
          get { return auctionDiode; }
          set { auctionDiode = value; }
        }
        string dCEarthingType;
        [System.Xml.Serialization.XmlAttribute("DCEarthingType"), System.ComponentModel.DefaultValue(null)]
        public string DCEarthingType
        {
          get { return dCEarthingType; }
          set { dCEarthingType = value; }
        }
        string dcGrounded;
        /// <summary>
        /// The Alias text differs from the XML name. Files still use DcGrounded as the attribute
        /// key, and the alias has no effect on what is read or written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DcGrounded"), System.ComponentModel.DefaultValue(null), Alias("DC Grounding")]
        public string DcGrounded
        {
          get { return dcGrounded; }
          set { dcGrounded = value; }
        }
        string dcGroundR;
        /// <summary>
        /// The unit attribute only records the name "Ohm" alongside the property. The stored string
        /// holds whatever text was in the file, and nothing in the setter converts it to that unit
        /// or checks it against it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DcGroundR"), System.ComponentModel.DefaultValue(null), NorritixImpedanceUnit("Ohm")]
        public string DcGroundR
        {
          get { return dcGroundR; }
          // The setter takes any string, including non-numeric text. An empty string is not the
          // null default, so it is written back as DcGroundR="", whereas null removes the
          // attribute from the output entirely.
          set { dcGroundR = value; }
        }
        string dcKDC;
        [System.Xml.Serialization.XmlAttribute("DcKDC"), System.ComponentModel.DefaultValue(null)]
        public string DcKDC
        {
          get { return dcKDC; }
          set { dcKDC = value; }
        }
        string inBusID;
        [System.Xml.Serialization.XmlAttribute("InBusID"), System.ComponentModel.DefaultValue(null)]
        public string InBusID
        {
          get { return inBusID; }
          set { inBusID = value; }
        }
        string kva;
        /// <summary>
        /// The kVA and kW values below are tagged with different power units and stored as separate
        /// strings. Nothing in this class derives one from the other or keeps them consistent with
        /// each other or with a power factor.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kVA"), System.ComponentModel.DefaultValue(null), NorritixPowerUnit("kVA")]
        public string kVA
        {
          get { return kva; }
          set { kva = value; }
        }
        string kw;
        [System.Xml.Serialization.XmlAttribute("kW"), System.ComponentModel.DefaultValue(null), NorritixPowerUnit("kW")]
        public string kW
        {
          get { return kw; }
          set { kw = value; }
        }
        string kWButton;
        /// <summary>
        /// XML attribute names are case-sensitive, so files must spell this one "kWButton" with a
        /// lower-case k. The property's own spelling, KWButton, does not affect what is matched on
        /// load.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kWButton"), System.ComponentModel.DefaultValue(null)]
        public string KWButton
        {
          get { return kWButton; }
          set { kWButton = value; }
        }
        string outBusID;
        [System.Xml.Serialization.XmlAttribute("OutBusID"), System.ComponentModel.DefaultValue(null)]
        public string OutBusID
        {
          get { return outBusID; }
          set { outBusID = value; }
        }
        string outputVdc;
        /// <summary>
        /// OutputVdc is tagged in volts, while OutputkV further down is tagged in kilovolts. The
        /// two are independent strings, so a caller that needs both must keep them in step itself.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OutputVdc"), System.ComponentModel.DefaultValue(null), NorritixVoltageUnit("V")]
        public string OutputVdc
        {
          get { return outputVdc; }
          set { outputVdc = value; }
        }
        string uPSLoadBase;
        [System.Xml.Serialization.XmlAttribute("UPSLoadBase"), System.ComponentModel.DefaultValue(null)]
        public string UPSLoadBase
        {
          get { return uPSLoadBase; }
          set { uPSLoadBase = value; }
        }
        string autoClose;
        [System.Xml.Serialization.XmlAttribute("AutoClose"), System.ComponentModel.DefaultValue(null)]
        public string AutoClose
        {
          get { return autoClose; }
          set { autoClose = value; }
        }
        string bypassSwitchLF;
        [System.Xml.Serialization.XmlAttribute("BypassSwitchLF"), System.ComponentModel.DefaultValue(null)]
        public string BypassSwitchLF
        {
          get { return bypassSwitchLF; }
          set { bypassSwitchLF = value; }
        }
        string controlledPF;
        [System.Xml.Serialization.XmlAttribute("ControlledPF"), System.ComponentModel.DefaultValue(null)]
        public string ControlledPF
        {
          get { return controlledPF; }
          set { controlledPF = value; }
        }
        string operatingPF;
        /// <summary>
        /// OperatingPF and PercentPF both carry the "%" unit but are separate fields. Setting one
        /// never updates the other, and neither checks that its text lies in any range.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OperatingPF"), System.ComponentModel.DefaultValue(null), NorritixPowerFactorUnit("%")]
        public string OperatingPF
        {
          get { return operatingPF; }
          set { operatingPF = value; }
        }
        string percentPF;
        [System.Xml.Serialization.XmlAttribute("PercentPF"), System.ComponentModel.DefaultValue(null), NorritixPowerFactorUnit("%")]
        public string PercentPF
        {
          get { return percentPF; }
          set { percentPF = value; }
        }
        string operatingAlpha;
        [System.Xml.Serialization.XmlAttribute("OperatingAlpha"), System.ComponentModel.DefaultValue(null)]
        public string OperatingAlpha
        {
          get { return operatingAlpha; }
          set { operatingAlpha = value; }
        }
        string phase;
        /// <summary>
        /// Unlike most properties, Phase returns "0" on a freshly constructed object, because the
        /// constructor sets its field. It returns null only after an explicit null assignment.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Phase"), System.ComponentModel.DefaultValue(null), Alias("Phase")]
        public string Phase
        {
          get { return phase; }
          set { phase = value; }
        }
        string equipmentName;
        /// <summary>
        /// The aliases on EquipmentName, MFRName and MfrModelID contain spaces that a bare
        /// identifier cannot. The XML attribute names stay the compact forms given in XmlAttribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EquipmentName"), System.ComponentModel.DefaultValue(null), Alias("Equipment Name")]
        public string EquipmentName
        {
          get { return equipmentName; }
          set { equipmentName = value; }
        }
        string mFRName;
        [System.Xml.Serialization.XmlAttribute("MFRName"), System.ComponentModel.DefaultValue(null), Alias("MFR Name")]
        public string MFRName
        {
          get { return mFRName; }
          set { mFRName = value; }
        }
        string acGrounded;
        [System.Xml.Serialization.XmlAttribute("AcGrounded"), System.ComponentModel.DefaultValue(null)]
        public string AcGrounded
        {
          get { return acGrounded; }
          set { acGrounded = value; }
        }
        string acGroundR;
        [System.Xml.Serialization.XmlAttribute("AcGroundR"), System.ComponentModel.DefaultValue(null), NorritixImpedanceUnit("Ohm")]
        public string AcGroundR
        {
          get { return acGroundR; }
          set { acGroundR = value; }
        }
        string alpha;
        [System.Xml.Serialization.XmlAttribute("Alpha"), System.ComponentModel.DefaultValue(null)]
        public string Alpha
        {
          get { return alpha; }
          set { alpha = value; }
        }
        string beta;
        [System.Xml.Serialization.XmlAttribute("Beta"), System.ComponentModel.DefaultValue(null)]
        public string Beta
        {
          get { return beta; }
          set { beta = value; }
        }
        string libOrCalc;
        [System.Xml.Serialization.XmlAttribute("LibOrCalc"), System.ComponentModel.DefaultValue(null)]
        public string LibOrCalc
        {
          get { return libOrCalc; }
          set { libOrCalc = value; }
        }
        string maxOrder;
        [System.Xml.Serialization.XmlAttribute("MaxOrder"), System.ComponentModel.DefaultValue(null)]
        public string MaxOrder
        {
          get { return maxOrder; }
          set { maxOrder = value; }
        }
        string shiftAngle;
        [System.Xml.Serialization.XmlAttribute("ShiftAngle"), System.ComponentModel.DefaultValue(null)]
        public string ShiftAngle
        {
          get { return shiftAngle; }
          set { shiftAngle = value; }
        }
        string xc;
        [System.Xml.Serialization.XmlAttribute("Xc"), System.ComponentModel.DefaultValue(null)]
        public string Xc
        {
          get { return xc; }
          set { xc = value; }
        }
        string numberOfPulse;
        [System.Xml.Serialization.XmlAttribute("NumberOfPulse"), System.ComponentModel.DefaultValue(null)]
        public string NumberOfPulse
        {
          get { return numberOfPulse; }
          set { numberOfPulse = value; }
        }
        /// <summary>
        /// BypassSwitch and BypassSwitchLF are stored as two unrelated strings. Assigning one does
        /// not copy into or clear the other.
        /// </summary>
        string bypassSwitch;
        [System.Xml.Serialization.XmlAttribute("BypassSwitch"), System.ComponentModel.DefaultValue(null)]
        public string BypassSwitch
        {
          get { return bypassSwitch; }
          set { bypassSwitch = value; }
        }
        string dcAmp;
        [System.Xml.Serialization.XmlAttribute("DcAmp"), System.ComponentModel.DefaultValue(null), NorritixCurrentUnit("A")]
        public string DcAmp
        {
          get { return dcAmp; }
          set { dcAmp = value; }
        }
        string distributedNeutral;
        [System.Xml.Serialization.XmlAttribute("DistributedNeutral"), System.ComponentModel.DefaultValue(null)]
        public string DistributedNeutral
        {
          get { return distributedNeutral; }
          set { distributedNeutral = value; }
        }
        string dutyCycle1;
        [System.Xml.Serialization.XmlAttribute("DutyCycle1"), System.ComponentModel.DefaultValue(null)]
        public string DutyCycle1
        {
          get { return dutyCycle1; }
          set { dutyCycle1 = value; }
        }
        string constVdcOrFixedAngle;
        [System.Xml.Serialization.XmlAttribute("ConstVdcOrFixedAngle"), System.ComponentModel.DefaultValue(null)]
        public string ConstVdcOrFixedAngle
        {
          get { return constVdcOrFixedAngle; }
          set { constVdcOrFixedAngle = value; }
        }
        string sP3Wire;
        /// <summary>
        /// The Alias "Phase Wires" is the only extra text here. The file key remains SP3Wire, and
        /// the value is kept as raw text rather than a count.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SP3Wire"), System.ComponentModel.DefaultValue(null), Alias("Phase Wires")]
        public string SP3Wire
        {
          get { return sP3Wire; }
          set { sP3Wire = value; }
        }
        string contDF;
        [System.Xml.Serialization.XmlAttribute("ContDF"), System.ComponentModel.DefaultValue(null), Alias("Continuous Demand Factor")]
        public string ContDF
        {
          get { return contDF; }
          set { contDF = value; }
        }
        string interDF;
        [System.Xml.Serialization.XmlAttribute("InterDF"), System.ComponentModel.DefaultValue(null)]
        public string InterDF
        {
          get { return interDF; }
          set { interDF = value; }
        }
        string cZNetwork;
        [System.Xml.Serialization.XmlAttribute("CZNetwork"), System.ComponentModel.DefaultValue(null)]
        public string CZNetwork
        {
          get { return cZNetwork; }
          set { cZNetwork = value; }
        }
        string dcPercentIMax;
        [System.Xml.Serialization.XmlAttribute("DcPercentIMax"), System.ComponentModel.DefaultValue(null), NorritixCurrentUnit("%")]
        public string DcPercentIMax
        {
          get { return dcPercentIMax; }
          set { dcPercentIMax = value; }
        }
        string dcV;
        [System.Xml.Serialization.XmlAttribute("DcV"), System.ComponentModel.DefaultValue(null), NorritixVoltageUnit("V")]
        public string DcV
        {
          get { return dcV; }
          set { dcV = value; }
        }
        string deviceType;
        [System.Xml.Serialization.XmlAttribute("DeviceType"), System.ComponentModel.DefaultValue(null)]
        public string DeviceType
        {
          get { return deviceType; }
          set { deviceType = value; }
        }
        string mfrModelID;
        [System.Xml.Serialization.XmlAttribute("MfrModelID"), System.ComponentModel.DefaultValue(null), Alias("MFR Model ID")]
        public string MfrModelID
        {
          get { return mfrModelID; }
          set { mfrModelID = value; }
        }
        string sourceType;
        [System.Xml.Serialization.XmlAttribute("SourceType"), System.ComponentModel.DefaultValue(null), Alias("Source")]
        public string SourceType
        {
          get { return sourceType; }
          set { sourceType = value; }
        }
        string inputkV;
        /// <summary>
        /// InputkV and OutputkV each carry both an Alias and a voltage unit. These attributes sit
        /// side by side on the property and do not change the XML key, which stays InputkV or
        /// OutputkV.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("InputkV"), System.ComponentModel.DefaultValue(null), Alias("Input kV"), NorritixVoltageUnit("kV")]
        public string InputkV
        {
          get { return inputkV; }
          set { inputkV = value; }
        }
        string outputkV;
        [System.Xml.Serialization.XmlAttribute("OutputkV"), System.ComponentModel.DefaultValue(null), Alias("Output kV"), NorritixVoltageUnit("kV")]
        public string OutputkV
        {
          get { return outputkV; }
          set { outputkV = value; }
        }
        string percentEFF;
        [System.Xml.Serialization.XmlAttribute("PercentEFF"), System.ComponentModel.DefaultValue(null)]
        public string PercentEFF
        {
          get { return percentEFF; }
          set { percentEFF = value; }
        }
        string percentLoad0;
        /// <summary>
        /// PercentLoad0 through PercentLoad9 are ten separate fields, each with its own attribute,
        /// rather than an array. Code that walks all ten must name each property in turn. A file
        /// that supplies only some of them leaves the rest null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PercentLoad0"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad0
        {
          get { return percentLoad0; }
          set { percentLoad0 = value; }
        }
        string percentLoad1;
        [System.Xml.Serialization.XmlAttribute("PercentLoad1"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad1
        {
          get { return percentLoad1; }
          set { percentLoad1 = value; }
        }
        string percentLoad2;
        [System.Xml.Serialization.XmlAttribute("PercentLoad2"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad2
        {
          get { return percentLoad2; }
          set { percentLoad2 = value; }
        }
        string percentLoad3;
        [System.Xml.Serialization.XmlAttribute("PercentLoad3"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad3
        {
          get { return percentLoad3; }
          set { percentLoad3 = value; }
        }
        string percentLoad4;
        [System.Xml.Serialization.XmlAttribute("PercentLoad4"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad4
        {
          get { return percentLoad4; }
          set { percentLoad4 = value; }
        }
        string percentLoad5;
        [System.Xml.Serialization.XmlAttribute("PercentLoad5"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad5
        {
          get { return percentLoad5; }
          set { percentLoad5 = value; }
        }
        string percentLoad6;
        [System.Xml.Serialization.XmlAttribute("PercentLoad6"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad6
        {
          get { return percentLoad6; }
          set { percentLoad6 = value; }
        }
        string percentLoad7;
        [System.Xml.Serialization.XmlAttribute("PercentLoad7"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad7
        {
          get { return percentLoad7; }
          set { percentLoad7 = value; }
        }
        string percentLoad8;
        [System.Xml.Serialization.XmlAttribute("PercentLoad8"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad8
        {
          get { return percentLoad8; }
          set { percentLoad8 = value; }
        }
        string percentLoad9;
        [System.Xml.Serialization.XmlAttribute("PercentLoad9"), System.ComponentModel.DefaultValue(null)]
        public string PercentLoad9
        {
          get { return percentLoad9; }
          set { percentLoad9 = value; }
        }
        string phaseConnection;
        /// <summary>
        /// PhaseConnection, like Phase, starts as "0" from the constructor. That value is the
        /// result after loading any file that omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PhaseConnection"), System.ComponentModel.DefaultValue(null), Alias("Phase Connection")]
        public string PhaseConnection
        {
          get { return phaseConnection; }
          set { phaseConnection = value; }
        }
        string spareDF;
        [System.Xml.Serialization.XmlAttribute("SpareDF"), System.ComponentModel.DefaultValue(null)]
        public string SpareDF
        {
          get { return spareDF; }
          set { spareDF = value; }
        }
        string priority;
        [System.Xml.Serialization.XmlAttribute("Priority"), System.ComponentModel.DefaultValue(null)]
        public string Priority
        {
          get { return priority; }
          set { priority = value; }
        }
        string libAccess;
        [System.Xml.Serialization.XmlAttribute("LibAccess"), System.ComponentModel.DefaultValue(null)]
        public string LibAccess
        {
          get { return libAccess; }
          set { libAccess = value; }
        }
        string checkedBy;
        [System.Xml.Serialization.XmlAttribute("CheckedBy"), System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
          get { return checkedBy; }
          set { checkedBy = value; }
        }
        string checkedTime;
        /// <summary>
        /// CheckedTime is kept as text with no date parsing. Whatever format the file uses is
        /// returned unchanged and written back unchanged, and malformed text loads without error
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CheckedTime"), System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
          get { return checkedTime; }
          set { checkedTime = value; }
        }
        string dataRevs;
        [System.Xml.Serialization.XmlAttribute("DataRevs"), System.ComponentModel.DefaultValue(null)]
        public string DataRevs
        {
          get { return dataRevs; }
          set { dataRevs = value; }
        }
        string dataType;
        [System.Xml.Serialization.XmlAttribute("DataType"), System.ComponentModel.DefaultValue(null)]
        public string DataType
        {
          get { return dataType; }
          set { dataType = value; }
        }
        string failureRate;
        /// <summary>
        /// FailureRate, OutageRate, PermFailureRate, MTTR and the other reliability values are
        /// strings. Invalid numbers pass through this class untouched and can only surface where
        /// the text is later converted.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FailureRate"), System.ComponentModel.DefaultValue(null)]
        public string FailureRate
        {
          get { return failureRate; }
          set { failureRate = value; }
        }
        string issue;
        [System.Xml.Serialization.XmlAttribute("Issue"), System.ComponentModel.DefaultValue(null)]
        public string Issue
        {
          get { return issue; }
          set { issue = value; }
        }
        string libRating;
        [System.Xml.Serialization.XmlAttribute("LibRating"), System.ComponentModel.DefaultValue(null)]
        public string LibRating
        {
          get { return libRating; }
          set { libRating = value; }
        }
        string libSource;
        [System.Xml.Serialization.XmlAttribute("LibSource"), System.ComponentModel.DefaultValue(null)]
        public string LibSource
        {
          get { return libSource; }
          set { libSource = value; }
        }
        string libType;
        [System.Xml.Serialization.XmlAttribute("LibType"), System.ComponentModel.DefaultValue(null)]
        public string LibType
        {
          get { return libType; }
          set { libType = value; }
        }
        string loadSector;
        [System.Xml.Serialization.XmlAttribute("LoadSector"), System.ComponentModel.DefaultValue(null)]
        public string LoadSector
        {
          get { return loadSector; }
          set { loadSector = value; }
        }
        string mTTR;
        [System.Xml.Serialization.XmlAttribute("MTTR"), System.ComponentModel.DefaultValue(null)]
        public string MTTR
        {
          get { return mTTR; }
          set { mTTR = value; }
        }
        string noOfLoads;
        [System.Xml.Serialization.XmlAttribute("NoOfLoads"), System.ComponentModel.DefaultValue(null)]
        public string NoOfLoads
        {
          get { return noOfLoads; }
          set { noOfLoads = value; }
        }
        string oneLineDWG;
        [System.Xml.Serialization.XmlAttribute("OneLineDWG"), System.ComponentModel.DefaultValue(null)]
        public string OneLineDWG
        {
          get { return oneLineDWG; }
          set { oneLineDWG = value; }
        }
        string outageRate;
        [System.Xml.Serialization.XmlAttribute("OutageRate"), System.ComponentModel.DefaultValue(null)]
        public string OutageRate
        {
          get { return outageRate; }
          set { outageRate = value; }
        }
        string outageTime;
        [System.Xml.Serialization.XmlAttribute("OutageTime"), System.ComponentModel.DefaultValue(null)]
        public string OutageTime
        {
          get { return outageTime; }
          set { outageTime = value; }
        }
        string permFailureRate;
        [System.Xml.Serialization.XmlAttribute("PermFailureRate"), System.ComponentModel.DefaultValue(null)]
        public string PermFailureRate
        {
          get { return permFailureRate; }
          set { permFailureRate = value; }
        }
        string purchasingDate;
        /// <summary>
        /// PurchasingDate is likewise raw text, so no culture or format rule is applied when it is
        /// read or saved.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PurchasingDate"), System.ComponentModel.DefaultValue(null)]
        public string PurchasingDate
        {
          get { return purchasingDate; }
          set { purchasingDate = value; }
        }
        string referenceDWG;
        [System.Xml.Serialization.XmlAttribute("ReferenceDWG"), System.ComponentModel.DefaultValue(null)]
        public string ReferenceDWG
        {
          get { return referenceDWG; }
          set { referenceDWG = value; }
        }
        string replaceTime;
        [System.Xml.Serialization.XmlAttribute("ReplaceTime"), System.ComponentModel.DefaultValue(null)]
        public string ReplaceTime
        {
          get { return replaceTime; }
          set { replaceTime = value; }
        }
        string revision;
        [System.Xml.Serialization.XmlAttribute("Revision"), System.ComponentModel.DefaultValue(null)]
        public string Revision
        {
          get { return revision; }
          set { revision = value; }
        }
        string spareAvail;
        [System.Xml.Serialization.XmlAttribute("SpareAvail"), System.ComponentModel.DefaultValue(null)]
        public string SpareAvail
        {
          get { return spareAvail; }
          set { spareAvail = value; }
        }
        string switchTime;
        [System.Xml.Serialization.XmlAttribute("SwitchTime"), System.ComponentModel.DefaultValue(null)]
        public string SwitchTime
        {
          get { return switchTime; }
          set { switchTime = value; }
        }
        string unitLength;
        /// <summary>
        /// UnitLength follows the same pattern as every property above. A new property needs a
        /// backing field, an XmlAttribute name not already used on this element, and
        /// DefaultValue(null), so that unset values stay out of the saved XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("UnitLength"), System.ComponentModel.DefaultValue(null)]
        public string UnitLength
        {
          get { return unitLength; }
          set { unitLength = value; }
        }
    }
}
