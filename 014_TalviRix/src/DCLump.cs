/*
 * Holds the data of one DC lump load as text values that XmlSerializer maps one-to-one onto XML
 * attributes of the same names. The constructor marks the object as a one-pin DC load through
 * inherited fields. Each property is a bare pass-through to its private string field: nothing is
 * parsed, checked or converted, so numbers, flags and dates round-trip exactly as typed, and a
 * malformed value goes unnoticed here. Every property declares a null default, so a property that
 * is still null is left out of the written XML, and an attribute absent on read leaves its
 * property null.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Fields and properties come in matched pairs. Adding a value means adding both plus a unique
    /// XmlAttribute name, because XmlSerializer refuses a type that maps two members to one
    /// attribute name.
    /// </summary>
    public  class DCLump : DCLoadElement
    {
        #region Fields

        /// <summary>
        /// Backs DCV and starts null, so a new DCLump writes no DCV attribute until something is
        /// assigned.
        /// </summary>
        string dCV;

        /// <summary>
        /// Backs EquipmentName; like every field here, it is free text with no length or format
        /// rule applied by this class.
        /// </summary>
        string equipmentName;

        /// <summary>
        /// Backs ContDF; a demand factor such as "0.8" stays text and is never parsed or
        /// range-checked here.
        /// </summary>
        string contDF;

        string interDF;

        /// <summary>
        /// Backs Priority as text, so comparing two priorities as strings would put "10" before
        /// "9".
        /// </summary>
        string priority;

        string spareDF;

        string dutyCycle1;

        string kFactor;

        string kW;

        /// <summary>
        /// Backs KWButton and is kept apart from kW; assigning one never touches the other.
        /// </summary>
        string kWButton;

        /// <summary>
        /// First of ten loading fields numbered 0 to 9. The numbering is zero-based, while their
        /// Alias labels run from 1 to 10.
        /// </summary>
        string loadPercent0;

        string loadPercent1;

        string loadPercent2;

        string loadPercent3;

        string loadPercent4;

        string loadPercent5;

        string loadPercent6;

        string loadPercent7;

        string loadPercent8;

        string loadPercent9;

        /// <summary>
        /// Backs TimeConst as text; its property has no unit tag, unlike DCV and KW.
        /// </summary>
        string timeConst;

        string mTLoadPercent;

        /// <summary>
        /// Backs StaticLoadPercent, held independently of mTLoadPercent with no rule linking the
        /// two values.
        /// </summary>
        string staticLoadPercent;

        string mFRName;

        /// <summary>
        /// Backs Bus as a plain name; no reference to any bus object is stored or validated here.
        /// </summary>
        string bus;

        string checkedBy;

        string checkedTime;

        string dataRevs;

        string dataType;

        string failureRate;

        string issue;

        string libRating;

        string libSource;

        string libType;

        string loadSector;

        /// <summary>
        /// Backs Locked as a string rather than a bool, so any text is accepted, not only true or
        /// false.
        /// </summary>
        string locked;

        string mTTR;

        /// <summary>
        /// Backs NoOfLoads as text, so "", "0" and "3" are all stored exactly as given.
        /// </summary>
        string noOfLoads;

        string oneLineDWG;

        string outageRate;

        string outageTime;

        string permFailureRate;

        /// <summary>
        /// Backs PurchasingDate as text, so no date format is imposed when it is set or written to
        /// XML.
        /// </summary>
        string purchasingDate;

        string referenceDWG;

        string replaceTime;

        string revision;

        string spareAvail;

        string switchTime;

        /// <summary>
        /// Last field in the list; like the rest, it defaults to null and is omitted from the XML
        /// while null.
        /// </summary>
        string unitLength;

        #endregion

        #region Properties

        /// <summary>
        /// Tagged with voltage unit "V" and mapped to attribute DCV. Setting "125" writes
        /// DCV="125", and reading that file gives the same string back.
        /// </summary>
        [NorritixVoltageUnit("V")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DCV")]
        public string DCV
        {
            // Returns the stored text untouched: null when it was never set or when the XML lacked
            // the attribute.
            get
            {
                return this.dCV;
            }
            // Accepts any string. Null drops the attribute from output, while an empty string
            // differs from the null default and is written as DCV="".
            set
            {
                this.dCV = value;
            }
        }

        #endregion

        #region DCLoadElement

        /// <summary>
        /// The attribute name EquipmentName is what binds saved XML to this property. Renaming it
        /// would make files written under the old name read back as null here, because
        /// XmlSerializer skips unknown attributes.
        /// </summary>
        [Alias("Equipment Name")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("EquipmentName")]
        public string EquipmentName
        {
            get
            {
                return this.equipmentName;
            }
            set
            {
                this.equipmentName = value;
            }
        }

        /// <summary>
        /// The Alias label "Continuous Demand Factor" and the XML name ContDF are independent
        /// strings; changing one does not change the other.
        /// </summary>
        [Alias("Continuous Demand Factor")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ContDF")]
        public string ContDF
        {
            get
            {
                return this.contDF;
            }
            set
            {
                this.contDF = value;
            }
        }

        /// <summary>
        /// Follows the ContDF pattern: the long Alias label differs from the short attribute name
        /// InterDF used in files.
        /// </summary>
        [Alias("Intermittent Demand Factor")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("InterDF")]
        public string InterDF
        {
            get
            {
                return this.interDF;
            }
            set
            {
                this.interDF = value;
            }
        }

        /// <summary>
        /// Carries no Alias attribute, unlike the demand-factor properties on either side of it.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Priority")]
        public string Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }

        /// <summary>
        /// Alias "Spare Demand Factor". It is stored separately from ContDF and InterDF, and
        /// nothing here relates the three factors.
        /// </summary>
        [Alias("Spare Demand Factor")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("SpareDF")]
        public string SpareDF
        {
            get
            {
                return this.spareDF;
            }
            set
            {
                this.spareDF = value;
            }
        }

        /// <summary>
        /// XML attribute names match case-sensitively, so a file holding dutycycle1 would leave
        /// this property null.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DutyCycle1")]
        public string DutyCycle1
        {
            get
            {
                return this.dutyCycle1;
            }
            set
            {
                this.dutyCycle1 = value;
            }
        }

        /// <summary>
        /// Free text like the rest; a non-numeric value is stored and serialized without complaint.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("KFactor")]
        public string KFactor
        {
            get
            {
                return this.kFactor;
            }
            set
            {
                this.kFactor = value;
            }
        }

        /// <summary>
        /// Carries a power unit tag "kW" and the Alias "kW", yet the XML name is upper-case KW. An
        /// attribute spelled kW in a file would therefore not bind here.
        /// </summary>
        [NorritixPowerUnit("kW")]
        [Alias("kW")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("KW")]
        public string KW
        {
            get
            {
                return this.kW;
            }
            set
            {
                this.kW = value;
            }
        }

        /// <summary>
        /// Has no unit tag, unlike KW; the two are serialized as separate attributes KW and
        /// KWButton.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("KWButton")]
        public string KWButton
        {
            get
            {
                return this.kWButton;
            }
            set
            {
                this.kWButton = value;
            }
        }

        /// <summary>
        /// Worked mapping: LoadPercent0 is written as attribute LoadPercent0 but labelled "%
        /// Loading 1". The same offset of one holds through LoadPercent9 and "% Loading 10".
        /// </summary>
        [Alias("% Loading 1")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent0")]
        public string LoadPercent0
        {
            get
            {
                return this.loadPercent0;
            }
            set
            {
                this.loadPercent0 = value;
            }
        }

        /// <summary>
        /// Second loading slot: index 1, label "% Loading 2".
        /// </summary>
        [Alias("% Loading 2")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent1")]
        public string LoadPercent1
        {
            get
            {
                return this.loadPercent1;
            }
            set
            {
                this.loadPercent1 = value;
            }
        }

        [Alias("% Loading 3")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent2")]
        public string LoadPercent2
        {
            get
            {
                return this.loadPercent2;
            }
            set
            {
                this.loadPercent2 = value;
            }
        }

        [Alias("% Loading 4")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent3")]
        public string LoadPercent3
        {
            get
            {
                return this.loadPercent3;
            }
            set
            {
                this.loadPercent3 = value;
            }
        }

        /// <summary>
        /// Middle slot: LoadPercent4 carries "% Loading 5", following the index-plus-one pattern.
        /// </summary>
        [Alias("% Loading 5")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent4")]
        public string LoadPercent4
        {
            get
            {
                return this.loadPercent4;
            }
            set
            {
                this.loadPercent4 = value;
            }
        }

        [Alias("% Loading 6")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent5")]
        public string LoadPercent5
        {
            get
            {
                return this.loadPercent5;
            }
            set
            {
                this.loadPercent5 = value;
            }
        }

        [Alias("% Loading 7")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent6")]
        public string LoadPercent6
        {
            get
            {
                return this.loadPercent6;
            }
            set
            {
                this.loadPercent6 = value;
            }
        }

        [Alias("% Loading 8")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent7")]
        public string LoadPercent7
        {
            get
            {
                return this.loadPercent7;
            }
            set
            {
                this.loadPercent7 = value;
            }
        }

        [Alias("% Loading 9")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent8")]
        public string LoadPercent8
        {
            get
            {
                return this.loadPercent8;
            }
            set
            {
                this.loadPercent8 = value;
            }
        }

        /// <summary>
        /// Last of the ten. Code stepping through labels 1 to 10 must subtract one to reach the
        /// matching LoadPercent property.
        /// </summary>
        [Alias("% Loading 10")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadPercent9")]
        public string LoadPercent9
        {
            get
            {
                return this.loadPercent9;
            }
            set
            {
                this.loadPercent9 = value;
            }
        }

        /// <summary>
        /// Serialized as TimeConst with no unit tag, so the unit of its number is not recorded by
        /// this class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("TimeConst")]
        public string TimeConst
        {
            get
            {
                return this.timeConst;
            }
            set
            {
                this.timeConst = value;
            }
        }

        /// <summary>
        /// Alias "Motor Load %". It is stored apart from StaticLoadPercent, with no arithmetic
        /// between them here.
        /// </summary>
        [Alias("Motor Load %")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MTLoadPercent")]
        public string MTLoadPercent
        {
            get
            {
                return this.mTLoadPercent;
            }
            set
            {
                this.mTLoadPercent = value;
            }
        }

        /// <summary>
        /// Has no Alias, unlike MTLoadPercent, and no range check such as 0 to 100.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("StaticLoadPercent")]
        public string StaticLoadPercent
        {
            get
            {
                return this.staticLoadPercent;
            }
            set
            {
                this.staticLoadPercent = value;
            }
        }

        /// <summary>
        /// Alias "MFR Name" with XML name MFRName; HFilter's property of the same name carries no
        /// Alias.
        /// </summary>
        [Alias("MFR Name")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MFRName")]
        public string MFRName
        {
            get
            {
                return this.mFRName;
            }
            set
            {
                this.mFRName = value;
            }
        }

        /// <summary>
        /// A text name only; changing it moves nothing, since no bus object is looked up here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Bus")]
        public string Bus
        {
            get
            {
                return this.bus;
            }
            set
            {
                this.bus = value;
            }
        }

        /// <summary>
        /// Record-keeping text such as CheckedBy, CheckedTime and DataRevs is stored and serialized
        /// like the engineering values, with no special handling.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("CheckedBy")]
        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }

        /// <summary>
        /// Kept as a string, so any time format survives a save and load unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("CheckedTime")]
        public string CheckedTime
        {
            get
            {
                return this.checkedTime;
            }
            set
            {
                this.checkedTime = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DataRevs")]
        public string DataRevs
        {
            get
            {
                return this.dataRevs;
            }
            set
            {
                this.dataRevs = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DataType")]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// FailureRate, OutageRate and PermFailureRate are three separate strings; none is derived
        /// from another here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("FailureRate")]
        public string FailureRate
        {
            get
            {
                return this.failureRate;
            }
            set
            {
                this.failureRate = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Issue")]
        public string Issue
        {
            get
            {
                return this.issue;
            }
            set
            {
                this.issue = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibRating")]
        public string LibRating
        {
            get
            {
                return this.libRating;
            }
            set
            {
                this.libRating = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibSource")]
        public string LibSource
        {
            get
            {
                return this.libSource;
            }
            set
            {
                this.libSource = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibType")]
        public string LibType
        {
            get
            {
                return this.libType;
            }
            set
            {
                this.libType = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadSector")]
        public string LoadSector
        {
            get
            {
                return this.loadSector;
            }
            set
            {
                this.loadSector = value;
            }
        }

        /// <summary>
        /// Serialized as Locked with whatever text was set. This class does not consult it before
        /// allowing the other setters to run.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Locked")]
        public string Locked
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MTTR")]
        public string MTTR
        {
            get
            {
                return this.mTTR;
            }
            set
            {
                this.mTTR = value;
            }
        }

        /// <summary>
        /// A count kept as text: "0", "" and null are all accepted, and only null is left out of
        /// the XML.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("NoOfLoads")]
        public string NoOfLoads
        {
            get
            {
                return this.noOfLoads;
            }
            set
            {
                this.noOfLoads = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get
            {
                return this.oneLineDWG;
            }
            set
            {
                this.oneLineDWG = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OutageRate")]
        public string OutageRate
        {
            get
            {
                return this.outageRate;
            }
            set
            {
                this.outageRate = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OutageTime")]
        public string OutageTime
        {
            get
            {
                return this.outageTime;
            }
            set
            {
                this.outageTime = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("PermFailureRate")]
        public string PermFailureRate
        {
            get
            {
                return this.permFailureRate;
            }
            set
            {
                this.permFailureRate = value;
            }
        }

        /// <summary>
        /// A text date, so two different spellings of one date stay distinct; nothing normalizes
        /// them.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("PurchasingDate")]
        public string PurchasingDate
        {
            get
            {
                return this.purchasingDate;
            }
            set
            {
                this.purchasingDate = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get
            {
                return this.referenceDWG;
            }
            set
            {
                this.referenceDWG = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get
            {
                return this.replaceTime;
            }
            set
            {
                this.replaceTime = value;
            }
        }

        /// <summary>
        /// Revision is just another attribute; setting it does not bump DataRevs or change any
        /// other field.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Revision")]
        public string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("SpareAvail")]
        public string SpareAvail
        {
            get
            {
                return this.spareAvail;
            }
            set
            {
                this.spareAvail = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("SwitchTime")]
        public string SwitchTime
        {
            get
            {
                return this.switchTime;
            }
            set
            {
                this.switchTime = value;
            }
        }

        /// <summary>
        /// Final property; like every one above, its getter and setter only read and write the
        /// backing field.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("UnitLength")]
        public string UnitLength
        {
            get
            {
                return this.unitLength;
            }
            set
            {
                this.unitLength = value;
            }
        }

        #endregion


        /// <summary>
        /// Runs on every construction, including when XmlSerializer builds the object before
        /// applying attributes, so these values are in place before any XML is read.
        /// </summary>
        public DCLump()
        {
            // Identical to the DCED constructor, so both types start with the same load, pin and
            // DC settings.
            this.isLoad = true;
			// One pin, the same count HFilter sets.
			this.numOfPins = 1;
			// Set here and nowhere else in this class; HFilter does not assign it.
			this.isDC = true;
        }
    }
}
