/*
 * Holds a track segment's attributes as plain strings for XmlSerializer. Each public property
 * wraps one private field and maps to an XML attribute of the same name. DefaultValue(null) on
 * every property keeps null values out of the written XML, and reading an element that lacks an
 * attribute leaves that property null. No value is parsed or checked, so text passes through
 * unchanged in both directions.
 */
using TalviRix;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Resources;

namespace TalviRix
{
    /// <summary>
    /// Shares several attribute names with TrackNode, such as WarehouseRef and Revision. The two
    /// classes keep separate fields, so no value is shared between a node and a segment.
    /// </summary>
    public class TrackSegment : DevPresentation
    {
        /// <summary>
        /// All fields start null and change only through their matching property setter.
        /// </summary>
        private string warehouseRef;
        private string dataRevs;
        private string inheritedState;
        private string issue;
        private string length;
        private string lengthUnit;
        private string mFRName;
        private string needsToBeVerified;
        private string needsToBeVerifiedCommentPage;
        private string needsToBeVerifiedRemarksPage;
        private string oneLineDWG;
        private string phase;
        private string purchasingDate;
        private string referenceDWG;
        private string revision;
        private string zWarehouseRef;


        [DefaultValue(null)]
        [XmlAttribute("WarehouseRef")]
        public string WarehouseRef
        {
            get { return this.warehouseRef; }
            set { this.warehouseRef = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("InheritedState")]
        public string InheritedState
        {
            get { return this.inheritedState; }
            set { this.inheritedState = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Issue")]
        public string Issue
        {
            get { return this.issue; }
            set { this.issue = value; }
        }

        /// <summary>
        /// Length holds only the number as text, and LengthUnit holds the unit. No conversion
        /// happens, so "100" with unit "ft" stays exactly that after a round trip, and updating one
        /// leaves the other as it was.
        /// </summary>
        [XmlAttribute("Length")]
        [DefaultValue(null)]
        public string Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("LengthUnit")]
        public string LengthUnit
        {
            get { return this.lengthUnit; }
            set { this.lengthUnit = value; }
        }

        /// <summary>
        /// Unlike TrackNode's MFRName, this property carries no Alias attribute, and the XML name
        /// is the same MFRName.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return this.mFRName; }
            set { this.mFRName = value; }
        }

        [XmlAttribute("NeedsToBeVerified")]
        [DefaultValue(null)]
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

        [DefaultValue(null)]
        [XmlAttribute("NeedsToBeVerifiedRemarksPage")]
        public string NeedsToBeVerifiedRemarksPage
        {
            get { return this.needsToBeVerifiedRemarksPage; }
            set { this.needsToBeVerifiedRemarksPage = value; }
        }

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return this.oneLineDWG; }
            set { this.oneLineDWG = value; }
        }

        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase
        {
            get { return this.phase; }
            set { this.phase = value; }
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
        [DefaultValue(null)]
        [XmlAttribute("Revision")]
        public string Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        /// <summary>
        /// Kept apart from WarehouseRef: each has its own field and XML attribute, and setting one
        /// never changes the other.
        /// </summary>
        [XmlAttribute("ZWarehouseRef")]
        [DefaultValue(null)]
        public string ZWarehouseRef
        {
            get { return this.zWarehouseRef; }
            set { this.zWarehouseRef = value; }
        }

    }
}
