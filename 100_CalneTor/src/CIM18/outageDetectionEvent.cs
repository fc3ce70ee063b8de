using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CIM18
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class outageDetectionEvent : mspObject {
        
        private phaseCd phaseCdField;
        
        private bool phaseCdFieldSpecified;
        
        private System.DateTime eventTimeField;
        
        private bool eventTimeFieldSpecified;
        
        private outageEventType outageEventTypeField;
        
        private bool outageEventTypeFieldSpecified;
        
        private string outageDetectDeviceIDField;
        
        private outageDetectDeviceType outageDetectDeviceTypeField;
        
        private bool outageDetectDeviceTypeFieldSpecified;
        
        private outageLocation outageLocationField;
        
        private messageList messageListField;
        
        private outageCustomer outageCustomerField;
        
        private priorityType priorityField;
        
        private string percentConfidentField;
        
        private string problemCodeField;
        
        private resolvedLevel resolvedLevelField;

        private bool resolvedLevelFieldSpecified;
        
        public outageDetectionEvent() {
            priorityField = priorityType.Normal;
        }
        
        /// <remarks/>
        public phaseCd phaseCd {
            get {
                return this.phaseCdField;
            }
            set {
                this.phaseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCdSpecified {
            get {
                return this.phaseCdFieldSpecified;
            }
            set {
                this.phaseCdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime eventTime {
            get {
                return this.eventTimeField;
            }
            set {
                this.eventTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventTimeSpecified {
            get {
                return this.eventTimeFieldSpecified;
            }
            set {
                this.eventTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public outageEventType outageEventType {
            get {
                return this.outageEventTypeField;
            }
            set {
                this.outageEventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageEventTypeSpecified {
            get {
                return this.outageEventTypeFieldSpecified;
            }
            set {
                this.outageEventTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string outageDetectDeviceID {
            get {
                return this.outageDetectDeviceIDField;
            }
            set {
                this.outageDetectDeviceIDField = value;
            }
        }
        
        /// <remarks/>
        public outageDetectDeviceType outageDetectDeviceType {
            get {
                return this.outageDetectDeviceTypeField;
            }
            set {
                this.outageDetectDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageDetectDeviceTypeSpecified {
            get {
                return this.outageDetectDeviceTypeFieldSpecified;
            }
            set {
                this.outageDetectDeviceTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public outageLocation outageLocation {
            get {
                return this.outageLocationField;
            }
            set {
                this.outageLocationField = value;
            }
        }
        
        /// <remarks/>
        public messageList messageList {
            get {
                return this.messageListField;
            }
            set {
                this.messageListField = value;
            }
        }
        
        /// <remarks/>
        public outageCustomer outageCustomer {
            get {
                return this.outageCustomerField;
            }
            set {
                this.outageCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(priorityType.Normal)]
        public priorityType priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string percentConfident {
            get {
                return this.percentConfidentField;
            }
            set {
                this.percentConfidentField = value;
            }
        }
        
        /// <remarks/>
        public string problemCode {
            get {
                return this.problemCodeField;
            }
            set {
                this.problemCodeField = value;
            }
        }
        
        /// <remarks/>
        public resolvedLevel resolvedLevel {
            get {
                return this.resolvedLevelField;
            }
            set {
                this.resolvedLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolvedLevelSpecified {
            get {
                return this.resolvedLevelFieldSpecified;
            }
            set {
                this.resolvedLevelFieldSpecified = value;
            }
        }
    }

}
