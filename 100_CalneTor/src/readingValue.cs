using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class readingValue {
    
    private extensions extensionsField;
    
    private extensionsList extensionsListField;
    
    private string unitsField;
    
    private string valueField;
    
    private string readingTypeField;
    
    private readingValueReadingValueType readingValueTypeField;
    
    private bool readingValueTypeFieldSpecified;
    
    private string nameField;
    
    private System.DateTime dateTimeField;
    
    private bool dateTimeFieldSpecified;
    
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
    public string units {
        get {
            return this.unitsField;
        }
        set {
            this.unitsField = value;
        }
    }
    
    /// <remarks/>
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    /// <remarks/>
    public string readingType {
        get {
            return this.readingTypeField;
        }
        set {
            this.readingTypeField = value;
        }
    }
    
    /// <remarks/>
    public readingValueReadingValueType readingValueType {
        get {
            return this.readingValueTypeField;
        }
        set {
            this.readingValueTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool readingValueTypeSpecified {
        get {
            return this.readingValueTypeFieldSpecified;
        }
        set {
            this.readingValueTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime dateTime {
        get {
            return this.dateTimeField;
        }
        set {
            this.dateTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateTimeSpecified {
        get {
            return this.dateTimeFieldSpecified;
        }
        set {
            this.dateTimeFieldSpecified = value;
        }
    }
}
