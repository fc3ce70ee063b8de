[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class customer : mspObject {
    
    private string lastNameField;
    
    private string firstNameField;
    
    private string mNameField;
    
    private string dBANameField;
    
    private string homeAcField;
    
    private string homePhoneField;
    
    private string dayAcField;
    
    private string dayPhoneField;
    
    private string billAddr1Field;
    
    private string billAddr2Field;
    
    private string billCityField;
    
    private string billStateField;
    
    private string billZipField;
    
    private contactInfo contactInfoField;
    
    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string mName {
        get {
            return this.mNameField;
        }
        set {
            this.mNameField = value;
        }
    }
    
    /// <remarks/>
    public string dBAName {
        get {
            return this.dBANameField;
        }
        set {
            this.dBANameField = value;
        }
    }
    
    /// <remarks/>
    public string homeAc {
        get {
            return this.homeAcField;
        }
        set {
            this.homeAcField = value;
        }
    }
    
    /// <remarks/>
    public string homePhone {
        get {
            return this.homePhoneField;
        }
        set {
            this.homePhoneField = value;
        }
    }
    
    /// <remarks/>
    public string dayAc {
        get {
            return this.dayAcField;
        }
        set {
            this.dayAcField = value;
        }
    }
    
    /// <remarks/>
    public string dayPhone {
        get {
            return this.dayPhoneField;
        }
        set {
            this.dayPhoneField = value;
        }
    }
    
    /// <remarks/>
    public string billAddr1 {
        get {
            return this.billAddr1Field;
        }
        set {
            this.billAddr1Field = value;
        }
    }
    
    /// <remarks/>
    public string billAddr2 {
        get {
            return this.billAddr2Field;
        }
        set {
            this.billAddr2Field = value;
        }
    }
    
    /// <remarks/>
    public string billCity {
        get {
            return this.billCityField;
        }
        set {
            this.billCityField = value;
        }
    }
    
    /// <remarks/>
    public string billState {
        get {
            return this.billStateField;
        }
        set {
            this.billStateField = value;
        }
    }
    
    /// <remarks/>
    public string billZip {
        get {
            return this.billZipField;
        }
        set {
            this.billZipField = value;
        }
    }
    
    /// <remarks/>
    public contactInfo contactInfo {
        get {
            return this.contactInfoField;
        }
        set {
            this.contactInfoField = value;
        }
    }
}
