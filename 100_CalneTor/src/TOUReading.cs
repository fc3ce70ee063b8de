using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class TOUReading {
    
    private extensions extensionsField;
    
    private extensionsList extensionsListField;
    
    private string ratePeriodField;
    
    private string kWhField;
    
    private float kwField;
    
    private bool kwFieldSpecified;
    
    private System.DateTime kWDateTimeField;
    
    private bool kWDateTimeFieldSpecified;
    
    /// <remarks/>
    public extensions extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }

    /// <remarks/>
    public extensionsList extensionsList {
        get {
            return this.extensionsListField;
        }
        set {
            this.extensionsListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ratePeriod {
        get {
            return this.ratePeriodField;
        }
        set {
            this.ratePeriodField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string kWh {
        get {
            return this.kWhField;
        }
        set {
            this.kWhField = value;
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
}
