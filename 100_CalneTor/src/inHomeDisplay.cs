[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class inHomeDisplay : mspPointObject {
    
    private string manufacturerField;
    
    private string serialNumberField;
    
    private string deviceTypeField;
    
    private string meterIDField;
    
    private string meterNoField;
    
    private moduleList moduleListField;
    
    private string meterBaseIDField;
    
    /// <remarks/>
    public string manufacturer {
        get {
            return this.manufacturerField;
        }
        set {
            this.manufacturerField = value;
        }
    }
    
    /// <remarks/>
    public string serialNumber {
        get {
            return this.serialNumberField;
        }
        set {
            this.serialNumberField = value;
        }
    }
    
    /// <remarks/>
    public string deviceType {
        get {
            return this.deviceTypeField;
        }
        set {
            this.deviceTypeField = value;
        }
    }
    
    /// <remarks/>
    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }
    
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
    public moduleList moduleList {
        get {
            return this.moduleListField;
        }
        set {
            this.moduleListField = value;
        }
    }
    
    /// <remarks/>
    public string meterBaseID {
        get {
            return this.meterBaseIDField;
        }
        set {
            this.meterBaseIDField = value;
        }
    }
}
