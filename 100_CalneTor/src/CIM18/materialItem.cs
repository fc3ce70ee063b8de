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
    public class materialItem : mspObject {
        
        private string stockNumberField;
        
        private string stockDescrField;
        
        private string itemField;
        
        private float avgCostField;
        
        private bool avgCostFieldSpecified;
        
        private float newCostField;
        
        private bool newCostFieldSpecified;
        
        private float laborFactorField;
        
        private bool laborFactorFieldSpecified;
        
        private string materialTypeField;
        
        private materialUnits materialUnitsField;
        
        private bool materialUnitsFieldSpecified;
        
        private warehouseLocation[] warehouseLocationListField;
        
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        private string materialClassField;
        
        /// <remarks/>
        public string stockNumber {
            get {
                return this.stockNumberField;
            }
            set {
                this.stockNumberField = value;
            }
        }
        
        /// <remarks/>
        public string stockDescr {
            get {
                return this.stockDescrField;
            }
            set {
                this.stockDescrField = value;
            }
        }
        
        /// <remarks/>
        public string item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public float avgCost {
            get {
                return this.avgCostField;
            }
            set {
                this.avgCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avgCostSpecified {
            get {
                return this.avgCostFieldSpecified;
            }
            set {
                this.avgCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float newCost {
            get {
                return this.newCostField;
            }
            set {
                this.newCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newCostSpecified {
            get {
                return this.newCostFieldSpecified;
            }
            set {
                this.newCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float laborFactor {
            get {
                return this.laborFactorField;
            }
            set {
                this.laborFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool laborFactorSpecified {
            get {
                return this.laborFactorFieldSpecified;
            }
            set {
                this.laborFactorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string materialType {
            get {
                return this.materialTypeField;
            }
            set {
                this.materialTypeField = value;
            }
        }
        
        /// <remarks/>
        public materialUnits materialUnits {
            get {
                return this.materialUnitsField;
            }
            set {
                this.materialUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool materialUnitsSpecified {
            get {
                return this.materialUnitsFieldSpecified;
            }
            set {
                this.materialUnitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public warehouseLocation[] warehouseLocationList {
            get {
                return this.warehouseLocationListField;
            }
            set {
                this.warehouseLocationListField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime effectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string materialClass {
            get {
                return this.materialClassField;
            }
            set {
                this.materialClassField = value;
            }
        }
    }
}
