using System;
using System.ComponentModel;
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
    public class outageEvent : mspObject {
        
        private string areaField;
        
        private string problemLocationField;
        
        private string deviceIDField;
        
        private string deviceTypeField;
        
        private string substationCodeField;
        
        private string feederField;
        
        private string actualFaultField;
        
        private string faultTypeField;
        
        private string outageDescriptionField;
        
        private outageStatus outageStatusField;
        
        private bool outageStatusFieldSpecified;
        
        private long priorityField;
        
        private bool priorityFieldSpecified;
        
        private System.DateTime startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private System.DateTime outageDefinedField;
        
        private bool outageDefinedFieldSpecified;
        
        private System.DateTime firstDispatchField;
        
        private bool firstDispatchFieldSpecified;
        
        private System.DateTime firstETAField;
        
        private bool firstETAFieldSpecified;
        
        private System.DateTime firstArrivalField;
        
        private bool firstArrivalFieldSpecified;
        
        private System.DateTime eTORField;
        
        private bool eTORFieldSpecified;
        
        private System.DateTime completedField;
        
        private bool completedFieldSpecified;
        
        private message messageField;
        
        private string[] crewsDispatchedField;
        
        private bool isPlannedField;
        
        private bool isPlannedFieldSpecified;
        
        private phaseCd outagedPhaseField;
        
        private bool outagedPhaseFieldSpecified;
        
        /// <remarks/>
        public string area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        /// <remarks/>
        public string problemLocation {
            get {
                return this.problemLocationField;
            }
            set {
                this.problemLocationField = value;
            }
        }
        
        /// <remarks/>
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        /// <remarks/>
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string substationCode {
            get {
                return this.substationCodeField;
            }
            set {
                this.substationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string feeder {
            get {
                return this.feederField;
            }
            set {
                this.feederField = value;
            }
        }
        
        /// <remarks/>
        public string actualFault {
            get {
                return this.actualFaultField;
            }
            set {
                this.actualFaultField = value;
            }
        }
        
        /// <remarks/>
        public string faultType {
            get {
                return this.faultTypeField;
            }
            set {
                this.faultTypeField = value;
            }
        }
        
        /// <remarks/>
        public string outageDescription {
            get {
                return this.outageDescriptionField;
            }
            set {
                this.outageDescriptionField = value;
            }
        }
        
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
        public long priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime outageDefined {
            get {
                return this.outageDefinedField;
            }
            set {
                this.outageDefinedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageDefinedSpecified {
            get {
                return this.outageDefinedFieldSpecified;
            }
            set {
                this.outageDefinedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime firstDispatch {
            get {
                return this.firstDispatchField;
            }
            set {
                this.firstDispatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstDispatchSpecified {
            get {
                return this.firstDispatchFieldSpecified;
            }
            set {
                this.firstDispatchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime firstETA {
            get {
                return this.firstETAField;
            }
            set {
                this.firstETAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstETASpecified {
            get {
                return this.firstETAFieldSpecified;
            }
            set {
                this.firstETAFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime firstArrival {
            get {
                return this.firstArrivalField;
            }
            set {
                this.firstArrivalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstArrivalSpecified {
            get {
                return this.firstArrivalFieldSpecified;
            }
            set {
                this.firstArrivalFieldSpecified = value;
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
        public System.DateTime completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedSpecified {
            get {
                return this.completedFieldSpecified;
            }
            set {
                this.completedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public message message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("crewID", IsNullable=false)]
        public string[] crewsDispatched {
            get {
                return this.crewsDispatchedField;
            }
            set {
                this.crewsDispatchedField = value;
            }
        }
        
        /// <remarks/>
        public bool isPlanned {
            get {
                return this.isPlannedField;
            }
            set {
                this.isPlannedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPlannedSpecified {
            get {
                return this.isPlannedFieldSpecified;
            }
            set {
                this.isPlannedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public phaseCd outagedPhase {
            get {
                return this.outagedPhaseField;
            }
            set {
                this.outagedPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outagedPhaseSpecified {
            get {
                return this.outagedPhaseFieldSpecified;
            }
            set {
                this.outagedPhaseFieldSpecified = value;
            }
        }
    }
}
