[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class affectedMeter {
    
    private string meterNoField;
    
    private string servLocField;
    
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
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }
}
