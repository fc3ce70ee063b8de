/*
 * Holds the attributes of one capacitor element as an XML-mapped record for XmlSerializer, with no
 * behavior beyond storage and constructor defaults. Each public property is a string wrapper over
 * its own private field, tagged with XmlAttribute so it is read and written as an attribute of the
 * element. Every value stays as raw text: numbers, flags and times are neither parsed nor checked,
 * so any string round-trips unchanged and callers must convert and validate. Deserialization runs
 * the parameterless constructor first and then assigns only the attributes present in the XML, so
 * missing attributes keep the constructor's values.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
/// <summary>
/// Inherits from ACLoadElement and adds only string attributes plus constructor defaults. The XML
/// names come from each XmlAttribute argument, not from the property names, so renaming a property
/// leaves the file format unchanged, while changing an attribute string stops existing files from
/// loading that value.
/// </summary>
public class Capacitor : ACLoadElement
{
/// <summary>
/// DefaultValue of null marks null as the default, and XmlSerializer writes no attribute for a null
/// string, so unset properties do not appear in the output; an empty string, by contrast, is
/// written as an empty attribute. The NorritixVoltageUnit argument is metadata only, and this class
/// does no scaling or conversion of the text.
/// </summary>
[XmlAttribute("MaxkV"), NorritixVoltageUnit("kV"), Alias("Max kV"), DefaultValue((string)null)]
public string MaxkV { get { return maxKV; } set { maxKV = value; } }
    private string maxKV;

/// <summary>
/// NumBanks and KvarPerBank are separate strings and nothing here combines them, so a caller that
/// needs a total, such as 3 banks at 200 kvar giving 600, must parse both values and multiply them
/// itself.
/// </summary>
[XmlAttribute("NumBanks"), Alias("No. of Banks"), DefaultValue((string)null)]
public string NumBanks { get { return numBanks; } set { numBanks = value; } }
    private string numBanks;

/// <summary>
/// The kvar unit attribute is metadata like the kV one above; the stored text is not converted.
/// </summary>
[XmlAttribute("KvarPerBank"), NorritixPowerUnit("kvar"), Alias("kVar per Bank"), DefaultValue((string)null)]
public string KvarPerBank { get { return kvarPerBank; } set { kvarPerBank = value; } }
    private string kvarPerBank;

/// <summary>
/// Alias appears only on some properties, so anything that reads Alias finds no alternate label on
/// most of the attributes below.
/// </summary>
[XmlAttribute("EquipName"), Alias("Equipment Name"), DefaultValue((string)null)]
public string EquipName { get { return equipName; } set { equipName = value; } }
    private string equipName;

/// <summary>
/// The Close* group (CloseTDDefiniteInitial, CloseTDInverseBase, CloseOperatingT, ClosePercentTD,
/// CloseVDMultiples) mirrors the Open* group field for field. Each is an independent string, so
/// changing one side never updates the other.
/// </summary>
[XmlAttribute("CloseTDDefiniteInitial"), DefaultValue((string)null)]
public string CloseTDDefiniteInitial { get { return closeTDDefiniteInitial; } set { closeTDDefiniteInitial = value; } }
    private string closeTDDefiniteInitial;

[XmlAttribute("CloseTDInverseBase"), DefaultValue((string)null)]
public string CloseTDInverseBase { get { return closeTDInverseBase; } set { closeTDInverseBase = value; } }
    private string closeTDInverseBase;

/// <summary>
/// CtrlLogic1Active and the three CtrlLogic1Dev* strings are stored side by side with no link to
/// any other object. An identifier left here after the device it names changes is not detected by
/// this class.
/// </summary>
[XmlAttribute("CtrlLogic1Active"), DefaultValue((string)null)]
public string CtrlLogic1Active { get { return ctrlLogic1Active; } set { ctrlLogic1Active = value; } }
    private string ctrlLogic1Active;

[XmlAttribute("CtrlLogic1DevGID"), DefaultValue((string)null)]
public string CtrlLogic1DevGID { get { return ctrlLogic1DevGID; } set { ctrlLogic1DevGID = value; } }
    private string ctrlLogic1DevGID;

[XmlAttribute("CtrlLogic1DevIID"), DefaultValue((string)null)]
public string CtrlLogic1DevIID { get { return ctrlLogic1DevIID; } set { ctrlLogic1DevIID = value; } }
    private string ctrlLogic1DevIID;

[XmlAttribute("CtrlLogic1DevType"), DefaultValue((string)null)]
public string CtrlLogic1DevType { get { return ctrlLogic1DevType; } set { ctrlLogic1DevType = value; } }
    private string ctrlLogic1DevType;

/// <summary>
/// Current, Kvar, PF and Voltage each get the same four attributes: LowerBand, UpperBand,
/// SwitchInValue and SwitchOutValue. Nothing here compares them, so a lower band above an upper
/// band, or a non-numeric value, is accepted and written back as is.
/// </summary>
[XmlAttribute("CurrentLowerBand"), DefaultValue((string)null)]
public string CurrentLowerBand { get { return currentLowerBand; } set { currentLowerBand = value; } }
    private string currentLowerBand;

[XmlAttribute("CurrentSwitchInValue"), DefaultValue((string)null)]
public string CurrentSwitchInValue { get { return currentSwitchInValue; } set { currentSwitchInValue = value; } }
    private string currentSwitchInValue;

[XmlAttribute("CurrentSwitchOutValue"), DefaultValue((string)null)]
public string CurrentSwitchOutValue { get { return currentSwitchOutValue; } set { currentSwitchOutValue = value; } }
    private string currentSwitchOutValue;

[XmlAttribute("CurrentUpperBand"), DefaultValue((string)null)]
public string CurrentUpperBand { get { return currentUpperBand; } set { currentUpperBand = value; } }
    private string currentUpperBand;

/// <summary>
/// KvarCtrlUnit, like VoltageCtrlUnit and UnitsButton, is free text, and this class enforces no set
/// of allowed values.
/// </summary>
[XmlAttribute("KvarCtrlUnit"), DefaultValue((string)null)]
public string KvarCtrlUnit { get { return kvarCtrlUnit; } set { kvarCtrlUnit = value; } }
    private string kvarCtrlUnit;

[XmlAttribute("KvarLowerBand"), DefaultValue((string)null)]
public string KvarLowerBand { get { return kvarLowerBand; } set { kvarLowerBand = value; } }
    private string kvarLowerBand;

[XmlAttribute("KvarSwitchInValue"), DefaultValue((string)null)]
public string KvarSwitchInValue { get { return kvarSwitchInValue; } set { kvarSwitchInValue = value; } }
    private string kvarSwitchInValue;

[XmlAttribute("KvarSwitchOutValue"), DefaultValue((string)null)]
public string KvarSwitchOutValue { get { return kvarSwitchOutValue; } set { kvarSwitchOutValue = value; } }
    private string kvarSwitchOutValue;

[XmlAttribute("KvarUpperBand"), DefaultValue((string)null)]
public string KvarUpperBand { get { return kvarUpperBand; } set { kvarUpperBand = value; } }
    private string kvarUpperBand;

/// <summary>
/// The Open* time-delay fields pair with the Close* ones above and follow the same raw-string
/// rules.
/// </summary>
[XmlAttribute("OpenTDDefiniteInitial"), DefaultValue((string)null)]
public string OpenTDDefiniteInitial { get { return openTDDefiniteInitial; } set { openTDDefiniteInitial = value; } }
    private string openTDDefiniteInitial;

[XmlAttribute("OpenTDInverseBase"), DefaultValue((string)null)]
public string OpenTDInverseBase { get { return openTDInverseBase; } set { openTDInverseBase = value; } }
    private string openTDInverseBase;

/// <summary>
/// The property and its XML attribute share the exact text PFLowerrBand. The attribute string must
/// match what stored files contain, or the value is silently left null on load.
/// </summary>
[XmlAttribute("PFLowerrBand"), DefaultValue((string)null)]
public string PFLowerrBand { get { return pFLowerrBand; } set { pFLowerrBand = value; } }
    private string pFLowerrBand;

[XmlAttribute("PFSwitchInValue"), DefaultValue((string)null)]
public string PFSwitchInValue { get { return pFSwitchInValue; } set { pFSwitchInValue = value; } }
    private string pFSwitchInValue;

[XmlAttribute("PFSwitchOutValue"), DefaultValue((string)null)]
public string PFSwitchOutValue { get { return pFSwitchOutValue; } set { pFSwitchOutValue = value; } }
    private string pFSwitchOutValue;

[XmlAttribute("PFUpperBand"), DefaultValue((string)null)]
public string PFUpperBand { get { return pFUpperBand; } set { pFUpperBand = value; } }
    private string pFUpperBand;

/// <summary>
/// SwitchCtrlMode and TimeDelayType are kept as text only. Which band set or delay fields apply to
/// a given mode is not decided here, so every set is stored and serialized whatever the mode says.
/// </summary>
[XmlAttribute("SwitchCtrlMode"), DefaultValue((string)null)]
public string SwitchCtrlMode { get { return switchCtrlMode; } set { switchCtrlMode = value; } }
    private string switchCtrlMode;

[XmlAttribute("TimeDelayType"), DefaultValue((string)null)]
public string TimeDelayType { get { return timeDelayType; } set { timeDelayType = value; } }
    private string timeDelayType;

[XmlAttribute("UnitsButton"), DefaultValue((string)null)]
public string UnitsButton { get { return unitsButton; } set { unitsButton = value; } }
    private string unitsButton;

[XmlAttribute("UseMF"), DefaultValue((string)null)]
public string UseMF { get { return useMF; } set { useMF = value; } }
    private string useMF;

/// <summary>
/// The Voltage band set completes the four parallel groups; its values are unchecked text like the
/// others.
/// </summary>
[XmlAttribute("VoltageCtrlUnit"), DefaultValue((string)null)]
public string VoltageCtrlUnit { get { return voltageCtrlUnit; } set { voltageCtrlUnit = value; } }
    private string voltageCtrlUnit;

[XmlAttribute("VoltageLowerBand"), DefaultValue((string)null)]
public string VoltageLowerBand { get { return voltageLowerBand; } set { voltageLowerBand = value; } }
    private string voltageLowerBand;

[XmlAttribute("VoltageSwitchInValue"), DefaultValue((string)null)]
public string VoltageSwitchInValue { get { return voltageSwitchInValue; } set { voltageSwitchInValue = value; } }
    private string voltageSwitchInValue;

[XmlAttribute("VoltageSwitchOutValue"), DefaultValue((string)null)]
public string VoltageSwitchOutValue { get { return voltageSwitchOutValue; } set { voltageSwitchOutValue = value; } }
    private string voltageSwitchOutValue;

[XmlAttribute("VoltageUpperBand"), DefaultValue((string)null)]
public string VoltageUpperBand { get { return voltageUpperBand; } set { voltageUpperBand = value; } }
    private string voltageUpperBand;

/// <summary>
/// MFRName is free text with an Alias; it is not matched against any library entry here.
/// </summary>
[XmlAttribute("MFRName"), Alias("MFR Name"), DefaultValue((string)null)]
public string MFRName { get { return mFRName; } set { mFRName = value; } }
    private string mFRName;

/// <summary>
/// ContDF, InterDF and SpareDF are three independent demand-factor strings. The class neither
/// limits their range nor requires any relation between them.
/// </summary>
[XmlAttribute("ContDF"), Alias("Continuous Demand Factor"), DefaultValue((string)null)]
public string ContDF { get { return contDF; } set { contDF = value; } }
    private string contDF;

[XmlAttribute("InterDF"), Alias("Intermittent Demand Factor"), DefaultValue((string)null)]
public string InterDF { get { return interDF; } set { interDF = value; } }
    private string interDF;

[XmlAttribute("Priority"), DefaultValue((string)null)]
public string Priority { get { return priority; } set { priority = value; } }
    private string priority;

[XmlAttribute("SpareDF"), Alias("Spare Demand Factor"), DefaultValue((string)null)]
public string SpareDF { get { return spareDF; } set { spareDF = value; } }
    private string spareDF;

/// <summary>
/// PhaseConnection is the one attribute in this class without a DefaultValue. Because the
/// constructor sets it to "0", a newly created capacitor writes PhaseConnection="0" even if no
/// caller ever sets it.
/// </summary>
[XmlAttribute("PhaseConnection"), Alias("Phase Connection")]
public string PhaseConnection { get { return phaseConnection; } set { phaseConnection = value; } }
    private string phaseConnection;

[XmlAttribute("SP3Wire"), Alias("Phase Wires"), DefaultValue((string)null)]
public string SP3Wire { get { return sP3Wire; } set { sP3Wire = value; } }
    private string sP3Wire;

[XmlAttribute("GroundingConnection"), DefaultValue((string)null)]
public string GroundingConnection { get { return groundingConnection; } set { groundingConnection = value; } }
    private string groundingConnection;

/// <summary>
/// PercentLoad0 through PercentLoad9 are ten separate attributes rather than an array, so the XML
/// holds them as flat named attributes, and adding another slot means adding a new property, field
/// and attribute name.
/// </summary>
[XmlAttribute("PercentLoad0"), DefaultValue((string)null)]
public string PercentLoad0 { get { return percentLoad0; } set { percentLoad0 = value; } }
    private string percentLoad0;

[XmlAttribute("PercentLoad1"), DefaultValue((string)null)]
public string PercentLoad1 { get { return percentLoad1; } set { percentLoad1 = value; } }
    private string percentLoad1;

/// <summary>
/// PercentLoad2 is the only slot of the ten that carries an Alias.
/// </summary>
[XmlAttribute("PercentLoad2"), Alias("% Loading 3"), DefaultValue((string)null)]
public string PercentLoad2 { get { return percentLoad2; } set { percentLoad2 = value; } }
    private string percentLoad2;

[XmlAttribute("PercentLoad3"), DefaultValue((string)null)]
public string PercentLoad3 { get { return percentLoad3; } set { percentLoad3 = value; } }
    private string percentLoad3;

[XmlAttribute("PercentLoad4"), DefaultValue((string)null)]
public string PercentLoad4 { get { return percentLoad4; } set { percentLoad4 = value; } }
    private string percentLoad4;

[XmlAttribute("PercentLoad5"), DefaultValue((string)null)]
public string PercentLoad5 { get { return percentLoad5; } set { percentLoad5 = value; } }
    private string percentLoad5;

[XmlAttribute("PercentLoad6"), DefaultValue((string)null)]
public string PercentLoad6 { get { return percentLoad6; } set { percentLoad6 = value; } }
    private string percentLoad6;

[XmlAttribute("PercentLoad7"), DefaultValue((string)null)]
public string PercentLoad7 { get { return percentLoad7; } set { percentLoad7 = value; } }
    private string percentLoad7;

[XmlAttribute("PercentLoad8"), DefaultValue((string)null)]
public string PercentLoad8 { get { return percentLoad8; } set { percentLoad8 = value; } }
    private string percentLoad8;

[XmlAttribute("PercentLoad9"), DefaultValue((string)null)]
public string PercentLoad9 { get { return percentLoad9; } set { percentLoad9 = value; } }
    private string percentLoad9;

/// <summary>
/// ValidEquipmentCable starts as "0" from the constructor. Since that differs from the null
/// default, it is written to the output unless a caller sets it back to null.
/// </summary>
[XmlAttribute("ValidEquipmentCable"), DefaultValue((string)null)]
public string ValidEquipmentCable { get { return validEquipmentCable; } set { validEquipmentCable = value; } }
    private string validEquipmentCable;

/// <summary>
/// Bus holds a reference as plain text; the class does not resolve it or check it against any bus
/// element.
/// </summary>
[XmlAttribute("Bus"), DefaultValue((string)null)]
public string Bus { get { return bus; } set { bus = value; } }
    private string bus;

/// <summary>
/// CheckedBy, CheckedTime, PurchasingDate and the other date-like fields are unparsed strings, so
/// no date format is imposed or checked.
/// </summary>
[XmlAttribute("CheckedBy"), DefaultValue((string)null)]
public string CheckedBy { get { return checkedBy; } set { checkedBy = value; } }
    private string checkedBy;

[XmlAttribute("CheckedTime"), DefaultValue((string)null)]
public string CheckedTime { get { return checkedTime; } set { checkedTime = value; } }
    private string checkedTime;

[XmlAttribute("CloseOperatingT"), DefaultValue((string)null)]
public string CloseOperatingT { get { return closeOperatingT; } set { closeOperatingT = value; } }
    private string closeOperatingT;

[XmlAttribute("ClosePercentTD"), DefaultValue((string)null)]
public string ClosePercentTD { get { return closePercentTD; } set { closePercentTD = value; } }
    private string closePercentTD;

[XmlAttribute("CloseVDMultiples"), DefaultValue((string)null)]
public string CloseVDMultiples { get { return closeVDMultiples; } set { closeVDMultiples = value; } }
    private string closeVDMultiples;

[XmlAttribute("DataRevs"), DefaultValue((string)null)]
public string DataRevs { get { return dataRevs; } set { dataRevs = value; } }
    private string dataRevs;

[XmlAttribute("DataType"), DefaultValue((string)null)]
public string DataType { get { return dataType; } set { dataType = value; } }
    private string dataType;

/// <summary>
/// FailureRate, MTTR, OutageRate, OutageTime, PermFailureRate, ReplaceTime and SwitchTime look
/// numeric but are stored as strings, with no unit conversion or range check.
/// </summary>
[XmlAttribute("FailureRate"), DefaultValue((string)null)]
public string FailureRate { get { return failureRate; } set { failureRate = value; } }
    private string failureRate;

[XmlAttribute("Issue"), DefaultValue((string)null)]
public string Issue { get { return issue; } set { issue = value; } }
    private string issue;

/// <summary>
/// LibRating, LibSource and LibType are stored as given, with no lookup into any library.
/// </summary>
[XmlAttribute("LibRating"), DefaultValue((string)null)]
public string LibRating { get { return libRating; } set { libRating = value; } }
    private string libRating;

[XmlAttribute("LibSource"), DefaultValue((string)null)]
public string LibSource { get { return libSource; } set { libSource = value; } }
    private string libSource;

[XmlAttribute("LibType"), DefaultValue((string)null)]
public string LibType { get { return libType; } set { libType = value; } }
    private string libType;

[XmlAttribute("LoadSector"), DefaultValue((string)null)]
public string LoadSector { get { return loadSector; } set { loadSector = value; } }
    private string loadSector;

/// <summary>
/// Locked is a string, not a bool, so values such as "1", "true" or "yes" are kept verbatim and
/// interpreting them is left to the reader.
/// </summary>
[XmlAttribute("Locked"), DefaultValue((string)null)]
public string Locked { get { return locked; } set { locked = value; } }
    private string locked;

[XmlAttribute("MTTR"), DefaultValue((string)null)]
public string MTTR { get { return mTTR; } set { mTTR = value; } }
    private string mTTR;

[XmlAttribute("NoOfLoads"), DefaultValue((string)null)]
public string NoOfLoads { get { return noOfLoads; } set { noOfLoads = value; } }
    private string noOfLoads;

/// <summary>
/// OneLineDWG and ReferenceDWG are free text and are not checked against any existing drawing.
/// </summary>
[XmlAttribute("OneLineDWG"), DefaultValue((string)null)]
public string OneLineDWG { get { return oneLineDWG; } set { oneLineDWG = value; } }
    private string oneLineDWG;

[XmlAttribute("OpenOperatingT"), DefaultValue((string)null)]
public string OpenOperatingT { get { return openOperatingT; } set { openOperatingT = value; } }
    private string openOperatingT;

[XmlAttribute("OpenPercentTD"), DefaultValue((string)null)]
public string OpenPercentTD { get { return openPercentTD; } set { openPercentTD = value; } }
    private string openPercentTD;

[XmlAttribute("OpenVDMultiples"), DefaultValue((string)null)]
public string OpenVDMultiples { get { return openVDMultiples; } set { openVDMultiples = value; } }
    private string openVDMultiples;

[XmlAttribute("OutageRate"), DefaultValue((string)null)]
public string OutageRate { get { return outageRate; } set { outageRate = value; } }
    private string outageRate;

[XmlAttribute("OutageTime"), DefaultValue((string)null)]
public string OutageTime { get { return outageTime; } set { outageTime = value; } }
    private string outageTime;

[XmlAttribute("PermFailureRate"), DefaultValue((string)null)]
public string PermFailureRate { get { return permFailureRate; } set { permFailureRate = value; } }
    private string permFailureRate;

[XmlAttribute("PurchasingDate"), DefaultValue((string)null)]
public string PurchasingDate { get { return purchasingDate; } set { purchasingDate = value; } }
    private string purchasingDate;

[XmlAttribute("ReferenceDWG"), DefaultValue((string)null)]
public string ReferenceDWG { get { return referenceDWG; } set { referenceDWG = value; } }
    private string referenceDWG;

[XmlAttribute("ReplaceTime"), DefaultValue((string)null)]
public string ReplaceTime { get { return replaceTime; } set { replaceTime = value; } }
    private string replaceTime;

[XmlAttribute("Revision"), DefaultValue((string)null)]
public string Revision { get { return revision; } set { revision = value; } }
    private string revision;

[XmlAttribute("SpareAvail"), DefaultValue((string)null)]
public string SpareAvail { get { return spareAvail; } set { spareAvail = value; } }
    private string spareAvail;

[XmlAttribute("SwitchTime"), DefaultValue((string)null)]
public string SwitchTime { get { return switchTime; } set { switchTime = value; } }
    private string switchTime;

/// <summary>
/// UnitLength is raw text; nothing here uses it to scale other values.
/// </summary>
[XmlAttribute("UnitLength"), DefaultValue((string)null)]
public string UnitLength { get { return unitLength; } set { unitLength = value; } }
    private string unitLength;

/// <summary>
/// Runs after the ACLoadElement constructor, so the values set here override anything the base set
/// for isLoad and numOfPins. XmlSerializer also calls this constructor before applying attributes,
/// so these defaults remain in deserialized objects unless the XML supplies replacements.
/// </summary>
public Capacitor()
{
    // isLoad and numOfPins are inherited members; this class sets them to true and 1 but never
    // reads them.
    isLoad = true;
    numOfPins = 1;
    // These two fields start as "0" instead of null, which makes them the only Capacitor-declared
    // attributes a freshly constructed instance writes.
    validEquipmentCable = "0";
    phaseConnection = "0";
}
}
}
