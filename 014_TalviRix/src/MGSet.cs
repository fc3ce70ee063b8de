/*
 * Holds one MotorBase-derived equipment record as a flat set of string values that XmlSerializer
 * reads from and writes to XML attributes of the given names. Each property is a plain get/set
 * pair over its own private string field, with no parsing, validation or cross-field logic, so
 * numbers, dates and switches stay as raw text. The constructor marks the instance as a load and
 * seeds the pin count, ValidEquipmentCable and PhaseConnection. Deserialization then overwrites
 * any of these whose attribute appears in the input. Alias and unit attributes attach extra
 * metadata to some properties without changing the stored value here.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Adds no behaviour of its own beyond MotorBase: it contributes attribute-mapped string
	/// properties and constructor defaults, and the public parameterless constructor is what lets
	/// XmlSerializer create instances while reading.
	/// </summary>
	public class MGSet : MotorBase
	{
		/// <summary>
		/// XmlSerializer calls this constructor before it assigns any attributes, so these values
		/// act as fallbacks. An input without a PhaseConnection attribute leaves the property at
		/// "0", while PhaseConnection="1" in the input replaces it.
		/// </summary>
		public MGSet()
		{
			// isLoad and numOfPins are inherited from MotorBase and not declared in this class;
			// they are set once here, and no member of this class writes them again.
			this.isLoad = true;
			// The record is modelled with a single connection pin.
			this.numOfPins = 1;
			// ValidEquipmentCable and PhaseConnection are the only properties of this class that
			// start non-null; every other backing field stays null until a setter or the
			// deserializer assigns it. Because "0" differs from the declared default of null, a
			// fresh instance writes ValidEquipmentCable="0" on save.
			this.validEquipmentCable = "0";
			// Setting either seeded property to null drops its attribute on save, and reloading
			// that XML runs this constructor again and restores "0". So null does not survive a
			// save and reload for these two properties.
			this.phaseConnection = "0";
		}

		/// <summary>
		/// The XML name is Poles while the Alias label is RPM; the two strings are independent, so
		/// code matching on the XML attribute must use Poles. With DefaultValue(null), an unset
		/// value is left out of the output instead of being written empty. An empty string is not
		/// null and is written as Poles="".
		/// </summary>
		[XmlAttribute("Poles")]
		[DefaultValue(null)]
		[Alias("RPM")]
		public string Poles
		{
			get
			{
				return this.poles;
			}
			set
			{
				this.poles = value;
			}
		}

		/// <summary>
		/// The setter stores the reference exactly as given, with no trimming or check, so
		/// whitespace or an empty name passes through unchanged. The same holds for every property
		/// in this class.
		/// </summary>
		[XmlAttribute("EquipName")]
		[DefaultValue(null)]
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
		/// ContDF, InterDF and SpareDF are separate text fields; nothing here keeps them consistent
		/// or checks that they parse as numbers, so "abc" is stored and written back as is.
		/// </summary>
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

		[Alias("Intermittent Demand Factor")]
		[XmlAttribute("InterDF")]
		[DefaultValue(null)]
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

		[XmlAttribute("Priority")]
		[DefaultValue(null)]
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

		[XmlAttribute("SpareDF")]
		[Alias("Spare Demand Factor")]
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

		/// <summary>
		/// This is the one property here with no DefaultValue attribute, but XmlSerializer leaves a
		/// null string attribute out either way. If this XmlAttribute name is changed, XML saved
		/// under PhaseConnection is no longer matched: the serializer ignores the old attribute by
		/// default, and the property falls back to the constructor's "0".
		/// </summary>
		[XmlAttribute("PhaseConnection")]
		[Alias("Phase Connection")]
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

		[DefaultValue(null)]
		[Alias("Phase Wires")]
		[XmlAttribute("SP3Wire")]
		public string SP3Wire
		{
			get
			{
				return this.sP3Wire;
			}
			set
			{
				this.sP3Wire = value;
			}
		}

		/// <summary>
		/// Kept as text, so a value such as "2" is not turned into a count here. Callers that need
		/// a number must parse it and handle null, empty or non-numeric input themselves.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("Quantity")]
		public string Quantity
		{
			get
			{
				return this.quantity;
			}
			set
			{
				this.quantity = value;
			}
		}

		[XmlAttribute("HarmonicSourceID")]
		[DefaultValue(null)]
		public string HarmonicSourceID
		{
			get
			{
				return this.harmonicSourceID;
			}
			set
			{
				this.harmonicSourceID = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("HarmType")]
		public string HarmType
		{
			get
			{
				return this.harmType;
			}
			set
			{
				this.harmType = value;
			}
		}

		/// <summary>
		/// Tagged with a kW unit attribute, yet the property holds only the raw string and this
		/// class does no conversion, so "7.5" is stored and returned as exactly "7.5".
		/// </summary>
		[NorritixPowerUnit("kW")]
		[DefaultValue(null)]
		[XmlAttribute("HP")]
		public string HP
		{
			get
			{
				return this.hP;
			}
			set
			{
				this.hP = value;
			}
		}

		[XmlAttribute("NPLibModified")]
		[DefaultValue(null)]
		public string NPLibModified
		{
			get
			{
				return this.nPLibModified;
			}
			set
			{
				this.nPLibModified = value;
			}
		}

		[XmlAttribute("DeltaY")]
		[DefaultValue(null)]
		public string DeltaY
		{
			get
			{
				return this.deltaY;
			}
			set
			{
				this.deltaY = value;
			}
		}

		[Alias("Grounding Amp")]
		[XmlAttribute("GroundingAmp")]
		[DefaultValue(null)]
		public string GroundingAmp
		{
			get
			{
				return this.groundingAmp;
			}
			set
			{
				this.groundingAmp = value;
			}
		}

		/// <summary>
		/// Tagged as a percentage while IFL is tagged in amperes; both stay plain strings here, and
		/// this class derives neither value from the other.
		/// </summary>
		[NorritixCurrentUnit("%")]
		[DefaultValue(null)]
		[Alias("% LRC")]
		[XmlAttribute("LRC")]
		public string LRC
		{
			get
			{
				return this.lRC;
			}
			set
			{
				this.lRC = value;
			}
		}

		[XmlAttribute("GroundingType")]
		[Alias("Grounding Type")]
		[DefaultValue(null)]
		public string GroundingType
		{
			get
			{
				return this.groundingType;
			}
			set
			{
				this.groundingType = value;
			}
		}

		[XmlAttribute("HeaterLibName")]
		[DefaultValue(null)]
		public string HeaterLibName
		{
			get
			{
				return this.heaterLibName;
			}
			set
			{
				this.heaterLibName = value;
			}
		}

		[XmlAttribute("HeaterR")]
		[DefaultValue(null)]
		public string HeaterR
		{
			get
			{
				return this.heaterR;
			}
			set
			{
				this.heaterR = value;
			}
		}

		/// <summary>
		/// Stored as text rather than bool, so the serializer accepts any value here. Callers
		/// treating it as a switch must decide which strings count as set.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("UseDMF")]
		public string UseDMF
		{
			get
			{
				return this.useDMF;
			}
			set
			{
				this.useDMF = value;
			}
		}

		[DefaultValue(null)]
		[Alias("Full Load Amp")]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("IFL")]
		public string IFL
		{
			get
			{
				return this.iFL;
			}
			set
			{
				this.iFL = value;
			}
		}

		/// <summary>
		/// LibraryField1 to LibraryField9 are nine independent slots numbered from 1, unlike
		/// PercentLoad0 to PercentLoad9, which start at 0. There is no LibraryField0 property, so
		/// such an attribute in input XML is ignored.
		/// </summary>
		[XmlAttribute("LibraryField1")]
		[DefaultValue(null)]
		public string LibraryField1
		{
			get
			{
				return this.libraryField1;
			}
			set
			{
				this.libraryField1 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("LibraryField2")]
		public string LibraryField2
		{
			get
			{
				return this.libraryField2;
			}
			set
			{
				this.libraryField2 = value;
			}
		}

		[XmlAttribute("LibraryField3")]
		[DefaultValue(null)]
		public string LibraryField3
		{
			get
			{
				return this.libraryField3;
			}
			set
			{
				this.libraryField3 = value;
			}
		}

		[XmlAttribute("LibraryField4")]
		[DefaultValue(null)]
		public string LibraryField4
		{
			get
			{
				return this.libraryField4;
			}
			set
			{
				this.libraryField4 = value;
			}
		}

		[XmlAttribute("LibraryField5")]
		[DefaultValue(null)]
		public string LibraryField5
		{
			get
			{
				return this.libraryField5;
			}
			set
			{
				this.libraryField5 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("LibraryField6")]
		public string LibraryField6
		{
			get
			{
				return this.libraryField6;
			}
			set
			{
				this.libraryField6 = value;
			}
		}

		[XmlAttribute("LibraryField7")]
		[DefaultValue(null)]
		public string LibraryField7
		{
			get
			{
				return this.libraryField7;
			}
			set
			{
				this.libraryField7 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("LibraryField8")]
		public string LibraryField8
		{
			get
			{
				return this.libraryField8;
			}
			set
			{
				this.libraryField8 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("LibraryField9")]
		public string LibraryField9
		{
			get
			{
				return this.libraryField9;
			}
			set
			{
				this.libraryField9 = value;
			}
		}

		[DefaultValue(null)]
		[Alias("Circuit Model")]
		[XmlAttribute("ModelCKTType")]
		public string ModelCKTType
		{
			get
			{
				return this.modelCKTType;
			}
			set
			{
				this.modelCKTType = value;
			}
		}

		[XmlAttribute("ModelLibApp")]
		[DefaultValue(null)]
		public string ModelLibApp
		{
			get
			{
				return this.modelLibApp;
			}
			set
			{
				this.modelLibApp = value;
			}
		}

		/// <summary>
		/// Stored as given; this class does not resolve or validate the value against anything.
		/// </summary>
		[XmlAttribute("ModelLibID")]
		[DefaultValue(null)]
		public string ModelLibID
		{
			get
			{
				return this.modelLibID;
			}
			set
			{
				this.modelLibID = value;
			}
		}

		[XmlAttribute("PFlr")]
		[Alias("Locked Rotor PF")]
		[DefaultValue(null)]
		public string PFlr
		{
			get
			{
				return this.pFlr;
			}
			set
			{
				this.pFlr = value;
			}
		}

		[XmlAttribute("X_R")]
		[DefaultValue(null)]
		[Alias("X/R")]
		public string X_R
		{
			get
			{
				return this.x_R;
			}
			set
			{
				this.x_R = value;
			}
		}

		[XmlAttribute("MachineWR2")]
		[Alias("WR^2")]
		[DefaultValue(null)]
		public string MachineWR2
		{
			get
			{
				return this.machineWR2;
			}
			set
			{
				this.machineWR2 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("X0")]
		public string X0
		{
			get
			{
				return this.x0;
			}
			set
			{
				this.x0 = value;
			}
		}

		[XmlAttribute("X2")]
		[DefaultValue(null)]
		public string X2
		{
			get
			{
				return this.x2;
			}
			set
			{
				this.x2 = value;
			}
		}

		/// <summary>
		/// PercentLoad0 to PercentLoad9 are ten separate properties rather than an array, so each
		/// maps to its own attribute and a missing one stays null. Adding an eleventh slot needs a
		/// new field, a new property and a new attribute name.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("PercentLoad0")]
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

		[XmlAttribute("PercentLoad1")]
		[DefaultValue(null)]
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

		[XmlAttribute("PercentLoad2")]
		[DefaultValue(null)]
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

		[XmlAttribute("PercentLoad3")]
		[DefaultValue(null)]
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

		[DefaultValue(null)]
		[XmlAttribute("PercentLoad7")]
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

		[XmlAttribute("PercentLoad8")]
		[DefaultValue(null)]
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

		[XmlAttribute("PercentLoad9")]
		[DefaultValue(null)]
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
		/// Declared with DefaultValue(null) yet seeded to "0" by the constructor, so a new instance
		/// writes this attribute until it is set to null.
		/// </summary>
		[XmlAttribute("ValidEquipmentCable")]
		[DefaultValue(null)]
		public string ValidEquipmentCable
		{
			get
			{
				return this.validEquipmentCable;
			}
			set
			{
				this.validEquipmentCable = value;
			}
		}

		[Alias("Xd'")]
		[DefaultValue(null)]
		[XmlAttribute("XdP")]
		public string XdP
		{
			get
			{
				return this.xdP;
			}
			set
			{
				this.xdP = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("CheckedBy")]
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
		/// Time values such as CheckedTime and PurchasingDate are kept as text. No format is
		/// imposed or checked, so whatever string the XML held is written back unchanged.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("CheckedTime")]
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
		/// FailureRate, PermFailureRate, OutageRate and MTTR are unrelated strings here; nothing in
		/// this class derives one from another or keeps them in step.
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

		[DefaultValue(null)]
		[XmlAttribute("Issue")]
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

		[DefaultValue(null)]
		[XmlAttribute("LibRating")]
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

		[DefaultValue(null)]
		[XmlAttribute("LibSource")]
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

		[DefaultValue(null)]
		[XmlAttribute("LoadSector")]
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

		[DefaultValue(null)]
		[XmlAttribute("MFRName")]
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
		[XmlAttribute("ModelType")]
		public string ModelType
		{
			get
			{
				return this.modelType;
			}
			set
			{
				this.modelType = value;
			}
		}

		[XmlAttribute("MTTR")]
		[DefaultValue(null)]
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
		/// NoOfLoads and Quantity are independent text values; neither is checked against the other
		/// or against the pin count set in the constructor.
		/// </summary>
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

		[XmlAttribute("OutageRate")]
		[DefaultValue(null)]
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

		[DefaultValue(null)]
		[XmlAttribute("OutageTime")]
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

		[DefaultValue(null)]
		[XmlAttribute("PermFailureRate")]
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

		[XmlAttribute("PurchasingDate")]
		[DefaultValue(null)]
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

		[XmlAttribute("ReferenceDWG")]
		[DefaultValue(null)]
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

		[DefaultValue(null)]
		[XmlAttribute("ReplaceTime")]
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

		[XmlAttribute("Revision")]
		[DefaultValue(null)]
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

		[XmlAttribute("SpareAvail")]
		[DefaultValue(null)]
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

		[XmlAttribute("SwitchTime")]
		[DefaultValue(null)]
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

		/// <summary>
		/// ExcitationType, ExciterType and ScExciterType are three separate strings; setting one
		/// does not adjust or validate the others.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("ExcitationType")]
		public string ExcitationType
		{
			get
			{
				return this.excitationType;
			}
			set
			{
				this.excitationType = value;
			}
		}

		[XmlAttribute("ExciterID")]
		[DefaultValue(null)]
		public string ExciterID
		{
			get
			{
				return this.exciterID;
			}
			set
			{
				this.exciterID = value;
			}
		}

		[XmlAttribute("ExciterType")]
		[DefaultValue(null)]
		public string ExciterType
		{
			get
			{
				return this.exciterType;
			}
			set
			{
				this.exciterType = value;
			}
		}

		/// <summary>
		/// ExcParameter0 to ExcParameter59 form sixty independent attributes, declared in text-sort
		/// order (0, 1, 10 to 19, 2, 20 and so on). The next numeric neighbour of a property is
		/// therefore not always the next one in the file.
		/// </summary>
		[XmlAttribute("ExcParameter0")]
		[DefaultValue(null)]
		public string ExcParameter0
		{
			get
			{
				return this.excParameter0;
			}
			set
			{
				this.excParameter0 = value;
			}
		}

		[XmlAttribute("ExcParameter1")]
		[DefaultValue(null)]
		public string ExcParameter1
		{
			get
			{
				return this.excParameter1;
			}
			set
			{
				this.excParameter1 = value;
			}
		}

		/// <summary>
		/// Follows ExcParameter1 because of that text ordering. The attribute name, not the
		/// position in the file, is what ties the property to the XML.
		/// </summary>
		[XmlAttribute("ExcParameter10")]
		[DefaultValue(null)]
		public string ExcParameter10
		{
			get
			{
				return this.excParameter10;
			}
			set
			{
				this.excParameter10 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter11")]
		public string ExcParameter11
		{
			get
			{
				return this.excParameter11;
			}
			set
			{
				this.excParameter11 = value;
			}
		}

		[XmlAttribute("ExcParameter12")]
		[DefaultValue(null)]
		public string ExcParameter12
		{
			get
			{
				return this.excParameter12;
			}
			set
			{
				this.excParameter12 = value;
			}
		}

		[XmlAttribute("ExcParameter13")]
		[DefaultValue(null)]
		public string ExcParameter13
		{
			get
			{
				return this.excParameter13;
			}
			set
			{
				this.excParameter13 = value;
			}
		}

		[XmlAttribute("ExcParameter14")]
		[DefaultValue(null)]
		public string ExcParameter14
		{
			get
			{
				return this.excParameter14;
			}
			set
			{
				this.excParameter14 = value;
			}
		}

		[XmlAttribute("ExcParameter15")]
		[DefaultValue(null)]
		public string ExcParameter15
		{
			get
			{
				return this.excParameter15;
			}
			set
			{
				this.excParameter15 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter16")]
		public string ExcParameter16
		{
			get
			{
				return this.excParameter16;
			}
			set
			{
				this.excParameter16 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter17")]
		public string ExcParameter17
		{
			get
			{
				return this.excParameter17;
			}
			set
			{
				this.excParameter17 = value;
			}
		}

		[XmlAttribute("ExcParameter18")]
		[DefaultValue(null)]
		public string ExcParameter18
		{
			get
			{
				return this.excParameter18;
			}
			set
			{
				this.excParameter18 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter19")]
		public string ExcParameter19
		{
			get
			{
				return this.excParameter19;
			}
			set
			{
				this.excParameter19 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter2")]
		public string ExcParameter2
		{
			get
			{
				return this.excParameter2;
			}
			set
			{
				this.excParameter2 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter20")]
		public string ExcParameter20
		{
			get
			{
				return this.excParameter20;
			}
			set
			{
				this.excParameter20 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter21")]
		public string ExcParameter21
		{
			get
			{
				return this.excParameter21;
			}
			set
			{
				this.excParameter21 = value;
			}
		}

		[XmlAttribute("ExcParameter22")]
		[DefaultValue(null)]
		public string ExcParameter22
		{
			get
			{
				return this.excParameter22;
			}
			set
			{
				this.excParameter22 = value;
			}
		}

		[XmlAttribute("ExcParameter23")]
		[DefaultValue(null)]
		public string ExcParameter23
		{
			get
			{
				return this.excParameter23;
			}
			set
			{
				this.excParameter23 = value;
			}
		}

		[XmlAttribute("ExcParameter24")]
		[DefaultValue(null)]
		public string ExcParameter24
		{
			get
			{
				return this.excParameter24;
			}
			set
			{
				this.excParameter24 = value;
			}
		}

		[XmlAttribute("ExcParameter25")]
		[DefaultValue(null)]
		public string ExcParameter25
		{
			get
			{
				return this.excParameter25;
			}
			set
			{
				this.excParameter25 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter26")]
		public string ExcParameter26
		{
			get
			{
				return this.excParameter26;
			}
			set
			{
				this.excParameter26 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter27")]
		public string ExcParameter27
		{
			get
			{
				return this.excParameter27;
			}
			set
			{
				this.excParameter27 = value;
			}
		}

		[XmlAttribute("ExcParameter28")]
		[DefaultValue(null)]
		public string ExcParameter28
		{
			get
			{
				return this.excParameter28;
			}
			set
			{
				this.excParameter28 = value;
			}
		}

		[XmlAttribute("ExcParameter29")]
		[DefaultValue(null)]
		public string ExcParameter29
		{
			get
			{
				return this.excParameter29;
			}
			set
			{
				this.excParameter29 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter3")]
		public string ExcParameter3
		{
			get
			{
				return this.excParameter3;
			}
			set
			{
				this.excParameter3 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter30")]
		public string ExcParameter30
		{
			get
			{
				return this.excParameter30;
			}
			set
			{
				this.excParameter30 = value;
			}
		}

		[XmlAttribute("ExcParameter31")]
		[DefaultValue(null)]
		public string ExcParameter31
		{
			get
			{
				return this.excParameter31;
			}
			set
			{
				this.excParameter31 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter32")]
		public string ExcParameter32
		{
			get
			{
				return this.excParameter32;
			}
			set
			{
				this.excParameter32 = value;
			}
		}

		[XmlAttribute("ExcParameter33")]
		[DefaultValue(null)]
		public string ExcParameter33
		{
			get
			{
				return this.excParameter33;
			}
			set
			{
				this.excParameter33 = value;
			}
		}

		[XmlAttribute("ExcParameter34")]
		[DefaultValue(null)]
		public string ExcParameter34
		{
			get
			{
				return this.excParameter34;
			}
			set
			{
				this.excParameter34 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter35")]
		public string ExcParameter35
		{
			get
			{
				return this.excParameter35;
			}
			set
			{
				this.excParameter35 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter36")]
		public string ExcParameter36
		{
			get
			{
				return this.excParameter36;
			}
			set
			{
				this.excParameter36 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter37")]
		public string ExcParameter37
		{
			get
			{
				return this.excParameter37;
			}
			set
			{
				this.excParameter37 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter38")]
		public string ExcParameter38
		{
			get
			{
				return this.excParameter38;
			}
			set
			{
				this.excParameter38 = value;
			}
		}

		[XmlAttribute("ExcParameter39")]
		[DefaultValue(null)]
		public string ExcParameter39
		{
			get
			{
				return this.excParameter39;
			}
			set
			{
				this.excParameter39 = value;
			}
		}

		[XmlAttribute("ExcParameter4")]
		[DefaultValue(null)]
		public string ExcParameter4
		{
			get
			{
				return this.excParameter4;
			}
			set
			{
				this.excParameter4 = value;
			}
		}

		[XmlAttribute("ExcParameter40")]
		[DefaultValue(null)]
		public string ExcParameter40
		{
			get
			{
				return this.excParameter40;
			}
			set
			{
				this.excParameter40 = value;
			}
		}

		[XmlAttribute("ExcParameter41")]
		[DefaultValue(null)]
		public string ExcParameter41
		{
			get
			{
				return this.excParameter41;
			}
			set
			{
				this.excParameter41 = value;
			}
		}

		[XmlAttribute("ExcParameter42")]
		[DefaultValue(null)]
		public string ExcParameter42
		{
			get
			{
				return this.excParameter42;
			}
			set
			{
				this.excParameter42 = value;
			}
		}

		[XmlAttribute("ExcParameter43")]
		[DefaultValue(null)]
		public string ExcParameter43
		{
			get
			{
				return this.excParameter43;
			}
			set
			{
				this.excParameter43 = value;
			}
		}

		[XmlAttribute("ExcParameter44")]
		[DefaultValue(null)]
		public string ExcParameter44
		{
			get
			{
				return this.excParameter44;
			}
			set
			{
				this.excParameter44 = value;
			}
		}

		[XmlAttribute("ExcParameter45")]
		[DefaultValue(null)]
		public string ExcParameter45
		{
			get
			{
				return this.excParameter45;
			}
			set
			{
				this.excParameter45 = value;
			}
		}

		[XmlAttribute("ExcParameter46")]
		[DefaultValue(null)]
		public string ExcParameter46
		{
			get
			{
				return this.excParameter46;
			}
			set
			{
				this.excParameter46 = value;
			}
		}

		[XmlAttribute("ExcParameter47")]
		[DefaultValue(null)]
		public string ExcParameter47
		{
			get
			{
				return this.excParameter47;
			}
			set
			{
				this.excParameter47 = value;
			}
		}

		[XmlAttribute("ExcParameter48")]
		[DefaultValue(null)]
		public string ExcParameter48
		{
			get
			{
				return this.excParameter48;
			}
			set
			{
				this.excParameter48 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter49")]
		public string ExcParameter49
		{
			get
			{
				return this.excParameter49;
			}
			set
			{
				this.excParameter49 = value;
			}
		}

		/// <summary>
		/// When a parameter is added or edited, keep the field, property name and XmlAttribute
		/// string matched. A typo in the attribute string makes the serializer read and write a
		/// differently named attribute while the property name still looks right.
		/// </summary>
		[XmlAttribute("ExcParameter5")]
		[DefaultValue(null)]
		public string ExcParameter5
		{
			get
			{
				return this.excParameter5;
			}
			set
			{
				this.excParameter5 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter50")]
		public string ExcParameter50
		{
			get
			{
				return this.excParameter50;
			}
			set
			{
				this.excParameter50 = value;
			}
		}

		[XmlAttribute("ExcParameter51")]
		[DefaultValue(null)]
		public string ExcParameter51
		{
			get
			{
				return this.excParameter51;
			}
			set
			{
				this.excParameter51 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter52")]
		public string ExcParameter52
		{
			get
			{
				return this.excParameter52;
			}
			set
			{
				this.excParameter52 = value;
			}
		}

		[XmlAttribute("ExcParameter53")]
		[DefaultValue(null)]
		public string ExcParameter53
		{
			get
			{
				return this.excParameter53;
			}
			set
			{
				this.excParameter53 = value;
			}
		}

		[XmlAttribute("ExcParameter54")]
		[DefaultValue(null)]
		public string ExcParameter54
		{
			get
			{
				return this.excParameter54;
			}
			set
			{
				this.excParameter54 = value;
			}
		}

		[XmlAttribute("ExcParameter55")]
		[DefaultValue(null)]
		public string ExcParameter55
		{
			get
			{
				return this.excParameter55;
			}
			set
			{
				this.excParameter55 = value;
			}
		}

		[XmlAttribute("ExcParameter56")]
		[DefaultValue(null)]
		public string ExcParameter56
		{
			get
			{
				return this.excParameter56;
			}
			set
			{
				this.excParameter56 = value;
			}
		}

		[XmlAttribute("ExcParameter57")]
		[DefaultValue(null)]
		public string ExcParameter57
		{
			get
			{
				return this.excParameter57;
			}
			set
			{
				this.excParameter57 = value;
			}
		}

		[XmlAttribute("ExcParameter58")]
		[DefaultValue(null)]
		public string ExcParameter58
		{
			get
			{
				return this.excParameter58;
			}
			set
			{
				this.excParameter58 = value;
			}
		}

		[XmlAttribute("ExcParameter59")]
		[DefaultValue(null)]
		public string ExcParameter59
		{
			get
			{
				return this.excParameter59;
			}
			set
			{
				this.excParameter59 = value;
			}
		}

		[XmlAttribute("ExcParameter6")]
		[DefaultValue(null)]
		public string ExcParameter6
		{
			get
			{
				return this.excParameter6;
			}
			set
			{
				this.excParameter6 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ExcParameter7")]
		public string ExcParameter7
		{
			get
			{
				return this.excParameter7;
			}
			set
			{
				this.excParameter7 = value;
			}
		}

		[XmlAttribute("ExcParameter8")]
		[DefaultValue(null)]
		public string ExcParameter8
		{
			get
			{
				return this.excParameter8;
			}
			set
			{
				this.excParameter8 = value;
			}
		}

		[XmlAttribute("ExcParameter9")]
		[DefaultValue(null)]
		public string ExcParameter9
		{
			get
			{
				return this.excParameter9;
			}
			set
			{
				this.excParameter9 = value;
			}
		}

		/// <summary>
		/// MotorSpeed and Poles (aliased RPM) are separate attributes; setting one does not update
		/// the other.
		/// </summary>
		[XmlAttribute("MotorSpeed")]
		[DefaultValue(null)]
		public string MotorSpeed
		{
			get
			{
				return this.motorSpeed;
			}
			set
			{
				this.motorSpeed = value;
			}
		}

		[XmlAttribute("ReactorTolerance")]
		[DefaultValue(null)]
		public string ReactorTolerance
		{
			get
			{
				return this.reactorTolerance;
			}
			set
			{
				this.reactorTolerance = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("Sbreak")]
		public string Sbreak
		{
			get
			{
				return this.sbreak;
			}
			set
			{
				this.sbreak = value;
			}
		}

		[XmlAttribute("ScExciterType")]
		[DefaultValue(null)]
		public string ScExciterType
		{
			get
			{
				return this.scExciterType;
			}
			set
			{
				this.scExciterType = value;
			}
		}

		/// <summary>
		/// Held as a plain string; this class does not touch the file system with it or check that
		/// it is non-empty.
		/// </summary>
		[XmlAttribute("SelectedUDMFileNameExc")]
		[DefaultValue(null)]
		public string SelectedUDMFileNameExc
		{
			get
			{
				return this.selectedUDMFileNameExc;
			}
			set
			{
				this.selectedUDMFileNameExc = value;
			}
		}

		/// <summary>
		/// X1 sits far from X0 and X2 in the file but is an independent attribute like them; no
		/// relation among the three is enforced here.
		/// </summary>
		[XmlAttribute("X1")]
		[DefaultValue(null)]
		public string X1
		{
			get
			{
				return this.x1;
			}
			set
			{
				this.x1 = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("Xdu")]
		public string Xdu
		{
			get
			{
				return this.xdu;
			}
			set
			{
				this.xdu = value;
			}
		}

		[XmlAttribute("XqPP")]
		[DefaultValue(null)]
		public string XqPP
		{
			get
			{
				return this.xqPP;
			}
			set
			{
				this.xqPP = value;
			}
		}

		[XmlAttribute("Xqu")]
		[DefaultValue(null)]
		public string Xqu
		{
			get
			{
				return this.xqu;
			}
			set
			{
				this.xqu = value;
			}
		}

		/// <summary>
		/// Each backing field belongs to exactly one property, and each getter and setter touches
		/// only its own field. The only state shared with other code is the pair of MotorBase
		/// fields set in the constructor.
		/// </summary>
		private string poles;

		private string equipName;

		private string contDF;

		private string interDF;

		private string priority;

		private string spareDF;

		/// <summary>
		/// Starts as "0" from the constructor rather than null.
		/// </summary>
		private string phaseConnection;

		private string sP3Wire;

		private string quantity;

		private string harmonicSourceID;

		private string harmType;

		private string hP;

		private string nPLibModified;

		private string deltaY;

		private string groundingAmp;

		private string lRC;

		private string groundingType;

		private string heaterLibName;

		private string heaterR;

		private string useDMF;

		private string iFL;

		private string libraryField1;

		private string libraryField2;

		private string libraryField3;

		private string libraryField4;

		private string libraryField5;

		private string libraryField6;

		private string libraryField7;

		private string libraryField8;

		private string libraryField9;

		private string modelCKTType;

		private string modelLibApp;

		private string modelLibID;

		private string pFlr;

		private string x_R;

		private string machineWR2;

		private string x0;

		private string x2;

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

		/// <summary>
		/// Also starts as "0" from the constructor, which is why ValidEquipmentCable is written on
		/// save even when never set.
		/// </summary>
		private string validEquipmentCable;

		private string xdP;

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

		private string modelType;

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

		private string excitationType;

		private string exciterID;

		private string exciterType;

		/// <summary>
		/// The order of these fields has no effect on the XML, because XmlSerializer works through
		/// the public properties and not these private fields.
		/// </summary>
		private string excParameter0;

		private string excParameter1;

		private string excParameter10;

		private string excParameter11;

		private string excParameter12;

		private string excParameter13;

		private string excParameter14;

		private string excParameter15;

		private string excParameter16;

		private string excParameter17;

		private string excParameter18;

		private string excParameter19;

		private string excParameter2;

		private string excParameter20;

		private string excParameter21;

		private string excParameter22;

		private string excParameter23;

		private string excParameter24;

		private string excParameter25;

		private string excParameter26;

		private string excParameter27;

		private string excParameter28;

		private string excParameter29;

		private string excParameter3;

		private string excParameter30;

		private string excParameter31;

		private string excParameter32;

		private string excParameter33;

		private string excParameter34;

		private string excParameter35;

		private string excParameter36;

		private string excParameter37;

		private string excParameter38;

		private string excParameter39;

		private string excParameter4;

		private string excParameter40;

		private string excParameter41;

		private string excParameter42;

		private string excParameter43;

		private string excParameter44;

		private string excParameter45;

		private string excParameter46;

		private string excParameter47;

		private string excParameter48;

		private string excParameter49;

		private string excParameter5;

		private string excParameter50;

		private string excParameter51;

		private string excParameter52;

		private string excParameter53;

		private string excParameter54;

		private string excParameter55;

		private string excParameter56;

		private string excParameter57;

		private string excParameter58;

		private string excParameter59;

		private string excParameter6;

		private string excParameter7;

		private string excParameter8;

		private string excParameter9;

		private string motorSpeed;

		private string reactorTolerance;

		private string sbreak;

		private string scExciterType;

		private string selectedUDMFileNameExc;

		private string x1;

		private string xdu;

		private string xqPP;

		/// <summary>
		/// Like the other backing fields, it is private and never serialized directly; only the Xqu
		/// property, under its Xqu attribute name, reaches the XML.
		/// </summary>
		private string xqu;
	}
}
