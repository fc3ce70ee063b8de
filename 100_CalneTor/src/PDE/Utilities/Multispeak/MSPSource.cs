using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

    [Serializable]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    public class gasMeterGroups
    {

        private meterGroup[] meterGroupField;

        /// <remarks/>
        [XmlElement("meterGroup")]
        public meterGroup[] meterGroup
        {
            get
            {
                return this.meterGroupField;
            }
            set
            {
                this.meterGroupField = value;
            }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class waterMeterGroups
    {

        private meterGroup[] meterGroupField;

        /// <remarks/>
        [XmlElement("meterGroup")]
        public meterGroup[] meterGroup
        {
            get
            {
                return this.meterGroupField;
            }
            set
            {
                this.meterGroupField = value;
            }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public class propaneMeterGroups
    {

        private meterGroup[] meterGroupField;

        /// <remarks/>
        [XmlElement("meterGroup")]
        public meterGroup[] meterGroup
        {
            get
            {
                return this.meterGroupField;
            }
            set
            {
                this.meterGroupField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class interval
    {

        private bool dSTinEffectField;
        private bool clockForwardField;
        private bool clockBackwardField;
        private bool overflowField;
        private bool partialIntervalField;
        private bool longIntervalField;
        private bool testDataField;
        private bool invalidField;
        private bool manuallyEnteredField;
        private bool manuallyModifiedField;
        private bool recorderStoppedField;
        private bool configChangedField;
        private double valueField;

        public interval()
        {
            this.dSTinEffectField = false;
            this.clockForwardField = false;
            this.clockBackwardField = false;
            this.overflowField = false;
            this.partialIntervalField = false;
            this.longIntervalField = false;
            this.testDataField = false;
            this.invalidField = false;
            this.manuallyEnteredField = false;
            this.manuallyModifiedField = false;
            this.recorderStoppedField = false;
            this.configChangedField = false;
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool DSTinEffect
        {
            get
            {
                return this.dSTinEffectField;
            }
            set
            {
                this.dSTinEffectField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool clockForward
        {
            get
            {
                return this.clockForwardField;
            }
            set
            {
                this.clockForwardField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool clockBackward
        {
            get
            {
                return this.clockBackwardField;
            }
            set
            {
                this.clockBackwardField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool overflow
        {
            get
            {
                return this.overflowField;
            }
            set
            {
                this.overflowField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool partialInterval
        {
            get
            {
                return this.partialIntervalField;
            }
            set
            {
                this.partialIntervalField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool longInterval
        {
            get
            {
                return this.longIntervalField;
            }
            set
            {
                this.longIntervalField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool testData
        {
            get
            {
                return this.testDataField;
            }
            set
            {
                this.testDataField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool invalid
        {
            get
            {
                return this.invalidField;
            }
            set
            {
                this.invalidField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool manuallyEntered
        {
            get
            {
                return this.manuallyEnteredField;
            }
            set
            {
                this.manuallyEnteredField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool manuallyModified
        {
            get
            {
                return this.manuallyModifiedField;
            }
            set
            {
                this.manuallyModifiedField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool recorderStopped
        {
            get
            {
                return this.recorderStoppedField;
            }
            set
            {
                this.recorderStoppedField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool configChanged
        {
            get
            {
                return this.configChangedField;
            }
            set
            {
                this.configChangedField = value;
            }
        }

        /// <remarks/>
        [XmlText]
        public double Value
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

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class status
    {

        private bool[] itemsField;
        private ItemsChoiceType4[] itemsElementNameField;
        private uint intervalIndexField;

        /// <remarks/>
        [XmlElement("DSTinEffect", typeof(bool))]
        [XmlElement("overflow", typeof(bool))]
        [XmlElement("partialInterval", typeof(bool))]
        [XmlElement("manuallyEntered", typeof(bool))]
        [XmlElement("clockBackward", typeof(bool))]
        [XmlElement("clockForward", typeof(bool))]
        [XmlElement("configChanged", typeof(bool))]
        [XmlElement("invalid", typeof(bool))]
        [XmlElement("longInterval", typeof(bool))]
        [XmlElement("testData", typeof(bool))]
        [XmlElement("manuallyModified", typeof(bool))]
        [XmlElement("recorderStopped", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public bool[] Items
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
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName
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

        /// <remarks/>
        [XmlAttribute]
        public uint intervalIndex
        {
            get
            {
                return this.intervalIndexField;
            }
            set
            {
                this.intervalIndexField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class channelBlock
    {
        private status statusField;
        private interval[] intervalField;
        private System.DateTime endTimeField;
        private uint intervalPeriodField;
        private double endReadingField;
        private bool endReadingFieldSpecified;
        private uint endPulseField;
        private bool endPulseFieldSpecified;
        private uint sequenceNumberField;
        private bool sequenceNumberFieldSpecified;

        /// <remarks/>
        public status status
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
        [XmlElement("interval")]
        public interval[] interval
        {
            get
            {
                return this.intervalField;
            }
            set
            {
                this.intervalField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public System.DateTime endTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint intervalPeriod
        {
            get
            {
                return this.intervalPeriodField;
            }
            set
            {
                this.intervalPeriodField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public double endReading
        {
            get
            {
                return this.endReadingField;
            }
            set
            {
                this.endReadingField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool endReadingSpecified
        {
            get
            {
                return this.endReadingFieldSpecified;
            }
            set
            {
                this.endReadingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint endPulse
        {
            get
            {
                return this.endPulseField;
            }
            set
            {
                this.endPulseField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool endPulseSpecified
        {
            get
            {
                return this.endPulseFieldSpecified;
            }
            set
            {
                this.endPulseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint sequenceNumber
        {
            get
            {
                return this.sequenceNumberField;
            }
            set
            {
                this.sequenceNumberField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool sequenceNumberSpecified
        {
            get
            {
                return this.sequenceNumberFieldSpecified;
            }
            set
            {
                this.sequenceNumberFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class channel
    {
        private channelBlock[] blockListField;
        private uint intervalSourceIDField;
        private uint endReadingSourceIDField;
        private bool endReadingSourceIDFieldSpecified;
        private uint channelNumberField;

        public channel()
        {
            this.channelNumberField = ((uint)(0));
        }

        /// <remarks/>
        [XmlArrayItem("block", IsNullable = false)]
        public channelBlock[] blockList
        {
            get
            {
                return this.blockListField;
            }
            set
            {
                this.blockListField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint intervalSourceID
        {
            get
            {
                return this.intervalSourceIDField;
            }
            set
            {
                this.intervalSourceIDField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint endReadingSourceID
        {
            get
            {
                return this.endReadingSourceIDField;
            }
            set
            {
                this.endReadingSourceIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool endReadingSourceIDSpecified
        {
            get
            {
                return this.endReadingSourceIDFieldSpecified;
            }
            set
            {
                this.endReadingSourceIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        [DefaultValue(typeof(uint), "0")]
        public uint channelNumber
        {
            get
            {
                return this.channelNumberField;
            }
            set
            {
                this.channelNumberField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class profileType
    {

        private string meterIDField;
        private byte dataSetNumberField;
        private bool dataSetNumberFieldSpecified;
        private channel[] channelListField;

        /// <remarks/>
        public string meterID
        {
            get
            {
                return this.meterIDField;
            }
            set
            {
                this.meterIDField = value;
            }
        }

        /// <remarks/>
        public byte dataSetNumber
        {
            get
            {
                return this.dataSetNumberField;
            }
            set
            {
                this.dataSetNumberField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool dataSetNumberSpecified
        {
            get
            {
                return this.dataSetNumberFieldSpecified;
            }
            set
            {
                this.dataSetNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlArrayItem(IsNullable = false)]
        public channel[] channelList
        {
            get
            {
                return this.channelListField;
            }
            set
            {
                this.channelListField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class @event
    {

        private System.DateTime dateTimeField;
        private bool dateTimeFieldSpecified;
        private eventCode eventCodeField;
        private bool eventCodeFieldSpecified;
        private string userIDField;
        private string argumentField;
        private uint sequenceNumberField;
        private bool sequenceNumberFieldSpecified;

        /// <remarks/>
        public System.DateTime dateTime
        {
            get
            {
                return this.dateTimeField;
            }
            set
            {
                this.dateTimeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool dateTimeSpecified
        {
            get
            {
                return this.dateTimeFieldSpecified;
            }
            set
            {
                this.dateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public eventCode eventCode
        {
            get
            {
                return this.eventCodeField;
            }
            set
            {
                this.eventCodeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool eventCodeSpecified
        {
            get
            {
                return this.eventCodeFieldSpecified;
            }
            set
            {
                this.eventCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string userID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                this.userIDField = value;
            }
        }

        /// <remarks/>
        public string argument
        {
            get
            {
                return this.argumentField;
            }
            set
            {
                this.argumentField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public uint sequenceNumber
        {
            get
            {
                return this.sequenceNumberField;
            }
            set
            {
                this.sequenceNumberField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool sequenceNumberSpecified
        {
            get
            {
                return this.sequenceNumberFieldSpecified;
            }
            set
            {
                this.sequenceNumberFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class usageInstance
    {

        private extensions extensionsField;
        private extensionsList extensionsListField;
        private System.DateTime dateTimeField;
        private bool dateTimeFieldSpecified;
        private string monthNumberField;
        private float valueField;
        private bool valueFieldSpecified;
        private uom uomField;
        private bool uomFieldSpecified;
        private string useDaysField;
        private qualityDescription qualityField;
        private bool qualityFieldSpecified;
        private unitPrefix unitPrefixField;
        private bool unitPrefixFieldSpecified;
        private string rateField;

        /// <remarks/>
        public extensions extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }

        /// <remarks/>
        public extensionsList extensionsList
        {
            get
            {
                return this.extensionsListField;
            }
            set
            {
                this.extensionsListField = value;
            }
        }


        /// <remarks/>
        public System.DateTime dateTime
        {
            get
            {
                return this.dateTimeField;
            }
            set
            {
                this.dateTimeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool dateTimeSpecified
        {
            get
            {
                return this.dateTimeFieldSpecified;
            }
            set
            {
                this.dateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string monthNumber
        {
            get
            {
                return this.monthNumberField;
            }
            set
            {
                this.monthNumberField = value;
            }
        }

        /// <remarks/>
        public float value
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

        /// <remarks/>
        [XmlIgnore]
        public bool valueSpecified
        {
            get
            {
                return this.valueFieldSpecified;
            }
            set
            {
                this.valueFieldSpecified = value;
            }
        }

        /// <remarks/>
        public uom uom
        {
            get
            {
                return this.uomField;
            }
            set
            {
                this.uomField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool uomSpecified
        {
            get
            {
                return this.uomFieldSpecified;
            }
            set
            {
                this.uomFieldSpecified = value;
            }
        }


        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string useDays
        {
            get
            {
                return this.useDaysField;
            }
            set
            {
                this.useDaysField = value;
            }
        }

        /// <remarks/>
        public qualityDescription quality
        {
            get
            {
                return this.qualityField;
            }
            set
            {
                this.qualityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool qualitySpecified
        {
            get
            {
                return this.qualityFieldSpecified;
            }
            set
            {
                this.qualityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public unitPrefix unitPrefix
        {
            get
            {
                return this.unitPrefixField;
            }
            set
            {
                this.unitPrefixField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool unitPrefixSpecified
        {
            get
            {
                return this.unitPrefixFieldSpecified;
            }
            set
            {
                this.unitPrefixFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string rate
        {
            get
            {
                return this.rateField;
            }
            set
            {
                this.rateField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    public class jobWorked
    {

        private string woNumberField;
        private string jobNumberField;
        private string jobDescrField;
        private float jobHoursField;
        private bool jobHoursFieldSpecified;

        /// <remarks/>
        public string woNumber
        {
            get
            {
                return this.woNumberField;
            }
            set
            {
                this.woNumberField = value;
            }
        }

        /// <remarks/>
        public string jobNumber
        {
            get
            {
                return this.jobNumberField;
            }
            set
            {
                this.jobNumberField = value;
            }
        }

        /// <remarks/>
        public string jobDescr
        {
            get
            {
                return this.jobDescrField;
            }
            set
            {
                this.jobDescrField = value;
            }
        }

        /// <remarks/>
        public float jobHours
        {
            get
            {
                return this.jobHoursField;
            }
            set
            {
                this.jobHoursField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool jobHoursSpecified
        {
            get
            {
                return this.jobHoursFieldSpecified;
            }
            set
            {
                this.jobHoursFieldSpecified = value;
            }
        }
    }
