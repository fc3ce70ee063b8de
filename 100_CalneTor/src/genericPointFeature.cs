using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
public class genericPointFeature : mspPointObject {
    
    private string featureTypeField;
    
    private string featureSubtypeField;
    
    private graphicSymbol graphicSymbolField;
    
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
    
    public graphicSymbol graphicSymbol {
        get {
            return this.graphicSymbolField;
        }
        set {
            this.graphicSymbolField = value;
        }
    }
}
