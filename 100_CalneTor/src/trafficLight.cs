[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
public class trafficLight : mspPointObject {
    
    private string transformerBankIDField;
    
    private streetLocation streetLocationField;
    
    private string ownerField;
    
    private GPS gPSField;

    public string transformerBankID {
        get {
            return this.transformerBankIDField;
        }
        set {
            this.transformerBankIDField = value;
        }
    }

    public streetLocation streetLocation {
        get {
            return this.streetLocationField;
        }
        set {
            this.streetLocationField = value;
        }
    }

    public string owner {
        get {
            return this.ownerField;
        }
        set {
            this.ownerField = value;
        }
    }

    public GPS GPS {
        get {
            return this.gPSField;
        }
        set {
            this.gPSField = value;
        }
    }
}
