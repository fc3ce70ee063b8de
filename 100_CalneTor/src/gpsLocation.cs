using System.Xml.Serialization;
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
public partial class gpsLocation : mspObject {
    
    private float altitudeField;

    private bool altitudeFieldSpecified;

    private double latitudeField;

    private bool latitudeFieldSpecified;

    private double longitudeField;

    private bool longitudeFieldSpecified;

    private float eastingField;

    private bool eastingFieldSpecified;

    private float northingField;

    private bool northingFieldSpecified;

    private string sourceField;

    private long numberField;

    private bool numberFieldSpecified;

    private bool isRealTimeDiffCorrectionField;

    private bool isRealTimeDiffCorrectionFieldSpecified;

    private float hdopField;

    private bool hdopFieldSpecified;

    private float vdopField;

    private bool vdopFieldSpecified;

    private string diffIDField;

    private System.DateTime collectedField;

    private bool collectedFieldSpecified;

    private long numSatField;

    private bool numSatFieldSpecified;
    
    public float altitude {
        get {
            return this.altitudeField;
        }
        set {
            this.altitudeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool altitudeSpecified {
        get {
            return this.altitudeFieldSpecified;
        }
        set {
            this.altitudeFieldSpecified = value;
        }
    }
    
    public double latitude {
        get {
            return this.latitudeField;
        }
        set {
            this.latitudeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool latitudeSpecified {
        get {
            return this.latitudeFieldSpecified;
        }
        set {
            this.latitudeFieldSpecified = value;
        }
    }
    
    public double longitude {
        get {
            return this.longitudeField;
        }
        set {
            this.longitudeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool longitudeSpecified {
        get {
            return this.longitudeFieldSpecified;
        }
        set {
            this.longitudeFieldSpecified = value;
        }
    }
    
    public float easting {
        get {
            return this.eastingField;
        }
        set {
            this.eastingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool eastingSpecified {
        get {
            return this.eastingFieldSpecified;
        }
        set {
            this.eastingFieldSpecified = value;
        }
    }
    
    public float northing {
        get {
            return this.northingField;
        }
        set {
            this.northingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool northingSpecified {
        get {
            return this.northingFieldSpecified;
        }
        set {
            this.northingFieldSpecified = value;
        }
    }
    
    public string source {
        get {
            return this.sourceField;
        }
        set {
            this.sourceField = value;
        }
    }
    
    public long number {
        get {
            return this.numberField;
        }
        set {
            this.numberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool numberSpecified {
        get {
            return this.numberFieldSpecified;
        }
        set {
            this.numberFieldSpecified = value;
        }
    }
    
    public bool isRealTimeDiffCorrection {
        get {
            return this.isRealTimeDiffCorrectionField;
        }
        set {
            this.isRealTimeDiffCorrectionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isRealTimeDiffCorrectionSpecified {
        get {
            return this.isRealTimeDiffCorrectionFieldSpecified;
        }
        set {
            this.isRealTimeDiffCorrectionFieldSpecified = value;
        }
    }
    
    public float hdop {
        get {
            return this.hdopField;
        }
        set {
            this.hdopField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hdopSpecified {
        get {
            return this.hdopFieldSpecified;
        }
        set {
            this.hdopFieldSpecified = value;
        }
    }
    
    public float vdop {
        get {
            return this.vdopField;
        }
        set {
            this.vdopField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool vdopSpecified {
        get {
            return this.vdopFieldSpecified;
        }
        set {
            this.vdopFieldSpecified = value;
        }
    }
    
    public string diffID {
        get {
            return this.diffIDField;
        }
        set {
            this.diffIDField = value;
        }
    }
    
    public System.DateTime collected {
        get {
            return this.collectedField;
        }
        set {
            this.collectedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool collectedSpecified {
        get {
            return this.collectedFieldSpecified;
        }
        set {
            this.collectedFieldSpecified = value;
        }
    }
    
    public long numSat {
        get {
            return this.numSatField;
        }
        set {
            this.numSatField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool numSatSpecified {
        get {
            return this.numSatFieldSpecified;
        }
        set {
            this.numSatFieldSpecified = value;
        }
    }
}
