/*
 * Describes a DC converter branch as a flat set of text properties that XmlSerializer writes and
 * reads as attributes of a single element. The constructor sets the element's connection shape on
 * fields inherited from BranchElement and gives Phase a starting value. After that, each property
 * only stores or returns its backing string, with no parsing, validation or cross-checking between
 * values. The unit, alias and default markers sit beside the XML mapping as metadata that is
 * visible only through reflection. XmlSerializer acts on just two of them: the XmlAttribute name
 * and the DefaultValue.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Each public read-write property maps to one XML attribute with the same spelling. The string
    /// passed to XmlAttribute, not the property name, is what appears in saved data. Changing that
    /// string therefore stops existing files from filling the property when they are loaded, even
    /// if the property keeps its name.
    /// </summary>
    public class DCConverter : BranchElement
    {
        /// <summary>
        /// Every backing field starts as null except phase. A null field matches its declared
        /// DefaultValue of null, so XmlSerializer leaves its attribute out when saving.
        /// </summary>
        private string dCSCK;
        private string flowDirection;
        private string iMaxPercent;
        private string inputV;
        private string outputBus;
        private string outputV;
        private string vOutputPercent;
        private string inputBus;
        private string kW;
        private string kWButton;
        private string phase;
        private string percentEFF;
        private string priority;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string equipmentName;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string locked;
        private string mFRName;
        private string mTTR;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string permFailureRate;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        /// <summary>
        /// XmlSerializer creates instances through this public parameterless constructor before it
        /// applies attributes. Whatever is set here is therefore the value a property keeps when
        /// its attribute is missing from the input.
        /// </summary>
        public DCConverter()
        {
            // These three assignments set state held by BranchElement on every instance, whether
            // the object is built in code or by deserialization. They are not exposed as
            // properties in this class, so they are not written to XML here.
            this.isBranch = true;
            this.numOfPins = 2;
            this.isDC = true;
            // Phase starts as "0" while its DefaultValue is null, so a converter whose Phase is
            // never changed writes Phase="0" on save. Loading an element with no Phase attribute
            // leaves "0" in place rather than null. Only setting Phase to null makes the
            // serializer drop the attribute.
            this.phase = "0";
        }

        /// <summary>
        /// DefaultValue(null) tells XmlSerializer to skip the attribute while the value is null.
        /// Any non-null text is written back exactly as stored.
        /// </summary>
        [XmlAttribute("DCSCK")]
        [DefaultValue((string) null)]
        public string DCSCK
        {
            get => 
                this.dCSCK;
            set
            {
                this.dCSCK = value;
            }
        }

        /// <summary>
        /// Held as free text; no set of allowed directions is enforced when it is set or loaded.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("FlowDirection")]
        public string FlowDirection
        {
            get => 
                this.flowDirection;
            set
            {
                this.flowDirection = value;
            }
        }

        /// <summary>
        /// NorritixCurrentUnit("%") tags this value with a percent unit rather than an absolute
        /// current unit. The setter does not check that the text is numeric or within any range.
        /// </summary>
        [XmlAttribute("IMaxPercent"), DefaultValue((string) null), NorritixCurrentUnit("%")]
        public string IMaxPercent
        {
            get => 
                this.iMaxPercent;
            set
            {
                this.iMaxPercent = value;
            }
        }

        /// <summary>
        /// InputV and OutputV both carry the unit string "V" through NorritixVoltageUnit. Their
        /// values stay text; for example, "125" is stored and returned as the string "125".
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("InputV"), NorritixVoltageUnit("V")]
        public string InputV
        {
            get => 
                this.inputV;
            set
            {
                this.inputV = value;
            }
        }

        /// <summary>
        /// Holds a bus name as plain text. Nothing here checks that the bus exists or that it
        /// differs from InputBus.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("OutputBus")]
        public string OutputBus
        {
            get => 
                this.outputBus;
            set
            {
                this.outputBus = value;
            }
        }

        [DefaultValue((string) null), NorritixVoltageUnit("V"), XmlAttribute("OutputV")]
        public string OutputV
        {
            get => 
                this.outputV;
            set
            {
                this.outputV = value;
            }
        }

        /// <summary>
        /// Uses the same voltage unit attribute as InputV and OutputV but with "%". Code that reads
        /// unit markers must therefore look at the unit string, not just the attribute type, to
        /// tell a percentage from volts.
        /// </summary>
        [XmlAttribute("VOutputPercent"), DefaultValue((string) null), NorritixVoltageUnit("%")]
        public string VOutputPercent
        {
            get => 
                this.vOutputPercent;
            set
            {
                this.vOutputPercent = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("InputBus")]
        public string InputBus
        {
            get => 
                this.inputBus;
            set
            {
                this.inputBus = value;
            }
        }

        /// <summary>
        /// Tagged with the unit "kW". A value such as "250" is kept as the string "250"; no numeric
        /// conversion takes place in this class.
        /// </summary>
        [DefaultValue((string) null), NorritixPowerUnit("kW"), XmlAttribute("KW")]
        public string KW
        {
            get => 
                this.kW;
            set
            {
                this.kW = value;
            }
        }

        /// <summary>
        /// Carries no unit marker and is stored and serialized like the other plain text fields.
        /// </summary>
        [XmlAttribute("KWButton"), DefaultValue((string) null)]
        public string KWButton
        {
            get => 
                this.kWButton;
            set
            {
                this.kWButton = value;
            }
        }

        /// <summary>
        /// Alias("Phase (1/3)") supplies an alternate label that XmlSerializer ignores, so the XML
        /// attribute is still named Phase. An XML attribute name cannot contain the spaces, slash
        /// or parentheses in the alias anyway.
        /// </summary>
        [XmlAttribute("Phase"), Alias("Phase (1/3)"), DefaultValue((string) null)]
        public string Phase
        {
            get => 
                this.phase;
            set
            {
                this.phase = value;
            }
        }

        /// <summary>
        /// Unlike IMaxPercent and VOutputPercent, this property has no unit attribute. Reflection
        /// over unit markers will not report it as a percentage.
        /// </summary>
        [XmlAttribute("PercentEFF"), DefaultValue((string) null)]
        public string PercentEFF
        {
            get => 
                this.percentEFF;
            set
            {
                this.percentEFF = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("Priority")]
        public string Priority
        {
            get => 
                this.priority;
            set
            {
                this.priority = value;
            }
        }

        /// <summary>
        /// The properties from here to UnitLength are record-keeping and reliability fields. Each
        /// follows the same pattern: string storage, a null default, and no XML output while null.
        /// </summary>
        [XmlAttribute("CheckedBy"), DefaultValue((string) null)]
        public string CheckedBy
        {
            get => 
                this.checkedBy;
            set
            {
                this.checkedBy = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("CheckedTime")]
        public string CheckedTime
        {
            get => 
                this.checkedTime;
            set
            {
                this.checkedTime = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get => 
                this.dataRevs;
            set
            {
                this.dataRevs = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("DataType")]
        public string DataType
        {
            get => 
                this.dataType;
            set
            {
                this.dataType = value;
            }
        }

        [XmlAttribute("EquipmentName"), DefaultValue((string) null)]
        public string EquipmentName
        {
            get => 
                this.equipmentName;
            set
            {
                this.equipmentName = value;
            }
        }

        /// <summary>
        /// Rates are kept as raw text, so values written in different number formats pass through
        /// loading and saving unchanged.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("FailureRate")]
        public string FailureRate
        {
            get => 
                this.failureRate;
            set
            {
                this.failureRate = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("Issue")]
        public string Issue
        {
            get => 
                this.issue;
            set
            {
                this.issue = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("LibRating")]
        public string LibRating
        {
            get => 
                this.libRating;
            set
            {
                this.libRating = value;
            }
        }

        [XmlAttribute("LibSource"), DefaultValue((string) null)]
        public string LibSource
        {
            get => 
                this.libSource;
            set
            {
                this.libSource = value;
            }
        }

        [XmlAttribute("LibType"), DefaultValue((string) null)]
        public string LibType
        {
            get => 
                this.libType;
            set
            {
                this.libType = value;
            }
        }

        [XmlAttribute("LoadSector"), DefaultValue((string) null)]
        public string LoadSector
        {
            get => 
                this.loadSector;
            set
            {
                this.loadSector = value;
            }
        }

        [XmlAttribute("Locked"), DefaultValue((string) null)]
        public string Locked
        {
            get => 
                this.locked;
            set
            {
                this.locked = value;
            }
        }

        [XmlAttribute("MFRName"), DefaultValue((string) null)]
        public string MFRName
        {
            get => 
                this.mFRName;
            set
            {
                this.mFRName = value;
            }
        }

        /// <summary>
        /// No time unit is attached to this value, and none is implied by the code.
        /// </summary>
        [XmlAttribute("MTTR"), DefaultValue((string) null)]
        public string MTTR
        {
            get => 
                this.mTTR;
            set
            {
                this.mTTR = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("NoOfLoads")]
        public string NoOfLoads
        {
            get => 
                this.noOfLoads;
            set
            {
                this.noOfLoads = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get => 
                this.oneLineDWG;
            set
            {
                this.oneLineDWG = value;
            }
        }

        [XmlAttribute("OutageRate"), DefaultValue((string) null)]
        public string OutageRate
        {
            get => 
                this.outageRate;
            set
            {
                this.outageRate = value;
            }
        }

        [XmlAttribute("OutageTime"), DefaultValue((string) null)]
        public string OutageTime
        {
            get => 
                this.outageTime;
            set
            {
                this.outageTime = value;
            }
        }

        [XmlAttribute("PermFailureRate"), DefaultValue((string) null)]
        public string PermFailureRate
        {
            get => 
                this.permFailureRate;
            set
            {
                this.permFailureRate = value;
            }
        }

        /// <summary>
        /// Stored as a string, so no date format is imposed. Whatever text was loaded is written
        /// back unchanged.
        /// </summary>
        [XmlAttribute("PurchasingDate"), DefaultValue((string) null)]
        public string PurchasingDate
        {
            get => 
                this.purchasingDate;
            set
            {
                this.purchasingDate = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get => 
                this.referenceDWG;
            set
            {
                this.referenceDWG = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get => 
                this.replaceTime;
            set
            {
                this.replaceTime = value;
            }
        }

        [XmlAttribute("Revision"), DefaultValue((string) null)]
        public string Revision
        {
            get => 
                this.revision;
            set
            {
                this.revision = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("SpareAvail")]
        public string SpareAvail
        {
            get => 
                this.spareAvail;
            set
            {
                this.spareAvail = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("SwitchTime")]
        public string SwitchTime
        {
            get => 
                this.switchTime;
            set
            {
                this.switchTime = value;
            }
        }

        /// <summary>
        /// The last mapped attribute. Adding a property here with the same XmlAttribute and
        /// DefaultValue pattern is enough for it to be read and written alongside the others.
        /// </summary>
        [XmlAttribute("UnitLength"), DefaultValue((string) null)]
        public string UnitLength
        {
            get => 
                this.unitLength;
            set
            {
                this.unitLength = value;
            }
        }
    }
}
