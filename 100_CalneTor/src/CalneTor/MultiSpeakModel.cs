using System;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace CalneTor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("coordinates", Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class CoordinatesType
    {

        private string decimalField;

        private string csField;

        private string tsField;

        private string valueField;

        public CoordinatesType()
        {
            this.decimalField = ".";
            this.csField = ",";
            this.tsField = " ";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(".")]
        public string @decimal
        {
            get
            {
                return this.decimalField;
            }
            set
            {
                this.decimalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(",")]
        public string cs
        {
            get
            {
                return this.csField;
            }
            set
            {
                this.csField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(" ")]
        public string ts
        {
            get
            {
                return this.tsField;
            }
            set
            {
                this.tsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute("LineString", Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class LineStringType : AbstractGeometryType
    {

        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("coord", typeof(CoordType))]
        [System.Xml.Serialization.XmlElementAttribute("coordinates", typeof(CoordinatesType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlInclude(typeof(ohSecondaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(mspElectricLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ugSecondaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ohPrimaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ugPrimaryLine))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public abstract class mspConnectivityLine : mspLineObject
    {

        private string gridLocationField;

        private genericAnnotationFeature[] annotationListField;

        private object[] itemsField;

        private ItemsChoiceType2[] itemsElementNameField;

        /// <remarks/>
        public string gridLocation
        {
            get
            {
                return this.gridLocationField;
            }
            set
            {
                this.gridLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("annotationList")]
        public genericAnnotationFeature[] annotationList
        {
            get
            {
                return this.annotationListField;
            }
            set
            {
                this.annotationListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parentSectionID", typeof(objectRef))]
        [System.Xml.Serialization.XmlElementAttribute("sectionID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("toNodeID", typeof(nodeIdentifier))]
        [System.Xml.Serialization.XmlElementAttribute("fromNodeID", typeof(nodeIdentifier))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlInclude(typeof(ohSecondaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ohPrimaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ugPrimaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ugSecondaryLine))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public abstract class mspElectricLine : mspConnectivityLine
    {

        private phaseCd phaseCodeField;

        private bool phaseCodeFieldSpecified;

        private conductor[] conductorListField;

        private string condNField;

        private float condLengthField;

        private bool condLengthFieldSpecified;

        private string constrField;

        private mspLoadGroup loadField;

        /// <remarks/>
        public phaseCd phaseCode
        {
            get
            {
                return this.phaseCodeField;
            }
            set
            {
                this.phaseCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseCodeSpecified
        {
            get
            {
                return this.phaseCodeFieldSpecified;
            }
            set
            {
                this.phaseCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public conductor[] conductorList
        {
            get
            {
                return this.conductorListField;
            }
            set
            {
                this.conductorListField = value;
            }
        }

        /// <remarks/>
        public string condN
        {
            get
            {
                return this.condNField;
            }
            set
            {
                this.condNField = value;
            }
        }

        /// <remarks/>
        public float condLength
        {
            get
            {
                return this.condLengthField;
            }
            set
            {
                this.condLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool condLengthSpecified
        {
            get
            {
                return this.condLengthFieldSpecified;
            }
            set
            {
                this.condLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string constr
        {
            get
            {
                return this.constrField;
            }
            set
            {
                this.constrField = value;
            }
        }

        /// <remarks/>
        public mspLoadGroup load
        {
            get
            {
                return this.loadField;
            }
            set
            {
                this.loadField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class ugPrimaryLine : mspElectricLine
    {

        private float operVoltField;

        private bool operVoltFieldSpecified;

        private bool isInConduitField;

        private bool isInConduitFieldSpecified;

        private string manufacturerField;

        private string condPerPhaseField;

        private string lengthSrcField;

        /// <remarks/>
        public float operVolt
        {
            get
            {
                return this.operVoltField;
            }
            set
            {
                this.operVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operVoltSpecified
        {
            get
            {
                return this.operVoltFieldSpecified;
            }
            set
            {
                this.operVoltFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isInConduit
        {
            get
            {
                return this.isInConduitField;
            }
            set
            {
                this.isInConduitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInConduitSpecified
        {
            get
            {
                return this.isInConduitFieldSpecified;
            }
            set
            {
                this.isInConduitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string condPerPhase
        {
            get
            {
                return this.condPerPhaseField;
            }
            set
            {
                this.condPerPhaseField = value;
            }
        }

        /// <remarks/>
        public string lengthSrc
        {
            get
            {
                return this.lengthSrcField;
            }
            set
            {
                this.lengthSrcField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class ohPrimaryLine : mspElectricLine
    {
        
        private float operVoltField;

        private bool operVoltFieldSpecified;

        private string condPerPhaseField;

        private string lengthSrcField;

        /// <remarks/>
        public float operVolt
        {
            get
            {
                return this.operVoltField;
            }
            set
            {
                this.operVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operVoltSpecified
        {
            get
            {
                return this.operVoltFieldSpecified;
            }
            set
            {
                this.operVoltFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string condPerPhase
        {
            get
            {
                return this.condPerPhaseField;
            }
            set
            {
                this.condPerPhaseField = value;
            }
        }

        /// <remarks/>
        public string lengthSrc
        {
            get
            {
                return this.lengthSrcField;
            }
            set
            {
                this.lengthSrcField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class ohSecondaryLine : mspElectricLine
    {

        private ohSecondaryLineSecondaryType secondaryTypeField;

        private bool secondaryTypeFieldSpecified;

        private float operVoltField;

        private bool operVoltFieldSpecified;

        private string condPerPhaseField;

        private string lengthSrcField;

        /// <remarks/>
        public ohSecondaryLineSecondaryType secondaryType
        {
            get
            {
                return this.secondaryTypeField;
            }
            set
            {
                this.secondaryTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondaryTypeSpecified
        {
            get
            {
                return this.secondaryTypeFieldSpecified;
            }
            set
            {
                this.secondaryTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float operVolt
        {
            get
            {
                return this.operVoltField;
            }
            set
            {
                this.operVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operVoltSpecified
        {
            get
            {
                return this.operVoltFieldSpecified;
            }
            set
            {
                this.operVoltFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string condPerPhase
        {
            get
            {
                return this.condPerPhaseField;
            }
            set
            {
                this.condPerPhaseField = value;
            }
        }

        /// <remarks/>
        public string lengthSrc
        {
            get
            {
                return this.lengthSrcField;
            }
            set
            {
                this.lengthSrcField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlInclude(typeof(ugSecondaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ohSecondaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ohPrimaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(ugPrimaryLine))]
    [System.Xml.Serialization.XmlInclude(typeof(mspElectricLine))]
    [System.Xml.Serialization.XmlInclude(typeof(spanGuy))]
    [System.Xml.Serialization.XmlInclude(typeof(mspConnectivityLine))]
    [System.Xml.Serialization.XmlInclude(typeof(genericLineFeature))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public abstract class mspLineObject : mspObject
    {

        private LineStringType complexLineField;

        /// <remarks/>
        public LineStringType complexLine
        {
            get
            {
                return this.complexLineField;
            }
            set
            {
                this.complexLineField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class conductor
    {

        private string conductorTypeField;

        private mspPhase phaseField;

        private bool phaseFieldSpecified;

        /// <remarks/>
        public string conductorType
        {
            get
            {
                return this.conductorTypeField;
            }
            set
            {
                this.conductorTypeField = value;
            }
        }

        /// <remarks/>
        public mspPhase phase
        {
            get
            {
                return this.phaseField;
            }
            set
            {
                this.phaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseSpecified
        {
            get
            {
                return this.phaseFieldSpecified;
            }
            set
            {
                this.phaseFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class transformer : mspObject
    {

        private string facilityIDField;

        private string manufacturerField;

        private string serialNumberField;

        private float kvaField;

        private bool kvaFieldSpecified;

        private string xfmrTypeField;

        private string statusField;

        private long phasesField;

        private bool phasesFieldSpecified;

        private string phaseField;

        private bool phaseFieldSpecified;

        private float impedanceField;

        private bool impedanceFieldSpecified;

        private float nLLossField;

        private bool nLLossFieldSpecified;

        private float fLLossField;

        private bool fLLossFieldSpecified;

        private float priceField;

        private bool priceFieldSpecified;

        private float priVoltsLoField;

        private bool priVoltsLoFieldSpecified;

        private float priVoltsHiField;

        private bool priVoltsHiFieldSpecified;

        private float secVoltsLoField;

        private bool secVoltsLoFieldSpecified;

        private float secVoltsHiField;

        private bool secVoltsHiFieldSpecified;

        private System.DateTime mfgDateField;

        private bool mfgDateFieldSpecified;

        private string alvenexField;

        private string eaEquipmentField;

        private alvenexTestList alvenexTestListField;

        /// <remarks/>
        public string facilityID
        {
            get
            {
                return this.facilityIDField;
            }
            set
            {
                this.facilityIDField = value;
            }
        }

        /// <remarks/>
        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        public string serialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        /// <remarks/>
        public float kva
        {
            get
            {
                return this.kvaField;
            }
            set
            {
                this.kvaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvaSpecified
        {
            get
            {
                return this.kvaFieldSpecified;
            }
            set
            {
                this.kvaFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string xfmrType
        {
            get
            {
                return this.xfmrTypeField;
            }
            set
            {
                this.xfmrTypeField = value;
            }
        }

        /// <remarks/>
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public long phases
        {
            get
            {
                return this.phasesField;
            }
            set
            {
                this.phasesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesSpecified
        {
            get
            {
                return this.phasesFieldSpecified;
            }
            set
            {
                this.phasesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string phase
        {
            get
            {
                return this.phaseField;
            }
            set
            {
                this.phaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phaseSpecified
        {
            get
            {
                return this.phaseFieldSpecified;
            }
            set
            {
                this.phaseFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float impedance
        {
            get
            {
                return this.impedanceField;
            }
            set
            {
                this.impedanceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool impedanceSpecified
        {
            get
            {
                return this.impedanceFieldSpecified;
            }
            set
            {
                this.impedanceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float nLLoss
        {
            get
            {
                return this.nLLossField;
            }
            set
            {
                this.nLLossField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nLLossSpecified
        {
            get
            {
                return this.nLLossFieldSpecified;
            }
            set
            {
                this.nLLossFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float fLLoss
        {
            get
            {
                return this.fLLossField;
            }
            set
            {
                this.fLLossField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fLLossSpecified
        {
            get
            {
                return this.fLLossFieldSpecified;
            }
            set
            {
                this.fLLossFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified
        {
            get
            {
                return this.priceFieldSpecified;
            }
            set
            {
                this.priceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float priVoltsLo
        {
            get
            {
                return this.priVoltsLoField;
            }
            set
            {
                this.priVoltsLoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priVoltsLoSpecified
        {
            get
            {
                return this.priVoltsLoFieldSpecified;
            }
            set
            {
                this.priVoltsLoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float priVoltsHi
        {
            get
            {
                return this.priVoltsHiField;
            }
            set
            {
                this.priVoltsHiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priVoltsHiSpecified
        {
            get
            {
                return this.priVoltsHiFieldSpecified;
            }
            set
            {
                this.priVoltsHiFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secVoltsLo
        {
            get
            {
                return this.secVoltsLoField;
            }
            set
            {
                this.secVoltsLoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secVoltsLoSpecified
        {
            get
            {
                return this.secVoltsLoFieldSpecified;
            }
            set
            {
                this.secVoltsLoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secVoltsHi
        {
            get
            {
                return this.secVoltsHiField;
            }
            set
            {
                this.secVoltsHiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secVoltsHiSpecified
        {
            get
            {
                return this.secVoltsHiFieldSpecified;
            }
            set
            {
                this.secVoltsHiFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime mfgDate
        {
            get
            {
                return this.mfgDateField;
            }
            set
            {
                this.mfgDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mfgDateSpecified
        {
            get
            {
                return this.mfgDateFieldSpecified;
            }
            set
            {
                this.mfgDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string alvenex
        {
            get
            {
                return this.alvenexField;
            }
            set
            {
                this.alvenexField = value;
            }
        }

        /// <remarks/>
        public string eaEquipment
        {
            get
            {
                return this.eaEquipmentField;
            }
            set
            {
                this.eaEquipmentField = value;
            }
        }

        /// <remarks/>
        public alvenexTestList alvenexTestList
        {
            get
            {
                return this.alvenexTestListField;
            }
            set
            {
                this.alvenexTestListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class alvenexTestList
    {

        private testInstance[] testInstanceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("testInstance")]
        public testInstance[] testInstance
        {
            get
            {
                return this.testInstanceField;
            }
            set
            {
                this.testInstanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class testInstance
    {

        private System.DateTime testDateField;

        private bool testDateFieldSpecified;

        private string alvenexClassField;

        private string sampleNumberField;

        private string commentField;

        /// <remarks/>
        public System.DateTime testDate
        {
            get
            {
                return this.testDateField;
            }
            set
            {
                this.testDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testDateSpecified
        {
            get
            {
                return this.testDateFieldSpecified;
            }
            set
            {
                this.testDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string alvenexClass
        {
            get
            {
                return this.alvenexClassField;
            }
            set
            {
                this.alvenexClassField = value;
            }
        }

        /// <remarks/>
        public string sampleNumber
        {
            get
            {
                return this.sampleNumberField;
            }
            set
            {
                this.sampleNumberField = value;
            }
        }

        /// <remarks/>
        public string comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class transformerBank : mspBankObject
    {

        private wdgCode wdgCodeField;

        private bool wdgCodeFieldSpecified;

        private string transDescrField;

        private mounting mountingField;

        private bool mountingFieldSpecified;

        private float vInputField;

        private bool vInputFieldSpecified;

        private float vOutField;

        private bool vOutFieldSpecified;

        private config sourceSideConfigField;

        private bool sourceSideConfigFieldSpecified;

        private float tertVoltsField;

        private bool tertVoltsFieldSpecified;

        private objectRef tertChildField;

        private float vOutNomField;

        private bool vOutNomFieldSpecified;

        private float vOutNomTertiaryField;

        private bool vOutNomTertiaryFieldSpecified;

        private string secProtField;

        private float secVoltField;

        private bool secVoltFieldSpecified;

        private float ratedVoltField;

        private bool ratedVoltFieldSpecified;

        private string priProtField;

        private transformer[] transformerListField;

        private GPS gPSField;

        /// <remarks/>
        public wdgCode wdgCode
        {
            get
            {
                return this.wdgCodeField;
            }
            set
            {
                this.wdgCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wdgCodeSpecified
        {
            get
            {
                return this.wdgCodeFieldSpecified;
            }
            set
            {
                this.wdgCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string transDescr
        {
            get
            {
                return this.transDescrField;
            }
            set
            {
                this.transDescrField = value;
            }
        }

        /// <remarks/>
        public mounting mounting
        {
            get
            {
                return this.mountingField;
            }
            set
            {
                this.mountingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mountingSpecified
        {
            get
            {
                return this.mountingFieldSpecified;
            }
            set
            {
                this.mountingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float vInput
        {
            get
            {
                return this.vInputField;
            }
            set
            {
                this.vInputField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vInputSpecified
        {
            get
            {
                return this.vInputFieldSpecified;
            }
            set
            {
                this.vInputFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float vOut
        {
            get
            {
                return this.vOutField;
            }
            set
            {
                this.vOutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vOutSpecified
        {
            get
            {
                return this.vOutFieldSpecified;
            }
            set
            {
                this.vOutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public config sourceSideConfig
        {
            get
            {
                return this.sourceSideConfigField;
            }
            set
            {
                this.sourceSideConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceSideConfigSpecified
        {
            get
            {
                return this.sourceSideConfigFieldSpecified;
            }
            set
            {
                this.sourceSideConfigFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float tertVolts
        {
            get
            {
                return this.tertVoltsField;
            }
            set
            {
                this.tertVoltsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tertVoltsSpecified
        {
            get
            {
                return this.tertVoltsFieldSpecified;
            }
            set
            {
                this.tertVoltsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public objectRef tertChild
        {
            get
            {
                return this.tertChildField;
            }
            set
            {
                this.tertChildField = value;
            }
        }

        /// <remarks/>
        public float vOutNom
        {
            get
            {
                return this.vOutNomField;
            }
            set
            {
                this.vOutNomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vOutNomSpecified
        {
            get
            {
                return this.vOutNomFieldSpecified;
            }
            set
            {
                this.vOutNomFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float vOutNomTertiary
        {
            get
            {
                return this.vOutNomTertiaryField;
            }
            set
            {
                this.vOutNomTertiaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vOutNomTertiarySpecified
        {
            get
            {
                return this.vOutNomTertiaryFieldSpecified;
            }
            set
            {
                this.vOutNomTertiaryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string secProt
        {
            get
            {
                return this.secProtField;
            }
            set
            {
                this.secProtField = value;
            }
        }

        /// <remarks/>
        public float secVolt
        {
            get
            {
                return this.secVoltField;
            }
            set
            {
                this.secVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secVoltSpecified
        {
            get
            {
                return this.secVoltFieldSpecified;
            }
            set
            {
                this.secVoltFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float ratedVolt
        {
            get
            {
                return this.ratedVoltField;
            }
            set
            {
                this.ratedVoltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ratedVoltSpecified
        {
            get
            {
                return this.ratedVoltFieldSpecified;
            }
            set
            {
                this.ratedVoltFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string priProt
        {
            get
            {
                return this.priProtField;
            }
            set
            {
                this.priProtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public transformer[] transformerList
        {
            get
            {
                return this.transformerListField;
            }
            set
            {
                this.transformerListField = value;
            }
        }

        /// <remarks/>
        public GPS GPS
        {
            get
            {
                return this.gPSField;
            }
            set
            {
                this.gPSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class jumper : mspSwitchingDevice
    {

        private System.DateTime dateInstalledField;

        private bool dateInstalledFieldSpecified;

        /// <remarks/>
        public System.DateTime dateInstalled
        {
            get
            {
                return this.dateInstalledField;
            }
            set
            {
                this.dateInstalledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateInstalledSpecified
        {
            get
            {
                return this.dateInstalledFieldSpecified;
            }
            set
            {
                this.dateInstalledFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class cut : mspSwitchingDevice
    {

        private eaLoc lineSectionAffectedField;

        private cutActionTaken actionTakenField;

        private bool actionTakenFieldSpecified;

        private System.DateTime timeOfActionField;

        private bool timeOfActionFieldSpecified;

        /// <remarks/>
        public eaLoc lineSectionAffected
        {
            get
            {
                return this.lineSectionAffectedField;
            }
            set
            {
                this.lineSectionAffectedField = value;
            }
        }

        /// <remarks/>
        public cutActionTaken actionTaken
        {
            get
            {
                return this.actionTakenField;
            }
            set
            {
                this.actionTakenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionTakenSpecified
        {
            get
            {
                return this.actionTakenFieldSpecified;
            }
            set
            {
                this.actionTakenFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime timeOfAction
        {
            get
            {
                return this.timeOfActionField;
            }
            set
            {
                this.timeOfActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeOfActionSpecified
        {
            get
            {
                return this.timeOfActionFieldSpecified;
            }
            set
            {
                this.timeOfActionFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class elbow : mspSwitchingDevice
    {
    }
}
