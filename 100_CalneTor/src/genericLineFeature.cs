using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Diagnostics;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class genericLineFeature : mspLineObject {

    private string featureTypeField;

    private string featureSubtypeField;

    public string featureType {
        get {
            return this.featureTypeField;
        }
        set {
            this.featureTypeField = value;
        }
    }

    public string featureSubtype {
        get {
            return this.featureSubtypeField;
        }
        set {
            this.featureSubtypeField = value;
        }
    }
}
