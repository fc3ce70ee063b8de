using System;
using System.Xml;
using System.Xml.Serialization;

namespace CIM18
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class applicationPointList {
        
        private objectRef[] applicationPointField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("applicationPoint")]
        public objectRef[] applicationPoint {
            get {
                return this.applicationPointField;
            }
            set {
                this.applicationPointField = value;
            }
        }
    }
}
