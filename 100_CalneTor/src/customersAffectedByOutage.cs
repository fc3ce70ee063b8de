[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot("customersAffectedbyOutage", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class customersAffectedByOutage : mspObject {
    
    private string outageEventIDField;
    
    private affectedMeters affectedMetersField;
    
    /// <remarks/>
    public string outageEventID {
        get {
            return this.outageEventIDField;
        }
        set {
            this.outageEventIDField = value;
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
