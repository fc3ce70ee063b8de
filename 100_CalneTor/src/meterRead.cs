using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class meterRead : mspObject {
    
    private string meterNoField;
    
    private string deviceIDField;
    
    private System.DateTime readingDateField;
    
    private bool readingDateFieldSpecified;
    
    private string posKWhField;
    
    private string negKWhField;
    
    private float kwField;
    
    private bool kwFieldSpecified;
    
    private float kVArField;
    
    private bool kVArFieldSpecified;
    
    private System.DateTime kWDateTimeField;
    
    private bool kWDateTimeFieldSpecified;
    
    private string phaseField;
    
    private bool phaseFieldSpecified;
    
    private string momentaryOutagesField;
    
    private string momentaryEventsField;
    
    private string sustainedOutagesField;
    
    private TOUReadings tOUReadingsField;
    
    private readingValues readingValuesField;
    
    /// <remarks/>
    public string meterNo {
        get {
            return this.meterNoField;
        }
        set {
            this.meterNoField = value;
        }
    }
    
    /// <remarks/>
    public string deviceID {
        get {
            return this.deviceIDField;
        }
        set {
            this.deviceIDField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime readingDate {
        get {
            return this.readingDateField;
        }
        set {
            this.readingDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool readingDateSpecified {
        get {
            return this.readingDateFieldSpecified;
        }
        set {
            this.readingDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string posKWh {
        get {
            return this.posKWhField;
        }
        set {
            this.posKWhField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string negKWh {
        get {
            return this.negKWhField;
        }
        set {
            this.negKWhField = value;
        }
    }
    
    /// <remarks/>
    public float kW {
        get {
            return this.kwField;
        }
        set {
            this.kwField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kWSpecified {
        get {
            return this.kwFieldSpecified;
        }
        set {
            this.kwFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float kVAr {
        get {
            return this.kVArField;
        }
        set {
            this.kVArField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kVArSpecified {
        get {
            return this.kVArFieldSpecified;
        }
        set {
            this.kVArFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime kWDateTime {
        get {
            return this.kWDateTimeField;
        }
        set {
            this.kWDateTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kWDateTimeSpecified {
        get {
            return this.kWDateTimeFieldSpecified;
        }
        set {
            this.kWDateTimeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string phase {
        get {
            return this.phaseField;
        }
        set {
            this.phaseField = value;
            this.phaseFieldSpecified = value != null;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phaseSpecified {
        get {
            return this.phaseFieldSpecified;
        }
        set {
            this.phaseFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string momentaryOutages {
        get {
            return this.momentaryOutagesField;
        }
        set {
            this.momentaryOutagesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string momentaryEvents {
        get {
            return this.momentaryEventsField;
        }
        set {
            this.momentaryEventsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string sustainedOutages {
        get {
            return this.sustainedOutagesField;
        }
        set {
            this.sustainedOutagesField = value;
        }
    }
    
    /// <remarks/>
    public TOUReadings TOUReadings {
        get {
            return this.tOUReadingsField;
        }
        set {
            this.tOUReadingsField = value;
        }
    }

    /// <remarks/>
    public readingValues readingValues {
        get {
            return this.readingValuesField;
        }
        set {
            this.readingValuesField = value;
        }
    }
}
