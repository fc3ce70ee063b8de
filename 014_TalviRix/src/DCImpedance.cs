/*
 * Describes a DC impedance branch, with resistance, inductance, end buses and record-keeping data
 * held as strings and serialized by XmlSerializer as attributes. The constructor sets inherited
 * branch flags but, unlike DCConverter, seeds none of its own properties. A fresh instance
 * therefore writes none of the attributes declared here until values are assigned. Unit and alias
 * markers are metadata only; the properties themselves only store and return text.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Property names match their XmlAttribute strings. Saved data depends on the attribute
    /// strings, so changing one breaks reading of existing files for that property.
    /// </summary>
    public class DCImpedance : BranchElement
    {
        /// <summary>
        /// All backing fields start as null. Because they equal the declared DefaultValue of null,
        /// XmlSerializer omits their attributes until they are set.
        /// </summary>
        private string lValue;
        private string rValue;
        private string equipmentName;
        private string fromBus;
        private string toBus;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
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
        /// This public parameterless constructor is the one XmlSerializer uses before applying any
        /// attributes found in the input.
        /// </summary>
        public DCImpedance()
        {
            // Records this element as a two-pin DC branch in BranchElement state. This runs on
            // every construction, including deserialization.
            this.isBranch = true;
            this.numOfPins = 2;
            this.isDC = true;
        }

        /// <summary>
        /// Tagged with the unit string "Henries". The value stays as text, with no numeric parsing
        /// or sign check.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("LValue"), NorritixImpedanceUnit("Henries")]
        public string LValue
        {
            get => 
                this.lValue;
            set
            {
                this.lValue = value;
            }
        }

        /// <summary>
        /// Tagged with the unit string "Ohm". A value such as "0.05" is stored exactly as given and
        /// is not converted to a number here.
        /// </summary>
        [NorritixImpedanceUnit("Ohm"), XmlAttribute("RValue"), DefaultValue((string) null)]
        public string RValue
        {
            get => 
                this.rValue;
            set
            {
                this.rValue = value;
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
        /// Alias("From Bus") gives a spaced label beside the XML name FromBus. Spaces are not
        /// allowed in XML attribute names, so only the alias carries the spaced form.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("FromBus"), Alias("From Bus")]
        public string FromBus
        {
            get => 
                this.fromBus;
            set
            {
                this.fromBus = value;
            }
        }

        /// <summary>
        /// Holds the other end's bus name as plain text. Nothing here checks it against FromBus or
        /// against any existing bus.
        /// </summary>
        [XmlAttribute("ToBus"), Alias("To Bus"), DefaultValue((string) null)]
        public string ToBus
        {
            get => 
                this.toBus;
            set
            {
                this.toBus = value;
            }
        }

        /// <summary>
        /// The properties from here to UnitLength share one pattern: string storage, a null
        /// default, and no XML output while null.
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

        /// <summary>
        /// Reliability figures are kept as raw text, so whatever format was loaded is written back
        /// unchanged.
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

        [DefaultValue((string) null), XmlAttribute("LibSource")]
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

        [DefaultValue((string) null), XmlAttribute("LoadSector")]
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

        [DefaultValue((string) null), XmlAttribute("MFRName")]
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
        /// No time unit is attached, so the meaning of the number rests with whoever reads it.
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

        [XmlAttribute("OneLineDWG"), DefaultValue((string) null)]
        public string OneLineDWG
        {
            get => 
                this.oneLineDWG;
            set
            {
                this.oneLineDWG = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("OutageRate")]
        public string OutageRate
        {
            get => 
                this.outageRate;
            set
            {
                this.outageRate = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("OutageTime")]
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
        /// Kept as a string with no date parsing. An unparseable value still loads and saves
        /// without error.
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

        [XmlAttribute("ReplaceTime"), DefaultValue((string) null)]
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

        [XmlAttribute("SpareAvail"), DefaultValue((string) null)]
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
        /// The last mapped attribute. A new property added in the same pattern is serialized and
        /// omitted under the same null rule as the others.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("UnitLength")]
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
