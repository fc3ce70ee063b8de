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
    public class loadManagementEvent : mspObject {
        
        private string substationNameField;
        
        private string feederNameField;
        
        private string feederNumberField;
        
        private long groupNameField;
        
        private bool groupNameFieldSpecified;
        
        private controlEventType controlEventTypeField;
        
        private bool controlEventTypeFieldSpecified;
        
        private float applicationRateField;
        
        private bool applicationRateFieldSpecified;
        
        private float durationField;
        
        private bool durationFieldSpecified;
        
        private float cycleTimeField;
        
        private bool cycleTimeFieldSpecified;
        
        private System.Object itemField;
        
        private string pointIDField;
        
        private float targetField;
        
        private bool targetFieldSpecified;
        
        private uom uomField;
        
        private bool uomFieldSpecified;
        
        private strategy strategyField;
        
        private System.DateTime scheduleDateTimeField;
        
        private bool scheduleDateTimeFieldSpecified;
        
        /// <remarks/>
        public string substationName {
            get {
                return this.substationNameField;
            }
            set {
                this.substationNameField = value;
            }
        }
        
        /// <remarks/>
        public string feederName {
            get {
                return this.feederNameField;
            }
            set {
                this.feederNameField = value;
            }
        }
        
        /// <remarks/>
        public string feederNumber {
            get {
                return this.feederNumberField;
            }
            set {
                this.feederNumberField = value;
            }
        }
        
        /// <remarks/>
        public long groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupNameSpecified {
            get {
                return this.groupNameFieldSpecified;
            }
            set {
                this.groupNameFieldSpecified = value;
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
        public float applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified {
            get {
                return this.durationFieldSpecified;
            }
            set {
                this.durationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float cycleTime {
            get {
                return this.cycleTimeField;
            }
            set {
                this.cycleTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cycleTimeSpecified {
            get {
                return this.cycleTimeFieldSpecified;
            }
            set {
                this.cycleTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("controlLoad", typeof(float))]
        [System.Xml.Serialization.XmlElementAttribute("dutyCycle", typeof(long))]
        public System.Object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public string pointID {
            get {
                return this.pointIDField;
            }
            set {
                this.pointIDField = value;
            }
        }
        
        /// <remarks/>
        public float target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetSpecified {
            get {
                return this.targetFieldSpecified;
            }
            set {
                this.targetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uom uom {
            get {
                return this.uomField;
            }
            set {
                this.uomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uomSpecified {
            get {
                return this.uomFieldSpecified;
            }
            set {
                this.uomFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public strategy strategy {
            get {
                return this.strategyField;
            }
            set {
                this.strategyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scheduleDateTime {
            get {
                return this.scheduleDateTimeField;
            }
            set {
                this.scheduleDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduleDateTimeSpecified {
            get {
                return this.scheduleDateTimeFieldSpecified;
            }
            set {
                this.scheduleDateTimeFieldSpecified = value;
            }
        }
    }
}
