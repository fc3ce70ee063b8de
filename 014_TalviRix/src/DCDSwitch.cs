/*
 * Models a DC switch as a DCProtectiveDevice that carries rating, connection, reliability, library
 * and record-keeping values. All of these values are strings, and XmlSerializer maps each to an
 * XML attribute of the same name. The properties are plain pass-throughs: no setter parses, trims
 * or validates, and none reads another. Field values therefore change only through direct
 * assignment or deserialization. The constructor is the one place with behavior: it fixes the
 * presentation flags inherited from DevPresentation and seeds Phase. Every string property is
 * marked DefaultValue(null), so unset values produce no attribute.
 */
namespace TalviRix
{
    public class DCDSwitch : DCProtectiveDevice
    {
        /// <summary>
        /// All of these backing fields start null. The constructor sets only phase among them, so
        /// every other attribute is absent from a fresh switch's XML.
        /// </summary>
        private string bIL;
        private string toTerminalA;
        private string toTerminalB;
        private string toTerminalN;
        private string continCurrent;
        private string interrupting;
        private string voltage;
        private string status;
        private string phase;
        private string equipDesc;
        private string equipName;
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
       /// BIL's unit tag reads kV, while Voltage below is tagged V. The text itself is never scaled
       /// or parsed here, so "95" stays "95" under either tag.
       /// </summary>
       [System.Xml.Serialization.XmlAttribute("BIL")]
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
        public string BIL
        {
            get
            {
                return this.bIL;
            }
            set
            {
                this.bIL = value;
            }
        }
        /// <summary>
        /// ToTerminalA, ToTerminalB and ToTerminalN are three separate strings. Nothing in this
        /// class checks them against each other or against NumOfPins.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ToTerminalA")]
        [System.ComponentModel.DefaultValue(null)]
        public string ToTerminalA
        {
            get
            {
                return this.toTerminalA;
            }
            set
            {
                this.toTerminalA = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("ToTerminalB")]
        [System.ComponentModel.DefaultValue(null)]
        public string ToTerminalB
        {
            get
            {
                return this.toTerminalB;
            }
            set
            {
                this.toTerminalB = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("ToTerminalN")]
        [System.ComponentModel.DefaultValue(null)]
        public string ToTerminalN
        {
            get
            {
                return this.toTerminalN;
            }
            set
            {
                this.toTerminalN = value;
            }
        }
        /// <summary>
        /// ContinCurrent and Interrupting are identical string pass-throughs that carry different
        /// current-unit tags, A and kA. Any comparison between them has to be done by the caller
        /// after parsing.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ContinCurrent")]
        [NorritixCurrentUnit("A")]
        [System.ComponentModel.DefaultValue(null)]
        public string ContinCurrent
        {
            get
            {
                return this.continCurrent;
            }
            set
            {
                this.continCurrent = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("Interrupting")]
        [NorritixCurrentUnit("kA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Interrupting
        {
            get
            {
                return this.interrupting;
            }
            set
            {
                this.interrupting = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("Voltage")]
        [NorritixVoltageUnit("V")]
        [System.ComponentModel.DefaultValue(null)]
        public string Voltage
        {
            get
            {
                return this.voltage;
            }
            set
            {
                this.voltage = value;
            }
        }
        /// <summary>
        /// Status is free text with no set of allowed values. By contrast, Device.InServiceState's
        /// getter replaces unknown values with "New".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Status")]
        [System.ComponentModel.DefaultValue(null)]
        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// Phase is declared with DefaultValue(null), but the constructor sets it to "0". A new
        /// switch therefore writes Phase="0" unless Phase is set back to null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Phase")]
        [Alias("Phase (1/3)")]
        [System.ComponentModel.DefaultValue(null)]
        public string Phase {
            get
            {
                return this.phase;
            }
            set
            {
                this.phase = value;
            }
        }

        /// <summary>
        /// EquipName and EquipDesc are independent of Device.ID and Device.Description; assigning
        /// one never changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EquipDesc")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipDesc
        {
            get
            {
                return this.equipDesc;
            }
            set
            {
                this.equipDesc = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("EquipName")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipName
        {
            get
            {
                return this.equipName;
            }
            set
            {
                this.equipName = value;
            }
        }
        /// <summary>
        /// CheckedBy and CheckedTime are plain strings. No date or time format is enforced, and
        /// whatever text is given is written back as is.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// DataRevs, Issue and Revision are separate text fields. None of them is incremented or
        /// compared by this class.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime and SwitchTime
        /// are all kept as text. Arithmetic on them needs parsing by the caller, and a non-numeric
        /// value is stored without complaint.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FailureRate")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// LibRating, LibSource and LibType are stored as given. This class performs no lookup from
        /// them and fills no other property from them.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("LibRating")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("LibSource")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("LoadSector")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// Locked and SpareAvail are strings rather than bools, so "True", "true" and "1" remain
        /// three distinct values. Unlike Device.InService, no lower-casing is applied.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Locked")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("MTTR")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// NoOfLoads is a count held as text. "0", "" and null are three different stored values,
        /// and only null is left out of the XML, because "" differs from the null default.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NoOfLoads")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// <summary>
        /// OneLineDWG and ReferenceDWG are independent strings written as separate attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("OutageRate")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("OutageTime")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("PermFailureRate")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// PurchasingDate has no date type or format check; any text round-trips.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("ReplaceTime")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("SpareAvail")]
        [System.ComponentModel.DefaultValue(null)]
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
        [System.Xml.Serialization.XmlAttribute("SwitchTime")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// UnitLength is text with no unit tag in this class, unlike the voltage and current
        /// properties above.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("UnitLength")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// Runs after the Device, DevPresentation and DCProtectiveDevice constructors, so isDC is
        /// already true from DCProtectiveDevice and is simply set again here. isBranch and
        /// numOfPins are exposed only through XmlIgnore properties, so after deserialization they
        /// hold these constructor values rather than anything read from XML.
        /// </summary>
        public DCDSwitch()
        {
            // IsBranch reads true for every switch, even though DCDSwitch derives from
            // DCProtectiveDevice and not BranchElement. Branch status therefore comes from this
            // flag, not from the type chain.
            this.isBranch = true;
            // NumOfPins reports 3 for every switch unless a caller overrides it through the public
            // setter.
            this.numOfPins = 3;
            this.isDC = true;
            // Seeding phase with "0" makes Phase the one string attribute present on a freshly
            // built switch.
            this.phase = "0";
        }
    }
}
