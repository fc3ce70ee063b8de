using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class CDCustomer {
    
    private string custIDField;
    
    private string servLocField;
    
    private string meterIDField;
    
    private loadActionCode loadActionCodeField;
    
    private bool loadActionCodeFieldSpecified;
    
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }
    
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }
    
    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }
    
    public loadActionCode loadActionCode {
        get {
            return this.loadActionCodeField;
        }
        set {
            this.loadActionCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool loadActionCodeSpecified {
        get {
            return this.loadActionCodeFieldSpecified;
        }
        set {
            this.loadActionCodeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class outageCustomer {
    
    private string custIDField;
    
    private string callBackACField;
    
    private string callBackPhoneField;
    
    private outageCustomerTimeToCall timeToCallField;
    
    private bool callBackFlagField;
    
    private bool callBackFlagFieldSpecified;
    
    private string callBackContactFirstNameField;
    
    private string callBackContactLastNameField;
    
    private string callBackContactMNameField;
    
    private callBackStatus callBackStatusField;
    
    private bool callBackStatusFieldSpecified;
    
    private System.DateTime callBackCompletedTimeField;
    
    private bool callBackCompletedTimeFieldSpecified;
    
    private callBackType callBackTypeField;
    
    private bool callBackTypeFieldSpecified;
    
    private string callRecordIDField;
    
    private string outageEventIDField;
    
    private string callerIDACField;
    
    private string callerIDPhoneField;
    
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }
    
    public string callBackAC {
        get {
            return this.callBackACField;
        }
        set {
            this.callBackACField = value;
        }
    }
    
    public string callBackPhone {
        get {
            return this.callBackPhoneField;
        }
        set {
            this.callBackPhoneField = value;
        }
    }
    
    public outageCustomerTimeToCall timeToCall {
        get {
            return this.timeToCallField;
        }
        set {
            this.timeToCallField = value;
        }
    }
    
    public bool callBackFlag {
        get {
            return this.callBackFlagField;
        }
        set {
            this.callBackFlagField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackFlagSpecified {
        get {
            return this.callBackFlagFieldSpecified;
        }
        set {
            this.callBackFlagFieldSpecified = value;
        }
    }
    
    public string callBackContactFirstName {
        get {
            return this.callBackContactFirstNameField;
        }
        set {
            this.callBackContactFirstNameField = value;
        }
    }
    
    public string callBackContactLastName {
        get {
            return this.callBackContactLastNameField;
        }
        set {
            this.callBackContactLastNameField = value;
        }
    }
    
    public string callBackContactMName {
        get {
            return this.callBackContactMNameField;
        }
        set {
            this.callBackContactMNameField = value;
        }
    }
    
    public callBackStatus callBackStatus {
        get {
            return this.callBackStatusField;
        }
        set {
            this.callBackStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackStatusSpecified {
        get {
            return this.callBackStatusFieldSpecified;
        }
        set {
            this.callBackStatusFieldSpecified = value;
        }
    }
    
    public System.DateTime callBackCompletedTime {
        get {
            return this.callBackCompletedTimeField;
        }
        set {
            this.callBackCompletedTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackCompletedTimeSpecified {
        get {
            return this.callBackCompletedTimeFieldSpecified;
        }
        set {
            this.callBackCompletedTimeFieldSpecified = value;
        }
    }
    
    public callBackType callBackType {
        get {
            return this.callBackTypeField;
        }
        set {
            this.callBackTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackTypeSpecified {
        get {
            return this.callBackTypeFieldSpecified;
        }
        set {
            this.callBackTypeFieldSpecified = value;
        }
    }
    
    public string callRecordID {
        get {
            return this.callRecordIDField;
        }
        set {
            this.callRecordIDField = value;
        }
    }
    
    public string outageEventID {
        get {
            return this.outageEventIDField;
        }
        set {
            this.outageEventIDField = value;
        }
    }
    
    public string callerIDAC {
        get {
            return this.callerIDACField;
        }
        set {
            this.callerIDACField = value;
        }
    }
    
    public string callerIDPhone {
        get {
            return this.callerIDPhoneField;
        }
        set {
            this.callerIDPhoneField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
public class outageCustomerTimeToCall {
    
    private System.DateTime startTimeField;
    
    private bool startTimeFieldSpecified;
    
    private System.DateTime endTimeField;
    
    private bool endTimeFieldSpecified;
    
    public System.DateTime startTime {
        get {
            return this.startTimeField;
        }
        set {
            this.startTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startTimeSpecified {
        get {
            return this.startTimeFieldSpecified;
        }
        set {
            this.startTimeFieldSpecified = value;
        }
    }
    
    public System.DateTime endTime {
        get {
            return this.endTimeField;
        }
        set {
            this.endTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endTimeSpecified {
        get {
            return this.endTimeFieldSpecified;
        }
        set {
            this.endTimeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class measurement : mspObject {
    
    private string measurementDeviceIDField;
    
    private measurementType[] measurementTypeListField;
    
    public string measurementDeviceID {
        get {
            return this.measurementDeviceIDField;
        }
        set {
            this.measurementDeviceIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public measurementType[] measurementTypeList {
        get {
            return this.measurementTypeListField;
        }
        set {
            this.measurementTypeListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute("LinearRing", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class LinearRingType : AbstractGeometryType {
    
    private object[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("coord", typeof(CoordType))]
    [System.Xml.Serialization.XmlElementAttribute("coordinates", typeof(CoordinatesType))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute("Polygon", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class PolygonType : AbstractGeometryType {
    
    private outerBoundaryIs outerBoundaryIsField;
    
    private innerBoundaryIs[] innerBoundaryIsField;
    
    public outerBoundaryIs outerBoundaryIs {
        get {
            return this.outerBoundaryIsField;
        }
        set {
            this.outerBoundaryIsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("innerBoundaryIs")]
    public innerBoundaryIs[] innerBoundaryIs {
        get {
            return this.innerBoundaryIsField;
        }
        set {
            this.innerBoundaryIsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class outerBoundaryIs {
    
    private LinearRingType linearRingField;
    
    public LinearRingType LinearRing {
        get {
            return this.linearRingField;
        }
        set {
            this.linearRingField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class innerBoundaryIs {
    
    private LinearRingType linearRingField;
    
    public LinearRingType LinearRing {
        get {
            return this.linearRingField;
        }
        set {
            this.linearRingField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute("Box", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class BoxType : AbstractGeometryType {
    
    private object[] itemsField;
    
    [System.Xml.Serialization.XmlElementAttribute("coordinates", typeof(CoordinatesType))]
    [System.Xml.Serialization.XmlElementAttribute("coord", typeof(CoordType))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class MultiSpeakMsgHeader {
    
    private string versionField;
    
    private string appNameField;
    
    private string appVersionField;
    
    private string companyField;
    
    private string sessionIDField;
    
    private string previousSessionIDField;
    
    private string objectsRemainingField;
    
    private string lastReceivedField;
    
    private MultiSpeak multiSpeakField;
    
    [System.Xml.Serialization.XmlElementAttribute("MultiSpeak")]
    public MultiSpeak MultiSpeak {
        get {
            return this.multiSpeakField;
        }
        set {
            this.multiSpeakField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AppName {
        get {
            return this.appNameField;
        }
        set {
            this.appNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AppVersion {
        get {
            return this.appVersionField;
        }
        set {
            this.appVersionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Company {
        get {
            return this.companyField;
        }
        set {
            this.companyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SessionID {
        get {
            return this.sessionIDField;
        }
        set {
            this.sessionIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string PreviousSessionID {
        get {
            return this.previousSessionIDField;
        }
        set {
            this.previousSessionIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ObjectsRemaining {
        get {
            return this.objectsRemainingField;
        }
        set {
            this.objectsRemainingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string LastReceived {
        get {
            return this.lastReceivedField;
        }
        set {
            this.lastReceivedField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class MultiSpeak {
    
    private mspObject[] itemsField;
    
    private extensions extensionsField;
    
    private documentType documentTypeField;
    
    private connectivityModel connectivityModelField;
    
    private bool connectivityModelFieldSpecified;
    
    public MultiSpeak() {
        this.documentTypeField = documentType.incremental;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("assessment", typeof(assessment))]
    [System.Xml.Serialization.XmlElementAttribute("assessmentLocation", typeof(assessmentLocation))]
    [System.Xml.Serialization.XmlElementAttribute("backgroundGraphics", typeof(backgroundGraphics))]
    [System.Xml.Serialization.XmlElementAttribute("billingAccountLoad", typeof(billingAccountLoad))]
    [System.Xml.Serialization.XmlElementAttribute("callBackList", typeof(callBackList))]
    [System.Xml.Serialization.XmlElementAttribute("capacitor", typeof(capacitor))]
    [System.Xml.Serialization.XmlElementAttribute("capacitorBank", typeof(capacitorBank))]
    [System.Xml.Serialization.XmlElementAttribute("CDState", typeof(CDState))]
    [System.Xml.Serialization.XmlElementAttribute("circuitElement", typeof(circuitElement))]
    [System.Xml.Serialization.XmlElementAttribute("configurationGroup", typeof(configurationGroup))]
    [System.Xml.Serialization.XmlElementAttribute("connectDisconnectEvent", typeof(connectDisconnectEvent))]
    [System.Xml.Serialization.XmlElementAttribute("connectDisconnectList", typeof(connectDisconnectList))]
    [System.Xml.Serialization.XmlElementAttribute("crew", typeof(crew))]
    [System.Xml.Serialization.XmlElementAttribute("crewActionEvent", typeof(crewActionEvent))]
    [System.Xml.Serialization.XmlElementAttribute("customer", typeof(customer))]
    [System.Xml.Serialization.XmlElementAttribute("customerCall", typeof(customerCall))]
    [System.Xml.Serialization.XmlElementAttribute("customersAffectedbyOutage", typeof(customersAffectedByOutage))]
    [System.Xml.Serialization.XmlElementAttribute("customersAttachedToDevice", typeof(customersAttachedToDevice))]
    [System.Xml.Serialization.XmlElementAttribute("employee", typeof(employee))]
    [System.Xml.Serialization.XmlElementAttribute("employeeTimeRecord", typeof(employeeTimeRecord))]
    [System.Xml.Serialization.XmlElementAttribute("equipment", typeof(equipment))]
    [System.Xml.Serialization.XmlElementAttribute("fakeNodeSection", typeof(fakeNodeSection))]
    [System.Xml.Serialization.XmlElementAttribute("feederObject", typeof(feederObject))]
    [System.Xml.Serialization.XmlElementAttribute("gpsLocation", typeof(gpsLocation))]
    [System.Xml.Serialization.XmlElementAttribute("historyLog", typeof(historyLog))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplay", typeof(inHomeDisplay))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayBillingMessage", typeof(inHomeDisplayBillingMessage))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayExchange", typeof(inHomeDisplayExchange))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayGroup", typeof(inHomeDisplayGroup))]
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayMessage", typeof(inHomeDisplayMessage))]
    [System.Xml.Serialization.XmlElementAttribute("laborCategory", typeof(laborCategory))]
    [System.Xml.Serialization.XmlElementAttribute("loadManagementEvent", typeof(loadManagementEvent))]
    [System.Xml.Serialization.XmlElementAttribute("materialItem", typeof(materialItem))]
    [System.Xml.Serialization.XmlElementAttribute("materialManagementAssembly", typeof(materialManagementAssembly))]
    [System.Xml.Serialization.XmlElementAttribute("measurement", typeof(measurement))]
    [System.Xml.Serialization.XmlElementAttribute("message", typeof(message))]
    [System.Xml.Serialization.XmlElementAttribute("meterConnectivity", typeof(meterConnectivity))]
    [System.Xml.Serialization.XmlElementAttribute("meterGroup", typeof(meterGroup))]
    [System.Xml.Serialization.XmlElementAttribute("meterGroups", typeof(meterGroups))]
    [System.Xml.Serialization.XmlElementAttribute("meterRead", typeof(meterRead))]
    [System.Xml.Serialization.XmlElementAttribute("mspDevice", typeof(mspDevice))]
    [System.Xml.Serialization.XmlElementAttribute("mspLineObject", typeof(mspLineObject))]
    [System.Xml.Serialization.XmlElementAttribute("mspSwitchingDevice", typeof(mspSwitchingDevice))]
    [System.Xml.Serialization.XmlElementAttribute("motor", typeof(motor))]
    [System.Xml.Serialization.XmlElementAttribute("ohPrimaryLine", typeof(ohPrimaryLine))]
    [System.Xml.Serialization.XmlElementAttribute("ohSecondaryLine", typeof(ohSecondaryLine))]
    [System.Xml.Serialization.XmlElementAttribute("outageDetectionEvent", typeof(outageDetectionEvent))]
    [System.Xml.Serialization.XmlElementAttribute("outageEvent", typeof(outageEvent))]
    [System.Xml.Serialization.XmlElementAttribute("outageEventStatus", typeof(outageEventStatus))]
    [System.Xml.Serialization.XmlElementAttribute("outageLocation", typeof(outageLocation))]
    [System.Xml.Serialization.XmlElementAttribute("overcurrentDeviceBank", typeof(overcurrentDeviceBank))]
    [System.Xml.Serialization.XmlElementAttribute("powerFactorManagementEvent", typeof(powerFactorManagementEvent))]
    [System.Xml.Serialization.XmlElementAttribute("powerMonitor", typeof(powerMonitor))]
    [System.Xml.Serialization.XmlElementAttribute("profileObject", typeof(profileObject))]
    [System.Xml.Serialization.XmlElementAttribute("readingObject", typeof(readingObject))]
    [System.Xml.Serialization.XmlElementAttribute("readingSchedule", typeof(readingSchedule))]
    [System.Xml.Serialization.XmlElementAttribute("regulator", typeof(regulator))]
    [System.Xml.Serialization.XmlElementAttribute("regulatorBank", typeof(regulatorBank))]
    [System.Xml.Serialization.XmlElementAttribute("scadaAnalog", typeof(scadaAnalog))]
    [System.Xml.Serialization.XmlElementAttribute("scadaPoints", typeof(scadaPoints))]
    [System.Xml.Serialization.XmlElementAttribute("scadaStatus", typeof(scadaStatus))]
    [System.Xml.Serialization.XmlElementAttribute("schedule", typeof(schedule))]
    [System.Xml.Serialization.XmlElementAttribute("securityLight", typeof(securityLight))]
    [System.Xml.Serialization.XmlElementAttribute("serviceLocation", typeof(serviceLocation))]
    [System.Xml.Serialization.XmlElementAttribute("spatialFeatureGroup", typeof(spatialFeatureGroup))]
    [System.Xml.Serialization.XmlElementAttribute("substation", typeof(substation))]
    [System.Xml.Serialization.XmlElementAttribute("substationLoadControlStatus", typeof(substationLoadControlStatus))]
    [System.Xml.Serialization.XmlElementAttribute("switchDeviceBank", typeof(switchDeviceBank))]
    [System.Xml.Serialization.XmlElementAttribute("switchingOrder", typeof(switchingOrder))]
    [System.Xml.Serialization.XmlElementAttribute("switchingSchedule", typeof(switchingSchedule))]
    [System.Xml.Serialization.XmlElementAttribute("switchingStep", typeof(switchingStep))]
    [System.Xml.Serialization.XmlElementAttribute("timesheet", typeof(timesheet))]
    [System.Xml.Serialization.XmlElementAttribute("transformer", typeof(transformer))]
    [System.Xml.Serialization.XmlElementAttribute("transformerBank", typeof(transformerBank))]
    [System.Xml.Serialization.XmlElementAttribute("trafficLight", typeof(trafficLight))]
    [System.Xml.Serialization.XmlElementAttribute("truck", typeof(truck))]
    [System.Xml.Serialization.XmlElementAttribute("ugPrimaryLine", typeof(ugPrimaryLine))]
    [System.Xml.Serialization.XmlElementAttribute("ugSecondaryLine", typeof(ugSecondaryLine))]
    [System.Xml.Serialization.XmlElementAttribute("usage", typeof(usage))]
    [System.Xml.Serialization.XmlElementAttribute("workOrder", typeof(workOrder))]
    [System.Xml.Serialization.XmlElementAttribute("workOrderSelection", typeof(workOrderSelection))]
    [System.Xml.Serialization.XmlElementAttribute("workTicket", typeof(workTicket))]
    public mspObject[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    public extensions extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(documentType.incremental)]
    public documentType documentType {
        get {
            return this.documentTypeField;
        }
        set {
            this.documentTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public connectivityModel connectivityModel {
        get {
            return this.connectivityModelField;
        }
        set {
            this.connectivityModelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectivityModelSpecified {
        get {
            return this.connectivityModelFieldSpecified;
        }
        set {
            this.connectivityModelFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class CDState : mspObject {
    
    private string meterNoField;
    
    private string meterIDField;
    
    private serviceType serviceTypeField;
    
    private bool serviceTypeFieldSpecified;
    
    private RCDState rCDStateField;
    
    private bool rCDStateFieldSpecified;
    
    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
        }
    }
    
    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }
    
    public serviceType serviceType {
        get {
            return this.serviceTypeField;
        }
        set {
            this.serviceTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceTypeSpecified {
        get {
            return this.serviceTypeFieldSpecified;
        }
        set {
            this.serviceTypeFieldSpecified = value;
        }
    }
    
    public RCDState RCDState {
        get {
            return this.rCDStateField;
        }
        set {
            this.rCDStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RCDStateSpecified {
        get {
            return this.rCDStateFieldSpecified;
        }
        set {
            this.rCDStateFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class assessment : mspObject {
    
    private string categoryField;
    
    private System.DateTime createdField;
    
    private bool createdFieldSpecified;
    
    private string createdByField;
    
    private string closedByField;
    
    private System.DateTime closedOnField;
    
    private bool closedOnFieldSpecified;
    
    private string elementNameField;
    
    private string elementTypeField;
    
    private float estimatedField;
    
    private string eventIDField;
    
    private string jobNumberField;
    
    private base64Image photoField;
    
    private string elementIDField;

    public assessment() {
        this.estimatedField = ((float)(0));
    }
    
    public string category {
        get {
            return this.categoryField;
        }
        set {
            this.categoryField = value;
        }
    }
    
    public System.DateTime created {
        get {
            return this.createdField;
        }
        set {
            this.createdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool createdSpecified {
        get {
            return this.createdFieldSpecified;
        }
        set {
            this.createdFieldSpecified = value;
        }
    }
    
    public string createdBy {
        get {
            return this.createdByField;
        }
        set {
            this.createdByField = value;
        }
    }
    
    public string closedBy {
        get {
            return this.closedByField;
        }
        set {
            this.closedByField = value;
        }
    }
    
    public System.DateTime closedOn {
        get {
            return this.closedOnField;
        }
        set {
            this.closedOnField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool closedOnSpecified {
        get {
            return this.closedOnFieldSpecified;
        }
        set {
            this.closedOnFieldSpecified = value;
        }
    }
    
    public string elementName {
        get {
            return this.elementNameField;
        }
        set {
            this.elementNameField = value;
        }
    }
    
    public string elementType {
        get {
            return this.elementTypeField;
        }
        set {
            this.elementTypeField = value;
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
    public float estimated {
        get {
            return this.estimatedField;
        }
        set {
            this.estimatedField = value;
        }
    }
    
    public string eventID {
        get {
            return this.eventIDField;
        }
        set {
            this.eventIDField = value;
        }
    }
    
    public string jobNumber {
        get {
            return this.jobNumberField;
        }
        set {
            this.jobNumberField = value;
        }
    }
    
    public base64Image photo {
        get {
            return this.photoField;
        }
        set {
            this.photoField = value;
        }
    }
    
    public string elementID {
        get {
            return this.elementIDField;
        }
        set {
            this.elementIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class base64Image {
    
    private imageType imageTypeField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public imageType imageType {
        get {
            return this.imageTypeField;
        }
        set {
            this.imageTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class assessmentLocation : mspPointObject {
    
    private address addressField;
    
    private string locationOffsetField;
    
    private assessmentList assessmentListField;

    public assessmentLocation() {
        this.locationOffsetField = "";
    }
    
    public address address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string locationOffset {
        get {
            return this.locationOffsetField;
        }
        set {
            this.locationOffsetField = value;
        }
    }
    
    public assessmentList assessmentList {
        get {
            return this.assessmentListField;
        }
        set {
            this.assessmentListField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class assessmentList {
    
    private assessment[] assessmentField;
    
    [System.Xml.Serialization.XmlElementAttribute("assessment")]
    public assessment[] assessment {
        get {
            return this.assessmentField;
        }
        set {
            this.assessmentField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class backgroundGraphics : mspObject {
    
    private genericAnnotationFeature[] genericAnnotationFeatureListField;
    
    private genericPointFeature[] genericPointFeatureListField;
    
    private genericLineFeature[] genericLineFeatureListField;
    
    private graphicSymbol[] graphicSymbolListField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericAnnotationFeature[] genericAnnotationFeatureList {
        get {
            return this.genericAnnotationFeatureListField;
        }
        set {
            this.genericAnnotationFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericPointFeature[] genericPointFeatureList {
        get {
            return this.genericPointFeatureListField;
        }
        set {
            this.genericPointFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public genericLineFeature[] genericLineFeatureList {
        get {
            return this.genericLineFeatureListField;
        }
        set {
            this.genericLineFeatureListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public graphicSymbol[] graphicSymbolList {
        get {
            return this.graphicSymbolListField;
        }
        set {
            this.graphicSymbolListField = value;
        }
    }
}
