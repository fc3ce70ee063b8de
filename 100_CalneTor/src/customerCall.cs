[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class customerCall : mspObject {
    
    private string custIDField;
    
    private System.DateTime eventTimeField;
    
    private bool eventTimeFieldSpecified;
    
    private string descriptionField;
    
    private string problemCodeField;
    
    private callType callTypeField;
    
    private bool callTypeFieldSpecified;
    
    private string takenByField;
    
    private priorityType callPriorityField;
    
    private bool callPriorityFieldSpecified;
    
    private outageLocation locationField;
    
    private messageList messageListField;
    
    private resolvedLevel resolvedLevelField;
    
    private bool resolvedLevelFieldSpecified;
    
    /// <remarks/>
    public string custID {
        get {
            return this.custIDField;
        }
        set {
            this.custIDField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime eventTime {
        get {
            return this.eventTimeField;
        }
        set {
            this.eventTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool eventTimeSpecified {
        get {
            return this.eventTimeFieldSpecified;
        }
        set {
            this.eventTimeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    /// <remarks/>
    public string problemCode {
        get {
            return this.problemCodeField;
        }
        set {
            this.problemCodeField = value;
        }
    }
    
    /// <remarks/>
    public callType callType {
        get {
            return this.callTypeField;
        }
        set {
            this.callTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callTypeSpecified {
        get {
            return this.callTypeFieldSpecified;
        }
        set {
            this.callTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string takenBy {
        get {
            return this.takenByField;
        }
        set {
            this.takenByField = value;
        }
    }
    
    /// <remarks/>
    public priorityType callPriority {
        get {
            return this.callPriorityField;
        }
        set {
            this.callPriorityField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callPrioritySpecified {
        get {
            return this.callPriorityFieldSpecified;
        }
        set {
            this.callPriorityFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public outageLocation location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }
    
    /// <remarks/>
    public messageList messageList {
        get {
            return this.messageListField;
        }
        set {
            this.messageListField = value;
        }
    }
    
    /// <remarks/>
    public resolvedLevel resolvedLevel {
        get {
            return this.resolvedLevelField;
        }
        set {
            this.resolvedLevelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool resolvedLevelSpecified {
        get {
            return this.resolvedLevelFieldSpecified;
        }
        set {
            this.resolvedLevelFieldSpecified = value;
        }
    }
}
