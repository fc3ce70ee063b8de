[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class customersAttachedToDevice : mspObject {
    
    private string deviceIDField;
    
    private string deviceDescriptionField;
    
    private affectedMeters affectedMetersField;
    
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
    public string deviceDescription {
        get {
            return this.deviceDescriptionField;
        }
        set {
            this.deviceDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public affectedMeters affectedMeters {
        get {
            return this.affectedMetersField;
        }
        set {
            this.affectedMetersField = value;
        }
    }
}
