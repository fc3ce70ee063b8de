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
    public class powerFactorManagementEvent : mspObject {
        
        private string switchIDField;
        
        private controlEventType controlEventTypeField;
        
        private bool controlEventTypeFieldSpecified;
        
        private string affectedRelayField;
        
        /// <remarks/>
        public string switchID {
            get {
                return this.switchIDField;
            }
            set {
                this.switchIDField = value;
            }
        }
        
        /// <remarks/>
        public controlEventType controlEventType {
            get {
                return this.controlEventTypeField;
            }
            set {
                this.controlEventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlEventTypeSpecified {
            get {
                return this.controlEventTypeFieldSpecified;
            }
            set {
                this.controlEventTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string affectedRelay {
            get {
                return this.affectedRelayField;
            }
            set {
                this.affectedRelayField = value;
            }
        }
    }
}
