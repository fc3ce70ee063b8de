[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class outageLocation : mspObject {
    
    private string servLocField;
    
    private string meterNoField;
    
    private string areaCodeField;
    
    private string phoneField;
    
    private string accountNumberField;
    
    private string gridLocationField;
    
    /// <remarks/>
    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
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
    public string areaCode {
        get {
            return this.areaCodeField;
        }
        set {
            this.areaCodeField = value;
        }
    }
    
    /// <remarks/>
    public string phone {
        get {
            return this.phoneField;
        }
        set {
            this.phoneField = value;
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
    public string gridLocation {
        get {
            return this.gridLocationField;
        }
        set {
            this.gridLocationField = value;
        }
    }
}
