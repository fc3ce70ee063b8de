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
    public class meterConnectivity : mspObject {
        
        private string outageRecordIDField;
        
        private System.DateTime eventTimeField;
        
        private bool eventTimeFieldSpecified;
        
        private string servLocField;
        
        private string meterNoField;
        
        private string oldSubstationField;
        
        private string oldFeederField;
        
        private phaseCd oldPhaseField;
        
        private bool oldPhaseFieldSpecified;
        
        private string newSubstationField;
        
        private string newFeederField;
        
        private phaseCd newPhaseField;
        
        private bool newPhaseFieldSpecified;
        
        private string oldSubstationCodeField;
        
        private string oldFeederNoField;
        
        private string newSubstationCodeField;
        
        private string newFeederNoField;
        
             /// <remarks/>
        public string outageRecordID {
            get {
                return this.outageRecordIDField;
            }
            set {
                this.outageRecordIDField = value;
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
        public string servLoc {
            get {
                return this.servLocField;
            }
            set {
                this.servLocField = value;
            }
        }
        
        /// <remarks/>
        public string meterNo {
            get {
                return this.meterNoField;
            }
            set {
                this.meterNoField = value;
            }
        }
        
        /// <remarks/>
        public string oldSubstation {
            get {
                return this.oldSubstationField;
            }
            set {
                this.oldSubstationField = value;
            }
        }
        
        /// <remarks/>
        public string oldFeeder {
            get {
                return this.oldFeederField;
            }
            set {
                this.oldFeederField = value;
            }
        }
        
        /// <remarks/>
        public phaseCd oldPhase {
            get {
                return this.oldPhaseField;
            }
            set {
                this.oldPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oldPhaseSpecified {
            get {
                return this.oldPhaseFieldSpecified;
            }
            set {
                this.oldPhaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string newSubstation {
            get {
                return this.newSubstationField;
            }
            set {
                this.newSubstationField = value;
            }
        }
        
        /// <remarks/>
        public string newFeeder {
            get {
                return this.newFeederField;
            }
            set {
                this.newFeederField = value;
            }
        }
        
        /// <remarks/>
        public phaseCd newPhase {
            get {
                return this.newPhaseField;
            }
            set {
                this.newPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newPhaseSpecified {
            get {
                return this.newPhaseFieldSpecified;
            }
            set {
                this.newPhaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string oldSubstationCode {
            get {
                return this.oldSubstationCodeField;
            }
            set {
                this.oldSubstationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string oldFeederNo {
            get {
                return this.oldFeederNoField;
            }
            set {
                this.oldFeederNoField = value;
            }
        }
        
        /// <remarks/>
        public string newSubstationCode {
            get {
                return this.newSubstationCodeField;
            }
            set {
                this.newSubstationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string newFeederNo {
            get {
                return this.newFeederNoField;
            }
            set {
                this.newFeederNoField = value;
            }
        }
    }
}
