using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public class graphicSymbol {
    
    private float rotationField;
    
    private bool rotationFieldSpecified;
    
    private float scaleField;
    
    private bool scaleFieldSpecified;
    
    private PointType mapLocationField;
    
    private string featureTypeField;
    
    private string featureSubtypeField;
    
    /// <remarks/>
    public float rotation {
        get {
            return this.rotationField;
        }
        set {
            this.rotationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rotationSpecified {
        get {
            return this.rotationFieldSpecified;
        }
        set {
            this.rotationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float scale {
        get {
            return this.scaleField;
        }
        set {
            this.scaleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scaleSpecified {
        get {
            return this.scaleFieldSpecified;
        }
        set {
            this.scaleFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public PointType mapLocation {
        get {
            return this.mapLocationField;
        }
        set {
            this.mapLocationField = value;
        }
    }
    
    /// <remarks/>
    public string featureType {
        get {
            return this.featureTypeField;
        }
        set {
            this.featureTypeField = value;
        }
    }
    
    /// <remarks/>
    public string featureSubtype {
        get {
            return this.featureSubtypeField;
        }
        set {
            this.featureSubtypeField = value;
        }
    }
}
