/*
 * Holds the descriptive data of one voltage regulator as a flat set of text properties, each
 * mapped by XmlSerializer to an XML attribute of a single element. Every property is a plain
 * get/set over a private string field that starts as null, and each carries DefaultValue(null).
 * When writing, XmlSerializer leaves out any attribute whose value is still null; when reading, a
 * field stays null if its attribute is absent. No value is parsed, checked or derived here:
 * numbers, flags, dates and identifiers stay exactly as the text was read or assigned. The only
 * other code is the constructor, which sets two fields inherited from C2WTransformerBase.
 */
using System.ComponentModel;

using System.Xml.Serialization;
using System.Xml;

using System.Windows.Forms;

namespace TalviRix
{
    /// <summary>
    /// Extends C2WTransformerBase and overrides nothing visible here. The inherited isBranch and
    /// numOfPins are the only base state this class touches, and only in its constructor.
    /// XmlSerializer needs the public parameterless constructor at the end to rebuild instances, so
    /// that constructor runs before any attribute value is applied.
    /// </summary>
    public class VoltageRegulator : C2WTransformerBase
    {
        /// <summary>
        /// The XML attribute name here is _SecFLA, with a leading underscore, so it differs from
        /// the property name. Files carry _SecFLA, and renaming the property does not change what
        /// is stored or read. The named AttributeName argument has the same effect as the
        /// positional name used by every other property.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute(AttributeName="_SecFLA")]
        public string SecFLA
        {
            get { return _secFLA; }
            set { _secFLA = value; }
        }

        /// <summary>
        /// Each backing field is set to null explicitly. For a string field that equals the
        /// default, and it matches DefaultValue(null), so a fresh object writes none of these
        /// attributes. For example, a new instance with only RatedKV set to 7.2 writes
        /// RatedKV="7.2" and nothing else from this class.
        /// </summary>
        private string _secFLA = null;
        /// <summary>
        /// The attribute name given to XmlAttribute is what the file uses, so changing that text
        /// stops values already saved under the old name from loading; they are left null instead.
        /// The same holds for every property below.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("AltitudeOPER")]
        public string AltitudeOPER
        {
            get { return altitudeOPER; }
            set { altitudeOPER = value; }
        }
        private string altitudeOPER = null;
        /// <summary>
        /// An empty string is not equal to the null default, so it is written as an empty attribute
        /// and read back as an empty string. Null and empty therefore stay distinct across a save
        /// and load, and callers testing for "no value" may need to check both.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("AmbientTempOPER")]
        public string AmbientTempOPER
        {
            get { return ambientTempOPER; }
            set { ambientTempOPER = value; }
        }
        private string ambientTempOPER = null;
        /// <summary>
        /// Attribute order on a member has no meaning in C#, so putting XmlAttribute before
        /// DefaultValue from here on behaves like the order above. AutoTap1 to AutoTap3 are three
        /// separate strings rather than an array, so per-tap code must name each property, and
        /// nothing here ties them to OperatingTap1 to OperatingTap3.
        /// </summary>
        [XmlAttribute("AutoTap1")]
        
