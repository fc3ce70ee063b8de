using System.Xml.Serialization;
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
public partial class assembly {
    
    private extensions extensionsField;
    
    private extensionsList extensionsListField;
    
    private string featureTypeField;
    
    private string featureIDField;
    
    private string unitCodeField;
    
    private unitActn unitActnField;
    
    private bool unitActnFieldSpecified;
    
    private spanTyp spanTypField;
    
    private bool spanTypFieldSpecified;
    
    private float unitLengthField;
    
    private bool unitLengthFieldSpecified;
    
    private string poleVarField;
    
    private string wireVarField;
    
    private string neutVarField;
    
    private string miscVarField;
    
    private float quantityField;
    
    private bool quantityFieldSpecified;
    
    private long poleHeightField;
    
    private bool poleHeightFieldSpecified;
    
    private poleClass poleClassField;
    
    private bool poleClassFieldSpecified;
    
    private poleType poleTypeField;
    
    private bool poleTypeFieldSpecified;
    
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
    
    public string featureType {
        get {
            return this.featureTypeField;
        }
        set {
            this.featureTypeField = value;
        }
    }
    
    public string featureID {
        get {
            return this.featureIDField;
        }
        set {
            this.featureIDField = value;
        }
    }
    
    public string unitCode {
        get {
            return this.unitCodeField;
        }
        set {
            this.unitCodeField = value;
        }
    }
    
    public unitActn unitActn {
        get {
            return this.unitActnField;
        }
        set {
            this.unitActnField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unitActnSpecified {
        get {
            return this.unitActnFieldSpecified;
        }
        set {
            this.unitActnFieldSpecified = value;
        }
    }
    
    public spanTyp spanTyp {
        get {
            return this.spanTypField;
        }
        set {
            this.spanTypField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool spanTypSpecified {
        get {
            return this.spanTypFieldSpecified;
        }
        set {
            this.spanTypFieldSpecified = value;
        }
    }
    
    public float unitLength {
        get {
            return this.unitLengthField;
        }
        set {
            this.unitLengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unitLengthSpecified {
        get {
            return this.unitLengthFieldSpecified;
        }
        set {
            this.unitLengthFieldSpecified = value;
        }
    }
    
    public string poleVar {
        get {
            return this.poleVarField;
        }
        set {
            this.poleVarField = value;
        }
    }
    
    public string wireVar {
        get {
            return this.wireVarField;
        }
        set {
            this.wireVarField = value;
        }
    }
    
    public string neutVar {
        get {
            return this.neutVarField;
        }
        set {
            this.neutVarField = value;
        }
    }
    
    public string miscVar {
        get {
            return this.miscVarField;
        }
        set {
            this.miscVarField = value;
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
    
    public long poleHeight {
        get {
            return this.poleHeightField;
        }
        set {
            this.poleHeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool poleHeightSpecified {
        get {
            return this.poleHeightFieldSpecified;
        }
        set {
            this.poleHeightFieldSpecified = value;
        }
    }
    
    public poleClass poleClass {
        get {
            return this.poleClassField;
        }
        set {
            this.poleClassField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool poleClassSpecified {
        get {
            return this.poleClassFieldSpecified;
        }
        set {
            this.poleClassFieldSpecified = value;
        }
    }
    
    public poleType poleType {
        get {
            return this.poleTypeField;
        }
        set {
            this.poleTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool poleTypeSpecified {
        get {
            return this.poleTypeFieldSpecified;
        }
        set {
            this.poleTypeFieldSpecified = value;
        }
    }
}
