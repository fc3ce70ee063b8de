using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class TOUReadings {
    
    private TOUReading[] tOUReadingField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("TOUReading")]
    public TOUReading[] TOUReading {
        get {
            return this.tOUReadingField;
        }
        set {
            this.tOUReadingField = value;
        }
    }
}
