/*
 * Holds a static var load element as a flat bag of text values that XmlSerializer reads and writes
 * as XML attributes. Each property stores and returns its string unchanged, so no value is parsed,
 * range-checked or converted here. Most properties carry DefaultValueAttribute(null), and some
 * carry unit or Alias tags for code that reflects over them. The parameterless constructor, which
 * XmlSerializer also uses before filling attributes, sets the inherited isLoad and numOfPins
 * fields and gives PhaseConnection the value "0". Any attribute missing from the XML leaves its
 * property at that starting value: null for most, "0" for PhaseConnection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
namespace TalviRix
{	
	/// <summary>
	/// Extends ACLoadElement and adds only data. It has no methods beyond property accessors and
	/// the constructor, so any numeric meaning of these strings must be worked out by whatever
	/// reads them.
	/// </summary>
	public class StaticVar : ACLoadElement
	{				
		/// <summary>
		/// Every backing field below starts as null except phaseConnection, which the constructor
		/// sets. Each maps one-to-one to the public property of the same name, and no setter
		/// touches any other field.
		/// </summary>
		private string vMaxPercent;				
		private string vMinPercent;				
		private string qC;				
		private string qL;				
		private string bC;				
		private string bL;				
		private string iC;				
		private string iCMax;				
		private string iL;				
		private string iLMax;				
		private string number_Of_Pulse;				
		private string qCMax;				
		private string qLMax;				
		private string sLC;				
		private string sLL;				
		private string type_A1;				
		private string type_A2;				
		private string type_Bset;				
		private string type_K;				
		private string type_Ks;				
		private string type_Ksr;				
		private string type_T;				
		private string type_T1;				
		private string type_T2;				
		private string type_Tb;				
		private string type_TBMax;				
		private string type_TBMin;				
		private string type_Td;				
		private string type_Tm;				
		private string type_Ts;				
		private string type_VSRMax;				
		private string type_VSRMin;				
		private string type_Xsl;				
		private string vRefPercent;				
		private string alpha;				
		private string beta;				
		private string libOrCalc;				
		private string maxOrder;				
		private string shiftAngle;				
		private string xc;				
		private string equipmentName;				
		private string contDF;				
		private string interDF;				
		private string priority;				
		private string spareDF;				
		/// <summary>
		/// Unlike the other fields, this one is not null on a new instance, because the constructor
		/// writes "0" here directly.
		/// </summary>
		private string phaseConnection;				
		private string sP3Wire;				
		private string quantity;				
		private string deviceType;				
		private string mfrModelID;				
		private string sourceType;				
		private string libAccess;				
		private string bus;				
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

		/// <summary>
		/// XmlSerializer leaves out an attribute whose value equals its DefaultValueAttribute, and
		/// it never writes a null string attribute. A property left at null therefore produces no
		/// attribute at all, and reading that XML back gives null again.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("VMaxPercent")]
		[NorritixVoltageUnit("%")]
		public string VMaxPercent
		{
			get{ return this.vMaxPercent;}
			set 
			{ 
				vMaxPercent = value;
			}
		}

		[XmlAttribute("VMinPercent")]
		[DefaultValueAttribute(null)]
		[NorritixVoltageUnit("%")]
		public string VMinPercent
		{
			get{ return this.vMinPercent;}
			set 
			{ 
				vMinPercent = value;
			}
		}

		/// <summary>
		/// Reactive power values are tagged "Mvar". The tag is metadata only and does not scale or
		/// check the stored text.
		/// </summary>
		[DefaultValueAttribute(null)]
		[NorritixPowerUnit("Mvar")]
		[XmlAttribute("QC")]
		public string QC
		{
			get{ return this.qC;}
			set 
			{ 
				qC = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixPowerUnit("Mvar")]
		[XmlAttribute("QL")]
		public string QL
		{
			get{ return this.qL;}
			set 
			{ 
				qL = value;
			}
		}

		/// <summary>
		/// Tagged with the unit text "Siemens" through the NorritixImpedanceUnit attribute. The
		/// value itself stays whatever string was assigned.
		/// </summary>
		[DefaultValueAttribute(null)]
		[NorritixImpedanceUnit("Siemens")]
		[XmlAttribute("BC")]
		public string BC
		{
			get{ return this.bC;}
			set 
			{ 
				bC = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixImpedanceUnit("Siemens")]
		[XmlAttribute("BL")]
		public string BL
		{
			get{ return this.bL;}
			set 
			{ 
				bL = value;
			}
		}

		/// <summary>
		/// The four current properties IC, ICMax, IL and ILMax share the "A" unit tag. Nothing here
		/// enforces an order between a value and its Max counterpart, so IC may exceed ICMax.
		/// </summary>
		[DefaultValueAttribute(null)]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("IC")]
		public string IC
		{
			get{ return this.iC;}
			set 
			{ 
				iC = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("ICMax")]
		public string ICMax
		{
			get{ return this.iCMax;}
			set 
			{ 
				iCMax = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("IL")]
		public string IL
		{
			get{ return this.iL;}
			set 
			{ 
				iL = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixCurrentUnit("A")]
		[XmlAttribute("ILMax")]
		public string ILMax
		{
			get{ return this.iLMax;}
			set 
			{ 
				iLMax = value;
			}
		}

		/// <summary>
		/// Has no unit tag and is stored as text, so a count such as "6" round-trips exactly as
		/// written, leading zeros included.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Number_Of_Pulse")]
		public string Number_Of_Pulse
		{
			get{ return this.number_Of_Pulse;}
			set 
			{ 
				number_Of_Pulse = value;
			}
		}

		/// <summary>
		/// QCMax and QLMax carry the same "Mvar" tag as QC and QL. They are independent fields with
		/// no cross-check between them.
		/// </summary>
		[DefaultValueAttribute(null)]
		[NorritixPowerUnit("Mvar")]
		[XmlAttribute("QCMax")]
		public string QCMax
		{
			get{ return this.qCMax;}
			set 
			{ 
				qCMax = value;
			}
		}

		[DefaultValueAttribute(null)]
		[NorritixPowerUnit("Mvar")]
		[XmlAttribute("QLMax")]
		public string QLMax
		{
			get{ return this.qLMax;}
			set 
			{ 
				qLMax = value;
			}
		}

		/// <summary>
		/// SLC and SLL have no unit attribute, so code that reads unit tags finds none on them.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("SLC")]
		public string SLC
		{
			get{ return this.sLC;}
			set 
			{ 
				sLC = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("SLL")]
		public string SLL
		{
			get{ return this.sLL;}
			set 
			{ 
				sLL = value;
			}
		}

		/// <summary>
		/// The Type_ group from Type_A1 through Type_Xsl is plain text with no unit tags. Each XML
		/// attribute name matches its property name exactly, so renaming a property without keeping
		/// the XmlAttribute name would break existing files.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_A1")]
		public string Type_A1
		{
			get{ return this.type_A1;}
			set 
			{ 
				type_A1 = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_A2")]
		public string Type_A2
		{
			get{ return this.type_A2;}
			set 
			{ 
				type_A2 = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Bset")]
		public string Type_Bset
		{
			get{ return this.type_Bset;}
			set 
			{ 
				type_Bset = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_K")]
		public string Type_K
		{
			get{ return this.type_K;}
			set 
			{ 
				type_K = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Ks")]
		public string Type_Ks
		{
			get{ return this.type_Ks;}
			set 
			{ 
				type_Ks = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Ksr")]
		public string Type_Ksr
		{
			get{ return this.type_Ksr;}
			set 
			{ 
				type_Ksr = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_T")]
		public string Type_T
		{
			get{ return this.type_T;}
			set 
			{ 
				type_T = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_T1")]
		public string Type_T1
		{
			get{ return this.type_T1;}
			set 
			{ 
				type_T1 = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_T2")]
		public string Type_T2
		{
			get{ return this.type_T2;}
			set 
			{ 
				type_T2 = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Tb")]
		public string Type_Tb
		{
			get{ return this.type_Tb;}
			set 
			{ 
				type_Tb = value;
			}
		}

		/// <summary>
		/// Type_TBMax and Type_TBMin, like Type_VSRMax and Type_VSRMin further on, are separate
		/// strings with no min-not-above-max check.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_TBMax")]
		public string Type_TBMax
		{
			get{ return this.type_TBMax;}
			set 
			{ 
				type_TBMax = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_TBMin")]
		public string Type_TBMin
		{
			get{ return this.type_TBMin;}
			set 
			{ 
				type_TBMin = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Td")]
		public string Type_Td
		{
			get{ return this.type_Td;}
			set 
			{ 
				type_Td = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Tm")]
		public string Type_Tm
		{
			get{ return this.type_Tm;}
			set 
			{ 
				type_Tm = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Ts")]
		public string Type_Ts
		{
			get{ return this.type_Ts;}
			set 
			{ 
				type_Ts = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_VSRMax")]
		public string Type_VSRMax
		{
			get{ return this.type_VSRMax;}
			set 
			{ 
				type_VSRMax = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_VSRMin")]
		public string Type_VSRMin
		{
			get{ return this.type_VSRMin;}
			set 
			{ 
				type_VSRMin = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Type_Xsl")]
		public string Type_Xsl
		{
			get{ return this.type_Xsl;}
			set 
			{ 
				type_Xsl = value;
			}
		}

		/// <summary>
		/// Shares the "%" tag with VMaxPercent and VMinPercent. None of the three is compared with
		/// the others here.
		/// </summary>
		[DefaultValueAttribute(null)]
		[NorritixVoltageUnit("%")]
		[XmlAttribute("VRefPercent")]
		public string VRefPercent
		{
			get{ return this.vRefPercent;}
			set 
			{ 
				vRefPercent = value;
			}
		}

		/// <summary>
		/// Alpha and Beta are untagged text values written as attributes of the same names.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Alpha")]
		public string Alpha
		{
			get{ return this.alpha;}
			set 
			{ 
				alpha = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Beta")]
		public string Beta
		{
			get{ return this.beta;}
			set 
			{ 
				beta = value;
			}
		}

		/// <summary>
		/// Stored as free text. No set of allowed values is enforced, so any string is kept and
		/// serialized.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("LibOrCalc")]
		public string LibOrCalc
		{
			get{ return this.libOrCalc;}
			set 
			{ 
				libOrCalc = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("MaxOrder")]
		public string MaxOrder
		{
			get{ return this.maxOrder;}
			set 
			{ 
				maxOrder = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("ShiftAngle")]
		public string ShiftAngle
		{
			get{ return this.shiftAngle;}
			set 
			{ 
				shiftAngle = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Xc")]
		public string Xc
		{
			get{ return this.xc;}
			set 
			{ 
				xc = value;
			}
		}

		/// <summary>
		/// Alias attaches the readable label "Equipment Name". The XML attribute name stays
		/// "EquipmentName", so the label never appears in the serialized file.
		/// </summary>
		[XmlAttribute("EquipmentName")]
		[DefaultValueAttribute(null)]
		[Alias("Equipment Name")]
		public string EquipmentName
		{
			get{ return this.equipmentName;}
			set 
			{ 
				equipmentName = value;
			}
		}

		/// <summary>
		/// ContDF, InterDF and SpareDF each carry an Alias label naming the demand factor. Their
		/// values are strings, so a factor like "0.8" is not parsed or bounded here.
		/// </summary>
		[DefaultValueAttribute(null)]
		[Alias("Continuous Demand Factor")]
		[XmlAttribute("ContDF")]
		public string ContDF
		{
			get{ return this.contDF;}
			set 
			{ 
				contDF = value;
			}
		}

		[DefaultValueAttribute(null)]
		[Alias("Intermittent Demand Factor")]
		[XmlAttribute("InterDF")]
		public string InterDF
		{
			get{ return this.interDF;}
			set 
			{ 
				interDF = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Priority")]
		public string Priority
		{
			get{ return this.priority;}
			set 
			{ 
				priority = value;
			}
		}

		[DefaultValueAttribute(null)]
		[Alias("Spare Demand Factor")]
		[XmlAttribute("SpareDF")]
		public string SpareDF
		{
			get{ return this.spareDF;}
			set 
			{ 
				spareDF = value;
			}
		}

		/// <summary>
		/// This property has no DefaultValueAttribute, so XmlSerializer writes it whenever it is
		/// non-null. A freshly constructed instance therefore emits PhaseConnection="0". When the
		/// attribute is absent on read, the constructor's "0" is kept instead of null.
		/// </summary>
		[Alias("Phase Connection")]
		[XmlAttribute("PhaseConnection")]
		public string PhaseConnection
		{
			get{ return this.phaseConnection;}
			set 
			{ 
				phaseConnection = value;
			}
		}

		/// <summary>
		/// Labelled "Phase Wires" through Alias, while its XML attribute name remains "SP3Wire".
		/// </summary>
		[Alias("Phase Wires")]
		[DefaultValueAttribute(null)]
		[XmlAttribute("SP3Wire")]
		public string SP3Wire
		{
			get{ return this.sP3Wire;}
			set 
			{ 
				sP3Wire = value;
			}
		}

		/// <summary>
		/// Quantity is text. Any arithmetic on it needs the caller to parse it, and an empty or
		/// non-numeric string is stored as is.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Quantity")]
		public string Quantity
		{
			get{ return this.quantity;}
			set 
			{ 
				quantity = value;
			}
		}

		[DefaultValueAttribute(null)]
		[Alias("Device Type")]
		[XmlAttribute("DeviceType")]
		public string DeviceType
		{
			get{ return this.deviceType;}
			set 
			{ 
				deviceType = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("MfrModelID")]
		public string MfrModelID
		{
			get{ return this.mfrModelID;}
			set 
			{ 
				mfrModelID = value;
			}
		}

		/// <summary>
		/// SourceType and LibAccess, like the library fields that follow, are opaque strings passed
		/// straight through.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("SourceType")]
		public string SourceType
		{
			get{ return this.sourceType;}
			set 
			{ 
				sourceType = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("LibAccess")]
		public string LibAccess
		{
			get{ return this.libAccess;}
			set 
			{ 
				libAccess = value;
			}
		}

		/// <summary>
		/// Holds the bus reference as a string only. Nothing here checks that a matching bus
		/// exists.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("Bus")]
		public string Bus
		{
			get{ return this.bus;}
			set 
			{ 
				bus = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("CheckedBy")]
		public string CheckedBy
		{
			get{ return this.checkedBy;}
			set 
			{ 
				checkedBy = value;
			}
		}

		/// <summary>
		/// CheckedTime is kept as raw text, so its format is whatever the XML held, and it is not
		/// parsed as a date.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("CheckedTime")]
		public string CheckedTime
		{
			get{ return this.checkedTime;}
			set 
			{ 
				checkedTime = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("DataRevs")]
		public string DataRevs
		{
			get{ return this.dataRevs;}
			set 
			{ 
				dataRevs = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("DataType")]
		public string DataType
		{
			get{ return this.dataType;}
			set 
			{ 
				dataType = value;
			}
		}

		/// <summary>
		/// FailureRate, OutageRate, PermFailureRate and MTTR are reliability figures stored as text
		/// with no unit tag.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("FailureRate")]
		public string FailureRate
		{
			get{ return this.failureRate;}
			set 
			{ 
				failureRate = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Issue")]
		public string Issue
		{
			get{ return this.issue;}
			set 
			{ 
				issue = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("LibRating")]
		public string LibRating
		{
			get{ return this.libRating;}
			set 
			{ 
				libRating = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("LibSource")]
		public string LibSource
		{
			get{ return this.libSource;}
			set 
			{ 
				libSource = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("LibType")]
		public string LibType
		{
			get{ return this.libType;}
			set 
			{ 
				libType = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("LoadSector")]
		public string LoadSector
		{
			get{ return this.loadSector;}
			set 
			{ 
				loadSector = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("MFRName")]
		public string MFRName
		{
			get{ return this.mFRName;}
			set 
			{ 
				mFRName = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("ModelType")]
		public string ModelType
		{
			get{ return this.modelType;}
			set 
			{ 
				modelType = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("MTTR")]
		public string MTTR
		{
			get{ return this.mTTR;}
			set 
			{ 
				mTTR = value;
			}
		}

		/// <summary>
		/// NoOfLoads is text, separate from Quantity, and nothing ties the two values together.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("NoOfLoads")]
		public string NoOfLoads
		{
			get{ return this.noOfLoads;}
			set 
			{ 
				noOfLoads = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("OneLineDWG")]
		public string OneLineDWG
		{
			get{ return this.oneLineDWG;}
			set 
			{ 
				oneLineDWG = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("OutageRate")]
		public string OutageRate
		{
			get{ return this.outageRate;}
			set 
			{ 
				outageRate = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("OutageTime")]
		public string OutageTime
		{
			get{ return this.outageTime;}
			set 
			{ 
				outageTime = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("PermFailureRate")]
		public string PermFailureRate
		{
			get{ return this.permFailureRate;}
			set 
			{ 
				permFailureRate = value;
			}
		}

		/// <summary>
		/// PurchasingDate is a string with no date parsing, so values round-trip byte for byte,
		/// including empty strings.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("PurchasingDate")]
		public string PurchasingDate
		{
			get{ return this.purchasingDate;}
			set 
			{ 
				purchasingDate = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("ReferenceDWG")]
		public string ReferenceDWG
		{
			get{ return this.referenceDWG;}
			set 
			{ 
				referenceDWG = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("ReplaceTime")]
		public string ReplaceTime
		{
			get{ return this.replaceTime;}
			set 
			{ 
				replaceTime = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("Revision")]
		public string Revision
		{
			get{ return this.revision;}
			set 
			{ 
				revision = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("SpareAvail")]
		public string SpareAvail
		{
			get{ return this.spareAvail;}
			set 
			{ 
				spareAvail = value;
			}
		}

		[DefaultValueAttribute(null)]
		[XmlAttribute("SwitchTime")]
		public string SwitchTime
		{
			get{ return this.switchTime;}
			set 
			{ 
				switchTime = value;
			}
		}

		/// <summary>
		/// The last serialized property. Like most of the others, a null value is left out of the
		/// XML.
		/// </summary>
		[DefaultValueAttribute(null)]
		[XmlAttribute("UnitLength")]
		public string UnitLength
		{
			get{ return this.unitLength;}
			set 
			{ 
				unitLength = value;
			}
		}
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances while
		/// reading. Its assignments run before any attribute values are applied, so XML values
		/// overwrite them.
		/// </summary>
		public StaticVar ()
		{
			// Sets a field inherited from ACLoadElement to true for every StaticVar instance.
			isLoad = true;
			// Sets the inherited pin count to 1 on every new instance.
			numOfPins = 1;
			// Writes the backing field directly. This has the same effect as the setter, because
			// the setter only stores the value.
			phaseConnection = "0";
		}

	}

}
