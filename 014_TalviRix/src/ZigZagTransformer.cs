/*
 * Stores a zig-zag transformer's data as a flat set of string properties. XmlSerializer maps each
 * one to an XML attribute of the same name, and each declares null as its default, so unset values
 * are not written. No property parses or checks its text, so numeric, time and date values
 * round-trip exactly as given. The constructor sets the inherited isBranch and numOfPins fields
 * after BranchElement's own constructor has run.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TalviRix
{
    public class ZigZagTransformer : BranchElement
    {
        #region Fields

        /// <summary>
        /// Backing fields for the properties below. All start as null, which matches each
        /// property's DefaultValue(null), so a freshly built transformer writes none of these
        /// attributes.
        /// </summary>
        private string groundingAmps;
        private string groundingOhms;
        private string kvaUnitButton;
        private string maxkVA;
        private string neutralAmps;
        private string groundingType;
        private string percentZ;
        private string xRZero;
        private string zZero;
        private string equipmentName;
        private string kVA;
        private string bus;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string failureRate;
        private string issue;
        private string kV;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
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
        private string serviceState;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Setters store the value unchanged. Null drops the attribute from the next write, while
        /// an empty string does not equal the null default and is written as an empty attribute.
        /// </summary>
        [XmlAttribute("GroundingAmps")]
        [DefaultValue(null)]
        public string GroundingAmps
        {
            get { return this.groundingAmps; }
            set { this.groundingAmps = value; }
        }

        [XmlAttribute("GroundingOhms")]
        [DefaultValue(null)]
        public string GroundingOhms
        {
            get { return this.groundingOhms; }
            set { this.groundingOhms = value; }
        }

        [XmlAttribute("KvaUnitButton")]
        [DefaultValue(null)]
        public string KvaUnitButton
        {
            get { return this.kvaUnitButton; }
            set { this.kvaUnitButton = value; }
        }

        [XmlAttribute("MaxkVA")]
        [DefaultValue(null)]
        public string MaxkVA
        {
            get { return this.maxkVA; }
            set { this.maxkVA = value; }
        }

        [XmlAttribute("NeutralAmps")]
        [DefaultValue(null)]
        public string NeutralAmps
        {
            get { return this.neutralAmps; }
            set { this.neutralAmps = value; }
        }

        /// <summary>
        /// GroundingType is free text, and nothing here ties it to GroundingAmps, GroundingOhms or
        /// NeutralAmps, so any agreement between them has to be kept by the code that sets them.
        /// </summary>
        [XmlAttribute("GroundingType")]
        [DefaultValue(null)]
        public string GroundingType
        {
            get { return this.groundingType; }
            set { this.groundingType = value; }
        }

        /// <summary>
        /// PercentZ, XRZero and ZZero hold their numbers as text, so a value such as "5.75" is
        /// stored and written character for character, and a form like "5,75" passes through just
        /// as untouched.
        /// </summary>
        [XmlAttribute("PercentZ")]
        [DefaultValue(null)]
        public string PercentZ
        {
            get { return this.percentZ; }
            set { this.percentZ = value; }
        }

        [XmlAttribute("XRZero")]
        [DefaultValue(null)]
        public string XRZero
        {
            get { return this.xRZero; }
            set { this.xRZero = value; }
        }

        [XmlAttribute("ZZero")]
        [DefaultValue(null)]
        public string ZZero
        {
            get { return this.zZero; }
            set { this.zZero = value; }
        }

        /// <summary>
        /// EquipmentName is the only property here with an Alias attribute, and it uses the same
        /// XML attribute name and alias text as BusBase.EquipmentName.
        /// </summary>
        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }

        /// <summary>
        /// KVA carries a NorritixPowerUnit attribute with "kVA", while MaxkVA and KV carry no unit
        /// attribute. This class does not scale or convert the stored string.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("KVA")]
        [DefaultValue(null)]
        public string KVA
        {
            get { return this.kVA; }
            set { this.kVA = value; }
        }

        /// <summary>
        /// Bus is a plain string, and this class does not look it up or check that a bus with that
        /// text exists.
        /// </summary>
        [XmlAttribute("Bus")]
        [DefaultValue(null)]
        public string Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }

        /// <summary>
        /// CheckedBy and CheckedTime, like PurchasingDate, are unparsed strings, so no date or time
        /// format is enforced on read or write.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return this.checkedBy; }
            set { this.checkedBy = value; }
        }

        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return this.checkedTime; }
            set { this.checkedTime = value; }
        }

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }

        [XmlAttribute("DataType")]
        [DefaultValue(null)]
        public string DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        /// <summary>
        /// FailureRate, OutageRate and PermFailureRate are separate strings. None is computed from
        /// another, so changing one leaves the others as they were.
        /// </summary>
        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
        {
            get { return this.failureRate; }
            set { this.failureRate = value; }
        }

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return this.issue; }
            set { this.issue = value; }
        }

        [XmlAttribute("KV")]
        [DefaultValue(null)]
        public string KV
        {
            get { return this.kV; }
            set { this.kV = value; }
        }

        /// <summary>
        /// LibRating, LibSource and LibType are stored independently, and setting one does not
        /// clear or refresh the other two.
        /// </summary>
        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get { return this.libRating; }
            set { this.libRating = value; }
        }

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get { return this.libSource; }
            set { this.libSource = value; }
        }

        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get { return this.libType; }
            set { this.libType = value; }
        }

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
        {
            get { return this.loadSector; }
            set { this.loadSector = value; }
        }

        /// <summary>
        /// This MFRName has no Alias attribute, unlike BusBase.MFRName, though both write the XML
        /// attribute name MFRName.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return this.mFRName; }
            set { this.mFRName = value; }
        }

        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get { return this.mTTR; }
            set { this.mTTR = value; }
        }

        /// <summary>
        /// NoOfLoads is a string, so a count such as "3" is kept as text and nothing rejects a
        /// non-numeric value.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get { return this.noOfLoads; }
            set { this.noOfLoads = value; }
        }

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return this.oneLineDWG; }
            set { this.oneLineDWG = value; }
        }

        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get { return this.outageRate; }
            set { this.outageRate = value; }
        }

        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get { return this.outageTime; }
            set { this.outageTime = value; }
        }

        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get { return this.permFailureRate; }
            set { this.permFailureRate = value; }
        }

        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get { return this.purchasingDate; }
            set { this.purchasingDate = value; }
        }

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return this.referenceDWG; }
            set { this.referenceDWG = value; }
        }

        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get { return this.replaceTime; }
            set { this.replaceTime = value; }
        }

        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        /// <summary>
        /// ServiceState and SpareAvail accept any text, and this class defines no allowed set of
        /// values.
        /// </summary>
        [XmlAttribute("ServiceState")]
        [DefaultValue(null)]
        public string ServiceState
        {
            get { return this.serviceState; }
            set { this.serviceState = value; }
        }

        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get { return this.spareAvail; }
            set { this.spareAvail = value; }
        }

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get { return this.switchTime; }
            set { this.switchTime = value; }
        }

        /// <summary>
        /// UnitLength is the last mapped attribute. BusBase uses a Len attribute instead, so the
        /// two classes do not share a length attribute name.
        /// </summary>
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get { return this.unitLength; }
            set { this.unitLength = value; }
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// XmlSerializer calls this public parameterless constructor before filling in the
        /// attributes found in the XML. base() runs BranchElement's constructor first, so the two
        /// assignments below overwrite anything it set for those fields.
        /// </summary>
        public ZigZagTransformer() : base()
        {
            // isBranch and numOfPins are inherited fields, and setting them here gives every new
            // ZigZagTransformer true and 1 before any XML values are applied.
            this.isBranch = true;
            this.numOfPins = 1;
        }

        #endregion Public Constructors
    }
}
