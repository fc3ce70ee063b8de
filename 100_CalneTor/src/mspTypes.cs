// MultiSpeak 3.0 types that the model's classes name but whose declarations were missing.
// Written from their uses: enums carry the members the code names, classes the base that the
// XmlInclude lists give them and the members that callers read.
// The model's files sit in several namespaces and the global one; they see each other through
// these project-wide usings.
global using CalneTor;
global using CIM18;
global using CalneTor.GeneratedCode;
global using MultiSpeakClient;
global using ComponentTreeLib;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class AVLEvent : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public abstract class AbstractGeometryType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class CDDevice : mspDevice {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class CDDeviceExchange : mspDeviceExchange {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class CoordType {

    /// <remarks/>
    public decimal X { get; set; }

    /// <remarks/>
    public decimal Y { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class GPS {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class LMDeviceExchange : mspDeviceExchange {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class PointType : AbstractGeometryType {

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("coord", typeof(CoordType))]
    [System.Xml.Serialization.XmlElementAttribute("coordinates", typeof(CoordinatesType))]
    public object Item { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class accumulatedValue : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum action {
    Change,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum actionCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class anchor : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class billedUsage : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class billingData : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class billingDetail : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum callBackStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum callBackType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum callType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class capacitor : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class chargeableDevice : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class chargeableDeviceList : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum circuitElementElementType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class clearance : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class complexNum {

    /// <remarks/>
    public float r { get; set; }

    /// <remarks/>
    public float x { get; set; }
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum config {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum connectionCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum connectivityModel {
    conductor,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum constGrade {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum controlEventType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum crewAction {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum cutActionTaken {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum documentType {
    incremental,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum eMailAddressEMailType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class electricMeter : mspMeter {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class endDeviceShipment : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum eventCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum extensionsItemExtType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class gasMeter : mspMeter {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class genericPolygonFeature : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class guy : mspPointObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum imageType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class laborComponent {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum ldCon {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum lengthUnit {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum loadActionCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum loadDistrict {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class loadManagementDevice : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class loggedOutageDetectionEvent : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class materialComponent {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum materialUnits {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class measurementDevice : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class measurementType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class message : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class messageList {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class meter : mspDevice {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class meterBase : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class meterEventList : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class meterExchange : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class meters : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mixedMeterGroups {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum mounting {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mspLoadGroup {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mspMotorGenerator : mspElectricPoint {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum mspPhase {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mspPolygonObject : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mspSwitchingBank : mspBankObject {

    /// <remarks/>
    public objectRef partner { get; set; }
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum ohSecondaryLineSecondaryType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum outageDetectDeviceStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum outageDetectDeviceType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class outageDetectionLog : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class outageDurationEvent : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum outageEventType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum outageStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class overcurrentDeviceBank : mspSwitchingBank {

    /// <remarks/>
    public mspOverCurrentDeviceList mspOverCurrentDeviceList { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class parcel : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class payableItem : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum phaseCd {
    A,
    AB,
    ABC,
    AC,
    B,
    BC,
    C,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class phoneList {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class pickList {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum poleClass {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum poleType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum poleUse {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum poleUseCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum position {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum powerLimitationUnits {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class powerMonitor : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum powerStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class ppmBalanceAdjustment : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class ppmLocation : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class ppmTransaction : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class premise : mspPointObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum priorityType {
    Normal,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class profileObject : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class propaneMeter : mspMeter {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum qualityDescription {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class readingObject : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class readingSchedule : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class readingType : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum readingValueReadingValueType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum reasonCode {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class receivedElectricMeter : mspMeter {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum resolvedLevel {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum resultsType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class scadaAnalog : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class scadaPoint : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class scadaPoints : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class scadaStatus : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class schedule : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class secondaryJunctionBox : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class securityLight : mspPointObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class serviceLocation : mspElectricPoint {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class serviceLocations : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum serviceType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class shortCircuitAnalysisResult : mspResultsBase {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class spanGuy : mspLineObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum spanTyp {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum staStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class substation : mspElectricPoint {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class substationLoadControlStatus : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum swStatus {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum swType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class switchingOrder : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class switchingSchedule : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class switchingStep : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class tender : mspObject {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class testedElectricMeter : mspMeter {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class timesheet : mspObject {
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum treatment {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum ugSecondaryLineUGSecType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum unType {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum unitActn {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum unitPrefix {
    // The model names no value of this type; one member keeps it serializable.
    Other,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class warehouseLocation {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class waterMeter : mspMeter {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class mspOverCurrentDeviceList {

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("breaker", typeof(breaker))]
    [System.Xml.Serialization.XmlElementAttribute("fuse", typeof(fuse))]
    [System.Xml.Serialization.XmlElementAttribute("recloser", typeof(recloser))]
    [System.Xml.Serialization.XmlElementAttribute("sectionalizer", typeof(sectionalizer))]
    public mspOverCurrentDevice[] Items { get; set; }
}
