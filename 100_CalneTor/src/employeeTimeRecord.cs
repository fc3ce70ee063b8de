[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class employeeTimeRecord : mspObject {
    
    private string employeeIDField;
    
    private string employeeNameField;
    
    private string hoursWorkedField;
    
    /// <remarks/>
    public string employeeID {
        get {
            return this.employeeIDField;
        }
        set {
            this.employeeIDField = value;
        }
    }
    
    /// <remarks/>
    public string employeeName {
        get {
            return this.employeeNameField;
        }
        set {
            this.employeeNameField = value;
        }
    }
    
    /// <remarks/>
    public string hoursWorked {
        get {
            return this.hoursWorkedField;
        }
        set {
            this.hoursWorkedField = value;
        }
    }
}
