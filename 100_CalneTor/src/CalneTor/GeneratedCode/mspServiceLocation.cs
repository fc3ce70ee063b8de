namespace CalneTor.GeneratedCode {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class electricServiceLocation : mspServiceLocation {
        
        private object[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        
        private powerStatus outageStatusField;
        
        private bool outageStatusFieldSpecified;
        
        private string specialNeedsField;
        
        private string loadMgmtField;
        
        private bool isCogenerationSiteField;
        
        private bool isCogenerationSiteFieldSpecified;
        
        private phaseCd phaseCodeField;
        
        private bool phaseCodeFieldSpecified;

        private mspLoadGroup loadField;
        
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
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public powerStatus outageStatus {
            get {
                return this.outageStatusField;
            }
            set {
                this.outageStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageStatusSpecified {
            get {
                return this.outageStatusFieldSpecified;
            }
            set {
                this.outageStatusFieldSpecified = value;
            }
        }
        
        public string specialNeeds {
            get {
                return this.specialNeedsField;
            }
            set {
                this.specialNeedsField = value;
            }
        }
        
        public string loadMgmt {
            get {
                return this.loadMgmtField;
            }
            set {
                this.loadMgmtField = value;
            }
        }
        
        public bool isCogenerationSite {
            get {
                return this.isCogenerationSiteField;
            }
            set {
                this.isCogenerationSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCogenerationSiteSpecified {
            get {
                return this.isCogenerationSiteFieldSpecified;
            }
            set {
                this.isCogenerationSiteFieldSpecified = value;
            }
        }
        
        public phaseCd phaseCode {
            get {
                return this.phaseCodeField;
            }
            set {
                this.phaseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCodeSpecified {
            get {
                return this.phaseCodeFieldSpecified;
            }
            set {
                this.phaseCodeFieldSpecified = value;
            }
        }
        
        public mspLoadGroup load {
            get {
                return this.loadField;
            }
            set {
                this.loadField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class waterServiceLocations {
        
        private waterServiceLocation[] waterServiceLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute("waterServiceLocation")]
        public waterServiceLocation[] waterServiceLocation {
            get {
                return this.waterServiceLocationField;
            }
            set {
                this.waterServiceLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class waterServiceLocation : mspServiceLocation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class gasServiceLocations {
        
        private gasServiceLocation[] gasServiceLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute("gasServiceLocation")]
        public gasServiceLocation[] gasServiceLocation {
            get {
                return this.gasServiceLocationField;
            }
            set {
                this.gasServiceLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class gasServiceLocation : mspServiceLocation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class propaneServiceLocations {
        
        private propaneServiceLocation[] propaneServiceLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute("propaneServiceLocation")]
        public propaneServiceLocation[] propaneServiceLocation {
            get {
                return this.propaneServiceLocationField;
            }
            set {
                this.propaneServiceLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class propaneServiceLocation : mspServiceLocation {
    }
}
