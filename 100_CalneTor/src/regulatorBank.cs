using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class regulatorBank : mspBankObject {
    
    private string regTypeField;
    
    private mspPhase ctrlPhaseField;
    
    private bool ctrlPhaseFieldSpecified;
    
    private string wdgTypeField;
    
    private regulator[] regulatorListField;
    
    private GPS gPSField;
    
    /// <remarks/>
    public string regType {
        get {
            return this.regTypeField;
        }
        set {
            this.regTypeField = value;
        }
    }
    
    /// <remarks/>
    public mspPhase ctrlPhase {
        get {
            return this.ctrlPhaseField;
        }
        set {
            this.ctrlPhaseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ctrlPhaseSpecified {
        get {
            return this.ctrlPhaseFieldSpecified;
        }
        set {
            this.ctrlPhaseFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string wdgType {
        get {
            return this.wdgTypeField;
        }
        set {
            this.wdgTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public regulator[] regulatorList {
        get {
            return this.regulatorListField;
        }
        set {
            this.regulatorListField = value;
        }
    }
    
    /// <remarks/>
    public GPS GPS {
        get {
            return this.gPSField;
        }
        set {
            this.gPSField = value;
        }
    }
}
