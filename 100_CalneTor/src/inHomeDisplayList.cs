[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class inHomeDisplayList {
    
    private string[] inHomeDisplayIDField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("inHomeDisplayID")]
    public string[] inHomeDisplayID {
        get {
            return this.inHomeDisplayIDField;
        }
        set {
            this.inHomeDisplayIDField = value;
        }
    }
}
