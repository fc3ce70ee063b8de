using System.Xml.Serialization;
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public partial class station : mspConnectivityPoint {
    
    private string substationCodeField;

    private string feederField;

    private phaseCd phaseCdField;

    private bool phaseCdFieldSpecified;

    private poleUse poleUseField;

    private bool poleUseFieldSpecified;

    private backSpan[] backSpanListField;

    private string constTypField;

    private staStatus staStatusField;

    private bool staStatusFieldSpecified;

    private constGrade constGradeField;

    private bool constGradeFieldSpecified;

    private float angleField;

    private bool angleFieldSpecified;

    private bool isTapField;

    private bool isTapFieldSpecified;

    private long terrainField;

    private bool terrainFieldSpecified;

    private gpsLocation gpsLocationField;

    private assemblyList assemblyListField;

    private CPR[] cPRListField;

    private physicalObjectList objectListField;

    private pickList pickListField;
    
    public string substationCode {
        get {
            return this.substationCodeField;
        }
        set {
            this.substationCodeField = value;
        }
    }
    
    public string feeder {
        get {
            return this.feederField;
        }
        set {
            this.feederField = value;
        }
    }
    
    public phaseCd phaseCd {
        get {
            return this.phaseCdField;
        }
        set {
            this.phaseCdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool phaseCdSpecified {
        get {
            return this.phaseCdFieldSpecified;
        }
        set {
            this.phaseCdFieldSpecified = value;
        }
    }
    
    public poleUse poleUse {
        get {
            return this.poleUseField;
        }
        set {
            this.poleUseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool poleUseSpecified {
        get {
            return this.poleUseFieldSpecified;
        }
        set {
            this.poleUseFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public backSpan[] backSpanList {
        get {
            return this.backSpanListField;
        }
        set {
            this.backSpanListField = value;
        }
    }
    
    public string constTyp {
        get {
            return this.constTypField;
        }
        set {
            this.constTypField = value;
        }
    }
    
    public staStatus staStatus {
        get {
            return this.staStatusField;
        }
        set {
            this.staStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool staStatusSpecified {
        get {
            return this.staStatusFieldSpecified;
        }
        set {
            this.staStatusFieldSpecified = value;
        }
    }
    
    public constGrade constGrade {
        get {
            return this.constGradeField;
        }
        set {
            this.constGradeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool constGradeSpecified {
        get {
            return this.constGradeFieldSpecified;
        }
        set {
            this.constGradeFieldSpecified = value;
        }
    }
    
    public float angle {
        get {
            return this.angleField;
        }
        set {
            this.angleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool angleSpecified {
        get {
            return this.angleFieldSpecified;
        }
        set {
            this.angleFieldSpecified = value;
        }
    }
    
    public bool isTap {
        get {
            return this.isTapField;
        }
        set {
            this.isTapField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isTapSpecified {
        get {
            return this.isTapFieldSpecified;
        }
        set {
            this.isTapFieldSpecified = value;
        }
    }
    
    public long terrain {
        get {
            return this.terrainField;
        }
        set {
            this.terrainField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool terrainSpecified {
        get {
            return this.terrainFieldSpecified;
        }
        set {
            this.terrainFieldSpecified = value;
        }
    }
    
    public gpsLocation gpsLocation {
        get {
            return this.gpsLocationField;
        }
        set {
            this.gpsLocationField = value;
        }
    }
    
    public assemblyList assemblyList {
        get {
            return this.assemblyListField;
        }
        set {
            this.assemblyListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public CPR[] CPRList {
        get {
            return this.cPRListField;
        }
        set {
            this.cPRListField = value;
        }
    }
    
    public physicalObjectList objectList {
        get {
            return this.objectListField;
        }
        set {
            this.objectListField = value;
        }
    }
    
    public pickList pickList {
        get {
            return this.pickListField;
        }
        set {
            this.pickListField = value;
        }
    }
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public partial class backSpan {
    
    private float lengthField;

    private bool lengthFieldSpecified;

    private lengthUnit lengthUnitField;

    private bool lengthUnitFieldSpecified;

    private string stationIDField;

    private unitActn unitActionField;

    private bool unitActionFieldSpecified;
    
    public float length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lengthSpecified {
        get {
            return this.lengthFieldSpecified;
        }
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    public lengthUnit lengthUnit {
        get {
            return this.lengthUnitField;
        }
        set {
            this.lengthUnitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lengthUnitSpecified {
        get {
            return this.lengthUnitFieldSpecified;
        }
        set {
            this.lengthUnitFieldSpecified = value;
        }
    }
    
    public string stationID {
        get {
            return this.stationIDField;
        }
        set {
            this.stationIDField = value;
        }
    }
    
    public unitActn unitAction {
        get {
            return this.unitActionField;
        }
        set {
            this.unitActionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unitActionSpecified {
        get {
            return this.unitActionFieldSpecified;
        }
        set {
            this.unitActionFieldSpecified = value;
        }
    }
}
