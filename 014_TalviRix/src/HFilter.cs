/*
 * Holds one load element's settings as text that XmlSerializer maps one-to-one onto same-named XML
 * attributes. The settings cover paired reactive-power, current, voltage, quality-factor and
 * impedance values, costs and a resistance, plus equipment and reliability records. Each property
 * is a bare pass-through to its private string field, with no parsing, checking or unit
 * conversion, and numbered pairs such as Kvar1 and Kvar2 are stored independently. The constructor
 * marks the object as a one-pin load through inherited fields and presets only the phase
 * connection. Every property except PhaseConnection declares a null default, so null values are
 * left out of the XML, while PhaseConnection's preset "0" is written out.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Fields and properties come in matched pairs with unique XmlAttribute names. A new value
    /// needs both, and a repeated attribute name would make XmlSerializer reject the type.
    /// </summary>
    public class HFilter : ACLoadElement
	{
		#region Fields

		/// <summary>
		/// Backs DeltaYButton as text. No connection setting is derived from it here, and it is
		/// stored separately from phaseConnection and groundingConnection.
		/// </summary>
		string deltaYButton;

		/// <summary>
		/// Backs DesPF; DesPF and ExPF are separate strings, and this class does no power-factor
		/// arithmetic with them.
		/// </summary>
		string desPF;

		/// <summary>
		/// Backs ExMVA as text; its property has no unit tag, unlike those of kvar1 and kvar2.
		/// </summary>
		string exMVA;

		string exPF;

		/// <summary>
		/// Backs Filter as free text; no list of values restricts it.
		/// </summary>
		string filter;

		string hCurrent;

		/// <summary>
		/// Backs HOrder as text, so a value like "5" is never parsed or bounded here.
		/// </summary>
		string hOrder;

		/// <summary>
		/// First of the numbered pairs (kvar, maxI, maxkV, qFactor, ratedkV, xI). In each pair, the
		/// suffix 1 and 2 values live in separate fields with no link between them.
		/// </summary>
		string kvar1;

		string kvar2;

		/// <summary>
		/// Backs LossFactorCapacitor; any numeric or non-numeric text is stored unchanged.
		/// </summary>
		string lossFactorCapacitor;

		string maxI1;

		string maxI2;

		string maxkV1;

		string maxkV2;

		/// <summary>
		/// Backs OverLoading as text with no range rule.
		/// </summary>
		string overLoading;

		/// <summary>
		/// Backs PFCorrection, stored independently of desPF and exPF.
		/// </summary>
		string pFCorrection;

		string qFactor1;

		string qFactor2;

		string ratedkV1;

		string ratedkV2;

		/// <summary>
		/// Backs UnitCostCapacitor; the cost properties carry no currency or unit tag.
		/// </summary>
		string unitCostCapacitor;

		string unitCostInductor;

		string xI1;

		string xI2;

		/// <summary>
		/// Backs ROhm, the only unnumbered impedance field beside the paired xI1 and xI2.
		/// </summary>
		string rOhm;

		/// <summary>
		/// First of the fields behind the ACDevice region's properties; each is null until set or
		/// read from XML.
		/// </summary>
		string equipmentName;

		string priority;

        /// <summary>
        /// The only field given a starting value. The constructor sets it to "0", and its property
        /// alone lacks a null default.
        /// </summary>
        string phaseConnection;

		/// <summary>
		/// Backs GroundingConnection. Unlike phaseConnection, it starts null and is omitted from
		/// XML while null.
		/// </summary>
		string groundingConnection;

		/// <summary>
		/// Backs Bus as a plain name; no bus object is referenced or checked.
		/// </summary>
		string bus;

		string checkedBy;

		string checkedTime;

		string dataRevs;

		string dataType;

		string failureRate;

		string issue;

		string libRating;

		string libSource;

		string libType;

		string loadSector;

		/// <summary>
		/// Backs MFRName, which uses the same XML name as in DCLump, but its property here has no
		/// Alias attribute.
		/// </summary>
		string mFRName;

		string mTTR;

		string noOfLoads;

		string oneLineDWG;

		string outageRate;

		string outageTime;

		string permFailureRate;

		/// <summary>
		/// Backs PurchasingDate as text with no date format enforced.
		/// </summary>
		string purchasingDate;

		string referenceDWG;

		string replaceTime;

		string revision;

		string spareAvail;

		string switchTime;

		/// <summary>
		/// Last field; like all fields except phaseConnection, it starts null.
		/// </summary>
		string unitLength;

        #endregion

        #region Properties

        /// <summary>
        /// Serialized as DeltaYButton; setting it has no effect on PhaseConnection or
        /// GroundingConnection, which are stored separately.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DeltaYButton")]
        public string DeltaYButton
        {
            // Returns the stored text as is: null when it was never set or was absent from the XML
            // that was read.
            get
            {
                return this.deltaYButton;
            }
            // Accepts any string. An empty string is not the null default, so it is written as an
            // empty attribute.
            set
            {
                this.deltaYButton = value;
            }
        }

        /// <summary>
        /// DesPF and ExPF are independent text values; nothing here computes one from the other or
        /// checks a 0 to 1 range.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DesPF")]
        public string DesPF
        {
            get
            {
                return this.desPF;
            }
            set
            {
                this.desPF = value;
            }
        }

        /// <summary>
        /// Has no unit tag, unlike the kvar, A, kV and Ohm values further down.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ExMVA")]
        public string ExMVA
        {
            get
            {
                return this.exMVA;
            }
            set
            {
                this.exMVA = value;
            }
        }

        /// <summary>
        /// Read and written as attribute ExPF, exactly as given.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ExPF")]
        public string ExPF
        {
            get
            {
                return this.exPF;
            }
            set
            {
                this.exPF = value;
            }
        }

        /// <summary>
        /// Free text; the value is not checked against any list before being stored or serialized.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Filter")]
        public string Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                this.filter = value;
            }
        }

        /// <summary>
        /// Has no unit tag, unlike MaxI1 and MaxI2, which carry "A".
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("HCurrent")]
        public string HCurrent
        {
            get
            {
                return this.hCurrent;
            }
            set
            {
                this.hCurrent = value;
            }
        }

        /// <summary>
        /// Kept as text, so if orders were sorted as strings, "11" would come before "5".
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("HOrder")]
        public string HOrder
        {
            get
            {
                return this.hOrder;
            }
            set
            {
                this.hOrder = value;
            }
        }

        /// <summary>
        /// Tagged with power unit "kvar". Setting "300" stores and writes Kvar1="300" with no
        /// conversion to other units.
        /// </summary>
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Kvar1")]
        public string Kvar1
        {
            get
            {
                return this.kvar1;
            }
            set
            {
                this.kvar1 = value;
            }
        }

        /// <summary>
        /// The second kvar value, tagged the same way; it is neither added to nor checked against
        /// Kvar1 here.
        /// </summary>
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Kvar2")]
        public string Kvar2
        {
            get
            {
                return this.kvar2;
            }
            set
            {
                this.kvar2 = value;
            }
        }

        /// <summary>
        /// Has no unit tag; stored and serialized as given.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LossFactorCapacitor")]
        public string LossFactorCapacitor
        {
            get
            {
                return this.lossFactorCapacitor;
            }
            set
            {
                this.lossFactorCapacitor = value;
            }
        }

        /// <summary>
        /// Current unit tag "A". MaxI1 and MaxI2 are separate attributes with no ordering rule
        /// between them.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MaxI1")]
        public string MaxI1
        {
            get
            {
                return this.maxI1;
            }
            set
            {
                this.maxI1 = value;
            }
        }

        /// <summary>
        /// Matches MaxI1 in tags and handling, differing only in the attribute name MaxI2.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MaxI2")]
        public string MaxI2
        {
            get
            {
                return this.maxI2;
            }
            set
            {
                this.maxI2 = value;
            }
        }

        /// <summary>
        /// Voltage unit tag "kV", shared with RatedkV1 and RatedkV2; the values are stored without
        /// being compared to one another.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MaxkV1")]
        public string MaxkV1
        {
            get
            {
                return this.maxkV1;
            }
            set
            {
                this.maxkV1 = value;
            }
        }

        /// <summary>
        /// Same handling as MaxkV1, under attribute name MaxkV2.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MaxkV2")]
        public string MaxkV2
        {
            get
            {
                return this.maxkV2;
            }
            set
            {
                this.maxkV2 = value;
            }
        }

        /// <summary>
        /// Plain text with no unit tag or range rule.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OverLoading")]
        public string OverLoading
        {
            get
            {
                return this.overLoading;
            }
            set
            {
                this.overLoading = value;
            }
        }

        /// <summary>
        /// Serialized as PFCorrection; no value is derived from DesPF here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("PFCorrection")]
        public string PFCorrection
        {
            get
            {
                return this.pFCorrection;
            }
            set
            {
                this.pFCorrection = value;
            }
        }

        /// <summary>
        /// QFactor1 and QFactor2 carry no unit tag and are stored independently.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("QFactor1")]
        public string QFactor1
        {
            get
            {
                return this.qFactor1;
            }
            set
            {
                this.qFactor1 = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("QFactor2")]
        public string QFactor2
        {
            get
            {
                return this.qFactor2;
            }
            set
            {
                this.qFactor2 = value;
            }
        }

        /// <summary>
        /// The only property in this class with both a unit tag and an Alias: "kV" and "Rated kV1".
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [Alias("Rated kV1")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("RatedkV1")]
        public string RatedkV1
        {
            get
            {
                return this.ratedkV1;
            }
            set
            {
                this.ratedkV1 = value;
            }
        }

        /// <summary>
        /// Tagged "kV" like RatedkV1 but carries no Alias, so the two differ in labelling while
        /// sharing the same storage rules.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("RatedkV2")]
        public string RatedkV2
        {
            get
            {
                return this.ratedkV2;
            }
            set
            {
                this.ratedkV2 = value;
            }
        }

        /// <summary>
        /// Cost text with no currency tag; UnitCostCapacitor and UnitCostInductor are stored
        /// independently.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("UnitCostCapacitor")]
        public string UnitCostCapacitor
        {
            get
            {
                return this.unitCostCapacitor;
            }
            set
            {
                this.unitCostCapacitor = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("UnitCostInductor")]
        public string UnitCostInductor
        {
            get
            {
                return this.unitCostInductor;
            }
            set
            {
                this.unitCostInductor = value;
            }
        }

        /// <summary>
        /// Impedance unit tag "Ohm". Setting "12.5" writes XI1="12.5" unchanged.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("XI1")]
        public string XI1
        {
            get
            {
                return this.xI1;
            }
            set
            {
                this.xI1 = value;
            }
        }

        /// <summary>
        /// Same tagging as XI1, under attribute name XI2.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("XI2")]
        public string XI2
        {
            get
            {
                return this.xI2;
            }
            set
            {
                this.xI2 = value;
            }
        }

        /// <summary>
        /// Also tagged "Ohm". ROhm is kept apart from XI1 and XI2, and no impedance is combined
        /// from them here.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ROhm")]
        public string ROhm
        {
            get
            {
                return this.rOhm;
            }
            set
            {
                this.rOhm = value;
            }
        }

        #endregion

        #region ACDevice

        /// <summary>
        /// The attributes here list DefaultValue before Alias; their order has no effect on
        /// serialization.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [Alias("Equipment Name")]
        [System.Xml.Serialization.XmlAttributeAttribute("EquipmentName")]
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
        /// Priority is held as text, so comparing priorities as strings would put "10" before "9".
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Priority")]
        public string Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }

        /// <summary>
        /// The only property without a null default. With the constructor's "0", it is written as
        /// PhaseConnection="0" unless set to null, and a file lacking the attribute keeps "0" after
        /// reading.
        /// </summary>
        [Alias("Phase Connection")]
        [System.Xml.Serialization.XmlAttributeAttribute("PhaseConnection")]
        public string PhaseConnection
        {
            // Returns "0" on a freshly built HFilter, unlike every other getter here, which starts
            // by returning null.
            get
            {
                return this.phaseConnection;
            }
            // Null removes the attribute from output; an empty string is written as
            // PhaseConnection="".
            set
            {
                this.phaseConnection = value;
            }
        }

        /// <summary>
        /// Separate from PhaseConnection; it starts null, so it is left out of the XML until set.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("GroundingConnection")]
        public string GroundingConnection
        {
            get
            {
                return this.groundingConnection;
            }
            set
            {
                this.groundingConnection = value;
            }
        }

        /// <summary>
        /// A text name only; no bus object is looked up or checked.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Bus")]
        public string Bus
        {
            get
            {
                return this.bus;
            }
            set
            {
                this.bus = value;
            }
        }

        /// <summary>
        /// Record-keeping values such as CheckedBy, CheckedTime and DataRevs are stored and
        /// serialized exactly like the engineering values.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("CheckedBy")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("CheckedTime")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DataRevs")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("DataType")]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// FailureRate, OutageRate and PermFailureRate are three separate strings; none is derived
        /// from another here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("FailureRate")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Issue")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibRating")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibSource")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LibType")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("LoadSector")]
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
        /// Uses the same XML name as DCLump's MFRName, but without the "MFR Name" Alias carried
        /// there.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MFRName")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("MTTR")]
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
        /// A count kept as text: "0", "" and null are all accepted, and only null is omitted from
        /// output.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("NoOfLoads")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OneLineDWG")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OutageRate")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("OutageTime")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("PermFailureRate")]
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
        /// A date held as text; no format is imposed or normalized.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("PurchasingDate")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ReferenceDWG")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("ReplaceTime")]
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

        /// <summary>
        /// Setting Revision changes nothing else; DataRevs is a separate attribute.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("Revision")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("SpareAvail")]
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

        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("SwitchTime")]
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
        /// Final property; like the rest, its accessors only read and write the backing field.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((string)(null))]
        [System.Xml.Serialization.XmlAttributeAttribute("UnitLength")]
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

        #endregion


		/// <summary>
		/// Runs on each construction, including when XmlSerializer creates the object before
		/// reading attributes, so the preset phase connection survives any file that omits that
		/// attribute.
		/// </summary>
		public HFilter()
		{
            // Same load and pin settings as DCED and DCLump, but isDC is left untouched here.
            this.isLoad = true;
			this.numOfPins = 1;
			// Assigns the field directly. Because the property has no null default, this preset
			// makes the attribute appear in every save that leaves it unchanged.
			this.phaseConnection = "0";
		}
    }
}
