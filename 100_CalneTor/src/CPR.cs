using System.Xml.Serialization;
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
public partial class CPR {
    
    private extensions extensionsField;
    
    private extensionsList extensionsListField;
    
    private string acctCodeField;
    
    private float quantityField;
    
    private bool quantityFieldSpecified;
    
    private unitActn unitActionField;
    
    private bool unitActionFieldSpecified;
    
    public extensions extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }
    
    public extensionsList extensionsList {
        get {
            return this.extensionsListField;
        }
        set {
            this.extensionsListField = value;
        }
    }
    
    public string acctCode {
        get {
            return this.acctCodeField;
        }
        set {
            this.acctCodeField = value;
        }
    }
    
    public float quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantitySpecified {
        get {
            return this.quantityFieldSpecified;
        }
        set {
            this.quantityFieldSpecified = value;
        }
    }
    
    public unitActn unitAction {
        get {
            return this.unitActionField;
        }
        set {
            this.unitActionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unitActionSpecified {
        get {
            return this.unitActionFieldSpecified;
        }
        set {
            this.unitActionFieldSpecified = value;
        }
    }
}
