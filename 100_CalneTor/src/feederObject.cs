[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class feederObject : mspObject {
    
    private string substationNameField;
    
    private string feederNameField;
    
    private string feederNoField;
    
    private string facilityIDField;
    
    private eaLoc eaLocField;
    
    private string feederColorField;
    
    private string busField;
    
    /// <remarks/>
    public string substationName {
        get {
            return this.substationNameField;
        }
        set {
            this.substationNameField = value;
        }
    }
    
    /// <remarks/>
    public string feederName {
        get {
            return this.feederNameField;
        }
        set {
            this.feederNameField = value;
        }
    }
    
    /// <remarks/>
    public string feederNo {
        get {
            return this.feederNoField;
        }
        set {
            this.feederNoField = value;
        }
    }
    
    /// <remarks/>
    public string facilityID {
        get {
            return this.facilityIDField;
        }
        set {
            this.facilityIDField = value;
        }
    }
    
    /// <remarks/>
    public eaLoc eaLoc {
        get {
            return this.eaLocField;
        }
        set {
            this.eaLocField = value;
        }
    }
    
    /// <remarks/>
    public string feederColor {
        get {
            return this.feederColorField;
        }
        set {
            this.feederColorField = value;
        }
    }
    
    /// <remarks/>
    public string bus {
        get {
            return this.busField;
        }
        set {
            this.busField = value;
        }
    }
}
