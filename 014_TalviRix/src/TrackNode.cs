/*
 * Holds a track node's descriptive and voltage attributes as plain strings so that XmlSerializer
 * can read and write each one as an XML attribute of the node's element. Every public property is
 * a direct get/set over one private field, with no parsing, validation or cross-field checks, so
 * values pass through exactly as read. Each property carries DefaultValue(null), which makes
 * XmlSerializer skip that attribute while the property is still null, keeping unset fields out of
 * the output.
 */
using TalviRix;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Resources;

namespace TalviRix
{
    /// <summary>
    /// Adds its own attributes on top of whatever DevPresentation serializes. A property is left
    /// out only when it equals null, so an empty string is still written, for example as Zone="".
    /// </summary>
    public class TrackNode : DevPresentation
    {
        /// <summary>
        /// Backing fields for the properties below. All start as null, and being private, each is
        /// reached only through its own property.
        /// </summary>
        private string bonded;
        private string grounded;
        private string needsToBeVerified;
        private string needsToBeVerifiedCommentPage;
        private string needsToBeVerifiedInfoPage;
        private string needsToBeVerifiedRemarksPage;
        private string subType;
        private string warehouseRef;
        private string area;
        private string dataRevs;
        private string duration;
        private string durationUnit;
        private string equipmentName;
        private string issue;
        private string mFRNam;
        private string nominalkV;
        private string phase;
        private string priority;
        private string purchasingDate;
        private string referenceDWG;
        private string revision;
        private string vAng;
        private string vMaxLimit;
        private string vMinLimit;
        private string zone;
        private string oneLineDWG;
        private string vMag;



        /// <summary>
        /// The string given to XmlAttribute sets the XML name. Renaming the C# property keeps the
        /// file format unchanged, but changing that string stops existing files from filling the
        /// property, which then stays null on reading.
        /// </summary>
        [XmlAttribute("Area")]
        [DefaultValue(null)]
        public string Area
        {
            get { return this.area; }
            set { this.area = value; }
        }

        /// <summary>
        /// Bonded and Grounded are stored as text rather than bool, so a value such as "Yes" or
        /// "true" round-trips exactly as given.
        /// </summary>
        [XmlAttribute("Bonded")]
        [DefaultValue(null)]
        public string Bonded
        {
            get { return this.bonded; }
            set { this.bonded = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Duration")]
        public string Duration
        {
            // Duration holds only the value text, and its unit lives in DurationUnit. The two are
            // set and serialized separately, so changing one does not update the other.
            get { return this.duration; }
            set { this.duration = value; }
        }

        [XmlAttribute("DurationUnit")]
        [DefaultValue(null)]
        public string DurationUnit
        {
            get { return this.durationUnit; }
            set { this.durationUnit = value; }
        }
        /// <summary>
        /// Alias attaches the spaced label "Equipment Name". XmlSerializer ignores it, so the
        /// attribute in the file stays EquipmentName.
        /// </summary>
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        [Alias("Equipment Name")]
        public string EquipmentName
        {
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }
        [DefaultValue(null)]
        [XmlAttribute("Grounded")]
        public string Grounded
        {
            get { return this.grounded; }
            set { this.grounded = value; }
        }

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return this.issue; }
            set { this.issue = value; }
        }

        [Alias("MFR Name")]
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            // The field is spelled mFRNam while the XML name is MFRName. Only the XmlAttribute
            // string matters for the file, so the field name can change freely.
            get { return this.mFRNam; }
            set { this.mFRNam = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("NeedsToBeVerified")]
        public string NeedsToBeVerified
        {
            get { return this.needsToBeVerified; }
            set { this.needsToBeVerified = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("NeedsToBeVerifiedCommentPage")]
        public string NeedsToBeVerifiedCommentPage
        {
            get { return this.needsToBeVerifiedCommentPage; }
            set { this.needsToBeVerifiedCommentPage = value; }
        }

        [XmlAttribute("NeedsToBeVerifiedInfoPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedInfoPage
        {
            get { return this.needsToBeVerifiedInfoPage; }
            set { this.needsToBeVerifiedInfoPage = value; }
        }

        [XmlAttribute("NeedsToBeVerifiedRemarksPage")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedRemarksPage
        {
            get { return this.needsToBeVerifiedRemarksPage; }
            set { this.needsToBeVerifiedRemarksPage = value; }
        }

        /// <summary>
        /// Kept as text: a value such as "13.8" is stored and written back unchanged. The kV unit
        /// is only recorded on the property by its attribute and is not applied or converted here.
        /// </summary>
        [Alias("Nom. kV")]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("NominalkV")]
        [DefaultValue(null)]
        public string NominalkV
        {
            get { return this.nominalkV; }
            set { this.nominalkV = value; }
        }

        /// <summary>
        /// Any string is accepted and stored as given, and a missing attribute on reading leaves it
        /// null.
        /// </summary>
        [Alias("Phase (1/3)")]
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase
        {
            get { return this.phase; }
            set { this.phase = value; }
        }

        [XmlAttribute("Priority")]
        [DefaultValue(null)]
        public string Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("PurchasingDate")]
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

        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        [XmlAttribute("SubType")]
        [DefaultValue(null)]
        public string SubType
        {
            get { return this.subType; }
            set { this.subType = value; }
        }

        /// <summary>
        /// VAng and VMag are stored independently, so setting one never changes the other.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("VAng")]
        public string VAng
        {
            get { return this.vAng; }
            set { this.vAng = value; }
        }

        /// <summary>
        /// Tagged with a percent unit, unlike the kV on NominalkV. The value is not parsed, so a
        /// minimum above the maximum is not rejected.
        /// </summary>
        [NorritixVoltageUnit("%")]
        [XmlAttribute("VMaxLimit")]
        [DefaultValue(null)]
        public string VMaxLimit
        {
            get { return this.vMaxLimit; }
            set { this.vMaxLimit = value; }
        }

        /// <summary>
        /// Pairs with VMaxLimit under the same percent unit, but the two are read and written
        /// independently.
        /// </summary>
        [NorritixVoltageUnit("%")]
        [XmlAttribute("VMinLimit")]
        [DefaultValue(null)]
        public string VMinLimit
        {
            get { return this.vMinLimit; }
            set { this.vMinLimit = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("WarehouseRef")]
        public string WarehouseRef
        {
            get { return this.warehouseRef; }
            set { this.warehouseRef = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Zone")]
        public string Zone
        {
            get { return this.zone; }
            set { this.zone = value; }
        }

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return this.oneLineDWG; }
            set { this.oneLineDWG = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("VMag")]
        public string VMag
        {
            get { return this.vMag; }
            set { this.vMag = value; }
        }
    }

}
