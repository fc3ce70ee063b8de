/*
 * Holds a battery's settings as plain text so that XmlSerializer can read and write them as the
 * XML attributes of one element. Each property only stores and returns its backing field. There is
 * no parsing, range check or unit conversion, so values such as cell counts or temperatures stay
 * exactly as they were read. A property marked DefaultValue(null) is left out of the output while
 * it is null. The inherited Phase starts at "0" through SourceElement, and the constructor then
 * sets two inherited fields for a one-pin source.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class Battery : SourceElement
    {
        /// <summary>
        /// All fields start null, and with DefaultValue(null) no attribute is written until a value
        /// is set; fix backs Fixed because fixed is a C# keyword.
        /// </summary>
        private string fix;
        private string kMultiplyFactor;
        private string maxTemperature;
        private string minTemperature;
        private string modelID;
        /// <summary>
        /// Counts are kept as text: nothing here checks that NrOfCells or NrOfStrings parse as
        /// whole numbers, so an empty string or "abc" round-trips unchanged.
        /// </summary>
        private string nrOfCells;
        private string nrOfStrings;
        private string totalConnectionL;
        private string totalConnectionR;
        private string uDVPCPercent;
        private string vCell;
        private string manufacturer;
        private string rated;
        private string rOhm;
        private string earthingType;
        private string modelType;
        private string priority;
        private string libAccess;
        private string bus;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string equipmentName;
        private string failureRate;
        private string grounded;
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
        /// XmlSerializer builds each Battery through this public parameterless constructor before
        /// applying attributes, so isSource and numOfPins hold these values after reading; Phase is
        /// already "0" because the base constructor ran first.
        /// </summary>
        public Battery()
        {
            isSource = true;
            numOfPins = 1;
        }

        /// <summary>
        /// The string in XmlAttribute, not the property name, is what appears in the file; changing
        /// that string stops old files from filling this property, while renaming the property
        /// alone does not.
        /// </summary>
        [XmlAttribute("Fixed")]
        [DefaultValue(null)]
        public string Fixed
        {
            get { return this.fix; }
            set { this.fix = value; }
        }

        /// <summary>
        /// The value is stored verbatim, and no arithmetic uses it in this class.
        /// </summary>
        [XmlAttribute("KMultiplyFactor")]
        [DefaultValue(null)]
        public string KMultiplyFactor
        {
            get { return kMultiplyFactor; }
            set { this.kMultiplyFactor = value; }
        }

        /// <summary>
        /// NorritixTemperatureUnit only annotates the property with the text C; the setter neither
        /// converts nor checks the value, so a reading in another unit is stored as given.
        /// </summary>
        [XmlAttribute("MaxTemperature")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string MaxTemperature
        {
            get { return this.maxTemperature; }
            set { this.maxTemperature = value; }
        }

        /// <summary>
        /// Nothing keeps MinTemperature at or below MaxTemperature; for example, Min "60" with Max
        /// "20" is accepted as is.
        /// </summary>
        [XmlAttribute("MinTemperature")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string MinTemperature
        {
            get { return this.minTemperature; }
            set { this.minTemperature = value; }
        }

        [XmlAttribute("ModelID")]
        [DefaultValue(null)]
        public string ModelID
        {
            get { return this.modelID; }
            set { this.modelID = value; }
        }

        [XmlAttribute("NrOfCells")]
        [DefaultValue(null)]
        public string NrOfCells
        {
            get { return this.nrOfCells; }
            set { this.nrOfCells = value; }
        }

        [XmlAttribute ("NrOfStrings")]
        [DefaultValue(null)]
        public string NrOfStrings
	    {
		    get {return this.nrOfStrings;}
		    set {this.nrOfStrings = value;}
	    }

	    /// <summary>
	    /// The unit tag here is μH while TotalConnectionR's is Ohm; both values remain strings, so
	    /// this class never combines or checks the pair.
	    /// </summary>
	    [XmlAttribute ("TotalConnectionL")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("μH")]
        public string TotalConnectionL
	    {
		    get{return this.totalConnectionL;}
		    set{this.totalConnectionL = value;}
	    }

	    [XmlAttribute ("TotalConnectionR")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
        public string TotalConnectionR
	    {
		    get{return this.totalConnectionR;}
		    set {this.totalConnectionR = value;}
	    }

	    /// <summary>
	    /// Percent appears in the name only; a value such as "5" or "0.05" is kept exactly as
	    /// written, with no scaling.
	    /// </summary>
	    [XmlAttribute("UDVPCPercent")]
        [DefaultValue(null)]
        public string UDVPCPercent
	    {
		    get{return this.uDVPCPercent;}
		    set {this.uDVPCPercent = value;}
	    }

	    [XmlAttribute("VCell")]
        [DefaultValue(null)]
        public string VCell
	    {
		    get{return this.vCell;}
		    set{this.vCell = value;}
	    }

	    [XmlAttribute("Manufacturer")]
        [DefaultValue(null)]
        public string Manufacturer
	    {
		    get{return this.manufacturer;}
		    set{this.manufacturer = value;}
	    }

	    [XmlAttribute("Rated")]
        [DefaultValue(null)]
        public string Rated
	    {
		    get{return this.rated;}
		    set{this.rated = value;}
	    }


	    [XmlAttribute("ROhm")]
        [DefaultValue(null)]
        public string ROhm
	    {
		    get{return this.rOhm;}
		    set{this.rOhm = value;}
	    }

	    [XmlAttribute ("EarthingType")]
        [DefaultValue(null)]
        public string EarthingType
	    {
		    get{return this.earthingType;}
		    set{this.earthingType = value;}
	    }

	    /// <summary>
	    /// The Alias text differs from the property name, but the XML attribute is still ModelType,
	    /// since only XmlAttribute sets that.
	    /// </summary>
	    [XmlAttribute("ModelType")]
        [Alias("Fuel Cost Model Type")]
        [DefaultValue(null)]
        public string ModelType
	    {
		    get{return this.modelType;}
		    set{this.modelType = value;}
	    }


	    [XmlAttribute ("Priority")]
        [DefaultValue(null)]
        public string Priority
	    {
		    get{return this.priority;}
		    set {this.priority = value;}
	    }

	    [XmlAttribute ("LibAccess")]
        [DefaultValue(null)]
        public string LibAccess
	    {
		    get{return this.libAccess;}
		    set{this.libAccess=value;}
	    }

	    /// <summary>
	    /// Bus is stored as a bare string; nothing in this class resolves it against other
	    /// elements.
	    /// </summary>
	    [XmlAttribute ("Bus")]
        [DefaultValue(null)]
        public string Bus
	    {
		    get{return this.bus;}
		    set{this.bus=value;}
	    }

	    [XmlAttribute ("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
	    {
		    get{return this.checkedBy;}
		    set{this.checkedBy=value;}
	    }

	   /// <summary>
	   /// CheckedTime and PurchasingDate are strings, not DateTime, so no date format is imposed or
	   /// checked on read or write.
	   /// </summary>
	   [XmlAttribute ("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
	    {
		    get{return this.checkedTime;}
		    set{this.checkedTime = value;}
	    }

	    [XmlAttribute ("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
	    {
		    get {return this.dataRevs;}
		    set{this.dataRevs=value;}
	    }

	    [XmlAttribute("DataType")]
        [DefaultValue(null)]
        public string DataType
	    {
		    get{return this.dataType;}
		    set {this.dataType = value;}
	    }

	    /// <summary>
	    /// This is serialized as EquipmentName, while VoltMeter writes its similar property as
	    /// EquipName, so the two element types don't share this attribute name.
	    /// </summary>
	    [XmlAttribute ("EquipmentName")]
        [DefaultValue(null)]
        public string EquipmentName
	    {
		    get{return this.equipmentName;}
		    set{this.equipmentName = value;}
	    }

	    /// <summary>
	    /// FailureRate, OutageRate, PermFailureRate, MTTR, ReplaceTime and SwitchTime are all free
	    /// text; no relation among them is computed or enforced here.
	    /// </summary>
	    [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
	    {
		    get{return this.failureRate;}
		    set{this.failureRate = value;}
	    }


	    /// <summary>
	    /// Grounded and Locked stay strings rather than bool, so "true", "1" or "yes" are all kept
	    /// verbatim.
	    /// </summary>
	    [XmlAttribute("Grounded")]
        [DefaultValue(null)]
        public string Grounded
	    {
		    get{ return this.grounded;}
		    set {this.grounded = value;}
	    }
        
	    [XmlAttribute ("Issue")]
        [DefaultValue(null)]
        public string Issue
	    {
		    get{return this.issue;}
		    set{this.issue= value;}
	    }

	    [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
	    {
		    get{return this.libRating;}
		    set{this.libRating=value;}
	    }

	    [XmlAttribute ("LibSource")]
        [DefaultValue(null)]
        public string LibSource
	    {
		    get{return this.libSource;}
		    set{this.libSource = value;}
	    }

	    [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
	    {
		    get{return this.libType;}
		    set{this.libType = value;}
	    }

	    [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
	    {
		    get{return this.loadSector;}
		    set{this.loadSector=value;}
	    }

	    /// <summary>
	    /// This Locked belongs to Battery alone; CSDSource declares its own Locked with the same
	    /// attribute name.
	    /// </summary>
	    [XmlAttribute ("Locked")]
        [DefaultValue(null)]
        public string Locked
	    {
		    get{return this.locked;}
		    set{this.locked = value;}

        
	    }

	    [XmlAttribute ("MFRName")]
        [DefaultValue(null)]
        public string MFRName
	    {
		    get{return this.mFRName;}
		    set{this.mFRName=value;}
	    }

	    [XmlAttribute ("MTTR")]
        [DefaultValue(null)]
        public string MTTR
	    {
		    get{return this.mTTR;}
		    set{ this.mTTR=value;}
	    }

	    [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
	    {
		    get {return this.noOfLoads;}
		    set {this.noOfLoads=value;}
	    }

	    [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
	    {
		    get{return this.oneLineDWG;}
		    set{this.oneLineDWG = value;}
	    }

	    [XmlAttribute ("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
	    {
		    get{return this.outageRate;}
		    set{this.outageRate= value;}
	    }

	    [XmlAttribute ("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
	    {
		    get{return this.outageTime;}
		    set{this.outageTime = value;}
	    }

	    [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
	    {
		    get{return this.permFailureRate;}
		    set {this.permFailureRate = value;}
	    }

	    /// <summary>
	    /// This is free text like CheckedTime, so any date format passes through.
	    /// </summary>
	    [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
	    {
		    get{return this.purchasingDate;}
		    set {this.purchasingDate = value;}
	    }

	    [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
	    {
		    get{return this.referenceDWG;}
		    set{this.referenceDWG = value;}
	    }

	    [XmlAttribute ("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
	    {
		    get {return this.replaceTime;}
		    set{ this.replaceTime = value;}
	    }

	    [XmlAttribute ("Revision")]
        [DefaultValue(null)]
        public string Revision
	    {
		    get{return this.revision;}
		    set{this.revision = value;}
	    }

	    [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
	    {
		    get{return this.spareAvail;}
		    set{ this.spareAvail = value;}
	    }

	    [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
	    {
		    get {return switchTime; }
		    set {this.switchTime = value;}
	    }

	    /// <summary>
	    /// A property added later needs the same XmlAttribute and DefaultValue(null) pair to be
	    /// omitted when null like the rest of this class.
	    /// </summary>
	    [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
	    {
		    get{return this.unitLength;}
		    set{this.unitLength=value;}
	    }

   }
}
