namespace BelneVo {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DisplayDISTJUMPER : DisplayBase {
        
        private string fromJPField;
        
        private string fromPhaseField;
        
        private string phaseGroupField;
        
        private string phaseTypeField;
        
        private string statusField;
        
        private string toJPField;
        
        private string toPhaseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FromJP {
            get {
                return this.fromJPField;
            }
            set {
                this.fromJPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FromPhase {
            get {
                return this.fromPhaseField;
            }
            set {
                this.fromPhaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhaseGroup {
            get {
                return this.phaseGroupField;
            }
            set {
                this.phaseGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhaseType {
            get {
                return this.phaseTypeField;
            }
            set {
                this.phaseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToJP {
            get {
                return this.toJPField;
            }
            set {
                this.toJPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToPhase {
            get {
                return this.toPhaseField;
            }
            set {
                this.toPhaseField = value;
            }
        }
    }
}
