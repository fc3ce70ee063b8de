[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.Serializable()]
public class streetLocation {
    
    private string streetField;
    
    private string crossStreetField;
    
    private string cityField;
    
    private string countyField;
    
    private string stateField;

    public string street {
        get {
            return this.streetField;
        }
        set {
            this.streetField = value;
        }
    }

    public string crossStreet {
        get {
            return this.crossStreetField;
        }
        set {
            this.crossStreetField = value;
        }
    }

    public string city {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }

    public string county {
        get {
            return this.countyField;
        }
        set {
            this.countyField = value;
        }
    }

    public string state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
}
