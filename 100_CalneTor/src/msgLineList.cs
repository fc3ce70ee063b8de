[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class msgLineList {
    
    private msgLine[] msgLineField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("msgLine")]
    public msgLine[] msgLine {
        get {
            return this.msgLineField;
        }
        set {
            this.msgLineField = value;
        }
    }
}
