using System.Xml.Serialization;
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspSwitchingBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(generator))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(fakeNodeSection))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspElectricPoint))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspBankObject))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(switchDeviceBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(overcurrentDeviceBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(transformerBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(regulatorBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(capacitorBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(substation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspMotorGenerator))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(motor))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(station))]
[System.Xml.Serialization.XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
public abstract partial class mspConnectivityPoint : mspPointObject {
    private graphicSymbol[] graphicSymbolField;
    private genericAnnotationFeature[] annotationListField;
    private object[] itemsField;
    private ItemsChoiceType[] itemsElementNameField;
    [System.Xml.Serialization.XmlElementAttribute("graphicSymbol")]
    public graphicSymbol[] graphicSymbol {
        get {
            return this.graphicSymbolField;
        }
        set {
            this.graphicSymbolField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("annotationList")]
    public genericAnnotationFeature[] annotationList {
        get {
            return this.annotationListField;
        }
        set {
            this.annotationListField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute("fromNodeID", typeof(nodeIdentifier))]
    [System.Xml.Serialization.XmlElementAttribute("parentSectionID", typeof(objectRef))]
    [System.Xml.Serialization.XmlElementAttribute("sectionID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("toNodeID", typeof(nodeIdentifier))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
}
