namespace CalneTor.GeneratedCode {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public class spatialFeatureGroup : mspPointObject {
        
        private capacitorBank[] capacitorBankField;
        
        private loadManagementDevice[] loadManagementDeviceField;
        
        private measurementDevice[] measurementDeviceField;
        
        private meter[] meterField;
        
        private outageDetectionDevice[] outageDetectionDeviceField;
        
        private overcurrentDeviceBank[] overcurrentDeviceBankField;
        
        private pole[] poleField;
        
        private powerSystemDevice[] powerSystemDeviceField;
        
        private regulatorBank[] regulatorBankField;
        
        private riser[] riserField;
        
        private serviceLocation[] serviceLocationField;
        
        private streetLight[] streetLightField;
        
        private substation[] substationField;
        
        private primaryCabinet[] primaryCabnetField;
        
        private switchDeviceBank[] switchDeviceBankField;
        
        private transformerBank[] transformerBankField;
        
        private ohPrimaryLine[] ohPrimaryLineField;
        
        private ohSecondaryLine[] ohSecondaryLineField;
        
        private ugPrimaryLine[] ugPrimaryLineField;
        
        private ugSecondaryLine[] ugSecondaryLineField;
        
        private secondaryJunctionBox[] secondaryJunctionBoxField;
        
        private parcel[] parcelField;
        
        private premise[] premiseField;
        
        [System.Xml.Serialization.XmlElementAttribute("capacitorBank")]
        public capacitorBank[] capacitorBank {
            get {
                return this.capacitorBankField;
            }
            set {
                this.capacitorBankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("loadManagementDevice")]
        public loadManagementDevice[] loadManagementDevice {
            get {
                return this.loadManagementDeviceField;
            }
            set {
                this.loadManagementDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("measurementDevice")]
        public measurementDevice[] measurementDevice {
            get {
                return this.measurementDeviceField;
            }
            set {
                this.measurementDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("meter")]
        public meter[] meter {
            get {
                return this.meterField;
            }
            set {
                this.meterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("outageDetectionDevice")]
        public outageDetectionDevice[] outageDetectionDevice {
            get {
                return this.outageDetectionDeviceField;
            }
            set {
                this.outageDetectionDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("overcurrentDeviceBank")]
        public overcurrentDeviceBank[] overcurrentDeviceBank {
            get {
                return this.overcurrentDeviceBankField;
            }
            set {
                this.overcurrentDeviceBankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pole")]
        public pole[] pole {
            get {
                return this.poleField;
            }
            set {
                this.poleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("powerSystemDevice")]
        public powerSystemDevice[] powerSystemDevice {
            get {
                return this.powerSystemDeviceField;
            }
            set {
                this.powerSystemDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("regulatorBank")]
        public regulatorBank[] regulatorBank {
            get {
                return this.regulatorBankField;
            }
            set {
                this.regulatorBankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("riser")]
        public riser[] riser {
            get {
                return this.riserField;
            }
            set {
                this.riserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("serviceLocation")]
        public serviceLocation[] serviceLocation {
            get {
                return this.serviceLocationField;
            }
            set {
                this.serviceLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("streetLight")]
        public streetLight[] streetLight {
            get {
                return this.streetLightField;
            }
            set {
                this.streetLightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("substation")]
        public substation[] substation {
            get {
                return this.substationField;
            }
            set {
                this.substationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("primaryCabnet")]
        public primaryCabinet[] primaryCabnet {
            get {
                return this.primaryCabnetField;
            }
            set {
                this.primaryCabnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("switchDeviceBank")]
        public switchDeviceBank[] switchDeviceBank {
            get {
                return this.switchDeviceBankField;
            }
            set {
                this.switchDeviceBankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("transformerBank")]
        public transformerBank[] transformerBank {
            get {
                return this.transformerBankField;
            }
            set {
                this.transformerBankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ohPrimaryLine")]
        public ohPrimaryLine[] ohPrimaryLine {
            get {
                return this.ohPrimaryLineField;
            }
            set {
                this.ohPrimaryLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ohSecondaryLine")]
        public ohSecondaryLine[] ohSecondaryLine {
            get {
                return this.ohSecondaryLineField;
            }
            set {
                this.ohSecondaryLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ugPrimaryLine")]
        public ugPrimaryLine[] ugPrimaryLine {
            get {
                return this.ugPrimaryLineField;
            }
            set {
                this.ugPrimaryLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ugSecondaryLine")]
        public ugSecondaryLine[] ugSecondaryLine {
            get {
                return this.ugSecondaryLineField;
            }
            set {
                this.ugSecondaryLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("secondaryJunctionBox")]
        public secondaryJunctionBox[] secondaryJunctionBox {
            get {
                return this.secondaryJunctionBoxField;
            }
            set {
                this.secondaryJunctionBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parcel")]
        public parcel[] parcel {
            get {
                return this.parcelField;
            }
            set {
                this.parcelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("premise")]
        public premise[] premise {
            get {
                return this.premiseField;
            }
            set {
                this.premiseField = value;
            }
        }
    }
}
