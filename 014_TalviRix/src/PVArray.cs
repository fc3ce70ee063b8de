/*
 * Holds one source element's settings as plain string properties that XmlSerializer reads and
 * writes as XML attributes of the same names. Every property is a direct get/set over a private
 * backing field, with no parsing, range check or unit conversion. Numbers, flags and names all
 * travel as text, so any validation has to happen wherever the values are consumed. The
 * constructor marks the element as a source with one pin and seeds ValidEquipmentCable; every
 * other field starts null. Properties left null are omitted when the object is written out.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Derives from SourceElement and adds only data members plus a constructor; isSource and
    /// numOfPins, set below, are not declared in this class and belong to the base.
    /// </summary>
    public class PVArray : SourceElement
    {
        #region Private Members

        /// <summary>
        /// Each private field here is the backing store for the matching public property in the
        /// first Public Members region. Apart from validEquipmentCable, none is assigned anywhere
        /// but its own setter, so each stays null until a caller or the deserializer sets it.
        /// </summary>
        private string aImpp;

        private string aImppTemp;

        private string aIsc;

        private string aIscTemp;

        private string baseIrradiance;

        private string baseTemp;

        private string bVmpp;

        private string bVmppTemp;

        private string bVoc;

        private string bVocTemp;

        private string dCGrounded;

        private string deltaIrradiance;

        private string depthPanel;

        private string externalL;

        private string externalR;

        private string impp;

        private string impUD;

        private string inverterIncluded;

        private string isc;

        private string iscUD;

        private string lengthPanel;

        private string libModified;

        private string mppTracker;

        private string nOCTemp;

        private string numPanelParallel;

        private string numPanelSeries;

        private string pVAMFR;

        private string pVAModel;

        private string pVANumCells;

        private string pVAPower;

        private string pVAPowerTol;

        private string pVASize;

        private string pVAType;

        private string pVAVDC;

        private string sCModel;

        private string vmpp;

        private string vmpUD;

        private string voc;

        private string vocUD;

        private string weightPanel;

        private string widthPanel;
        /// <summary>
        /// dCGroundR is a separate field from dCGrounded above, and each has its own property and
        /// XML attribute. Setting one leaves the other unchanged.
        /// </summary>
        private string dCGroundR;

        /// <summary>
        /// The fields from here to the end of the region back the properties in the second Public
        /// Members region. validEquipmentCable is the only field in the class that gets a non-null
        /// starting value, from the constructor.
        /// </summary>
        private string validEquipmentCable;
        private string earthingType;
        private string equipmentName;
        private string generationCategory;
        private string priority;
        private string revCtrl;
        private string bus;
        private string checkedBy;
        private string checkedTime;
        private string compositeSector;
        private string dataGapOpt;
        private string dataRevs;
        private string dataType;
        private string energizedYear;
        private string externalDataSector;
        private string failureRate;
        private string growthCurveSector;
        private string issue;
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
        private string outServiceYear;
        private string permFailureRate;
        private string profileSector;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string singleYearForecastOpt;
        private string spareAvail;
        private string switchTime;
        private string uniformScalePQ;
        private string unitLength;
        #endregion

        #region Public Members

        /// <summary>
        /// Every property follows the same pattern: XmlAttribute fixes the attribute name used on
        /// read and write, and DefaultValue(null) tells XmlSerializer to skip the attribute when
        /// the value is null. A null property therefore produces no attribute at all. An empty
        /// string is not null, so it is written as an attribute with an empty value.
        /// </summary>
        [XmlAttribute("AImpp")]

		[DefaultValue(null)]
		public string AImpp
		{
			// The getter returns the stored text unchanged; callers that need a number must parse
			// it themselves and handle null or malformed text.
			get { return aImpp; }
            set { aImpp = value; }
		}

        /// <summary>
        /// The …Temp properties are stored independently of their base property (AImpp and
        /// AImppTemp, for example); the class never derives one from the other.
        /// </summary>
        [XmlAttribute("AImppTemp")]

		[DefaultValue(null)]
		public string AImppTemp
		{
			get { return aImppTemp; }
            set { aImppTemp = value; }
		}

        [XmlAttribute("AIsc")]

		[DefaultValue(null)]
		public string AIsc
		{
			get { return aIsc; }
            set { aIsc = value; }
		}

        [XmlAttribute("AIscTemp")]

		[DefaultValue(null)]
		public string AIscTemp
		{
			get { return aIscTemp; }
            set { aIscTemp = value; }
		}

        [XmlAttribute("BaseIrradiance")]

		[DefaultValue(null)]
		public string BaseIrradiance
		{
			get { return baseIrradiance; }
            set { baseIrradiance = value; }
		}

        [XmlAttribute("BaseTemp")]

		[DefaultValue(null)]
		public string BaseTemp
		{
			get { return baseTemp; }
            set { baseTemp = value; }
		}

        [XmlAttribute("BVmpp")]

		[DefaultValue(null)]
		public string BVmpp
		{
			get { return bVmpp; }
            set { bVmpp = value; }
		}

        [XmlAttribute("BVmppTemp")]

		[DefaultValue(null)]
		public string BVmppTemp
		{
			get { return bVmppTemp; }
            set { bVmppTemp = value; }
		}

        [XmlAttribute("BVoc")]

		[DefaultValue(null)]
		public string BVoc
		{
			get { return bVoc; }
            set { bVoc = value; }
		}

        [XmlAttribute("BVocTemp")]

		[DefaultValue(null)]
		public string BVocTemp
		{
			get { return bVocTemp; }
            set { bVocTemp = value; }
		}

        /// <summary>
        /// The value is kept as text, not a bool, so anything the setter receives, including "0",
        /// "1" or an empty string, is stored as given.
        /// </summary>
        [XmlAttribute("DCGrounded")]

		[DefaultValue(null)]
		public string DCGrounded
		{
			get { return dCGrounded; }
            set { dCGrounded = value; }
		}

        [XmlAttribute("DeltaIrradiance")]

		[DefaultValue(null)]
		public string DeltaIrradiance
		{
			get { return deltaIrradiance; }
            set { deltaIrradiance = value; }
		}

        [XmlAttribute("DepthPanel")]

		[DefaultValue(null)]
		public string DepthPanel
		{
			get { return depthPanel; }
            set { depthPanel = value; }
		}

        [XmlAttribute("ExternalL")]

		[DefaultValue(null)]
		public string ExternalL
		{
			get { return externalL; }
            set { externalL = value; }
		}

        [XmlAttribute("ExternalR")]

		[DefaultValue(null)]
		public string ExternalR
		{
			get { return externalR; }
            set { externalR = value; }
		}

        /// <summary>
        /// Impp, ImpUD, Isc and IscUD are the only properties marked with NorritixCurrentUnit("A").
        /// The unit attribute is metadata only; the value stored here is not scaled or checked by
        /// this class.
        /// </summary>
        [XmlAttribute("Impp")]

        [NorritixCurrentUnit("A")]
		[DefaultValue(null)]
		public string Impp
		{
			get { return impp; }
            set { impp = value; }
		}

        [XmlAttribute("ImpUD")]

        [NorritixCurrentUnit("A")]
		[DefaultValue(null)]
		public string ImpUD
		{
			get { return impUD; }
            set { impUD = value; }
		}

        [XmlAttribute("InverterIncluded")]

		[DefaultValue(null)]
		public string InverterIncluded
		{
			get { return inverterIncluded; }
            set { inverterIncluded = value; }
		}

        /// <summary>
        /// Isc and IscUD have separate fields, so writing one never updates the other; keeping them
        /// consistent is the caller's job.
        /// </summary>
        [XmlAttribute("Isc")]

        [NorritixCurrentUnit("A")]
		[DefaultValue(null)]
		public string Isc
		{
			get { return isc; }
            set { isc = value; }
		}

        [XmlAttribute("IscUD")]

        [NorritixCurrentUnit("A")]
		[DefaultValue(null)]
		public string IscUD
		{
			get { return iscUD; }
            set { iscUD = value; }
		}

        [XmlAttribute("LengthPanel")]

		[DefaultValue(null)]
		public string LengthPanel
		{
			get { return lengthPanel; }
            set { lengthPanel = value; }
		}

        [XmlAttribute("LibModified")]

		[DefaultValue(null)]
		public string LibModified
		{
			get { return libModified; }
            set { libModified = value; }
		}

        [XmlAttribute("MppTracker")]

		[DefaultValue(null)]
		public string MppTracker
		{
			get { return mppTracker; }
            set { mppTracker = value; }
		}

        [XmlAttribute("NOCTemp")]

		[DefaultValue(null)]
		public string NOCTemp
		{
			get { return nOCTemp; }
            set { nOCTemp = value; }
		}

        /// <summary>
        /// NumPanelParallel and NumPanelSeries are stored as strings. A value such as "12" is kept
        /// as text and never turned into an integer here.
        /// </summary>
        [XmlAttribute("NumPanelParallel")]

		[DefaultValue(null)]
		public string NumPanelParallel
		{
			get { return numPanelParallel; }
            set { numPanelParallel = value; }
		}

        [XmlAttribute("NumPanelSeries")]

		[DefaultValue(null)]
		public string NumPanelSeries
		{
			get { return numPanelSeries; }
            set { numPanelSeries = value; }
		}

        [XmlAttribute("PVAMFR")]

		[DefaultValue(null)]
		public string PVAMFR
		{
			get { return pVAMFR; }
            set { pVAMFR = value; }
		}

        [XmlAttribute("PVAModel")]

		[DefaultValue(null)]
		public string PVAModel
		{
			get { return pVAModel; }
            set { pVAModel = value; }
		}

        [XmlAttribute("PVANumCells")]

		[DefaultValue(null)]
		public string PVANumCells
		{
			get { return pVANumCells; }
            set { pVANumCells = value; }
		}

        /// <summary>
        /// PVAPower and PVAPowerTol are the only properties marked with NorritixPowerUnit("W"). As
        /// with the current properties, the setter stores the text exactly as given.
        /// </summary>
        [XmlAttribute("PVAPower")]

        [NorritixPowerUnit("W")]
		[DefaultValue(null)]
		public string PVAPower
		{
			get { return pVAPower; }
            set { pVAPower = value; }
		}

        [XmlAttribute("PVAPowerTol")]

        [NorritixPowerUnit("W")]
		[DefaultValue(null)]
		public string PVAPowerTol
		{
			get { return pVAPowerTol; }
            set { pVAPowerTol = value; }
		}

        [XmlAttribute("PVASize")]

		[DefaultValue(null)]
		public string PVASize
		{
			get { return pVASize; }
            set { pVASize = value; }
		}

        [XmlAttribute("PVAType")]

		[DefaultValue(null)]
		public string PVAType
		{
			get { return pVAType; }
            set { pVAType = value; }
		}

        [XmlAttribute("PVAVDC")]

		[DefaultValue(null)]
		public string PVAVDC
		{
			get { return pVAVDC; }
            set { pVAVDC = value; }
		}

        [XmlAttribute("SCModel")]

		[DefaultValue(null)]
		public string SCModel
		{
			get { return sCModel; }
            set { sCModel = value; }
		}

        /// <summary>
        /// Vmpp, VmpUD, Voc and VocUD are the only properties marked with NorritixVoltageUnit("V").
        /// The value is stored as raw text, like every other property.
        /// </summary>
        [XmlAttribute("Vmpp")]

        [NorritixVoltageUnit("V")]
		[DefaultValue(null)]
		public string Vmpp
		{
			get { return vmpp; }
            set { vmpp = value; }
		}

        [XmlAttribute("VmpUD")]

        [NorritixVoltageUnit("V")]
		[DefaultValue(null)]
		public string VmpUD
		{
			get { return vmpUD; }
            set { vmpUD = value; }
		}

        [XmlAttribute("Voc")]

        [NorritixVoltageUnit("V")]
		[DefaultValue(null)]
		public string Voc
		{
			get { return voc; }
            set { voc = value; }
		}

        [XmlAttribute("VocUD")]

        [NorritixVoltageUnit("V")]
		[DefaultValue(null)]
		public string VocUD
		{
			get { return vocUD; }
            set { vocUD = value; }
		}

        /// <summary>
        /// WeightPanel, WidthPanel, LengthPanel and DepthPanel are four unrelated strings; the
        /// class keeps no link between them and computes nothing from them.
        /// </summary>
        [XmlAttribute("WeightPanel")]

		[DefaultValue(null)]
		public string WeightPanel
		{
			get { return weightPanel; }
            set { weightPanel = value; }
		}

        [XmlAttribute("WidthPanel")]

		[DefaultValue(null)]
		public string WidthPanel
		{
			get { return widthPanel; }
            set { widthPanel = value; }
		}
#endregion
        #region Public Members
        /// <summary>
        /// A second region, also named Public Members, starts here. It is written with block-bodied
        /// accessors for this first property only, but it behaves like the short form used
        /// everywhere else: a plain read and write of dCGroundR.
        /// </summary>
        [XmlAttribute("DCGroundR")]
        [DefaultValue(null)]
        public string DCGroundR
        {
            get
            {
                return dCGroundR;
            }
            set
            {
                dCGroundR = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one starts at "0" from the constructor. With
        /// DefaultValue(null), a new object therefore writes ValidEquipmentCable="0" unless a
        /// caller sets it to null. On read, if the attribute is absent, the deserializer never
        /// calls the setter and the constructor's "0" remains.
        /// </summary>
        [XmlAttribute("ValidEquipmentCable")]
        [DefaultValue(null)]
        public string ValidEquipmentCable
        {
            get { return validEquipmentCable; }
            set { validEquipmentCable = value; }
        }

        /// <summary>
        /// Like every property, EarthingType accepts any string or null without checking it against
        /// a set of allowed values.
        /// </summary>
        [XmlAttribute("EarthingType")]
        [DefaultValue(null)]
        public string EarthingType
        {
            get { return earthingType; }
            set { earthingType = value; }
        }

        /// <summary>
        /// EquipmentName is the only property with an Alias attribute, here "Equipment Name". The
        /// XML attribute name stays EquipmentName without the space, because XmlAttribute alone
        /// controls serialization.
        /// </summary>
        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }

        [XmlAttribute("GenerationCategory")]
        [DefaultValue(null)]
        public string GenerationCategory
        {
            get { return generationCategory; }
            set { generationCategory = value; }
        }

        [XmlAttribute("Priority")]
        [DefaultValue(null)]
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        [XmlAttribute("RevCtrl")]
        [DefaultValue(null)]
        public string RevCtrl
        {
            get { return revCtrl; }
            set { revCtrl = value; }
        }

        /// <summary>
        /// Bus stores whatever text is assigned; nothing in this class checks that it refers to an
        /// existing element.
        /// </summary>
        [XmlAttribute("Bus")]
        [DefaultValue(null)]
        public string Bus
        {
            get { return bus; }
            set { bus = value; }
        }

        /// <summary>
        /// CheckedBy and CheckedTime are independent strings, so setting one does not set or clear
        /// the other.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        [XmlAttribute("CompositeSector")]
        [DefaultValue(null)]
        public string CompositeSector
        {
            get { return compositeSector; }
            set { compositeSector = value; }
        }

        [XmlAttribute("DataGapOpt")]
        [DefaultValue(null)]
        public string DataGapOpt
        {
            get { return dataGapOpt; }
            set { dataGapOpt = value; }
        }

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        [XmlAttribute("DataType")]
        [DefaultValue(null)]
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// EnergizedYear and OutServiceYear are kept as text; nothing here compares them or
        /// requires one to come before the other.
        /// </summary>
        [XmlAttribute("EnergizedYear")]
        [DefaultValue(null)]
        public string EnergizedYear
        {
            get { return energizedYear; }
            set { energizedYear = value; }
        }

        [XmlAttribute("ExternalDataSector")]
        [DefaultValue(null)]
        public string ExternalDataSector
        {
            get { return externalDataSector; }
            set { externalDataSector = value; }
        }

        /// <summary>
        /// FailureRate, OutageRate, PermFailureRate, MTTR, OutageTime, ReplaceTime and SwitchTime
        /// are separate text fields. None of them is computed from the others inside this class.
        /// </summary>
        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
        {
            get { return failureRate; }
            set { failureRate = value; }
        }

        [XmlAttribute("GrowthCurveSector")]
        [DefaultValue(null)]
        public string GrowthCurveSector
        {
            get { return growthCurveSector; }
            set { growthCurveSector = value; }
        }

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }

        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }

        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
        {
            get { return loadSector; }
            set { loadSector = value; }
        }

        /// <summary>
        /// MFRName has its own field and attribute, distinct from PVAMFR in the first region; the
        /// two are never synchronized.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }

        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get { return mTTR; }
            set { mTTR = value; }
        }

        /// <summary>
        /// NoOfLoads holds text, not a count, so an empty string and null are both possible and are
        /// written differently: "" becomes an empty attribute, while null produces no attribute.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }

        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }

        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }

        [XmlAttribute("OutServiceYear")]
        [DefaultValue(null)]
        public string OutServiceYear
        {
            get { return outServiceYear; }
            set { outServiceYear = value; }
        }

        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }

        [XmlAttribute("ProfileSector")]
        [DefaultValue(null)]
        public string ProfileSector
        {
            get { return profileSector; }
            set { profileSector = value; }
        }

        /// <summary>
        /// PurchasingDate is stored exactly as given, with no date parsing, so the format is
        /// whatever the writer supplied.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }

        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        /// <summary>
        /// Like every property in both regions, this one has no side effects: assigning it changes
        /// only its own backing field.
        /// </summary>
        [XmlAttribute("SingleYearForecastOpt")]
        [DefaultValue(null)]
        public string SingleYearForecastOpt
        {
            get { return singleYearForecastOpt; }
            set { singleYearForecastOpt = value; }
        }

        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get { return spareAvail; }
            set { spareAvail = value; }
        }

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get { return switchTime; }
            set { switchTime = value; }
        }

        [XmlAttribute("UniformScalePQ")]
        [DefaultValue(null)]
        public string UniformScalePQ
        {
            get { return uniformScalePQ; }
            set { uniformScalePQ = value; }
        }

        /// <summary>
        /// UnitLength is the last property in the class. Like the rest, it is omitted from the XML
        /// while null.
        /// </summary>
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// applies attributes from the XML. Any values set here remain whenever the matching
        /// attribute is missing from the input.
        /// </summary>
        public PVArray()
		{
			// This sets the inherited isSource flag, so every instance reports itself as a source
			// without callers having to set it.
			isSource = true;
            // This sets the inherited numOfPins field to one. Any code that looks at this
            // element's pins sees a single connection point unless something changes the field
            // later.
            numOfPins = 1;
            // This writes the backing field directly rather than using the property setter; the
            // result is the same because the setter has no side effects. This "0" is the only
            // non-null starting value, and it is why ValidEquipmentCable appears in the XML of a
            // new, otherwise empty object.
            validEquipmentCable = "0";
		}
            
		#endregion
    }  
}
