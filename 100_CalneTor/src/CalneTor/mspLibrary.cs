namespace CalneTor
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("switch", Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(breaker))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(elbow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fuse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(jumper))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspOverCurrentDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(recloser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectionalizer))]
    public partial class mspSwitchingDevice : mspObject
    {
        
        private string eaEquipmentField;
        
        private string facilityIDField;
        
        private string phaseField;

        private bool phaseFieldSpecified;

        private position positionField;

        private bool positionFieldSpecified;

        private float ratedVoltField;

        private bool ratedVoltFieldSpecified;

        private float operVoltField;

        private bool operVoltFieldSpecified;

        private float maxContAmpField;

        private bool maxContAmpFieldSpecified;
        
        private string manufacturerField;

        private mounting mountingField;

        private bool mountingFieldSpecified;
        
        /// <remarks/>
        public string eaEquipment {
            get {
                return this.eaEquipmentField;
            }
            set {
                this.eaEquipmentField = value;
            }
        }
        
        /// <remarks/>
        public string facilityID {
            get {
                return this.facilityIDField;
            }
            set {
                this.facilityIDField = value;
            }
        }
        
        /// <remarks/>
        public string phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
                this.phaseFieldSpecified = value != null;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseSpecified {
            get {
                return this.phaseFieldSpecified;
            }
            set {
                this.phaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public position position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool positionSpecified {
            get {
                return this.positionFieldSpecified;
            }
            set {
                this.positionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float ratedVolt {
            get {
                return this.ratedVoltField;
            }
            set {
                this.ratedVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ratedVoltSpecified {
            get {
                return this.ratedVoltFieldSpecified;
            }
            set {
                this.ratedVoltFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float operVolt {
            get {
                return this.operVoltField;
            }
            set {
                this.operVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operVoltSpecified {
            get {
                return this.operVoltFieldSpecified;
            }
            set {
                this.operVoltFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float maxContAmp {
            get {
                return this.maxContAmpField;
            }
            set {
                this.maxContAmpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxContAmpSpecified {
            get {
                return this.maxContAmpFieldSpecified;
            }
            set {
                this.maxContAmpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public mounting mounting {
            get {
                return this.mountingField;
            }
            set {
                this.mountingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mountingSpecified {
            get {
                return this.mountingFieldSpecified;
            }
            set {
                this.mountingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(breaker))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fuse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(recloser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectionalizer))]
    public abstract partial class mspOverCurrentDevice : mspSwitchingDevice
    {
        
        private bool bypassExistsField;

        private bool bypassExistsFieldSpecified;

        private System.DateTime lastServiceField;

        private bool lastServiceFieldSpecified;
        
        /// <remarks/>
        public bool bypassExists {
            get {
                return this.bypassExistsField;
            }
            set {
                this.bypassExistsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bypassExistsSpecified {
            get {
                return this.bypassExistsFieldSpecified;
            }
            set {
                this.bypassExistsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastService {
            get {
                return this.lastServiceField;
            }
            set {
                this.lastServiceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastServiceSpecified {
            get {
                return this.lastServiceFieldSpecified;
            }
            set {
                this.lastServiceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class breaker : mspOverCurrentDevice
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class fuse : mspOverCurrentDevice {
        
        private float linkRtgField;

        private bool linkRtgFieldSpecified;
        
        /// <remarks/>
        public float linkRtg {
            get {
                return this.linkRtgField;
            }
            set {
                this.linkRtgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool linkRtgSpecified {
            get {
                return this.linkRtgFieldSpecified;
            }
            set {
                this.linkRtgFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class recloser : mspOverCurrentDevice {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class sectionalizer : mspOverCurrentDevice {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class outageDetectionDevice : mspPointObject
    {
        
        private string serialNumberField;

        private outageDetectDeviceType outageDetectDeviceTypeField;

        private bool outageDetectDeviceTypeFieldSpecified;
        
        private string manufacturerField;

        private long phasesField;

        private bool phasesFieldSpecified;

        private phaseCd phaseCdField;

        private bool phaseCdFieldSpecified;
        
        private string meterNoField;

        private outageDetectDeviceStatus outageDetectDeviceStatusField;

        private bool outageDetectDeviceStatusFieldSpecified;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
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
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public long phases {
            get {
                return this.phasesField;
            }
            set {
                this.phasesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesSpecified {
            get {
                return this.phasesFieldSpecified;
            }
            set {
                this.phasesFieldSpecified = value;
            }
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
        public string meterNo {
            get {
                return this.meterNoField;
            }
            set {
                this.meterNoField = value;
            }
        }
        
        /// <remarks/>
        public outageDetectDeviceStatus outageDetectDeviceStatus {
            get {
                return this.outageDetectDeviceStatusField;
            }
            set {
                this.outageDetectDeviceStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outageDetectDeviceStatusSpecified {
            get {
                return this.outageDetectDeviceStatusFieldSpecified;
            }
            set {
                this.outageDetectDeviceStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class pole : mspPointObject
    {
        
        private long poleHeightField;

        private bool poleHeightFieldSpecified;

        private poleClass poleClassField;

        private bool poleClassFieldSpecified;

        private poleType poleTypeField;

        private bool poleTypeFieldSpecified;
        
        private string poleNumberField;
        
        private string manufacturerField;

        private System.DateTime mfgDateField;

        private bool mfgDateFieldSpecified;
        
        private string ownerField;

        private treatment treatmentField;

        private bool treatmentFieldSpecified;

        private System.DateTime inspDateField;

        private bool inspDateFieldSpecified;

        private poleUseCode poleUseField;

        private bool poleUseFieldSpecified;
        
        private jointUse[] jointUseListField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public long poleHeight {
            get {
                return this.poleHeightField;
            }
            set {
                this.poleHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poleHeightSpecified {
            get {
                return this.poleHeightFieldSpecified;
            }
            set {
                this.poleHeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public poleClass poleClass {
            get {
                return this.poleClassField;
            }
            set {
                this.poleClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poleClassSpecified {
            get {
                return this.poleClassFieldSpecified;
            }
            set {
                this.poleClassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public poleType poleType {
            get {
                return this.poleTypeField;
            }
            set {
                this.poleTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poleTypeSpecified {
            get {
                return this.poleTypeFieldSpecified;
            }
            set {
                this.poleTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string poleNumber {
            get {
                return this.poleNumberField;
            }
            set {
                this.poleNumberField = value;
            }
        }
        
        /// <remarks/>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime mfgDate {
            get {
                return this.mfgDateField;
            }
            set {
                this.mfgDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfgDateSpecified {
            get {
                return this.mfgDateFieldSpecified;
            }
            set {
                this.mfgDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        public treatment treatment {
            get {
                return this.treatmentField;
            }
            set {
                this.treatmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool treatmentSpecified {
            get {
                return this.treatmentFieldSpecified;
            }
            set {
                this.treatmentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime inspDate {
            get {
                return this.inspDateField;
            }
            set {
                this.inspDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inspDateSpecified {
            get {
                return this.inspDateFieldSpecified;
            }
            set {
                this.inspDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public poleUseCode poleUse {
            get {
                return this.poleUseField;
            }
            set {
                this.poleUseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poleUseSpecified {
            get {
                return this.poleUseFieldSpecified;
            }
            set {
                this.poleUseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public jointUse[] jointUseList {
            get {
                return this.jointUseListField;
            }
            set {
                this.jointUseListField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class jointUse
    {
        
        private string companyIDField;
        
        private string jUseTypeField;
        
        private float jUseHeightField;

        private bool jUseHeightFieldSpecified;

        private bool isGuyedField;

        private bool isGuyedFieldSpecified;
        
        /// <remarks/>
        public string companyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public string jUseType {
            get {
                return this.jUseTypeField;
            }
            set {
                this.jUseTypeField = value;
            }
        }
        
        /// <remarks/>
        public float jUseHeight {
            get {
                return this.jUseHeightField;
            }
            set {
                this.jUseHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jUseHeightSpecified {
            get {
                return this.jUseHeightFieldSpecified;
            }
            set {
                this.jUseHeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isGuyed {
            get {
                return this.isGuyedField;
            }
            set {
                this.isGuyedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGuyedSpecified {
            get {
                return this.isGuyedFieldSpecified;
            }
            set {
                this.isGuyedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class powerSystemDevice : mspPointObject
    {
        
        private string deviceDescriptionField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string deviceDescription {
            get {
                return this.deviceDescriptionField;
            }
            set {
                this.deviceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class riser : mspPointObject
    {
        
        private string constTypeField;
        
        private long riserHeightField;

        private bool riserHeightFieldSpecified;
        
        private string materialField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string constType {
            get {
                return this.constTypeField;
            }
            set {
                this.constTypeField = value;
            }
        }
        
        /// <remarks/>
        public long riserHeight {
            get {
                return this.riserHeightField;
            }
            set {
                this.riserHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool riserHeightSpecified {
            get {
                return this.riserHeightFieldSpecified;
            }
            set {
                this.riserHeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class streetLight : mspPointObject
    {
        
        private string lightTypeField;
        
        private long wattageField;

        private bool wattageFieldSpecified;
        
        private float brightnessField;

        private bool brightnessFieldSpecified;
        
        private string transformerBankIDField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string lightType {
            get {
                return this.lightTypeField;
            }
            set {
                this.lightTypeField = value;
            }
        }
        
        /// <remarks/>
        public long wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wattageSpecified {
            get {
                return this.wattageFieldSpecified;
            }
            set {
                this.wattageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float brightness {
            get {
                return this.brightnessField;
            }
            set {
                this.brightnessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool brightnessSpecified {
            get {
                return this.brightnessFieldSpecified;
            }
            set {
                this.brightnessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string transformerBankID {
            get {
                return this.transformerBankIDField;
            }
            set {
                this.transformerBankIDField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class primaryCabinet : mspPointObject
    {
        
        private string structTypeField;
        
        private cabinetContentsList cabinetContentsListField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public string structType {
            get {
                return this.structTypeField;
            }
            set {
                this.structTypeField = value;
            }
        }
        
        /// <remarks/>
        public cabinetContentsList cabinetContentsList {
            get {
                return this.cabinetContentsListField;
            }
            set {
                this.cabinetContentsListField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class cabinetContentsList
    {
        
        private objectRef[] cabinetContentsItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cabinetContentsItem")]
        public objectRef[] cabinetContentsItem {
            get {
                return this.cabinetContentsItemField;
            }
            set {
                this.cabinetContentsItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
    public partial class switchDeviceBank : mspSwitchingBank {
        
        private mspSwitchDeviceList mspSwitchDeviceListField;
        
        private GPS gPSField;
        
        /// <remarks/>
        public mspSwitchDeviceList mspSwitchDeviceList {
            get {
                return this.mspSwitchDeviceListField;
            }
            set {
                this.mspSwitchDeviceListField = value;
            }
        }
        
        /// <remarks/>
        public GPS GPS {
            get {
                return this.gPSField;
            }
            set {
                this.gPSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
    public partial class mspSwitchDeviceList
    {
        
        private mspSwitchingDevice[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cut", typeof(cut))]
        [System.Xml.Serialization.XmlElementAttribute("elbow", typeof(elbow))]
        [System.Xml.Serialization.XmlElementAttribute("mspOverCurrentDevice", typeof(mspOverCurrentDevice))]
        [System.Xml.Serialization.XmlElementAttribute("mspSwitchingDevice", typeof(mspSwitchingDevice))]
        [System.Xml.Serialization.XmlElementAttribute("jumper", typeof(jumper))]
        [System.Xml.Serialization.XmlElementAttribute("switch", typeof(mspSwitchingDevice))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public mspSwitchingDevice[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
