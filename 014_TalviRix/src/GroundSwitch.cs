/*
 * Holds a ground switch's descriptive and bookkeeping data as plain string properties, each mapped
 * by XmlSerializer to an XML attribute of the same name. No value is parsed, checked or converted,
 * so flags, drawing references and dates travel as the text they were read with. Every property
 * declares a default of null, which lets XmlSerializer leave that attribute out when the property
 * was never set. The class adds no constructor or behavior beyond what ProtectiveDevice supplies,
 * and SingleSwitch derives from it, so every attribute here also appears on serialized
 * SingleSwitch elements.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class GroundSwitch:ProtectiveDevice
    {
        /// <summary>
        /// Like every backing field in this class it starts null, so an unset value is omitted on
        /// write and a missing attribute leaves it null on read.
        /// </summary>
        string equipName;
        /// <summary>
        /// The Alias value is separate from the XML name; XmlSerializer reads and writes only the
        /// name given in XmlAttribute.
        /// </summary>
        [XmlAttribute("EquipName")]
        [DefaultValue(null)]
        [Alias("Equipment Name")]       
        public string EquipName
        {
            get { return equipName; }
            set { equipName = value; }
        }
        /// <summary>
        /// The four Is... flags below are strings, so an absent attribute gives null rather than
        /// false, and values such as "True" or "1" are kept exactly as given.
        /// </summary>
        string isPostClose;
        [XmlAttribute("IsPostClose")]
        [DefaultValue(null)]
        public string IsPostClose
        {
            get { return isPostClose; }
            set { isPostClose = value; }
        }
        string isPostOpen;
        [XmlAttribute("IsPostOpen")]
        [DefaultValue(null)]
        public string IsPostOpen
        {
            get { return isPostOpen; }
            set { isPostOpen = value; }
        }
        string isPreClose;
        [XmlAttribute("IsPreClose")]
        [DefaultValue(null)]
        public string IsPreClose
        {
            get { return isPreClose; }
            set { isPreClose = value; }
        }
        string isPreOpen;
        [XmlAttribute("IsPreOpen")]
        [DefaultValue(null)]
        public string IsPreOpen
        {
            get { return isPreOpen; }
            set { isPreOpen = value; }
        }
        string logic_Comment;
        [XmlAttribute("Logic_Comment")]
        [DefaultValue(null)]
        public string Logic_Comment
        {
            get { return logic_Comment; }
            set { logic_Comment = value; }
        }
        /// <summary>
        /// FromBus and ToBus carry Alias labels here, while PotentialTransformer declares its own
        /// same-named properties without them.
        /// </summary>
        string fromBus;
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        [Alias("From Bus")]
        public string FromBus
        {
            get { return fromBus; }
            set { fromBus = value; }
        }
        string toBus;
        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        [Alias("To Bus")]
        public string ToBus
        {
            get { return toBus; }
            set { toBus = value; }
        }
        string status;
        [XmlAttribute("Status")]
        [DefaultValue(null)]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        string checkedBy;
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }
        string checkedTime;
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }
        string dataRevs;
        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }
        string issue;
        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }
        string mFRName;
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        [Alias("MFR Name")]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }
        string oneLineDWG;
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
        /// <summary>
        /// The field takes an underscore prefix because override is a C# keyword; the XML name
        /// stays Override.
        /// </summary>
        string _override;
        [XmlAttribute("Override")]
        [DefaultValue(null)]
        public string Override
        {
            get { return _override; }
            set { _override = value; }
        }
        /// <summary>
        /// No date format is enforced, so whatever string is assigned is written back unchanged.
        /// </summary>
        string purchasingDate;
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }
        string referenceDWG;
        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }
        /// <summary>
        /// SingleSwitch inherits every property here, so renaming an XML name in this class changes
        /// the output of both classes.
        /// </summary>
        string revision;
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }
    }
}
