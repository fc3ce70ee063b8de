[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class inHomeDisplayMessage : mspObject {
    
    private string inHomeDisplayIDField;
    
    private msgLineList msgLineListField;
    
    private float durationField;
    
    private bool durationFieldSpecified;
    
    private string priorityOrderField;
    
    private bool isAlertField;
    
    private bool isAlertFieldSpecified;
    
    private string alertLevelField;
    
    private string reasonField;
    
    /// <remarks/>
    public string inHomeDisplayID {
        get {
            return this.inHomeDisplayIDField;
        }
        set {
            this.inHomeDisplayIDField = value;
        }
    }
    
    /// <remarks/>
    public msgLineList msgLineList {
        get {
            return this.msgLineListField;
        }
        set {
            this.msgLineListField = value;
        }
    }
    
    /// <remarks/>
    public float duration {
        get {
            return this.durationField;
        }
        set {
            this.durationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool durationSpecified {
        get {
            return this.durationFieldSpecified;
        }
        set {
            this.durationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string priorityOrder {
        get {
            return this.priorityOrderField;
        }
        set {
            this.priorityOrderField = value;
        }
    }
    
    /// <remarks/>
    public bool isAlert {
        get {
            return this.isAlertField;
        }
        set {
            this.isAlertField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isAlertSpecified {
        get {
            return this.isAlertFieldSpecified;
        }
        set {
            this.isAlertFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string alertLevel {
        get {
            return this.alertLevelField;
        }
        set {
            this.alertLevelField = value;
        }
    }
    
    /// <remarks/>
    public string reason {
        get {
            return this.reasonField;
        }
        set {
            this.reasonField = value;
        }
    }
}