        [DefaultValue(null)]
        public string AutoTap1
        {
            get { return autoTap1; }
            set { autoTap1 = value; }
        }
        private string autoTap1 = null;
        [XmlAttribute("AutoTap2")]
        [DefaultValue(null)]
        public string AutoTap2
        {
            get { return autoTap2; }
            set { autoTap2 = value; }
        }
        private string autoTap2 = null;
        [XmlAttribute("AutoTap3")]
        [DefaultValue(null)]
        public string AutoTap3
        {
            get { return autoTap3; }
            set { autoTap3 = value; }
        }
        private string autoTap3 = null;
        /// <summary>
        /// BusConnection and ControlDirection are free text; the setter accepts any value,
        /// including null, and no list of allowed values is checked in this class.
        /// </summary>
        [XmlAttribute("BusConnection")]
        [DefaultValue(null)]
        public string BusConnection
        {
            get { return busConnection; }
            set { busConnection = value; }
        }
        private string busConnection = null;
        [XmlAttribute("ControlDirection")]
        [DefaultValue(null)]
        public string ControlDirection
        {
            get { return controlDirection; }
            set { controlDirection = value; }
        }
        private string controlDirection = null;
        /// <summary>
        /// CTPrimaryAmp and CTSecondaryAmp are stored apart and no ratio is formed here. A caller
        /// dividing them must handle null, non-numeric text and a secondary value of zero itself.
        /// </summary>
        [XmlAttribute("CTPrimaryAmp")]
        [DefaultValue(null)]
        public string CTPrimaryAmp
        {
            get { return cTPrimaryAmp; }
            set { cTPrimaryAmp = value; }
        }
        private string cTPrimaryAmp = null;
        [XmlAttribute("CTSecondaryAmp")]
        [DefaultValue(null)]
        public string CTSecondaryAmp
        {
            get { return cTSecondaryAmp; }
            set { cTSecondaryAmp = value; }
        }
        private string cTSecondaryAmp = null;
        /// <summary>
        /// The Forward properties from here to ForwardVUpperPercent form one set, and the Reverse
        /// properties from ReverseBaseDelay to ReverseVUpperPercent mirror it name for name. The
        /// two sets share no storage, so assigning a forward value never alters its reverse twin,
        /// and copying settings across must be done property by property.
        /// </summary>
        [XmlAttribute("ForwardBaseDelay")]
        [DefaultValue(null)]
        public string ForwardBaseDelay
        {
            get { return forwardBaseDelay; }
            set { forwardBaseDelay = value; }
        }
        private string forwardBaseDelay = null;
        /// <summary>
        /// Each control reference is split into a GID string and an IID string. The halves are
        /// stored separately, and nothing here checks that both are set together or that they refer
        /// to anything present in the data.
        /// </summary>
        [XmlAttribute("ForwardControlBranchGID")]
        [DefaultValue(null)]
        public string ForwardControlBranchGID
        {
            get { return forwardControlBranchGID; }
            set { forwardControlBranchGID = value; }
        }
        private string forwardControlBranchGID = null;
        [XmlAttribute("ForwardControlBranchIID")]
        [DefaultValue(null)]
        public string ForwardControlBranchIID
        {
            get { return forwardControlBranchIID; }
            set { forwardControlBranchIID = value; }
        }
        private string forwardControlBranchIID = null;
        /// <summary>
        /// The bus reference uses the same GID and IID split as the branch reference above. A
        /// branch pair and a bus pair may both be set at once, because no rule here makes them
        /// exclusive.
        /// </summary>
        [XmlAttribute("ForwardControlBusGID")]
        [DefaultValue(null)]
        public string ForwardControlBusGID
        {
            get { return forwardControlBusGID; }
            set { forwardControlBusGID = value; }
        }
        private string forwardControlBusGID = null;
        [XmlAttribute("ForwardControlBusIID")]
        [DefaultValue(null)]
        public string ForwardControlBusIID
        {
            get { return forwardControlBusIID; }
            set { forwardControlBusIID = value; }
        }
        private string forwardControlBusIID = null;
        /// <summary>
        /// ForwardControlOpt and ForwardTimeDelayOpt are option values held as text. How a given
        /// option changes the use of the delay or control fields is not decided anywhere in this
        /// class.
        /// </summary>
        [XmlAttribute("ForwardControlOpt")]
        [DefaultValue(null)]
        public string ForwardControlOpt
        {
            get { return forwardControlOpt; }
            set { forwardControlOpt = value; }
        }
        private string forwardControlOpt = null;
        [XmlAttribute("ForwardInitialDelay")]
        [DefaultValue(null)]
        public string ForwardInitialDelay
        {
            get { return forwardInitialDelay; }
            set { forwardInitialDelay = value; }
        }
        private string forwardInitialDelay = null;
        /// <summary>
        /// The R and X parts of the forward line drop are independent strings. Neither is combined
        /// with or checked against the other, so one may be set while the other stays null.
        /// </summary>
        [XmlAttribute("ForwardLineDropOhmsR")]
        [DefaultValue(null)]
        public string ForwardLineDropOhmsR
        {
            get { return forwardLineDropOhmsR; }
            set { forwardLineDropOhmsR = value; }
        }
        private string forwardLineDropOhmsR = null;
        [XmlAttribute("ForwardLineDropOhmsX")]
        [DefaultValue(null)]
        public string ForwardLineDropOhmsX
        {
            get { return forwardLineDropOhmsX; }
            set { forwardLineDropOhmsX = value; }
        }
        private string forwardLineDropOhmsX = null;
        /// <summary>
        /// ForwardBaseDelay, ForwardInitialDelay and ForwardOperatingDelay are kept unconverted,
        /// with no unit attached. Any arithmetic on them happens in callers, which must parse the
        /// text first.
        /// </summary>
        [XmlAttribute("ForwardOperatingDelay")]
        [DefaultValue(null)]
        public string ForwardOperatingDelay
        {
            get { return forwardOperatingDelay; }
            set { forwardOperatingDelay = value; }
        }
        private string forwardOperatingDelay = null;
        [XmlAttribute("ForwardTimeDelayOpt")]
        [DefaultValue(null)]
        public string ForwardTimeDelayOpt
        {
            get { return forwardTimeDelayOpt; }
            set { forwardTimeDelayOpt = value; }
        }
        private string forwardTimeDelayOpt = null;
        /// <summary>
        /// Center, lower and upper percentages are independent. No order such as lower below center
        /// below upper is enforced, so a file holding 105, 98 and 102 for center, lower and upper
        /// loads and saves exactly so.
        /// </summary>
        [XmlAttribute("ForwardVCenterPercent")]
        [DefaultValue(null)]
        public string ForwardVCenterPercent
        {
            get { return forwardVCenterPercent; }
            set { forwardVCenterPercent = value; }
        }
        private string forwardVCenterPercent = null;
        [XmlAttribute("ForwardVLowerPercent")]
        [DefaultValue(null)]
        public string ForwardVLowerPercent
        {
            get { return forwardVLowerPercent; }
            set { forwardVLowerPercent = value; }
        }
        private string forwardVLowerPercent = null;
        [XmlAttribute("ForwardVUpperPercent")]
        [DefaultValue(null)]
        public string ForwardVUpperPercent
        {
            get { return forwardVUpperPercent; }
            set { forwardVUpperPercent = value; }
        }
        private string forwardVUpperPercent = null;
        /// <summary>
        /// Stored as text rather than bool, so whatever spelling of a flag the file uses is kept as
        /// is, and interpreting it is left to whoever reads the value.
        /// </summary>
        [XmlAttribute("GangOperated")]
        [DefaultValue(null)]
        public string GangOperated
        {
            get { return gangOperated; }
            set { gangOperated = value; }
        }
        private string gangOperated = null;
        /// <summary>
        /// MaximumTapPercent, MinimumTapPercent and StepTapPercent below are never checked against
        /// each other. A minimum of 10 with a maximum of 5 round-trips unchanged, and a step of 0
        /// is accepted as well.
        /// </summary>
        [XmlAttribute("MaximumTapPercent")]
        [DefaultValue(null)]
        public string MaximumTapPercent
        {
            get { return maximumTapPercent; }
            set { maximumTapPercent = value; }
        }
        private string maximumTapPercent = null;
        [XmlAttribute("MinimumTapPercent")]
        [DefaultValue(null)]
        public string MinimumTapPercent
        {
            get { return minimumTapPercent; }
            set { minimumTapPercent = value; }
        }
        private string minimumTapPercent = null;
        /// <summary>
        /// OperatingTap1 to OperatingTap3 are separate from AutoTap1 to AutoTap3 above; setting one
        /// group leaves the other untouched.
        /// </summary>
        [XmlAttribute("OperatingTap1")]
        [DefaultValue(null)]
        public string OperatingTap1
        {
            get { return operatingTap1; }
            set { operatingTap1 = value; }
        }
        private string operatingTap1 = null;
        [XmlAttribute("OperatingTap2")]
        [DefaultValue(null)]
        public string OperatingTap2
        {
            get { return operatingTap2; }
            set { operatingTap2 = value; }
        }
        private string operatingTap2 = null;
        [XmlAttribute("OperatingTap3")]
        [DefaultValue(null)]
        public string OperatingTap3
        {
            get { return operatingTap3; }
            set { operatingTap3 = value; }
        }
        private string operatingTap3 = null;
        /// <summary>
        /// PercentR, PercentX, PercentZ, RoverX and XoverR are each stored on their own. None is
        /// derived from the others here, so updating one leaves the rest as they were, and keeping
        /// them consistent is up to the caller.
        /// </summary>
        [XmlAttribute("PercentR")]
        [DefaultValue(null)]
        public string PercentR
        {
            get { return percentR; }
            set { percentR = value; }
        }
        private string percentR = null;
        [XmlAttribute("PercentX")]
        [DefaultValue(null)]
        public string PercentX
        {
            get { return percentX; }
            set { percentX = value; }
        }
        private string percentX = null;
        /// <summary>
        /// The negative and positive variation values are independent strings, and neither is
        /// applied to PercentZ within this class.
        /// </summary>
        [XmlAttribute("PercentZNegVariation")]
        [DefaultValue(null)]
        public string PercentZNegVariation
        {
            get { return percentZNegVariation; }
            set { percentZNegVariation = value; }
        }
        private string percentZNegVariation = null;
        [XmlAttribute("PercentZPosVariation")]
        [DefaultValue(null)]
        public string PercentZPosVariation
        {
            get { return percentZPosVariation; }
            set { percentZPosVariation = value; }
        }
        private string percentZPosVariation = null;
        /// <summary>
        /// PTPrimarykV and PTSecondadyV are held unconverted, like the CT pair above. The attribute
        /// name is the literal text in XmlAttribute, spelled as the property is.
        /// </summary>
        [XmlAttribute("PTPrimarykV")]
        [DefaultValue(null)]
        public string PTPrimarykV
        {
            get { return pTPrimarykV; }
            set { pTPrimarykV = value; }
        }
        private string pTPrimarykV = null;
        [XmlAttribute("PTSecondadyV")]
        [DefaultValue(null)]
        public string PTSecondadyV
        {
            get { return pTSecondadyV; }
            set { pTSecondadyV = value; }
        }
        private string pTSecondadyV = null;
        /// <summary>
        /// RatedKV and KV further down are separate attributes with separate fields; setting one
        /// never updates the other.
        /// </summary>
        [XmlAttribute("RatedKV")]
        [DefaultValue(null)]
        public string RatedKV
        {
            get { return ratedKV; }
            set { ratedKV = value; }
        }
        private string ratedKV = null;
        [XmlAttribute("Regulator")]
        [DefaultValue(null)]
        public string Regulator
        {
            get { return regulator; }
            set { regulator = value; }
        }
        private string regulator = null;
        /// <summary>
        /// Starts the reverse set described at ForwardBaseDelay. Each member keeps the same null
        /// and empty-string rules as its forward namesake but has its own field.
        /// </summary>
        [XmlAttribute("ReverseBaseDelay")]
        [DefaultValue(null)]
        public string ReverseBaseDelay
        {
            get { return reverseBaseDelay; }
            set { reverseBaseDelay = value; }
        }
        private string reverseBaseDelay = null;
        /// <summary>
        /// The reverse control references use the same GID and IID split as the forward ones, with
        /// no check that forward and reverse point to different objects.
        /// </summary>
        [XmlAttribute("ReverseControlBranchGID")]
        [DefaultValue(null)]
        public string ReverseControlBranchGID
        {
            get { return reverseControlBranchGID; }
            set { reverseControlBranchGID = value; }
        }
        private string reverseControlBranchGID = null;
        [XmlAttribute("ReverseControlBranchIID")]
        [DefaultValue(null)]
        public string ReverseControlBranchIID
        {
            get { return reverseControlBranchIID; }
            set { reverseControlBranchIID = value; }
        }
        private string reverseControlBranchIID = null;
        [XmlAttribute("ReverseControlBusGID")]
        [DefaultValue(null)]
        public string ReverseControlBusGID
        {
            get { return reverseControlBusGID; }
            set { reverseControlBusGID = value; }
        }
        private string reverseControlBusGID = null;
        [XmlAttribute("ReverseControlBusIID")]
        [DefaultValue(null)]
        public string ReverseControlBusIID
        {
            get { return reverseControlBusIID; }
            set { reverseControlBusIID = value; }
        }
        private string reverseControlBusIID = null;
        [XmlAttribute("ReverseControlOpt")]
        [DefaultValue(null)]
        public string ReverseControlOpt
        {
            get { return reverseControlOpt; }
            set { reverseControlOpt = value; }
        }
        private string reverseControlOpt = null;
        [XmlAttribute("ReverseInitialDelay")]
        [DefaultValue(null)]
        public string ReverseInitialDelay
        {
            get { return reverseInitialDelay; }
            set { reverseInitialDelay = value; }
        }
        private string reverseInitialDelay = null;
        [XmlAttribute("ReverseLineDropOhmsR")]
        [DefaultValue(null)]
        public string ReverseLineDropOhmsR
        {
            get { return reverseLineDropOhmsR; }
            set { reverseLineDropOhmsR = value; }
        }
        private string reverseLineDropOhmsR = null;
        [XmlAttribute("ReverseLineDropOhmsX")]
        [DefaultValue(null)]
        public string ReverseLineDropOhmsX
        {
            get { return reverseLineDropOhmsX; }
            set { reverseLineDropOhmsX = value; }
        }
        private string reverseLineDropOhmsX = null;
        [XmlAttribute("ReverseOperatingDelay")]
        [DefaultValue(null)]
        public string ReverseOperatingDelay
        {
            get { return reverseOperatingDelay; }
            set { reverseOperatingDelay = value; }
        }
        private string reverseOperatingDelay = null;
        [XmlAttribute("ReverseTimeDelayOpt")]
        [DefaultValue(null)]
        public string ReverseTimeDelayOpt
        {
            get { return reverseTimeDelayOpt; }
            set { reverseTimeDelayOpt = value; }
        }
        private string reverseTimeDelayOpt = null;
        [XmlAttribute("ReverseVCenterPercent")]
        [DefaultValue(null)]
        public string ReverseVCenterPercent
        {
            get { return reverseVCenterPercent; }
            set { reverseVCenterPercent = value; }
        }
        private string reverseVCenterPercent = null;
        [XmlAttribute("ReverseVLowerPercent")]
        [DefaultValue(null)]
        public string ReverseVLowerPercent
        {
            get { return reverseVLowerPercent; }
            set { reverseVLowerPercent = value; }
        }
        private string reverseVLowerPercent = null;
        [XmlAttribute("ReverseVUpperPercent")]
        [DefaultValue(null)]
        public string ReverseVUpperPercent
        {
            get { return reverseVUpperPercent; }
            set { reverseVUpperPercent = value; }
        }
        private string reverseVUpperPercent = null;
        /// <summary>
        /// RoverX and XoverR are stored independently, so a value of 4 in one does not set 0.25 in
        /// the other.
        /// </summary>
        [XmlAttribute("RoverX")]
        [DefaultValue(null)]
        public string RoverX
        {
            get { return roverX; }
            set { roverX = value; }
        }
        private string roverX = null;
        /// <summary>
        /// SourceBus and SourceType further down are distinct attributes; neither fills in the
        /// other when it is missing.
        /// </summary>
        [XmlAttribute("SourceBus")]
        [DefaultValue(null)]
        public string SourceBus
        {
            get { return sourceBus; }
            set { sourceBus = value; }
        }
        private string sourceBus = null;
        [XmlAttribute("StepTapPercent")]
        [DefaultValue(null)]
        public string StepTapPercent
        {
            get { return stepTapPercent; }
            set { stepTapPercent = value; }
        }
        private string stepTapPercent = null;
        /// <summary>
        /// Stored alongside the tap percentages but never applied to them; no unit conversion
        /// happens in this class.
        /// </summary>
        [XmlAttribute("TapRangeUnit")]
        [DefaultValue(null)]
        public string TapRangeUnit
        {
            get { return tapRangeUnit; }
            set { tapRangeUnit = value; }
        }
        private string tapRangeUnit = null;
        [XmlAttribute("Temperature1")]
        [DefaultValue(null)]
        public string Temperature1
        {
            get { return temperature1; }
            set { temperature1 = value; }
        }
        private string temperature1 = null;
        [XmlAttribute("Temperature2")]
        [DefaultValue(null)]
        public string Temperature2
        {
            get { return temperature2; }
            set { temperature2 = value; }
        }
        private string temperature2 = null;
        [XmlAttribute("TypeA")]
        [DefaultValue(null)]
        public string TypeA
        {
            get { return typeA; }
            set { typeA = value; }
        }
        private string typeA = null;
        /// <summary>
        /// UseImpedanceInCalculation and UseTypicalZXR are flags kept as text. Nothing here
        /// switches between stored impedance values based on them.
        /// </summary>
        [XmlAttribute("UseImpedanceInCalculation")]
        [DefaultValue(null)]
        public string UseImpedanceInCalculation
        {
            get { return useImpedanceInCalculation; }
            set { useImpedanceInCalculation = value; }
        }
        private string useImpedanceInCalculation = null;
        [XmlAttribute("UserDefinedAlert")]
        [DefaultValue(null)]
        public string UserDefinedAlert
        {
            get { return userDefinedAlert; }
            set { userDefinedAlert = value; }
        }
        private string userDefinedAlert = null;
        [XmlAttribute("UseTypicalZXR")]
        [DefaultValue(null)]
        public string UseTypicalZXR
        {
            get { return useTypicalZXR; }
            set { useTypicalZXR = value; }
        }
        private string useTypicalZXR = null;
        /// <summary>
        /// VoltRegSubType and VoltRegType are independent strings, and no check ties a subtype to a
        /// particular type.
        /// </summary>
        [XmlAttribute("VoltRegSubType")]
        [DefaultValue(null)]
        public string VoltRegSubType
        {
            get { return voltRegSubType; }
            set { voltRegSubType = value; }
        }
        private string voltRegSubType = null;
        [XmlAttribute("VoltRegType")]
        [DefaultValue(null)]
        public string VoltRegType
        {
            get { return voltRegType; }
            set { voltRegType = value; }
        }
        private string voltRegType = null;
        [XmlAttribute("XFMRClass")]
        [DefaultValue(null)]
        public string XFMRClass
        {
            get { return xFMRClass; }
            set { xFMRClass = value; }
        }
        private string xFMRClass = null;
        [XmlAttribute("XoverR")]
        [DefaultValue(null)]
        public string XoverR
        {
            get { return xoverR; }
            set { xoverR = value; }
        }
        private string xoverR = null;
        [XmlAttribute("PercentZ")]
        [DefaultValue(null)]
        public string PercentZ
        {
            get { return percentZ; }
            set { percentZ = value; }
        }
        private string percentZ = null;
        [XmlAttribute("ControlType")]
        [DefaultValue(null)]
        public string ControlType
        {
            get { return controlType; }
            set { controlType = value; }
        }
        private string controlType = null;
        /// <summary>
        /// The Alias text Equipment Name is a second label kept apart from the XML name. The
        /// serialized attribute comes from XmlAttribute and stays EquipmentName, so changing the
        /// alias does not change stored files.
        /// </summary>
        [XmlAttribute("EquipmentName")]
        [Alias("Equipment Name")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }
        private string equipmentName = null;
        [XmlAttribute("DeviceType")]
        [DefaultValue(null)]
        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        private string deviceType = null;
        [XmlAttribute("MfrModelID")]
        [Alias("MFR Model ID")]
        [DefaultValue(null)]
        public string MfrModelID
        {
            get { return mfrModelID; }
            set { mfrModelID = value; }
        }
        private string mfrModelID = null;
        /// <summary>
        /// SourceType is one of three properties with an Alias, together with EquipmentName and
        /// MfrModelID. In each case the XmlAttribute name, not the alias, is the one written to
        /// XML.
        /// </summary>
        [XmlAttribute("SourceType")]
        [Alias("Source")]
        [DefaultValue(null)]
        public string SourceType
        {
            get { return sourceType; }
            set { sourceType = value; }
        }
        private string sourceType = null;
        /// <summary>
        /// LibAccess, LibRating, LibSource and LibType are four separate strings with no shared
        /// logic or validation.
        /// </summary>
        [XmlAttribute("LibAccess")]
        [DefaultValue(null)]
        public string LibAccess
        {
            get { return libAccess; }
            set { libAccess = value; }
        }
        private string libAccess = null;
        /// <summary>
        /// CheckedTime is text, not DateTime, so any date format in the file round-trips unchanged
        /// and no culture-dependent parsing occurs. PurchasingDate further down follows the same
        /// rule.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }
        private string checkedBy = null;
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }
        private string checkedTime = null;
        [XmlAttribute("ComGrounding")]
        [DefaultValue(null)]
        public string ComGrounding
        {
            get { return comGrounding; }
            set { comGrounding = value; }
        }
        private string comGrounding = null;
        [XmlAttribute("ConnectionGrounding")]
        [DefaultValue(null)]
        public string ConnectionGrounding
        {
            get { return connectionGrounding; }
            set { connectionGrounding = value; }
        }
        private string connectionGrounding = null;
        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }
        private string dataRevs = null;
        /// <summary>
        /// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR and ReplaceTime are each
        /// stored independently. None is computed from another, so a caller relying on a relation
        /// between them must work it out itself.
        /// </summary>
        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
        {
            get { return failureRate; }
            set { failureRate = value; }
        }
        private string failureRate = null;
        /// <summary>
        /// The three ForwardInverse properties sit apart from the forward set above but follow the
        /// same mirroring. Each has a ReverseInverse twin further down with its own field.
        /// </summary>
        [XmlAttribute("ForwardInverseMultiple")]
        [DefaultValue(null)]
        public string ForwardInverseMultiple
        {
            get { return forwardInverseMultiple; }
            set { forwardInverseMultiple = value; }
        }
        private string forwardInverseMultiple = null;
        [XmlAttribute("ForwardInverseOperatingDelay")]
        [DefaultValue(null)]
        public string ForwardInverseOperatingDelay
        {
            get { return forwardInverseOperatingDelay; }
            set { forwardInverseOperatingDelay = value; }
        }
        private string forwardInverseOperatingDelay = null;
        [XmlAttribute("ForwardInversePercentTD")]
        [DefaultValue(null)]
        public string ForwardInversePercentTD
        {
            get { return forwardInversePercentTD; }
            set { forwardInversePercentTD = value; }
        }
        private string forwardInversePercentTD = null;
        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }
        private string issue = null;
        [XmlAttribute("KV")]
        [DefaultValue(null)]
        public string KV
        {
            get { return kV; }
            set { kV = value; }
        }
        private string kV = null;
        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }
        private string libRating = null;
        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }
        private string libSource = null;
        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }
        private string libType = null;
        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
        {
            get { return loadSector; }
            set { loadSector = value; }
        }
        private string loadSector = null;
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }
        private string mFRName = null;
        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get { return mTTR; }
            set { mTTR = value; }
        }
        private string mTTR = null;
        /// <summary>
        /// There are eight NeedsToBeVerified properties, one per page name from Comment to Tap.
        /// Each is an independent string, and no combined flag showing whether any page still needs
        /// checking is kept here.
        /// </summary>
        [XmlAttribute("NeedsToBeVerifiedCommentPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedCommentPage
        {
            get { return needsToBeVerifiedCommentPage; }
            set { needsToBeVerifiedCommentPage = value; }
        }
        private string needsToBeVerifiedCommentPage = null;
        [XmlAttribute("NeedsToBeVerifiedHarmonicPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedHarmonicPage
        {
            get { return needsToBeVerifiedHarmonicPage; }
            set { needsToBeVerifiedHarmonicPage = value; }
        }
        private string needsToBeVerifiedHarmonicPage = null;
        [XmlAttribute("NeedsToBeVerifiedInfoPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedInfoPage
        {
            get { return needsToBeVerifiedInfoPage; }
            set { needsToBeVerifiedInfoPage = value; }
        }
        private string needsToBeVerifiedInfoPage = null;
        [XmlAttribute("NeedsToBeVerifiedRatingPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedRatingPage
        {
            get { return needsToBeVerifiedRatingPage; }
            set { needsToBeVerifiedRatingPage = value; }
        }
        private string needsToBeVerifiedRatingPage = null;
        [XmlAttribute("NeedsToBeVerifiedRegulationPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedRegulationPage
        {
            get { return needsToBeVerifiedRegulationPage; }
            set { needsToBeVerifiedRegulationPage = value; }
        }
        private string needsToBeVerifiedRegulationPage = null;
        [XmlAttribute("NeedsToBeVerifiedReliabilityPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedReliabilityPage
        {
            get { return needsToBeVerifiedReliabilityPage; }
            set { needsToBeVerifiedReliabilityPage = value; }
        }
        private string needsToBeVerifiedReliabilityPage = null;
        [XmlAttribute("NeedsToBeVerifiedRemarksPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedRemarksPage
        {
            get { return needsToBeVerifiedRemarksPage; }
            set { needsToBeVerifiedRemarksPage = value; }
        }
        private string needsToBeVerifiedRemarksPage = null;
        [XmlAttribute("NeedsToBeVerifiedTapPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedTapPage
        {
            get { return needsToBeVerifiedTapPage; }
            set { needsToBeVerifiedTapPage = value; }
        }
        private string needsToBeVerifiedTapPage = null;
        /// <summary>
        /// A count held as text. An empty or non-numeric value is accepted here and would only fail
        /// when a caller parses it.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }
        private string noOfLoads = null;
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
        private string oneLineDWG = null;
        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }
        private string outageRate = null;
        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }
        private string outageTime = null;
        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }
        private string permFailureRate = null;
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }
        private string purchasingDate = null;
        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }
        private string referenceDWG = null;
        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }
        private string replaceTime = null;
        /// <summary>
        /// These are the reverse twins of the ForwardInverse properties; assigning one side leaves
        /// the other unchanged.
        /// </summary>
        [XmlAttribute("ReverseInverseMultiple")]
        [DefaultValue(null)]
        public string ReverseInverseMultiple
        {
            get { return reverseInverseMultiple; }
            set { reverseInverseMultiple = value; }
        }
        private string reverseInverseMultiple = null;
        [XmlAttribute("ReverseInverseOperatingDelay")]
        [DefaultValue(null)]
        public string ReverseInverseOperatingDelay
        {
            get { return reverseInverseOperatingDelay; }
            set { reverseInverseOperatingDelay = value; }
        }
        private string reverseInverseOperatingDelay = null;
        [XmlAttribute("ReverseInversePercentTD")]
        [DefaultValue(null)]
        public string ReverseInversePercentTD
        {
            get { return reverseInversePercentTD; }
            set { reverseInversePercentTD = value; }
        }
        private string reverseInversePercentTD = null;
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }
        private string revision = null;
        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get { return spareAvail; }
            set { spareAvail = value; }
        }
        private string spareAvail = null;
        [XmlAttribute("SymbolType")]
        [DefaultValue(null)]
        public string SymbolType
        {
            get { return symbolType; }
            set { symbolType = value; }
        }
        private string symbolType = null;
        /// <summary>
        /// Kept as text. No length unit from here is applied to any other property in this class.
        /// </summary>
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }
        private string unitLength = null;
        /// <summary>
        /// Runs on every construction, including when XmlSerializer rebuilds an instance, and
        /// always before any attribute value is assigned. The two inherited fields it sets are not
        /// serialized by any property in this class, so a load never overwrites them.
        /// </summary>
        public VoltageRegulator()
        {
            // Set to true for every instance; no property in this class reads or changes it
            // afterwards.
            isBranch = true;
            // Fixed at 2 for every instance; no property in this class reads or changes it
            // afterwards.
            numOfPins = 2;
        }
    }
}
