[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
public class usage : mspObject {
    
    private string servLocField;
    
    private string custIDField;
    
    private string gridLocationField;
    
    private string accountNumberField;
    
    private string meterIDField;
    
    private usageInstance[] usageListField;

    public string servLoc {
        get {
            return this.servLocField;
        }
        set {
            this.servLocField = value;
        }
    }

    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }

    public string gridLocation {
        get {
            return this.gridLocationField;
        }
        set {
            this.gridLocationField = value;
        }
    }

    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
        }
    }

    public string meterID {
        get {
            return this.meterIDField;
        }
        set {
            this.meterIDField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public usageInstance[] usageList {
        get {
            return this.usageListField;
        }
        set {
            this.usageListField = value;
        }
    }
}
