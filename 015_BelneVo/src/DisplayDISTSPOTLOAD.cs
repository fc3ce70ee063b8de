namespace BelneVo {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DisplayDISTSPOTLOAD : DisplayBase {
        
        private string constILoadPercentField;
        
        private string constKVALoadPercentField;
        
        private string constZLoadPercentField;
        
        private string deltaYField;
        
        private string kVarField;
        
        private string kwField;
        
        private string ratedKVField;
        
        private string tDPhaseField;
        
        private string ampField;
        
        private string groundingTypeField;
        
        private string kVAField;
        
        private string loadFactorField;
        
        private string numBanksField;
        
        private string operatingKVField;
        
        private string ownershipField;
        
        private string powerFactorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConstILoadPercent {
            get {
                return this.constILoadPercentField;
            }
            set {
                this.constILoadPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConstKVALoadPercent {
            get {
                return this.constKVALoadPercentField;
            }
            set {
                this.constKVALoadPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConstZLoadPercent {
            get {
                return this.constZLoadPercentField;
            }
            set {
                this.constZLoadPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeltaY {
            get {
                return this.deltaYField;
            }
            set {
                this.deltaYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KVar {
            get {
                return this.kVarField;
            }
            set {
                this.kVarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KW {
            get {
                return this.kwField;
            }
            set {
                this.kwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RatedKV {
            get {
                return this.ratedKVField;
            }
            set {
                this.ratedKVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TDPhase {
            get {
                return this.tDPhaseField;
            }
            set {
                this.tDPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Amp {
            get {
                return this.ampField;
            }
            set {
                this.ampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroundingType {
            get {
                return this.groundingTypeField;
            }
            set {
                this.groundingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KVA {
            get {
                return this.kVAField;
            }
            set {
                this.kVAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LoadFactor {
            get {
                return this.loadFactorField;
            }
            set {
                this.loadFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumBanks {
            get {
                return this.numBanksField;
            }
            set {
                this.numBanksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingKV {
            get {
                return this.operatingKVField;
            }
            set {
                this.operatingKVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ownership {
            get {
                return this.ownershipField;
            }
            set {
                this.ownershipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PowerFactor {
            get {
                return this.powerFactorField;
            }
            set {
                this.powerFactorField = value;
            }
        }
    }
}
