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
    public class materialManagementAssembly : mspObject {
        
        private string unitCodeField;
        
        private string unDescrField;
        
        private float unMatCostField;
        
        private bool unMatCostFieldSpecified;
        
        private unType unTypeField;
        
        private bool unTypeFieldSpecified;
        
        private CPR[] cPRListField;
        
        private materialComponent[] materialComponentListField;
        
        private laborComponent[] laborComponentListField;
        
        /// <remarks/>
        public string unitCode {
            get {
                return this.unitCodeField;
            }
            set {
                this.unitCodeField = value;
            }
        }
        
        /// <remarks/>
        public string unDescr {
            get {
                return this.unDescrField;
            }
            set {
                this.unDescrField = value;
            }
        }
        
        /// <remarks/>
        public float unMatCost {
            get {
                return this.unMatCostField;
            }
            set {
                this.unMatCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unMatCostSpecified {
            get {
                return this.unMatCostFieldSpecified;
            }
            set {
                this.unMatCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public unType unType {
            get {
                return this.unTypeField;
            }
            set {
                this.unTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unTypeSpecified {
            get {
                return this.unTypeFieldSpecified;
            }
            set {
                this.unTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CPR[] CPRList {
            get {
                return this.cPRListField;
            }
            set {
                this.cPRListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public materialComponent[] materialComponentList {
            get {
                return this.materialComponentListField;
            }
            set {
                this.materialComponentListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public laborComponent[] laborComponentList {
            get {
                return this.laborComponentListField;
            }
            set {
                this.laborComponentListField = value;
            }
        }
    }
}
