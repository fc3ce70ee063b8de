/*
 * Holds one device record as a set of strings, each mapped by XmlAttribute to an XML attribute of
 * the same name so that XmlSerializer can read and write the element directly. The constructor
 * runs the DevPresentation constructor and then sets the inherited isPD flag to true and numOfPins
 * to 3. After that, every property only reads or writes its own private field. No property parses
 * its value, validates it, or depends on another property. Because each property carries
 * DefaultValue(null), a null value is left out when writing, and an attribute absent from the XML
 * leaves its field null.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Extends DevPresentation. Only the isPD and numOfPins fields are used here, and only in the
    /// constructor, so the other members of that class come through unchanged.
    /// </summary>
    public class CurrentTransformer : DevPresentation
    {
        /// <summary>
        /// The base constructor runs before the body, so the two assignments below override
        /// whatever DevPresentation gives them. XmlSerializer also needs this public parameterless
        /// constructor to create an instance when reading XML.
        /// </summary>
        public CurrentTransformer()
            : base()
        {
            this.isPD = true;
            // Three pins for this class, against two in DCFuse. Changing this number changes the
            // inherited pin count of every new instance, including ones created during
            // deserialization.
            this.numOfPins = 3;
        }

        #region Source and Config Group

        /// <summary>
        /// Stored as text, not as a bool. Values such as "True", "1" or "yes" all round-trip
        /// unchanged, and nothing in this class decides which of them counts as set.
        /// </summary>
        private string hidden;
        [XmlAttribute("Hidden")]
        [DefaultValue(null)]
        public string Hidden
        {
            get
            {
                return this.hidden;
            }
            set
            {
                this.hidden = value;
            }
        }


        private string prim;
        /// <summary>
        /// Tagged with the unit marker "A" through NorritixCurrentUnit. The value still stays a
        /// string, so "600" is kept exactly as written and no conversion happens here.
        /// </summary>
        [XmlAttribute("Prim")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public string Prim
        {
            get
            {
                return this.prim;
            }
            set
            {
                this.prim = value;
            }
        }


        private string sec;
        /// <summary>
        /// Carries the same "A" tag as Prim. Prim and Sec are not checked against each other, so a
        /// pair such as "600" and "5" is stored as-is, with no ratio computed or enforced.
        /// </summary>
        [XmlAttribute("Sec")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public string Sec
        {
            get
            {
                return this.sec;
            }
            set
            {
                this.sec = value;
            }
        }


        /// <summary>
        /// Free text. This class enforces no list of allowed states, so an unknown value is
        /// accepted and written back out.
        /// </summary>
        private string serviceState;
        [XmlAttribute("ServiceState")]
        [DefaultValue(null)]
        public string ServiceState
        {
            get
            {
                return this.serviceState;
            }
            set
            {
                this.serviceState = value;
            }
        }

        /// <summary>
        /// FromBus and ToBus hold bus references only as strings. Nothing here checks that they
        /// name existing buses or that they differ, so both may hold the same value.
        /// </summary>
        private string fromBus;
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        public string FromBus
        {
            get
            {
                return this.fromBus;
            }
            set
            {
                this.fromBus = value;
            }
        }

        /// <summary>
        /// Stored as given. Unlike Prim and Sec, it has no unit tag.
        /// </summary>
        private string rCSCCurrent;
        [XmlAttribute("RCSCCurrent")]
        [DefaultValue(null)]
        public string RCSCCurrent
        {
            get
            {
                return this.rCSCCurrent;
            }
            set
            {
                this.rCSCCurrent = value;
            }
        }

        /// <summary>
        /// Because this is a string and the default is null, an empty string and null behave
        /// differently. Null writes no attribute, while "" writes ReversePolarity="" and reads back
        /// as "".
        /// </summary>
        private string reversePolarity;
        [XmlAttribute("ReversePolarity")]
        [DefaultValue(null)]
        public string ReversePolarity
        {
            get
            {
                return this.reversePolarity;
            }
            set
            {
                this.reversePolarity = value;
            }
        }

        /// <summary>
        /// Holds the standard name as plain text. It is independent of the burden properties below,
        /// even though several of them also name a standard.
        /// </summary>
        private string standard;
        [XmlAttribute("Standard")]
        [DefaultValue(null)]
        public string Standard
        {
            get
            {
                return this.standard;
            }
            set
            {
                this.standard = value;
            }
        }


        private string toBus;
        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        public string ToBus
        {
            get
            {
                return this.toBus;
            }
            set
            {
                this.toBus = value;
            }
        }


        /// <summary>
        /// This string property is unrelated to the object's runtime type. Use GetType() for that,
        /// not this property.
        /// </summary>
        private string type;
        [XmlAttribute("Type")]
        [DefaultValue(null)]
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        #endregion


        #region Default Group
        /// <summary>
        /// Burden, BurdenDesignation and BurdenUnit are three separate strings. The unit is stored
        /// in its own property instead of in a unit tag, and nothing here combines the three
        /// values.
        /// </summary>
        private string burden;
        [XmlAttribute("Burden")]
        [DefaultValue(null)]
        public string Burden
        {
            get
            {
                return this.burden;
            }
            set
            {
                this.burden = value;
            }
        }

        private string burdenDesignation;
        [XmlAttribute("BurdenDesignation")]
        [DefaultValue(null)]
        public string BurdenDesignation
        {
            get
            {
                return this.burdenDesignation;
            }
            set
            {
                this.burdenDesignation = value;
            }
        }

        private string burdenUnit;
        [XmlAttribute("BurdenUnit")]
        [DefaultValue(null)]
        public string BurdenUnit
        {
            get
            {
                return this.burdenUnit;
            }
            set
            {
                this.burdenUnit = value;
            }
        }

        /// <summary>
        /// Alias attaches the label "Equipment Name" (with a space). The XML attribute name stays
        /// EquipmentName, because XmlSerializer uses only the XmlAttribute name.
        /// </summary>
        private string equipmentName;
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        [Alias("Equipment Name")]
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
        /// Kept apart from Burden. Setting one leaves the other unchanged, and IECBurdenDesignation
        /// below works the same way relative to BurdenDesignation.
        /// </summary>
        private string iECBurden;
        [XmlAttribute("IECBurden")]
        [DefaultValue(null)]
        public string IECBurden
        {
            get
            {
                return this.iECBurden;
            }
            set
            {
                this.iECBurden = value;
            }
        }

        private string iECBurdenDesignation;
        [XmlAttribute("IECBurdenDesignation")]
        [DefaultValue(null)]
        public string IECBurdenDesignation
        {
            get
            {
                return this.iECBurdenDesignation;
            }
            set
            {
                this.iECBurdenDesignation = value;
            }
        }

        /// <summary>
        /// Like EquipmentName, it carries a spaced Alias label while serializing under the name
        /// MFRName.
        /// </summary>
        private string mFRName;
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        [Alias("MFR Name")]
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
        /// A drawing reference kept as free text. It is not resolved or checked here.
        /// </summary>
        private string oneLineDWG;
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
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

        #endregion Default Group

        #region Phase and Type Group

        /// <summary>
        /// The only property in its region. It is stored and serialized like every other string
        /// here, and it has no link to CSDGroup.
        /// </summary>
        private string aCCSDGroup;
        [XmlAttribute("ACCSDGroup")]
        [DefaultValue(null)]
        public string ACCSDGroup
        {
            get
            {
                return this.aCCSDGroup;
            }
            set
            {
                this.aCCSDGroup = value;
            }
        }

        #endregion Phase and Type Group

        #region Misc Group

        /// <summary>
        /// CheckedBy and CheckedTime are independent strings. Setting one does not fill in the
        /// other.
        /// </summary>
        private string checkedBy;
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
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
        /// A string rather than a DateTime, so any date format is kept verbatim. No parsing or
        /// time-zone handling happens here.
        /// </summary>
        private string checkedTime;
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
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


        /// <summary>
        /// Text only. It is not converted to any color type, so an unrecognised name is still
        /// accepted.
        /// </summary>
        private string color;
        [XmlAttribute("Color")]
        [DefaultValue(null)]
        public string Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        private string cSDGroup;
        [XmlAttribute("CSDGroup")]
        [DefaultValue(null)]
        public string CSDGroup
        {
            get
            {
                return this.cSDGroup;
            }
            set
            {
                this.cSDGroup = value;
            }
        }

        /// <summary>
        /// Held as a single string. Nothing here splits it into multiple revision entries.
        /// </summary>
        private string dataRevs;
        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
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

        /// <summary>
        /// FixedLoc, Locked and Mirrored are flag-like values stored as strings. Code that reads
        /// them has to interpret the text itself.
        /// </summary>
        private string fixedLoc;
        [XmlAttribute("FixedLoc")]
        [DefaultValue(null)]
        public string FixedLoc
        {
            get
            {
                return this.fixedLoc;
            }
            set
            {
                this.fixedLoc = value;
            }
        }

        /// <summary>
        /// Stored as given. This class does not derive or refresh it from any other property.
        /// </summary>
        private string inheritedState;
        [XmlAttribute("InheritedState")]
        [DefaultValue(null)]
        public string InheritedState
        {
            get
            {
                return this.inheritedState;
            }
            set
            {
                this.inheritedState = value;
            }
        }

        private string issue;
        [XmlAttribute("Issue")]
        [DefaultValue(null)]        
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

        private string locked;
        [XmlAttribute("Locked")]
        [DefaultValue(null)]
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

        private string metafileName;
        [XmlAttribute("MetafileName")]
        [DefaultValue(null)]
        public string MetafileName
        {
            get
            {
                return this.metafileName;
            }
            set
            {
                this.metafileName = value;
            }
        }

        private string mirrored;
        [XmlAttribute("Mirrored")]
        [DefaultValue(null)]
        public string Mirrored
        {
            get
            {
                return this.mirrored;
            }
            set
            {
                this.mirrored = value;
            }
        }

        /// <summary>
        /// PdeConfig, PdeDumpster and PdeNewID are three unrelated string slots. None of them is
        /// read or changed by any other member of this class.
        /// </summary>
        private string pdeConfig;
        [XmlAttribute("PdeConfig")]
        [DefaultValue(null)]
        public string PdeConfig
        {
            get
            {
                return this.pdeConfig;
            }
            set
            {
                this.pdeConfig = value;
            }
        }

        private string pdeDumpster;
        [XmlAttribute("PdeDumpster")]
        [DefaultValue(null)]
        public string PdeDumpster
        {
            get
            {
                return this.pdeDumpster;
            }
            set
            {
                this.pdeDumpster = value;
            }
        }

        private string pdeNewID;
        [XmlAttribute("PdeNewID")]
        [DefaultValue(null)]
        public string PdeNewID
        {
            get
            {
                return this.pdeNewID;
            }
            set
            {
                this.pdeNewID = value;
            }
        }

        /// <summary>
        /// A plain string like CheckedTime. A value such as "not yet" is accepted, because no date
        /// parsing takes place.
        /// </summary>
        private string purchasingDate;
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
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

        private string referenceDWG;
        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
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

        /// <summary>
        /// Independent of DataRevs. Updating one does not change the other.
        /// </summary>
        private string revision;
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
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

        /// <summary>
        /// Stored as text, so "1.5" is not parsed and non-numeric input is accepted. SymbolType
        /// beside it is equally unchecked.
        /// </summary>
        private string symbolSize;
        [XmlAttribute("SymbolSize")]
        [DefaultValue(null)]
        public string SymbolSize
        {
            get
            {
                return this.symbolSize;
            }
            set
            {
                this.symbolSize = value;
            }
        }

        private string symbolType;
        [XmlAttribute("SymbolType")]
        [DefaultValue(null)]
        public string SymbolType
        {
            get
            {
                return this.symbolType;
            }
            set
            {
                this.symbolType = value;
            }
        }
        #endregion Misc Group

    }
}
