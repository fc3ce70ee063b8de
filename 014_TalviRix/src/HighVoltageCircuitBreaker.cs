/*
 * Maps one high-voltage circuit breaker record to and from XML: every setting is a string property
 * bound to an XML attribute and is stored as raw text, with no parsing, unit conversion or
 * validation. Most properties carry DefaultValue(null), which XmlSerializer checks before writing
 * an attribute. Unit attributes such as NorritixCurrentUnit and NorritixVoltageUnit only attach a
 * unit label as metadata for whatever code reads them. The parameterless constructor sets two
 * inherited fields, so every instance starts with the same base state whether it is built in code
 * or by the serializer.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix;

/// <summary>
/// Adds the breaker-specific attributes to the members inherited from CircuitBreaker, so one XML
/// element holds both sets of attributes.
/// </summary>
public class HighVoltageCircuitBreaker : CircuitBreaker
{
    /// <summary>
    /// The string given to XmlAttribute is the name used on the wire, and it does not always match
    /// the property name. A property can be renamed without breaking existing XML, but changing
    /// this string stops older documents from filling the property. The property is then left null.
    /// </summary>
    [XmlAttribute("ACBreaking")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string ACBreaking { get; set; }

    /// <summary>
    /// Attribute names keep their own case. For example, "ansiMFR" binds to AnsiMFR, but an
    /// attribute spelled "AnsiMFR" in the XML would not match and would be ignored.
    /// </summary>
    [XmlAttribute("ansiMFR")]
    [DefaultValue(null)]
    public string AnsiMFR { get; set; }

    [XmlAttribute("AnsiTRVDelayTime")]
    [DefaultValue(null)]
    public string AnsiTRVDelayTime { get; set; }

    [XmlAttribute("AnsiTRVRatedRate")]
    [DefaultValue(null)]
    public string AnsiTRVRatedRate { get; set; }

    [XmlAttribute("AnsiTRVTimeToPeak")]
    [DefaultValue(null)]
    public string AnsiTRVTimeToPeak { get; set; }

    [XmlAttribute("ansiTypeClass")]
    [DefaultValue(null)]
    public string AnsiTypeClass { get; set; }

    [XmlAttribute("AssociatedElem1OtiGUID")]
    [DefaultValue(null)]
    public string AssociatedElem1OtiGUID { get; set; }

    [XmlAttribute("ContactPartingT")]
    [DefaultValue(null)]
    public string ContactPartingT { get; set; }

    /// <summary>
    /// The unit here is "A", while the neighbouring current ratings use "kA". The stored text is
    /// never scaled, so "1200" in Contin means 1200 A, and "40" in Interrupting means 40 kA.
    /// </summary>
    [XmlAttribute("Contin")]
    [NorritixCurrentUnit("A")]
    [DefaultValue(null)]
    public string Contin { get; set; }

    [XmlAttribute("GenCB")]
    [DefaultValue(null)]
    public string GenCB { get; set; }

    [XmlAttribute("HasAssociation")]
    [DefaultValue(null)]
    public string HasAssociation { get; set; }

    /// <summary>
    /// The property name Iecmfr differs in case from its XML name "iecMFR"; only the XML name
    /// matters for serialization.
    /// </summary>
    [XmlAttribute("iecMFR")]
    [DefaultValue(null)]
    public string Iecmfr { get; set; }

    [XmlAttribute("iecTypeClass")]
    [DefaultValue(null)]
    public string IecTypeClass { get; set; }

    [XmlAttribute("IslandingCB")]
    [DefaultValue(null)]
    public string IslandingCB { get; set; }

    [XmlAttribute("Making")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string Making { get; set; }

    [XmlAttribute("MaxInterrupting")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string MaxInterrupting { get; set; }

    /// <summary>
    /// Normal uses "A" like Contin, so code that compares Normal with a "kA" rating such as
    /// Breaking must convert one of them first: 2000 A equals 2 kA.
    /// </summary>
    [XmlAttribute("Normal")]
    [NorritixCurrentUnit("A")]
    [DefaultValue(null)]
    public string Normal { get; set; }

    [XmlAttribute("Test")]
    [DefaultValue(null)]
    public string Test { get; set; }

    [XmlAttribute("TimeDelay")]
    [DefaultValue(null)]
    public string TimeDelay { get; set; }

    /// <summary>
    /// The voltage attributes TRViec, MaxkV and Rated all declare "kV". This label is metadata
    /// only, and a value such as "145" is stored as the text "145".
    /// </summary>
    [XmlAttribute("TRViec")]
    [NorritixVoltageUnit("kV")]
    [DefaultValue(null)]
    public string TRViec { get; set; }

    [XmlAttribute("MaxkV")]
    [NorritixVoltageUnit("kV")]
    [DefaultValue(null)]
    public string MaxkV { get; set; }

    [XmlAttribute("Rated")]
    [NorritixVoltageUnit("kV")]
    [DefaultValue(null)]
    public string Rated { get; set; }

    [XmlAttribute("Interrupting")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string Interrupting { get; set; }

    [XmlAttribute("AlarmClose")]
    [DefaultValue(null)]
    public string AlarmClose { get; set; }

    [XmlAttribute("AlarmOpen")]
    [DefaultValue(null)]
    public string AlarmOpen { get; set; }

    [XmlAttribute("CloseLatch")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string CloseLatch { get; set; }

    [XmlAttribute("CloseLatchCrest")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string CloseLatchCrest { get; set; }

    [XmlAttribute("Cycles")]
    [DefaultValue(null)]
    public string Cycles { get; set; }

    [XmlAttribute("FPCFactor")]
    [DefaultValue(null)]
    public string FPCFactor { get; set; }

    /// <summary>
    /// This is the only property here that also carries an Alias, with the label "ST Withstanding",
    /// for code that looks up display names. It has no DefaultValue attribute, unlike most
    /// properties in this class.
    /// </summary>
    [XmlAttribute("Ithr")]
    [Alias("ST Withstanding")]
    [NorritixCurrentUnit("kA")]
    public string Ithr { get; set; }

    /// <summary>
    /// Tkr has neither a DefaultValue nor a unit attribute, so nothing here attaches a unit to its
    /// text.
    /// </summary>
    [XmlAttribute("Tkr")]
    public string Tkr { get; set; }

    [XmlAttribute("ElectricalStandard")]
    [DefaultValue(null)]
    public string ElectricalStandard { get; set; }

    [XmlAttribute("Breaking")]
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    public string Breaking { get; set; }

    [XmlAttribute("CircuitLevel")]
    [DefaultValue(null)]
    public string CircuitLevel { get; set; }

    /// <summary>
    /// Audit fields such as CreatedBy, CreatedTime and CheckedTime are kept as free text. No date
    /// format is enforced, so any parsing of them has to happen elsewhere.
    /// </summary>
    [XmlAttribute("CreatedBy")]
    [DefaultValue(null)]
    public string CreatedBy { get; set; }

    [XmlAttribute("CreatedTime")]
    [DefaultValue(null)]
    public string CreatedTime { get; set; }

    [XmlAttribute("DateInstalled")]
    [DefaultValue(null)]
    public string DateInstalled { get; set; }

    [XmlAttribute("FeederID")]
    [DefaultValue(null)]
    public string FeederID { get; set; }

    [XmlAttribute("ObjectID")]
    [DefaultValue(null)]
    public string ObjectID { get; set; }

    [XmlAttribute("FeederIID")]
    [DefaultValue(null)]
    public string FeederIID { get; set; }

    [XmlAttribute("GISPhase")]
    [DefaultValue(null)]
    public string GISPhase { get; set; }

    [XmlAttribute("OID")]
    [DefaultValue(null)]
    public string OID { get; set; }

    [XmlAttribute("RCShortCircuitCurrent")]
    [DefaultValue(null)]
    public string RCShortCircuitCurrent { get; set; }

    [XmlAttribute("RevCtrl")]
    [DefaultValue(null)]
    public string RevCtrl { get; set; }

    [XmlAttribute("WarehouseRef")]
    [DefaultValue(null)]
    public string WarehouseRef { get; set; }

    /// <summary>
    /// DefaultValue(null) compares against null, not against empty text. An empty string therefore
    /// differs from the default and is kept as an empty attribute, while a null value is not
    /// written.
    /// </summary>
    [XmlAttribute("Status")]
    [DefaultValue(null)]
    public string Status { get; set; }

    [XmlAttribute("TDPhase")]
    [DefaultValue(null)]
    public string TDPhase { get; set; }

    [XmlAttribute("AliasAsFeeder")]
    [DefaultValue(null)]
    public string AliasAsFeeder { get; set; }

    [XmlAttribute("ansiLibModified")]
    [DefaultValue(null)]
    public string AnsiLibModified { get; set; }

    [XmlAttribute("CheckedBy")]
    [DefaultValue(null)]
    public string CheckedBy { get; set; }

    [XmlAttribute("CheckedTime")]
    [DefaultValue(null)]
    public string CheckedTime { get; set; }

    [XmlAttribute("DataRevs")]
    [DefaultValue(null)]
    public string DataRevs { get; set; }

    [XmlAttribute("FailureRate")]
    [DefaultValue(null)]
    public string FailureRate { get; set; }

    [XmlAttribute("FeederCB")]
    [DefaultValue(null)]
    public string FeederCB { get; set; }

    [XmlAttribute("FeederVisible")]
    [DefaultValue(null)]
    public string FeederVisible { get; set; }

    [XmlAttribute("FromElement")]
    [DefaultValue(null)]
    public string FromElement { get; set; }

    [XmlAttribute("IECBreakTime")]
    [DefaultValue(null)]
    public string IECBreakTime { get; set; }

    [XmlAttribute("iecLibModified")]
    [DefaultValue(null)]
    public string IecLibModified { get; set; }

    [XmlAttribute("IECTimeConstant")]
    [DefaultValue(null)]
    public string IECTimeConstant { get; set; }

    [XmlAttribute("IsPostClose")]
    [DefaultValue(null)]
    public string IsPostClose { get; set; }

    [XmlAttribute("IsPostOpen")]
    [DefaultValue(null)]
    public string IsPostOpen { get; set; }

    [XmlAttribute("IsPreClose")]
    [DefaultValue(null)]
    public string IsPreClose { get; set; }

    [XmlAttribute("IsPreOpen")]
    [DefaultValue(null)]
    public string IsPreOpen { get; set; }

    [XmlAttribute("Issue")]
    [DefaultValue(null)]
    public string Issue { get; set; }

    [XmlAttribute("LibRating")]
    [DefaultValue(null)]
    public string LibRating { get; set; }

    [XmlAttribute("LibSource")]
    [DefaultValue(null)]
    public string LibSource { get; set; }

    [XmlAttribute("LibType")]
    [DefaultValue(null)]
    public string LibType { get; set; }

    [XmlAttribute("LoadSector")]
    [DefaultValue(null)]
    public string LoadSector { get; set; }

    [XmlAttribute("Logic_Comment")]
    [DefaultValue(null)]
    public string Logic_Comment { get; set; }

    [XmlAttribute("MTTR")]
    [DefaultValue(null)]
    public string MTTR { get; set; }

    /// <summary>
    /// The attribute names on these two properties differ only by the "H1" suffix, so each one
    /// binds to its own separate attribute.
    /// </summary>
    [XmlAttribute("NeedsToBeVerifiedDistributionShared")]
    [DefaultValue(null)]
    public string NeedsToBeVerifiedDistributionShared { get; set; }

    [XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
    [DefaultValue(null)]
    public string NeedsToBeVerifiedDistributionSharedH1 { get; set; }

    [XmlAttribute("NoOfLoads")]
    [DefaultValue(null)]
    public string NoOfLoads { get; set; }

    [XmlAttribute("OneLineDWG")]
    [DefaultValue(null)]
    public string OneLineDWG { get; set; }

    [XmlAttribute("OutageRate")]
    [DefaultValue(null)]
    public string OutageRate { get; set; }

    [XmlAttribute("OutageTime")]
    [DefaultValue(null)]
    public string OutageTime { get; set; }

    [XmlAttribute("Override")]
    [DefaultValue(null)]
    public string Override { get; set; }

    [XmlAttribute("PermFailureRate")]
    [DefaultValue(null)]
    public string PermFailureRate { get; set; }

    [XmlAttribute("PurchasingDate")]
    [DefaultValue(null)]
    public string PurchasingDate { get; set; }

    [XmlAttribute("ReferenceDWG")]
    [DefaultValue(null)]
    public string ReferenceDWG { get; set; }

    [XmlAttribute("ReplaceTime")]
    [DefaultValue(null)]
    public string ReplaceTime { get; set; }

    [XmlAttribute("Revision")]
    [DefaultValue(null)]
    public string Revision { get; set; }

    [XmlAttribute("SpareAvail")]
    [DefaultValue(null)]
    public string SpareAvail { get; set; }

    [XmlAttribute("SwitchTime")]
    [DefaultValue(null)]
    public string SwitchTime { get; set; }

    [XmlAttribute("TClose")]
    [DefaultValue(null)]
    public string TClose { get; set; }

    [XmlAttribute("Tk")]
    [DefaultValue(null)]
    public string Tk { get; set; }

    [XmlAttribute("ToElement")]
    [DefaultValue(null)]
    public string ToElement { get; set; }

    /// <summary>
    /// This is the last mapped attribute. A new setting needs its own property with an XmlAttribute
    /// name that matches the XML exactly.
    /// </summary>
    [XmlAttribute("UnitLength")]
    [DefaultValue(null)]
    public string UnitLength { get; set; }

    /// <summary>
    /// XmlSerializer creates objects through a public parameterless constructor. That means this
    /// body also runs for every instance read from XML, before its attributes are assigned.
    /// </summary>
    public HighVoltageCircuitBreaker()
    {
        // isPD and numOfPins come from the base class and are set here rather than read from XML.
        // Every breaker of this type therefore starts with isPD true and numOfPins 2.
        isPD = true;
        numOfPins = 2;
    }
}
