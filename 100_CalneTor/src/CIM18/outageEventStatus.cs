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
    public class outageEventStatus : mspObject {
        
        private outageStatus outageStatusField;
        
        private bool outageStatusFieldSpecified;
        
        private bool crewDispatchedField;
        
        private bool crewDispatchedFieldSpecified;
        
        private bool crewOnSiteField;
        
        private bool crewOnSiteFieldSpecified;
        
        private System.DateTime eTORField;
        
        private bool eTORFieldSpecified;
        
        private bool customerFoundField;
        
        private bool customerFoundFieldSpecified;
        
        /// <remarks/>
        public outageStatus outageStatus {
            get {
                return this.outageStatusField;
            }
            set {
                this.outageStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageStatusSpecified {
            get {
                return this.outageStatusFieldSpecified;
            }
            set {
                this.outageStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool crewDispatched {
            get {
                return this.crewDispatchedField;
            }
            set {
                this.crewDispatchedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crewDispatchedSpecified {
            get {
                return this.crewDispatchedFieldSpecified;
            }
            set {
                this.crewDispatchedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool crewOnSite {
            get {
                return this.crewOnSiteField;
            }
            set {
                this.crewOnSiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crewOnSiteSpecified {
            get {
                return this.crewOnSiteFieldSpecified;
            }
            set {
                this.crewOnSiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ETOR {
            get {
                return this.eTORField;
            }
            set {
                this.eTORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ETORSpecified {
            get {
                return this.eTORFieldSpecified;
            }
            set {
                this.eTORFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool customerFound {
            get {
                return this.customerFoundField;
            }
            set {
                this.customerFoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customerFoundSpecified {
            get {
                return this.customerFoundFieldSpecified;
            }
            set {
                this.customerFoundFieldSpecified = value;
            }
        }
    }
}
