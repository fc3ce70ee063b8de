/*
 * Holds a DC device record whose settings are all strings, each mapped to an XML attribute of the
 * same name, extending DCProtectiveDevice. The constructor runs the base constructor and then sets
 * three inherited values: isPD to true, numOfPins to 2 and isDC to true. Every property only reads
 * or writes its own private field. There is no parsing, unit conversion, cross-field check or
 * change notification, so consistency between related values such as ContinuousAmp, InterruptingkA
 * and TotalFaultkA is left to callers. With DefaultValue(null) on each property, null values are
 * left out of the XML and absent attributes stay null.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Extends DCProtectiveDevice. Only the isPD, numOfPins and isDC fields of the base are used
    /// here, all of them in the constructor.
    /// </summary>
    public class DCFuse : DCProtectiveDevice
    {
        /// <summary>
        /// The base constructor runs first, so these assignments take precedence over its values. A
        /// public parameterless constructor is also required for XmlSerializer to create instances
        /// while reading.
        /// </summary>
        public DCFuse()
            : base()
        {
            this.isPD = true;
            this.numOfPins = 2;
            // This flag is set here in addition to the two that CurrentTransformer also sets. Of
            // the two classes, only this one assigns isDC.
            this.isDC = true;
        }

        /// <summary>
        /// These fields have no access modifier, so C# makes them private by default. Access goes
        /// only through the properties.
        /// </summary>
        string continuousAmp;
        /// <summary>
        /// Tagged with the unit marker "A". The string is not converted, so "30" and "30.0" are
        /// stored as two different values.
        /// </summary>
        [XmlAttribute("ContinuousAmp")]
        [NorritixCurrentUnit("A")]
        [DefaultValue(null)]
        public string ContinuousAmp
        {
            get
            {
                return this.continuousAmp;
            }
            set
            {
                this.continuousAmp = value;
            }
        }

        /// <summary>
        /// Free text. This class enforces no set of allowed speed values.
        /// </summary>
        string speed;
        [XmlAttribute("Speed")]
        [DefaultValue(null)]
        public string Speed
        {
            get
            {
                return this.speed;
            }
            set
            {
                this.speed = value;
            }
        }

        /// <summary>
        /// Manufacturer and MFRName are separate fields. Setting one leaves the other unchanged, so
        /// the two may disagree.
        /// </summary>
        string manufacturer;
        [XmlAttribute("Manufacturer")]
        [DefaultValue(null)]
        public string Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
            set
            {
                this.manufacturer = value;
            }
        }

        string model;
        [XmlAttribute("Model")]
        [DefaultValue(null)]
        public string Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        /// <summary>
        /// Tagged "kA" rather than "A", so "10" here and "10000" in an "A"-tagged property describe
        /// the same current. This class does no scaling between them.
        /// </summary>
        string interruptingkA;
        [XmlAttribute("InterruptingkA")]
        [NorritixCurrentUnit("kA")]
        [DefaultValue(null)]
        public string InterruptingkA
        {
            get
            {
                return this.interruptingkA;
            }
            set
            {
                this.interruptingkA = value;
            }
        }

        /// <summary>
        /// Standard and ElectricalStandard are stored independently. Neither is copied into the
        /// other.
        /// </summary>
        string standard;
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

        /// <summary>
        /// Held as a string with no range check. Values such as "0", "-1" or non-digits are all
        /// stored as given.
        /// </summary>
        string unitLength;
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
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

        /// <summary>
        /// Also a string, not a number. Nothing here counts loads or compares this value with any
        /// other property.
        /// </summary>
        string noOfLoads;
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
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

        #region Device Information

        /// <summary>
        /// Alias adds the spaced label "Equipment Name". The XML attribute name remains
        /// EquipmentName.
        /// </summary>
        string equipmentName;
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

        string electricalStandard;
        [XmlAttribute("ElectricalStandard")]
        [DefaultValue(null)]
        public string ElectricalStandard
        {
            get
            {
                return this.electricalStandard;
            }
            set
            {
                this.electricalStandard = value;
            }
        }

        /// <summary>
        /// Like ToBus below, this property carries a spaced Alias label, which the
        /// CurrentTransformer bus properties do not have. XML names are unaffected.
        /// </summary>
        string fromBus;
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        [Alias("From Bus")]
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
        /// Not compared with FromBus, so both may hold the same bus name.
        /// </summary>
        string toBus;
        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        [Alias("To Bus")]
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
        /// An identifier kept as text. It is not looked up or validated here.
        /// </summary>
        string sizeID;
        [XmlAttribute("SizeID")]
        [DefaultValue(null)]
        public string SizeID
        {
            get
            {
                return this.sizeID;
            }
            set
            {
                this.sizeID = value;
            }
        }

        /// <summary>
        /// Tagged with the voltage unit marker "V" through NorritixVoltageUnit. The value stays an
        /// unparsed string.
        /// </summary>
        string baseV;
        [XmlAttribute("BaseV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("V")]
        public string BaseV
        {
            get
            {
                return this.baseV;
            }
            set
            {
                this.baseV = value;
            }
        }
        #endregion Device Information

        #region Misc Group

        /// <summary>
        /// CheckedBy and CheckedTime are set independently. CheckedTime is not stamped
        /// automatically when CheckedBy changes.
        /// </summary>
        string checkedBy;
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

        string checkedTime;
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
        /// A single string. It is not split into separate revision entries and is not linked to
        /// Revision.
        /// </summary>
        string dataRevs;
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
        /// FailureRate, PermFailureRate, OutageRate, OutageTime and MTTR are separate strings. None
        /// of them is computed from the others here.
        /// </summary>
        string failureRate;
        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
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

        /// <summary>
        /// Stored as text. It has no effect on any other property in this class.
        /// </summary>
        string faultArrow;
        [XmlAttribute("FaultArrow")]
        [DefaultValue(null)]
        public string FaultArrow
        {
            get
            {
                return this.faultArrow;
            }
            set
            {
                this.faultArrow = value;
            }
        }

        string issue;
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

        /// <summary>
        /// LibAccess, LibRating, LibSource and LibType are four unrelated strings. Nothing here
        /// checks them against a library.
        /// </summary>
        string libAccess;
        [XmlAttribute("LibAccess")]
        [DefaultValue(null)]
        public string LibAccess
        {
            get
            {
                return this.libAccess;
            }
            set
            {
                this.libAccess = value;
            }
        }

        string libRating;
        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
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

        string libSource;
        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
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

        string libType;
        [XmlAttribute("LibType")]
        [DefaultValue(null)]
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

        /// <summary>
        /// Free text, with no list of sectors enforced.
        /// </summary>
        string loadSector;
        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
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
        /// Flag-like, but stored as a string. Setting it does not stop the other setters from
        /// changing values.
        /// </summary>
        string locked;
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

        /// <summary>
        /// Unlike the property of the same name in CurrentTransformer, this one carries no Alias
        /// tag.
        /// </summary>
        string mFRName;
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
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
        /// Kept as text, so a duration such as "2.5" is not parsed or range-checked.
        /// </summary>
        string mTTR;
        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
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
        /// OneLineDWG and ReferenceDWG below are drawing references held as plain strings. They are
        /// not resolved here.
        /// </summary>
        string oneLineDWG;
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

        string outageRate;
        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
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

        string outageTime;
        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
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

        string permFailureRate;
        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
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
        /// Unlike InterruptingkA, this property has no unit tag. Only its text is stored.
        /// </summary>
        string pinSCkA;
        [XmlAttribute("PinSCkA")]
        [DefaultValue(null)]
        public string PinSCkA
        {
            get
            {
                return this.pinSCkA;
            }
            set
            {
                this.pinSCkA = value;
            }
        }

        /// <summary>
        /// A string rather than a date. Any format, or an empty string, round-trips unchanged.
        /// </summary>
        string purchasingDate;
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

        string referenceDWG;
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
        /// ReplaceTime and SwitchTime are separate strings. Neither is derived from the other.
        /// </summary>
        string replaceTime;
        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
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

        string revision;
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
        /// Stored as text, so values such as "Yes" and "1" are kept exactly as given.
        /// </summary>
        string spareAvail;
        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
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

        string switchTime;
        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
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
        /// This class does not compute this value. It only holds whatever string is assigned or
        /// read from XML.
        /// </summary>
        string systemCalculated;
        [XmlAttribute("SystemCalculated")]
        [DefaultValue(null)]
        public string SystemCalculated
        {
            get
            {
                return this.systemCalculated;
            }
            set
            {
                this.systemCalculated = value;
            }
        }

        /// <summary>
        /// No unit tag and no comparison with InterruptingkA. A value higher than the interrupting
        /// rating is stored without complaint.
        /// </summary>
        string totalFaultkA;
        [XmlAttribute("TotalFaultkA")]
        [DefaultValue(null)]
        public string TotalFaultkA
        {
            get
            {
                return this.totalFaultkA;
            }
            set
            {
                this.totalFaultkA = value;
            }
        }


        /// <summary>
        /// Carries the same "V" tag as BaseV, but BaseV and UDBaseV are independent fields. Setting
        /// one does not change the other.
        /// </summary>
        string uDBaseV;
        [XmlAttribute("UDBaseV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("V")]
        public string UDBaseV
        {
            get
            {
                return this.uDBaseV;
            }
            set
            {
                this.uDBaseV = value;
            }
        }


        /// <summary>
        /// Kept separately from TotalFaultkA. As with the other properties, null writes no
        /// attribute and an empty string writes an empty one.
        /// </summary>
        string uDFaultkA;
        [XmlAttribute("UDFaultkA")]
        [DefaultValue(null)]
        public string UDFaultkA
        {
            get
            {
                return this.uDFaultkA;
            }
            set
            {
                this.uDFaultkA = value;
            }
        }
        #endregion Misc Group

    }
}
