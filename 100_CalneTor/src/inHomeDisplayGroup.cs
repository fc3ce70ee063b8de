[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class inHomeDisplayGroup : mspObject {
    
    private string groupNameField;
    
    private inHomeDisplayList inHomeDisplayListField;
    
    /// <remarks/>
    public string groupName {
        get {
            return this.groupNameField;
        }
        set {
            this.groupNameField = value;
        }
    }
    
    /// <remarks/>
    public inHomeDisplayList inHomeDisplayList {
        get {
            return this.inHomeDisplayListField;
        }
        set {
            this.inHomeDisplayListField = value;
        }
    }
}
