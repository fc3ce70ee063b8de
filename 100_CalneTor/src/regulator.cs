using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class regulator : mspObject {
    
    private string eaEquipmentField;
    
    private float vOutField;
    
    private bool vOutFieldSpecified;
    
    private float ldcRField;
    
    private bool ldcRFieldSpecified;
    
    private float ldcXField;
    
    private bool ldcXFieldSpecified;
    
    private float fhHiField;
    
    private bool fhHiFieldSpecified;
    
    private float fhLoField;
    
    private bool fhLoFieldSpecified;
    
    private string phaseField;
    
    private bool phaseFieldSpecified;
    
    private float kvaField;
    
    private bool kvaFieldSpecified;
    
    /// <remarks/>
    public string eaEquipment {
        get {
            return this.eaEquipmentField;
        }
        set {
            this.eaEquipmentField = value;
        }
    }
    
    /// <remarks/>
    public float vOut {
        get {
            return this.vOutField;
        }
        set {
            this.vOutField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool vOutSpecified {
        get {
            return this.vOutFieldSpecified;
        }
        set {
            this.vOutFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float ldcR {
        get {
            return this.ldcRField;
        }
        set {
            this.ldcRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ldcRSpecified {
        get {
            return this.ldcRFieldSpecified;
        }
        set {
            this.ldcRFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float ldcX {
        get {
            return this.ldcXField;
        }
        set {
            this.ldcXField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ldcXSpecified {
        get {
            return this.ldcXFieldSpecified;
        }
        set {
            this.ldcXFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float fhHi {
        get {
            return this.fhHiField;
        }
        set {
            this.fhHiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fhHiSpecified {
        get {
            return this.fhHiFieldSpecified;
        }
        set {
            this.fhHiFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float fhLo {
        get {
            return this.fhLoField;
        }
        set {
            this.fhLoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fhLoSpecified {
        get {
            return this.fhLoFieldSpecified;
        }
        set {
            this.fhLoFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string phase {
        get {
            return this.phaseField;
        }
        set {
            this.phaseField = value;
            this.phaseFieldSpecified = value != null;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phaseSpecified {
        get {
            return this.phaseFieldSpecified;
        }
        set {
            this.phaseFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float kva {
        get {
            return this.kvaField;
        }
        set {
            this.kvaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool kvaSpecified {
        get {
            return this.kvaFieldSpecified;
        }
        set {
            this.kvaFieldSpecified = value;
        }
    }
}
