/*
 * Holds an inverter's rating, control, harmonic, reliability and library data as a flat set of
 * strings that XmlSerializer reads from and writes to XML attributes, one attribute per public
 * property. Every property is a plain get/set over its own private field, with no parsing,
 * validation or cross-field logic, so numbers travel as text and any conversion happens in the
 * code that reads them. Each property carries DefaultValue(null), so a null value is left out of
 * the serialized element, while any non-null string, even an empty one, is written. On
 * deserialization the constructor runs first and seeds the base-class flags and the two phase
 * fields; those fields keep their seeds when the XML lacks the matching attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{ 
	/// <summary>
	/// Extends BranchElement, whose inherited fields isBranch and numOfPins are set in the
	/// constructor; every member added here is one string-backed XML attribute property.
	/// </summary>
	public class Inverter : BranchElement
	{
		/// <summary>
		/// Backing fields for the properties below, one field per property. All start as null
		/// except phase and phaseConnection, which the constructor sets to "0".
		/// </summary>
		private string acKvar;
		private string ackW;
		private string aCOperationMode;
		private string busID;
		private string dckWButton;
		private string dcPercentEFF;
		private string dcSCK;
		private string dcVMax;
		private string dcVMin;
		private string delayAngle;
		private string maxPF;
		private string minPF;
		private string mPPTControl;
		private string mPPTDCVMax;
		private string mPPTDCVMin;
		private string mPPTInitialDCV;
		private string mPPTNumSteps;
		private string percentEFF25;
		private string percentEFF50;
		private string percentEFF75;
		private string percentLoad25;
		private string percentLoad50;
		private string percentLoad75;
		private string percentVoltage;
		private string pulseWidth;
		private string regulatedVac;
		private string regVacSchema;
		private string cableLibFlag;
		private string parentExtRef;
		private string parentName;
		private string parentType;
		private string generationCategory;
		private string parentIID;
		private string pF;
		private string phase;
		private string kV;
		private string equipmentName;
		private string acGrounded;
		private string acGroundR;
		private string alpha;
		private string beta;
		private string libOrCalc;
		private string maxOrder;
		private string shiftAngle;
		private string xc;
		private string numberOfPulse;
		private string amp;
		private string dcAmp;
		private string distributedNeutral;
		private string dutyCycle1;
		private string contDF;
		private string interDF;
		private string cZNetwork;
		private string dcPercentIMax;
		private string dcV;
		private string dckW;
		private string earthingType;
		private string deviceType;
		private string mfrModelID;
		private string sourceType;
		private string kVA;
		private string percentLoad0;
		private string percentLoad1;
		private string percentLoad2;
		private string percentLoad3;
		private string percentLoad4;
		private string percentLoad5;
		private string percentLoad6;
		private string percentLoad7;
		private string percentLoad8;
		private string percentLoad9;
		private string phaseConnection;
		private string spareDF;
		private string priority;
		private string libAccess;
		private string checkedBy;
		private string checkedTime;
		private string dataRevs;
		private string dataType;
		private string failureRate;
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
		private string permFailureRate;
		private string purchasingDate;
		private string referenceDWG;
		private string replaceTime;
		private string revision;
		private string spareAvail;
		private string switchTime;
		private string unitLength;

		#region Class constructor

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances. It calls
		/// the base constructor first, so the assignments below replace any values BranchElement
		/// gave isBranch and numOfPins.
		/// </summary>
		public Inverter() :
			base()
		{
			this.isBranch = true;
			// The pin count is fixed at two for this type, whatever value the base constructor
			// chose.
			this.numOfPins = 2;
			// Phase starts as "0" rather than null. Because the property's DefaultValue is null,
			// this "0" is written out as a Phase attribute even when nothing else set it, and
			// reading XML without a Phase attribute leaves it at "0".
			this.phase = "0";
			
			// Same seeding as phase: a non-null "0" is always serialized unless a caller sets
			// PhaseConnection back to null.
			this.phaseConnection = "0";
		}

		#endregion

 #region Norritix Variable Properties

		/// <summary>
		/// NorritixPowerUnit only attaches a unit label as metadata. The stored string is not
		/// converted, so a value such as "150" is kept exactly as that text.
		/// </summary>
		[XmlAttribute("AcKvar")]
		[NorritixPowerUnit("kvar")]
		[DefaultValue(null)]
		public string AcKvar
		{
			get
			{
				return this.acKvar;
			}
			set
			{
				this.acKvar = value;
			}
		}
		
		/// <summary>
		/// The order of the attributes on a declaration has no effect. The XML attribute name still
		/// comes from XmlAttribute, here "AckW", which differs in case from the field name.
		/// </summary>
		[DefaultValue(null)]
		[NorritixPowerUnit("kW")]
		[XmlAttribute("AckW")]
		public string AckW
		{
			get
			{
				return this.ackW;
			}
			set
			{
				this.ackW = value;
			}
		}
		
		[XmlAttribute("ACOperationMode")]
		[DefaultValue(null)]
		public string ACOperationMode
		{
			get
			{
				return this.aCOperationMode;
			}
			set
			{
				this.aCOperationMode = value;
			}
		}
		
		[XmlAttribute("BusID")]
		[DefaultValue(null)]
		public string BusID
		{
			get
			{
				return this.busID;
			}
			set
			{
				this.busID = value;
			}
		}
		
		/// <summary>
		/// Like every setter in this class, this one accepts any string, including null and empty.
		/// Null drops the attribute from the output; an empty string is written as AckW="" style
		/// output with no value.
		/// </summary>
		[XmlAttribute("DckWButton")]
		[DefaultValue(null)]
		public string DckWButton
		{
			get
			{
				return this.dckWButton;
			}
			set
			{
				this.dckWButton = value;
			}
		}
		
		[XmlAttribute("DcPercentEFF")]
		[DefaultValue(null)]
		public string DcPercentEFF
		{
			get
			{
				return this.dcPercentEFF;
			}
			set
			{
				this.dcPercentEFF = value;
			}
		}
		
		[XmlAttribute("DcSCK")]
		[DefaultValue(null)]
		public string DcSCK
		{
			get
			{
				return this.dcSCK;
			}
			set
			{
				this.dcSCK = value;
			}
		}
		
		/// <summary>
		/// Labelled with a percent unit rather than volts, unlike DcV further down, which carries
		/// "V". Both are still stored as raw text.
		/// </summary>
		[XmlAttribute("DcVMax")]
		[NorritixVoltageUnit("%")]
		[DefaultValue(null)]
		public string DcVMax
		{
			get
			{
				return this.dcVMax;
			}
			set
			{
				this.dcVMax = value;
			}
		}
		
		/// <summary>
		/// DcVMin and DcVMax are independent strings, so nothing here keeps the minimum below the
		/// maximum. Any such ordering must be enforced by whoever sets them.
		/// </summary>
		[XmlAttribute("DcVMin")]
		[DefaultValue(null)]
		[NorritixVoltageUnit("%")]
		public string DcVMin
		{
			get
			{
				return this.dcVMin;
			}
			set
			{
				this.dcVMin = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("DelayAngle")]
		public string DelayAngle
		{
			get
			{
				return this.delayAngle;
			}
			set
			{
				this.delayAngle = value;
			}
		}
		
		/// <summary>
		/// Power-factor limits carry a percent label. As with the DC voltage pair, MinPF and MaxPF
		/// are not checked against each other or against PF.
		/// </summary>
		[DefaultValue(null)]
		[NorritixPowerFactorUnit("%")]
		[XmlAttribute("MaxPF")]
		public string MaxPF
		{
			get
			{
				return this.maxPF;
			}
			set
			{
				this.maxPF = value;
			}
		}
		
		[XmlAttribute("MinPF")]
		[NorritixPowerFactorUnit("%")]
		[DefaultValue(null)]
		public string MinPF
		{
			get
			{
				return this.minPF;
			}
			set
			{
				this.minPF = value;
			}
		}
		
		/// <summary>
		/// The MPPT properties form a group (control, DC voltage window, initial voltage, step
		/// count). They share no logic, and setting one does not update the others.
		/// </summary>
		[XmlAttribute("MPPTControl")]
		[DefaultValue(null)]
		public string MPPTControl
		{
			get
			{
				return this.mPPTControl;
			}
			set
			{
				this.mPPTControl = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("MPPTDCVMax")]
		public string MPPTDCVMax
		{
			get
			{
				return this.mPPTDCVMax;
			}
			set
			{
				this.mPPTDCVMax = value;
			}
		}
		
		[XmlAttribute("MPPTDCVMin")]
		[DefaultValue(null)]
		public string MPPTDCVMin
		{
			get
			{
				return this.mPPTDCVMin;
			}
			set
			{
				this.mPPTDCVMin = value;
			}
		}
		
		[XmlAttribute("MPPTInitialDCV")]
		[DefaultValue(null)]
		public string MPPTInitialDCV
		{
			get
			{
				return this.mPPTInitialDCV;
			}
			set
			{
				this.mPPTInitialDCV = value;
			}
		}
		
		/// <summary>
		/// Holds a count as text. Parsing it into an integer, and handling empty or non-numeric
		/// input, is left to the reader of this property.
		/// </summary>
		[XmlAttribute("MPPTNumSteps")]
		[DefaultValue(null)]
		public string MPPTNumSteps
		{
			get
			{
				return this.mPPTNumSteps;
			}
			set
			{
				this.mPPTNumSteps = value;
			}
		}
		
		/// <summary>
		/// The three PercentEFF properties pair by name with PercentLoad25/50/75. Nothing in this
		/// class links an efficiency value to its load point, so keep the pairs consistent when
		/// editing either side.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("PercentEFF25")]
		public string PercentEFF25
		{
			get
			{
				return this.percentEFF25;
			}
			set
			{
				this.percentEFF25 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentEFF50")]
		public string PercentEFF50
		{
			get
			{
				return this.percentEFF50;
			}
			set
			{
				this.percentEFF50 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentEFF75")]
		public string PercentEFF75
		{
			get
			{
				return this.percentEFF75;
			}
			set
			{
				this.percentEFF75 = value;
			}
		}
		
		[XmlAttribute("PercentLoad25")]
		[DefaultValue(null)]
		public string PercentLoad25
		{
			get
			{
				return this.percentLoad25;
			}
			set
			{
				this.percentLoad25 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad50")]
		public string PercentLoad50
		{
			get
			{
				return this.percentLoad50;
			}
			set
			{
				this.percentLoad50 = value;
			}
		}
		
		[XmlAttribute("PercentLoad75")]
		[DefaultValue(null)]
		public string PercentLoad75
		{
			get
			{
				return this.percentLoad75;
			}
			set
			{
				this.percentLoad75 = value;
			}
		}
		
		/// <summary>
		/// No unit attribute is attached here, unlike the DC voltage limits. Any scale is therefore
		/// implied only by the name.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("PercentVoltage")]
		public string PercentVoltage
		{
			get
			{
				return this.percentVoltage;
			}
			set
			{
				this.percentVoltage = value;
			}
		}
		
		[XmlAttribute("PulseWidth")]
		[DefaultValue(null)]
		public string PulseWidth
		{
			get
			{
				return this.pulseWidth;
			}
			set
			{
				this.pulseWidth = value;
			}
		}
		
		[XmlAttribute("RegulatedVac")]
		[DefaultValue(null)]
		public string RegulatedVac
		{
			get
			{
				return this.regulatedVac;
			}
			set
			{
				this.regulatedVac = value;
			}
		}
		
		[XmlAttribute("RegVacSchema")]
		[DefaultValue(null)]
		public string RegVacSchema
		{
			get
			{
				return this.regVacSchema;
			}
			set
			{
				this.regVacSchema = value;
			}
		}
		
		/// <summary>
		/// Treated as plain text like the numeric fields. There is no boolean conversion, so values
		/// such as "0", "1" or "True" are kept verbatim.
		/// </summary>
		[XmlAttribute("CableLibFlag")]
		[DefaultValue(null)]
		public string CableLibFlag
		{
			get
			{
				return this.cableLibFlag;
			}
			set
			{
				this.cableLibFlag = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("ParentExtRef")]
		public string ParentExtRef
		{
			get
			{
				return this.parentExtRef;
			}
			set
			{
				this.parentExtRef = value;
			}
		}
		
		/// <summary>
		/// ParentExtRef, ParentName, ParentType and ParentIID store only text identifiers of a
		/// parent. No object reference is held, so renaming the parent elsewhere does not update
		/// these strings.
		/// </summary>
		[XmlAttribute("ParentName")]
		[DefaultValue(null)]
		public string ParentName
		{
			get
			{
				return this.parentName;
			}
			set
			{
				this.parentName = value;
			}
		}
		
		[XmlAttribute("ParentType")]
		[DefaultValue(null)]
		public string ParentType
		{
			get
			{
				return this.parentType;
			}
			set
			{
				this.parentType = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("GenerationCategory")]
		public string GenerationCategory
		{
			get
			{
				return this.generationCategory;
			}
			set
			{
				this.generationCategory = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("ParentIID")]
		public string ParentIID
		{
			get
			{
				return this.parentIID;
			}
			set
			{
				this.parentIID = value;
			}
		}
		
		/// <summary>
		/// Carries a percent label. For example, "95" stays the string "95"; the value is not
		/// scaled to 0.95 by this class.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("PF")]
		[NorritixPowerFactorUnit("%")]
		public string PF
		{
			get
			{
				return this.pF;
			}
			set
			{
				this.pF = value;
			}
		}
		
		/// <summary>
		/// Alias supplies a second label, separate from the XML name "Phase". The setter does not
		/// restrict values, so the constructor's "0" and any other string are stored as given.
		/// </summary>
		[XmlAttribute("Phase")]
		[Alias("Phase (1/3)")]
		[DefaultValue(null)]
		public string Phase
		{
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
		/// Four attributes combine here: the XML name "KV", a display alias, a kV unit label and
		/// the null default that omits the attribute when unset.
		/// </summary>
		[Alias("Rated kV")]
		[DefaultValue(null)]
		[XmlAttribute("KV")]
		[NorritixVoltageUnit("kV")]
		public string KV
		{
			get
			{
				return this.kV;
			}
			set
			{
				this.kV = value;
			}
		}
		
		[DefaultValue(null)]
		[Alias("Equipment Name")]
		[XmlAttribute("EquipmentName")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("AcGrounded")]
		public string AcGrounded
		{
			get
			{
				return this.acGrounded;
			}
			set
			{
				this.acGrounded = value;
			}
		}
		
		/// <summary>
		/// Labelled in ohms and stored as text alongside AcGrounded. The class does not tie the
		/// resistance value to the grounded setting.
		/// </summary>
		[XmlAttribute("AcGroundR")]
		[NorritixImpedanceUnit("Ohm")]
		[DefaultValue(null)]
		public string AcGroundR
		{
			get
			{
				return this.acGroundR;
			}
			set
			{
				this.acGroundR = value;
			}
		}
		
		/// <summary>
		/// Alpha, Beta, ShiftAngle, Xc, NumberOfPulse and MaxOrder are stored without units or
		/// ranges. Any angle or order limits must be checked by their consumers.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("Alpha")]
		public string Alpha
		{
			get
			{
				return this.alpha;
			}
			set
			{
				this.alpha = value;
			}
		}
		
		[XmlAttribute("Beta")]
		[DefaultValue(null)]
		public string Beta
		{
			get
			{
				return this.beta;
			}
			set
			{
				this.beta = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("LibOrCalc")]
		public string LibOrCalc
		{
			get
			{
				return this.libOrCalc;
			}
			set
			{
				this.libOrCalc = value;
			}
		}
		
		[XmlAttribute("MaxOrder")]
		[DefaultValue(null)]
		public string MaxOrder
		{
			get
			{
				return this.maxOrder;
			}
			set
			{
				this.maxOrder = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("ShiftAngle")]
		public string ShiftAngle
		{
			get
			{
				return this.shiftAngle;
			}
			set
			{
				this.shiftAngle = value;
			}
		}
		
		[XmlAttribute("Xc")]
		[DefaultValue(null)]
		public string Xc
		{
			get
			{
				return this.xc;
			}
			set
			{
				this.xc = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("NumberOfPulse")]
		public string NumberOfPulse
		{
			get
			{
				return this.numberOfPulse;
			}
			set
			{
				this.numberOfPulse = value;
			}
		}
		
		/// <summary>
		/// The alias "Amps" is a display label only; the XML attribute stays "Amp". DcAmp below
		/// carries the same ampere label separately.
		/// </summary>
		[Alias("Amps")]
		[DefaultValue(null)]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("Amp")]
		public string Amp
		{
			get
			{
				return this.amp;
			}
			set
			{
				this.amp = value;
			}
		}
		
		[NorritixCurrentUnit("A")]
		[XmlAttribute("DcAmp")]
		[DefaultValue(null)]
		public string DcAmp
		{
			get
			{
				return this.dcAmp;
			}
			set
			{
				this.dcAmp = value;
			}
		}
		
		[XmlAttribute("DistributedNeutral")]
		[DefaultValue(null)]
		public string DistributedNeutral
		{
			get
			{
				return this.distributedNeutral;
			}
			set
			{
				this.distributedNeutral = value;
			}
		}
		
		/// <summary>
		/// DutyCycle1, ContDF, InterDF and SpareDF are independent text values. The class neither
		/// sums nor bounds them.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("DutyCycle1")]
		public string DutyCycle1
		{
			get
			{
				return this.dutyCycle1;
			}
			set
			{
				this.dutyCycle1 = value;
			}
		}
		
		[DefaultValue(null)]
		[Alias("Continuous Demand Factor")]
		[XmlAttribute("ContDF")]
		public string ContDF
		{
			get
			{
				return this.contDF;
			}
			set
			{
				this.contDF = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("InterDF")]
		public string InterDF
		{
			get
			{
				return this.interDF;
			}
			set
			{
				this.interDF = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("CZNetwork")]
		public string CZNetwork
		{
			get
			{
				return this.cZNetwork;
			}
			set
			{
				this.cZNetwork = value;
			}
		}
		
		/// <summary>
		/// The current unit label here is a percent, not amperes. That distinguishes it from DcAmp
		/// even though both attributes describe DC current.
		/// </summary>
		[NorritixCurrentUnit("%")]
		[XmlAttribute("DcPercentIMax")]
		[DefaultValue(null)]
		public string DcPercentIMax
		{
			get
			{
				return this.dcPercentIMax;
			}
			set
			{
				this.dcPercentIMax = value;
			}
		}
		
		/// <summary>
		/// Volts label, in contrast with the percent labels on DcVMax and DcVMin. Converting
		/// between the two is not done here.
		/// </summary>
		[NorritixVoltageUnit("V")]
		[DefaultValue(null)]
		[XmlAttribute("DcV")]
		public string DcV
		{
			get
			{
				return this.dcV;
			}
			set
			{
				this.dcV = value;
			}
		}
		
		[NorritixPowerUnit("kW")]
		[XmlAttribute("DckW")]
		[DefaultValue(null)]
		public string DckW
		{
			get
			{
				return this.dckW;
			}
			set
			{
				this.dckW = value;
			}
		}
		
		[XmlAttribute("EarthingType")]
		[DefaultValue(null)]
		public string EarthingType
		{
			get
			{
				return this.earthingType;
			}
			set
			{
				this.earthingType = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("DeviceType")]
		public string DeviceType
		{
			get
			{
				return this.deviceType;
			}
			set
			{
				this.deviceType = value;
			}
		}
		
		[Alias("MFR Model ID")]
		[XmlAttribute("MfrModelID")]
		[DefaultValue(null)]
		public string MfrModelID
		{
			get
			{
				return this.mfrModelID;
			}
			set
			{
				this.mfrModelID = value;
			}
		}
		
		[Alias("Source")]
		[DefaultValue(null)]
		[XmlAttribute("SourceType")]
		public string SourceType
		{
			get
			{
				return this.sourceType;
			}
			set
			{
				this.sourceType = value;
			}
		}
		
		/// <summary>
		/// KVA, KV and Amp are each stored separately. No value is derived from the others, so
		/// changing one leaves the rest stale unless the caller updates them too.
		/// </summary>
		[NorritixPowerUnit("kVA")]
		[XmlAttribute("KVA")]
		[DefaultValue(null)]
		public string KVA
		{
			get
			{
				return this.kVA;
			}
			set
			{
				this.kVA = value;
			}
		}
		
		/// <summary>
		/// PercentLoad0 through PercentLoad9 are ten separate properties, not an array. Each maps
		/// to its own attribute, so adding an eleventh slot means a new field, property and
		/// XmlAttribute name.
		/// </summary>
		[XmlAttribute("PercentLoad0")]
		[DefaultValue(null)]
		public string PercentLoad0
		{
			get
			{
				return this.percentLoad0;
			}
			set
			{
				this.percentLoad0 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad1")]
		public string PercentLoad1
		{
			get
			{
				return this.percentLoad1;
			}
			set
			{
				this.percentLoad1 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad2")]
		public string PercentLoad2
		{
			get
			{
				return this.percentLoad2;
			}
			set
			{
				this.percentLoad2 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad3")]
		public string PercentLoad3
		{
			get
			{
				return this.percentLoad3;
			}
			set
			{
				this.percentLoad3 = value;
			}
		}
		
		[XmlAttribute("PercentLoad4")]
		[DefaultValue(null)]
		public string PercentLoad4
		{
			get
			{
				return this.percentLoad4;
			}
			set
			{
				this.percentLoad4 = value;
			}
		}
		
		[XmlAttribute("PercentLoad5")]
		[DefaultValue(null)]
		public string PercentLoad5
		{
			get
			{
				return this.percentLoad5;
			}
			set
			{
				this.percentLoad5 = value;
			}
		}
		
		[XmlAttribute("PercentLoad6")]
		[DefaultValue(null)]
		public string PercentLoad6
		{
			get
			{
				return this.percentLoad6;
			}
			set
			{
				this.percentLoad6 = value;
			}
		}
		
		[XmlAttribute("PercentLoad7")]
		[DefaultValue(null)]
		public string PercentLoad7
		{
			get
			{
				return this.percentLoad7;
			}
			set
			{
				this.percentLoad7 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad8")]
		public string PercentLoad8
		{
			get
			{
				return this.percentLoad8;
			}
			set
			{
				this.percentLoad8 = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad9")]
		public string PercentLoad9
		{
			get
			{
				return this.percentLoad9;
			}
			set
			{
				this.percentLoad9 = value;
			}
		}
		
		/// <summary>
		/// Seeded to "0" by the constructor. Because of the null default, it is serialized unless a
		/// caller clears it to null.
		/// </summary>
		[Alias("Phase Connection")]
		[DefaultValue(null)]
		[XmlAttribute("PhaseConnection")]
		public string PhaseConnection
		{
			get
			{
				return this.phaseConnection;
			}
			set
			{
				this.phaseConnection = value;
			}
		}
		
		[XmlAttribute("SpareDF")]
		[DefaultValue(null)]
		public string SpareDF
		{
			get
			{
				return this.spareDF;
			}
			set
			{
				this.spareDF = value;
			}
		}
		
		[DefaultValue(null)]
		[XmlAttribute("Priority")]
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
		/// The library-related strings (LibAccess, LibRating, LibSource, LibType and LibOrCalc
		/// above) are plain metadata. Setting them does not load or apply any library data.
		/// </summary>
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
		
		/// <summary>
		/// Kept as text, so whatever format the XML holds round-trips unchanged. No date or time
		/// parsing takes place, and an unparsable value is never rejected here.
		/// </summary>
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
		
		[DefaultValue(null)]
		[XmlAttribute("DataRevs")]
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
		
		[XmlAttribute("DataType")]
		[DefaultValue(null)]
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
		/// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime and SwitchTime
		/// are reliability figures with no unit metadata. Their units are implied only by the
		/// names.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("FailureRate")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("MTTR")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("OutageRate")]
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
		/// Stored as text like CheckedTime, so the date format in the source XML is preserved
		/// exactly and never normalised.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("PurchasingDate")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("ReferenceDWG")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("Revision")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("SpareAvail")]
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
		
		[DefaultValue(null)]
		[XmlAttribute("SwitchTime")]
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
		/// When adding a property, follow the pattern used throughout: a private field, an
		/// XmlAttribute name and DefaultValue(null). The DefaultValue is what keeps the
		/// omit-when-null behaviour every other attribute has.
		/// </summary>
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

 #endregion

	}
}
