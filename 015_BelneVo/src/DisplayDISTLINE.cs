namespace BelneVo {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DisplayDISTLINE : DisplayBase {
        
        private string lineUnitFactorField;
        
        private string ratedKVField;
        
        private string tDPhaseField;
        
        private string zWarehouseRefField;
        
        private string baseTemp1Field;
        
        private string baseTemp2Field;
        
        private string configWarehouseRefField;
        
        private string createdTimeField;
        
        private string dateInstalledField;
        
        private string groundingWarehouseRefField;
        
        private string groupNumberField;
        
        private string lengthField;
        
        private string lengthUnitField;
        
        private string maintenancedByField;
        
        private string maintenancedTimeField;
        
        private string maxTempField;
        
        private string minTempField;
        
        private string nextMaintenanceTimeField;
        
        private string ohmPerLengthUnitField;
        
        private string ohmsPerLengthField;
        
        private string ownershipField;
        
        private string phaseSequenceField;
        
        private string rValueField;
        
        private string separationField;
        
        private string toleranceField;
        
        private string transposedField;
        
        private string xValueField;
        
        private string yValueField;
        
        private string zUnitOptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LineUnitFactor {
            get {
                return this.lineUnitFactorField;
            }
            set {
                this.lineUnitFactorField = value;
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
        public string ZWarehouseRef {
            get {
                return this.zWarehouseRefField;
            }
            set {
                this.zWarehouseRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseTemp1 {
            get {
                return this.baseTemp1Field;
            }
            set {
                this.baseTemp1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseTemp2 {
            get {
                return this.baseTemp2Field;
            }
            set {
                this.baseTemp2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfigWarehouseRef {
            get {
                return this.configWarehouseRefField;
            }
            set {
                this.configWarehouseRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreatedTime {
            get {
                return this.createdTimeField;
            }
            set {
                this.createdTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DateInstalled {
            get {
                return this.dateInstalledField;
            }
            set {
                this.dateInstalledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroundingWarehouseRef {
            get {
                return this.groundingWarehouseRefField;
            }
            set {
                this.groundingWarehouseRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupNumber {
            get {
                return this.groupNumberField;
            }
            set {
                this.groupNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LengthUnit {
            get {
                return this.lengthUnitField;
            }
            set {
                this.lengthUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenancedBy {
            get {
                return this.maintenancedByField;
            }
            set {
                this.maintenancedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaintenancedTime {
            get {
                return this.maintenancedTimeField;
            }
            set {
                this.maintenancedTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaxTemp {
            get {
                return this.maxTempField;
            }
            set {
                this.maxTempField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinTemp {
            get {
                return this.minTempField;
            }
            set {
                this.minTempField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextMaintenanceTime {
            get {
                return this.nextMaintenanceTimeField;
            }
            set {
                this.nextMaintenanceTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OhmPerLengthUnit {
            get {
                return this.ohmPerLengthUnitField;
            }
            set {
                this.ohmPerLengthUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OhmsPerLength {
            get {
                return this.ohmsPerLengthField;
            }
            set {
                this.ohmsPerLengthField = value;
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
        public string PhaseSequence {
            get {
                return this.phaseSequenceField;
            }
            set {
                this.phaseSequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RValue {
            get {
                return this.rValueField;
            }
            set {
                this.rValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Separation {
            get {
                return this.separationField;
            }
            set {
                this.separationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tolerance {
            get {
                return this.toleranceField;
            }
            set {
                this.toleranceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Transposed {
            get {
                return this.transposedField;
            }
            set {
                this.transposedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XValue {
            get {
                return this.xValueField;
            }
            set {
                this.xValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string YValue {
            get {
                return this.yValueField;
            }
            set {
                this.yValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ZUnitOption {
            get {
                return this.zUnitOptionField;
            }
            set {
                this.zUnitOptionField = value;
            }
        }
    }
}
