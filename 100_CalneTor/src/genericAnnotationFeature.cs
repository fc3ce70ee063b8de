using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class genericAnnotationFeature : mspPointObject {
    
    private string featureTypeField;
    
    private string featureSubtypeField;
    
    private float scaleField;
    
    private bool scaleFieldSpecified;
    
    private string annotationField;
    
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
    public string annotation {
        get {
            return this.annotationField;
        }
        set {
            this.annotationField = value;
        }
    }
}
