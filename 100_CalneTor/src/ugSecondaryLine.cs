using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class ugSecondaryLine : mspElectricLine {
    
    private float operVoltField;
    
    private bool operVoltFieldSpecified;
    
    private ugSecondaryLineUGSecType uGSecTypeField;
    
    private bool uGSecTypeFieldSpecified;
    
    private bool isInConduitField;
    
    private bool isInConduitFieldSpecified;
    
    private string manufacturerField;
    
    private string condPerPhaseField;
    
    private string lengthSrcField;
    
    /// <remarks/>
    public float operVolt {
        get {
            return this.operVoltField;
        }
        set {
            this.operVoltField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool operVoltSpecified {
        get {
            return this.operVoltFieldSpecified;
        }
        set {
            this.operVoltFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public ugSecondaryLineUGSecType uGSecType {
        get {
            return this.uGSecTypeField;
        }
        set {
            this.uGSecTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool uGSecTypeSpecified {
        get {
            return this.uGSecTypeFieldSpecified;
        }
        set {
            this.uGSecTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool isInConduit {
        get {
            return this.isInConduitField;
        }
        set {
            this.isInConduitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isInConduitSpecified {
        get {
            return this.isInConduitFieldSpecified;
        }
        set {
            this.isInConduitFieldSpecified = value;
        }
    }
    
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
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string condPerPhase {
        get {
            return this.condPerPhaseField;
        }
        set {
            this.condPerPhaseField = value;
        }
    }
    
    /// <remarks/>
    public string lengthSrc {
        get {
            return this.lengthSrcField;
        }
        set {
            this.lengthSrcField = value;
        }
    }
}
