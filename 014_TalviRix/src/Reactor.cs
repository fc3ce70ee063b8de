/*
 * Holds one reactor's data as a branch element in XML-serialized form. Every value, numeric or
 * not, is kept as a raw string in a private field and exposed through a plain get/set property
 * with no parsing or checks. Each property's XmlAttribute sets the attribute name XmlSerializer
 * reads and writes, and DefaultValue(null) makes the serializer leave that attribute out while the
 * value is null. Some properties also carry an Alias label and a unit attribute naming Ohm, A, kV
 * or an empty unit. The constructor marks the object as a two-pin branch and gives the phase a
 * starting value; XmlSerializer builds each object through that constructor before applying
 * attributes.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Derives from BranchElement, whose isBranch and numOfPins fields the constructor sets. This
    /// class adds only string-valued data.
    /// </summary>
    public class Reactor : BranchElement
    {
        /// <summary>
        /// Backing fields for the properties below. All of them start null except phase, so an
        /// unset property produces no XML attribute.
        /// </summary>
        private string zPos;
        private string amp;
        private string xRPos;
        private string zZero;
        private string xRZero;
        private string phase;
        private string mFRName;
        private string kV;
        private string equipmentName;
        private string fromBus;
        private string toBus;
        private string revCtrl;
        private string tolerance;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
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

        #region -------------------------NORRITIX Code Generation-------------------------
        /// <summary>
        /// The unit attribute here carries an empty unit, unlike ZPos with Ohm. The text, e.g.
        /// "10.5", is stored and written back exactly as given, with no numeric check.
        /// </summary>
        [NorritixNumericalUnit("")]
        [DefaultValue(null)]
        [Alias("Pos X/R")]
        [XmlAttribute("XRPos")]
        public string XRPos
        {
            get { return xRPos; }
            set { xRPos = value; }
        }

        /// <summary>
        /// Nothing in this class ties ZPos to XRPos. Each is set and serialized on its own, so one
        /// can be present while the other is null.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        [Alias("Pos Z")]
        [XmlAttribute("ZPos")]
        public string ZPos
        {
            get { return zPos; }
            set { zPos = value; }
        }

        /// <summary>
        /// Written as attribute XRZero. It pairs with ZZero the same way XRPos pairs with ZPos.
        /// </summary>
        [NorritixNumericalUnit("")]
        [DefaultValue(null)]
        [Alias("Zero X/R")]
        [XmlAttribute("XRZero")]
        public string XRZero
        {
            get { return xRZero; }
            set { xRZero = value; }
        }

        /// <summary>
        /// Tagged with unit Ohm and, like ZPos, kept independent of its X/R partner.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        [Alias("Zero Z")]
        [XmlAttribute("ZZero")]
        public string ZZero
        {
            get { return zZero; }
            set { zZero = value; }
        }

        /// <summary>
        /// Tagged with unit A. The string is never converted, so "1200" and "1200.0" round-trip as
        /// different attribute text.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [DefaultValue(null)]
        [Alias("Amps")]
        [XmlAttribute("Amp")]
        public string Amp
        {
            get { return amp; }
            set { amp = value; }
        }

        /// <summary>
        /// Has no unit attribute. Its field starts as "0" from the constructor, and "0" differs
        /// from the null DefaultValue, so a fresh Reactor writes Phase="0" where other unset
        /// properties write nothing.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Phase (1/3)")]
        [XmlAttribute("Phase")]
        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        /// <summary>
        /// Tagged with unit kV. The XML attribute name is KV, the property name, not the Alias
        /// text.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        [Alias("Rated kV")]
        [XmlAttribute("KV")]
        public string KV
        {
            get { return kV; }
            set { kV = value; }
        }

        [DefaultValue(null)]
        [Alias("MFR Name")]
        [XmlAttribute("MFRName")]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }
        
        [DefaultValue(null)]
        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName")]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }

        /// <summary>
        /// Bus names are stored as text. Nothing here checks that they name existing buses or that
        /// FromBus and ToBus differ.
        /// </summary>
        [DefaultValue(null)]
        [Alias("From Bus")]
        [XmlAttribute("FromBus")]
        public string FromBus
        {
            get { return fromBus; }
            set { fromBus = value; }
        }

        [DefaultValue(null)]
        [Alias("To Bus")]
        [XmlAttribute("ToBus")]
        public string ToBus
        {
            get { return toBus; }
            set { toBus = value; }
        }

        /// <summary>
        /// This and the properties below it carry no Alias. They have only DefaultValue and an
        /// XmlAttribute whose name equals the property name.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("RevCtrl")]
        public string RevCtrl
        {
            get { return revCtrl; }
            set { revCtrl = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Tolerance")]
        public string Tolerance
        {
            get { return tolerance; }
            set { tolerance = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("CheckedBy")]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        /// <summary>
        /// Kept as a string, so XmlSerializer writes it verbatim and applies no date or time
        /// format.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("CheckedTime")]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("DataRevs")]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        /// <summary>
        /// The rates, times and counts from here on have no unit attribute. Whatever text is set,
        /// including an empty string, is written back unchanged.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FailureRate")]
        public string FailureRate
        {
            get { return failureRate; }
            set { failureRate = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Issue")]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibRating")]
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibSource")]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("LibType")]
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("LoadSector")]
        public string LoadSector
        {
            get { return loadSector; }
            set { loadSector = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("MTTR")]
        public string MTTR
        {
            get { return mTTR; }
            set { mTTR = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("NoOfLoads")]
        public string NoOfLoads
        {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageRate")]
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageTime")]
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("PermFailureRate")]
        public string PermFailureRate
        {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }

        /// <summary>
        /// A string like CheckedTime, so any date layout survives a save and load unchanged.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PurchasingDate")]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Revision")]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("SpareAvail")]
        public string SpareAvail
        {
            get { return spareAvail; }
            set { spareAvail = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("SwitchTime")]
        public string SwitchTime
        {
            get { return switchTime; }
            set { switchTime = value; }
        }

        /// <summary>
        /// The last generated property. Like the others, a null value leaves the UnitLength
        /// attribute out of the XML.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("UnitLength")]
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }


        #endregion ---------------------------------------------------------------------

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create a Reactor while
        /// reading XML. Attribute values found in the document then overwrite the defaults set
        /// here.
        /// </summary>
        public Reactor()
        {
            // Sets the inherited flag to true for every Reactor.
            isBranch = true;
            // Each Reactor gets two pins, as FromBus and ToBus likewise name two ends.
            numOfPins = 2;
            // Seeds Phase with "0". A deserialized Reactor whose XML has no Phase attribute keeps
            // "0" rather than null.
            phase = "0";
        }
    }
}
