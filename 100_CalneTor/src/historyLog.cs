[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class historyLog : mspObject {
    
    private string meterIDField;
    
    private @event[] eventListField;
    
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
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public @event[] eventList {
        get {
            return this.eventListField;
        }
        set {
            this.eventListField = value;
        }
    }
}
