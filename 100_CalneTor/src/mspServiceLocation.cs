using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(propaneServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(waterServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(gasServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(electricServiceLocation))]
public abstract class mspServiceLocation : mspPointObject {
    
    private graphicSymbol[] graphicSymbolField;
    
    private genericAnnotationFeature[] annotationListField;
    
    private string custIDField;
    
    private string accountNumberField;
    
    private string facilityNameField;
    
    private string siteIDField;
    
    private address serviceAddressField;
    
    private string revenueClassField;
    
    private string servStatusField;
    
    private string billingCycleField;
    
    private string routeField;
    
    private string budgBillField;
    
    private float acRecvBalField;
    
    private bool acRecvBalFieldSpecified;
    
    private float acRecvCurField;
    
    private bool acRecvCurFieldSpecified;
    
    private float acRecv30Field;
    
    private bool acRecv30FieldSpecified;
    
    private float acRecv60Field;
    
    private bool acRecv60FieldSpecified;
    
    private float acRecv90Field;
    
    private bool acRecv90FieldSpecified;
    
    private System.DateTime paymentDueDateField;
    
    private bool paymentDueDateFieldSpecified;
    
    private System.DateTime lastPaymentDateField;
    
    private bool lastPaymentDateFieldSpecified;
    
    private float lastPaymentAmountField;
    
    private bool lastPaymentAmountFieldSpecified;
    
    private System.DateTime billDateField;
    
    private bool billDateFieldSpecified;
    
    private System.DateTime shutOffDateField;
    
    private bool shutOffDateFieldSpecified;
    
    private System.DateTime connectDateField;
    
    private bool connectDateFieldSpecified;
    
    private System.DateTime disconnectDateField;
    
    private bool disconnectDateFieldSpecified;
    
    private mspNetwork networkField;
    
    private string sICField;
    
    private string woNumberField;
    
    private string soNumberField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("graphicSymbol")]
    public graphicSymbol[] graphicSymbol {
        get {
            return this.graphicSymbolField;
        }
        set {
            this.graphicSymbolField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("annotationList")]
    public genericAnnotationFeature[] annotationList {
        get {
            return this.annotationListField;
        }
        set {
            this.annotationListField = value;
        }
    }
    
    /// <remarks/>
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }
    
    /// <remarks/>
    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
        }
    }
    
    /// <remarks/>
    public string facilityName {
        get {
            return this.facilityNameField;
        }
        set {
            this.facilityNameField = value;
        }
    }
    
    /// <remarks/>
    public string siteID {
        get {
            return this.siteIDField;
        }
        set {
            this.siteIDField = value;
        }
    }
    
    /// <remarks/>
    public address serviceAddress {
        get {
            return this.serviceAddressField;
        }
        set {
            this.serviceAddressField = value;
        }
    }
    
    /// <remarks/>
    public string revenueClass {
        get {
            return this.revenueClassField;
        }
        set {
            this.revenueClassField = value;
        }
    }
    
    /// <remarks/>
    public string servStatus {
        get {
            return this.servStatusField;
        }
        set {
            this.servStatusField = value;
        }
    }
    
    /// <remarks/>
    public string billingCycle {
        get {
            return this.billingCycleField;
        }
        set {
            this.billingCycleField = value;
        }
    }
    
    /// <remarks/>
    public string route {
        get {
            return this.routeField;
        }
        set {
            this.routeField = value;
        }
    }
    
    /// <remarks/>
    public string budgBill {
        get {
            return this.budgBillField;
        }
        set {
            this.budgBillField = value;
        }
    }
    
    /// <remarks/>
    public float acRecvBal {
        get {
            return this.acRecvBalField;
        }
        set {
            this.acRecvBalField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acRecvBalSpecified {
        get {
            return this.acRecvBalFieldSpecified;
        }
        set {
            this.acRecvBalFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float acRecvCur {
        get {
            return this.acRecvCurField;
        }
        set {
            this.acRecvCurField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acRecvCurSpecified {
        get {
            return this.acRecvCurFieldSpecified;
        }
        set {
            this.acRecvCurFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float acRecv30 {
        get {
            return this.acRecv30Field;
        }
        set {
            this.acRecv30Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acRecv30Specified {
        get {
            return this.acRecv30FieldSpecified;
        }
        set {
            this.acRecv30FieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float acRecv60 {
        get {
            return this.acRecv60Field;
        }
        set {
            this.acRecv60Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acRecv60Specified {
        get {
            return this.acRecv60FieldSpecified;
        }
        set {
            this.acRecv60FieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float acRecv90 {
        get {
            return this.acRecv90Field;
        }
        set {
            this.acRecv90Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acRecv90Specified {
        get {
            return this.acRecv90FieldSpecified;
        }
        set {
            this.acRecv90FieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime paymentDueDate {
        get {
            return this.paymentDueDateField;
        }
        set {
            this.paymentDueDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool paymentDueDateSpecified {
        get {
            return this.paymentDueDateFieldSpecified;
        }
        set {
            this.paymentDueDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime lastPaymentDate {
        get {
            return this.lastPaymentDateField;
        }
        set {
            this.lastPaymentDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastPaymentDateSpecified {
        get {
            return this.lastPaymentDateFieldSpecified;
        }
        set {
            this.lastPaymentDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float lastPaymentAmount {
        get {
            return this.lastPaymentAmountField;
        }
        set {
            this.lastPaymentAmountField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastPaymentAmountSpecified {
        get {
            return this.lastPaymentAmountFieldSpecified;
        }
        set {
            this.lastPaymentAmountFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime billDate {
        get {
            return this.billDateField;
        }
        set {
            this.billDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool billDateSpecified {
        get {
            return this.billDateFieldSpecified;
        }
        set {
            this.billDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime shutOffDate {
        get {
            return this.shutOffDateField;
        }
        set {
            this.shutOffDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shutOffDateSpecified {
        get {
            return this.shutOffDateFieldSpecified;
        }
        set {
            this.shutOffDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime connectDate {
        get {
            return this.connectDateField;
        }
        set {
            this.connectDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectDateSpecified {
        get {
            return this.connectDateFieldSpecified;
        }
        set {
            this.connectDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime disconnectDate {
        get {
            return this.disconnectDateField;
        }
        set {
            this.disconnectDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool disconnectDateSpecified {
        get {
            return this.disconnectDateFieldSpecified;
        }
        set {
            this.disconnectDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public mspNetwork network {
        get {
            return this.networkField;
        }
        set {
            this.networkField = value;
        }
    }
    
    /// <remarks/>
    public string SIC {
        get {
            return this.sICField;
        }
        set {
            this.sICField = value;
        }
    }
    
    /// <remarks/>
    public string woNumber {
        get {
            return this.woNumberField;
        }
        set {
            this.woNumberField = value;
        }
    }
    
    /// <remarks/>
    public string soNumber {
        get {
            return this.soNumberField;
        }
        set {
            this.soNumberField = value;
        }
    }
}
