using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public abstract class mspNetwork {
    
    private string boardDistField;
    
    private string taxDistField;
    
    private string franchiseDistField;
    
    private string schoolDistField;
    
    private string districtField;
    
    private string countyField;
    
    private string cityCodeField;
    
    private string cityField;
    
    private string stateField;
    
    private string postalCodeField;
    
    private string countryField;
    
    private string sectionField;
    
    private string townshipField;
    
    private string rangeField;
    
    private string subdivisionField;
    
    private string blockField;
    
    private string lotField;
    
    /// <remarks/>
    public string boardDist {
        get {
            return this.boardDistField;
        }
        set {
            this.boardDistField = value;
        }
    }
    
    /// <remarks/>
    public string taxDist {
        get {
            return this.taxDistField;
        }
        set {
            this.taxDistField = value;
        }
    }
    
    /// <remarks/>
    public string franchiseDist {
        get {
            return this.franchiseDistField;
        }
        set {
            this.franchiseDistField = value;
        }
    }
    
    /// <remarks/>
    public string schoolDist {
        get {
            return this.schoolDistField;
        }
        set {
            this.schoolDistField = value;
        }
    }
    
    /// <remarks/>
    public string district {
        get {
            return this.districtField;
        }
        set {
            this.districtField = value;
        }
    }
    
    /// <remarks/>
    public string county {
        get {
            return this.countyField;
        }
        set {
            this.countyField = value;
        }
    }
    
    /// <remarks/>
    public string cityCode {
        get {
            return this.cityCodeField;
        }
        set {
            this.cityCodeField = value;
        }
    }
    
    /// <remarks/>
    public string city {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <remarks/>
    public string state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    /// <remarks/>
    public string postalCode {
        get {
            return this.postalCodeField;
        }
        set {
            this.postalCodeField = value;
        }
    }
    
    /// <remarks/>
    public string country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    /// <remarks/>
    public string section {
        get {
            return this.sectionField;
        }
        set {
            this.sectionField = value;
        }
    }
    
    /// <remarks/>
    public string township {
        get {
            return this.townshipField;
        }
        set {
            this.townshipField = value;
        }
    }
    
    /// <remarks/>
    public string range {
        get {
            return this.rangeField;
        }
        set {
            this.rangeField = value;
        }
    }
    
    /// <remarks/>
    public string subdivision {
        get {
            return this.subdivisionField;
        }
        set {
            this.subdivisionField = value;
        }
    }
    
    /// <remarks/>
    public string block {
        get {
            return this.blockField;
        }
        set {
            this.blockField = value;
        }
    }
    
    /// <remarks/>
    public string lot {
        get {
            return this.lotField;
        }
        set {
            this.lotField = value;
        }
    }
}
