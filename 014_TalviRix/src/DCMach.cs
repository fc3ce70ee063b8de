using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Record for one direct-current machine. Every value is held as text exactly as entered or
	/// read, so any parsing, range checks or unit conversion happen wherever the values are
	/// consumed, not here.
	/// </summary>
	public class DCMach : DCLoadElement
	{
	    /// <summary>
	    /// The three inherited flags mark the element as a load with a single connection pin on the
	    /// DC side. Other parts of the model may rely on these being set before any attribute is
	    /// read, so keep them in the constructor.
	    /// </summary>
	    public DCMach()
		{
		    isLoad = true;
		    numOfPins = 1;
		    isDC = true;
		}

		/// <summary>
		/// Efficiency Value
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("EFF")]
		public string EFF { get { return m_EFF; } set { m_EFF = value; } }
		/// <summary>
		/// With DefaultValue(null), XmlSerializer writes this attribute only when the value is
		/// non-null. A null value leaves it out, and an absent attribute reads back as null, so
		/// null round-trips as "not set". An empty string is still written.
		/// </summary>
		private string m_EFF;

		/// <summary>
		/// ElectricalKWButton Value
		/// </summary>
		[XmlAttribute("ElectricalKWButton"), DefaultValue(null)]
		public string ElectricalKWButton { get { return m_ElectricalKWButton; } set { m_ElectricalKWButton = value; } }
		/// <summary>
		/// Stored separately from KWButton. Both are kept as free text, and neither is interpreted
		/// in this class.
		/// </summary>
		private string m_ElectricalKWButton;


		/// <summary>
		/// Poles Value
		/// </summary>
		[Alias("RPM"), XmlAttribute("Poles"), DefaultValue(null)]
		public string Poles { get { return m_Poles; } set { m_Poles = value; } }
		/// <summary>
		/// This property carries the alias "RPM", while the RPM property below has no alias.
		/// Anything that looks values up by alias will find Poles under that label, so change the
		/// alias only with that in mind.
		/// </summary>
		private string m_Poles;


		/// <summary>
		/// Equipment Name Value
		/// </summary>
		[Alias("Equipment Name"), XmlAttribute("EquipmentName"), DefaultValue(null)]
		public string EquipmentName { get { return m_EquipmentName; } set { m_EquipmentName = value; } }
		/// <summary>
		/// The XML attribute name has no space, while the alias has one. Renaming either side
		/// breaks a different consumer, so keep them distinct.
		/// </summary>
		private string m_EquipmentName;

		/// <summary>
		/// ContInuous DF Value
		/// </summary>
		[Alias("Continuous Demand Factor"), DefaultValue(null), XmlAttribute("ContDF")]
		public string ContDF { get { return m_ContDF; } set { m_ContDF = value; } }
		/// <summary>
		/// The demand factors are plain text with no range enforced. A value such as "80" or "0.8"
		/// is kept exactly as typed.
		/// </summary>
		private string m_ContDF;

		/// <summary>
		/// Intermittent DF Value
		/// </summary>
		[Alias("Intermittent Demand Factor"), XmlAttribute("InterDF"), DefaultValue(null)]
		public string InterDF { get { return m_InterDF; } set { m_InterDF = value; } }
		private string m_InterDF;

		/// <summary>
		/// Priority Value
		/// </summary>
		[XmlAttribute("Priority"), DefaultValue(null)]
		public string Priority { get { return m_Priority; } set { m_Priority = value; } }
		private string m_Priority;

	    /// <summary>
		/// Spare DF Value
		/// </summary>
		[Alias("Spare Demand Factor"), XmlAttribute("SpareDF"), DefaultValue(null)]
		public string SpareDF { get { return m_SpareDF; } set { m_SpareDF = value; } }
		private string m_SpareDF;

		/// <summary>
		/// Quantity Value
		/// </summary>
		[XmlAttribute("Quantity"), DefaultValue(null)]
		public string Quantity { get { return m_Quantity; } set { m_Quantity = value; } }
		private string m_Quantity;

		/// <summary>
		/// Duty Cycle 1 Value
		/// </summary>
		[XmlAttribute("DutyCycle1"), DefaultValue(null)]
		public string DutyCycle1 { get { return m_DutyCycle1; } set { m_DutyCycle1 = value; } }
		private string m_DutyCycle1;

		/// <summary>
		/// K Factor Value
		/// </summary>
		[XmlAttribute("KFactor"), DefaultValue(null)]
		public string KFactor { get { return m_KFactor; } set { m_KFactor = value; } }
		/// <summary>
		/// Kept as free text and never interpreted in this class.
		/// </summary>
		private string m_KFactor;

		/// <summary>
		/// KW Value
		/// </summary>
		[XmlAttribute("KW"), Alias("kW"), DefaultValue(null), NorritixPowerUnit("kW") ]
		public string KW { get { return m_KW; } set { m_KW = value; } }
		/// <summary>
		/// NorritixPowerUnit tags this value as kilowatts. Converting the number here without
		/// updating the tag would mislabel the stored value.
		/// </summary>
		private string m_KW;

		/// <summary>
		/// KWButton Value
		/// </summary>
		[XmlAttribute("KWButton"), DefaultValue(null)]
		public string KWButton { get { return m_KWButton; } set { m_KWButton = value; } }
		/// <summary>
		/// Paired with KW but saved under its own attribute, so the two can be set independently.
		/// </summary>
		private string m_KWButton;

		/// <summary>
		/// LoadPercent0 Value
		/// </summary>
		[Alias("% Loading 1"), XmlAttribute("LoadPercent0"), DefaultValue(null)]
		public string LoadPercent0 { get { return m_LoadPercent0; } set { m_LoadPercent0 = value; } }
		/// <summary>
		/// The ten loading slots are zero-based in their property and XML names but one-based in
		/// their aliases. For example, LoadPercent0 is shown as "% Loading 1" and LoadPercent9 as
		/// "% Loading 10". Keep this offset when adding a slot, or saved files and aliases stop
		/// lining up.
		/// </summary>
		private string m_LoadPercent0;

		/// <summary>
		/// LoadPercent1 Value
		/// </summary>
		[Alias("% Loading 2"), XmlAttribute("LoadPercent1"), DefaultValue(null)]
		public string LoadPercent1 { get { return m_LoadPercent1; } set { m_LoadPercent1 = value; } }
		private string m_LoadPercent1;

		/// <summary>
		/// LoadPercent2 Value
		/// </summary>
		[Alias("% Loading 3"), XmlAttribute("LoadPercent2"), DefaultValue(null)]
		public string LoadPercent2 { get { return m_LoadPercent2; } set { m_LoadPercent2 = value; } }
		private string m_LoadPercent2;

		/// <summary>
		/// LoadPercent3 Value
		/// </summary>
		[Alias("% Loading 4"), XmlAttribute("LoadPercent3"), DefaultValue(null)]
		public string LoadPercent3 { get { return m_LoadPercent3; } set { m_LoadPercent3 = value; } }
		private string m_LoadPercent3;

		/// <summary>
		/// LoadPercent4 Value
		/// </summary>
		[Alias("% Loading 5"), XmlAttribute("LoadPercent4"), DefaultValue(null)]
		public string LoadPercent4 { get { return m_LoadPercent4; } set { m_LoadPercent4 = value; } }
		private string m_LoadPercent4;

		/// <summary>
		/// LoadPercent5 Value
		/// </summary>
		[Alias("% Loading 6"), XmlAttribute("LoadPercent5"), DefaultValue(null)]
		public string LoadPercent5 { get { return m_LoadPercent5; } set { m_LoadPercent5 = value; } }
		private string m_LoadPercent5;

		/// <summary>
		/// LoadPercent6 Value
		/// </summary>
		[Alias("% Loading 7"), XmlAttribute("LoadPercent6"), DefaultValue(null)]
		public string LoadPercent6 { get { return m_LoadPercent6; } set { m_LoadPercent6 = value; } }
		private string m_LoadPercent6;

		/// <summary>
		/// LoadPercent7 Value
		/// </summary>
		[Alias("% Loading 8"), XmlAttribute("LoadPercent7"), DefaultValue(null)]
		public string LoadPercent7 { get { return m_LoadPercent7; } set { m_LoadPercent7 = value; } }
		private string m_LoadPercent7;

		/// <summary>
		/// LoadPercent8 Value
		/// </summary>
		[Alias("% Loading 9"), XmlAttribute("LoadPercent8"), DefaultValue(null)]
		public string LoadPercent8 { get { return m_LoadPercent8; } set { m_LoadPercent8 = value; } }
		private string m_LoadPercent8;

		/// <summary>
		/// LoadPercent9 Value
		/// </summary>
		[Alias("% Loading 10"), XmlAttribute("LoadPercent9"), DefaultValue(null)]
		public string LoadPercent9 { get { return m_LoadPercent9; } set { m_LoadPercent9 = value; } }
		/// <summary>
		/// This is the last slot. Its alias is "% Loading 10", not "% Loading 9".
		/// </summary>
		private string m_LoadPercent9;

		/// <summary>
		/// RPM Value
		/// </summary>
		[XmlAttribute("RPM"), DefaultValue(null)]
		public string RPM { get { return m_RPM; } set { m_RPM = value; } }
		/// <summary>
		/// Has no Alias, unlike Poles, which is aliased "RPM". Adding an alias here could collide
		/// with that one.
		/// </summary>
		private string m_RPM;

		/// <summary>
		/// TimeConst Value
		/// </summary>
		[XmlAttribute("TimeConst"), DefaultValue(null)]
		public string TimeConst { get { return m_TimeConst; } set { m_TimeConst = value; } }
		private string m_TimeConst;

		/// <summary>
		/// RatedV Value
		/// </summary>
		[XmlAttribute("RatedV"), DefaultValue(null), NorritixVoltageUnit("V")]
		public string RatedV { get { return m_RatedV; } set { m_RatedV = value; } }
		/// <summary>
		/// Tagged as volts. The text itself carries no unit, so the tag is the only record of the
		/// scale.
		/// </summary>
		private string m_RatedV;

		/// <summary>
		/// Bus Value
		/// </summary>
		[XmlAttribute("Bus"), DefaultValue(null)]
		public string Bus { get { return m_Bus; } set { m_Bus = value; } }
		/// <summary>
		/// Holds the bus reference as text. Nothing here checks that the named bus exists.
		/// </summary>
		private string m_Bus;

		/// <summary>
		/// Checked By Value
		/// </summary>
		[XmlAttribute("CheckedBy"), DefaultValue(null)]
		public string CheckedBy { get { return m_CheckedBy; } set { m_CheckedBy = value; } }
		private string m_CheckedBy;

		/// <summary>
		/// Checked Time Value
		/// </summary>
		[XmlAttribute("CheckedTime"), DefaultValue(null)]
		public string CheckedTime { get { return m_CheckedTime; } set { m_CheckedTime = value; } }
		/// <summary>
		/// Stored as an unparsed string, so no date or time format is enforced when reading or
		/// writing.
		/// </summary>
		private string m_CheckedTime;

		/// <summary>
		/// Data Revs Value
		/// </summary>
		[XmlAttribute("DataRevs"), DefaultValue(null)]
		public string DataRevs { get { return m_DataRevs; } set { m_DataRevs = value; } }
		private string m_DataRevs;

		/// <summary>
		/// Data Type Value
		/// </summary>
		[XmlAttribute("DataType"), DefaultValue(null)]
		public string DataType { get { return m_DataType; } set { m_DataType = value; } }
		private string m_DataType;

		/// <summary>
		/// Failure Rate Value
		/// </summary>
		[XmlAttribute("FailureRate"), DefaultValue(null)]
		public string FailureRate { get { return m_FailureRate; } set { m_FailureRate = value; } }
		/// <summary>
		/// The reliability figures here (FailureRate, MTTR, OutageRate, OutageTime,
		/// PermFailureRate, ReplaceTime, SwitchTime) are all text. Their units and numeric form are
		/// whatever the producer of the file used.
		/// </summary>
		private string m_FailureRate;

		/// <summary>
		/// Issue Value
		/// </summary>
		[XmlAttribute("Issue"), DefaultValue(null)]
		public string Issue { get { return m_Issue; } set { m_Issue = value; } }
		private string m_Issue;

		/// <summary>
		/// Lib Rating Value
		/// </summary>
		[XmlAttribute("LibRating"), DefaultValue(null)]
		public string LibRating { get { return m_LibRating; } set { m_LibRating = value; } }
		/// <summary>
		/// The Lib fields keep library references as text, with no lookup or validation at this
		/// level.
		/// </summary>
		private string m_LibRating;

		/// <summary>
		/// Lib Source Value
		/// </summary>
		[XmlAttribute("LibSource"), DefaultValue(null)]
		public string LibSource { get { return m_LibSource; } set { m_LibSource = value; } }
		private string m_LibSource;

		/// <summary>
		/// Lib Type Value
		/// </summary>
		[XmlAttribute("LibType"), DefaultValue(null)]
		public string LibType { get { return m_LibType; } set { m_LibType = value; } }
		private string m_LibType;

		/// <summary>
		/// Load Sector Value
		/// </summary>
		[XmlAttribute("LoadSector"), DefaultValue(null)]
		public string LoadSector { get { return m_LoadSector; } set { m_LoadSector = value; } }
		private string m_LoadSector;

		/// <summary>
		/// Locked Value
		/// </summary>
		[XmlAttribute("Locked"), DefaultValue(null)]
		public string Locked { get { return m_Locked; } set { m_Locked = value; } }
		/// <summary>
		/// A string, not a bool. Whatever text is read in, for example "True" or "1", is written
		/// back unchanged.
		/// </summary>
		private string m_Locked;

		/// <summary>
		/// MFRName Value
		/// </summary>
		[XmlAttribute("MFRName"), DefaultValue(null)]
		public string MFRName { get { return m_MFRName; } set { m_MFRName = value; } }
		private string m_MFRName;

		/// <summary>
		/// MTTR Value
		/// </summary>
		[XmlAttribute("MTTR"), DefaultValue(null)]
		public string MTTR { get { return m_MTTR; } set { m_MTTR = value; } }
		private string m_MTTR;

		/// <summary>
		/// No Of Loads Value
		/// </summary>
		[XmlAttribute("NoOfLoads"), DefaultValue(null)]
		public string NoOfLoads { get { return m_NoOfLoads; } set { m_NoOfLoads = value; } }
		/// <summary>
		/// Stored alongside Quantity as a separate attribute, with no consistency kept between the
		/// two.
		/// </summary>
		private string m_NoOfLoads;

		/// <summary>
		/// One Line DWG Value
		/// </summary>
		[XmlAttribute("OneLineDWG"), DefaultValue(null)]
		public string OneLineDWG { get { return m_OneLineDWG; } set { m_OneLineDWG = value; } }
		/// <summary>
		/// Drawing references are names or identifiers as text and are not resolved here.
		/// </summary>
		private string m_OneLineDWG;

		/// <summary>
		/// OutageRate Value
		/// </summary>
		[XmlAttribute("OutageRate"), DefaultValue(null)]
		public string OutageRate { get { return m_OutageRate; } set { m_OutageRate = value; } }
		private string m_OutageRate;

		/// <summary>
		/// OutageTime Value
		/// </summary>
		[XmlAttribute("OutageTime"), DefaultValue(null)]
		public string OutageTime { get { return m_OutageTime; } set { m_OutageTime = value; } }
		private string m_OutageTime;

		/// <summary>
		/// PermFailureRate Value
		/// </summary>
		[XmlAttribute("PermFailureRate"), DefaultValue(null)]
		public string PermFailureRate { get { return m_PermFailureRate; } set { m_PermFailureRate = value; } }
		private string m_PermFailureRate;

		/// <summary>
		/// Purchasing Date Value
		/// </summary>
		[XmlAttribute("PurchasingDate"), DefaultValue(null)]
		public string PurchasingDate { get { return m_PurchasingDate; } set { m_PurchasingDate = value; } }
		/// <summary>
		/// Unparsed text, so any format survives a load and save round-trip.
		/// </summary>
		private string m_PurchasingDate;

		/// <summary>
		/// ReferenceDWG Value
		/// </summary>
		[XmlAttribute("ReferenceDWG"), DefaultValue(null)]
		public string ReferenceDWG { get { return m_ReferenceDWG; } set { m_ReferenceDWG = value; } }
		private string m_ReferenceDWG;

		/// <summary>
		/// ReplaceTime Value
		/// </summary>
		[XmlAttribute("ReplaceTime"), DefaultValue(null)]
		public string ReplaceTime { get { return m_ReplaceTime; } set { m_ReplaceTime = value; } }
		private string m_ReplaceTime;

		/// <summary>
		/// Revision Value
		/// </summary>
		[XmlAttribute("Revision"), DefaultValue(null)]
		public string Revision { get { return m_Revision; } set { m_Revision = value; } }
		private string m_Revision;

		/// <summary>
		/// SpareAvail Value
		/// </summary>
		[XmlAttribute("SpareAvail"), DefaultValue(null)]
		public string SpareAvail { get { return m_SpareAvail; } set { m_SpareAvail = value; } }
		private string m_SpareAvail;

		/// <summary>
		/// SwitchTime Value
		/// </summary>
		[XmlAttribute("SwitchTime"), DefaultValue(null)]
		public string SwitchTime { get { return m_SwitchTime; } set { m_SwitchTime = value; } }
		private string m_SwitchTime;

		/// <summary>
		/// UnitLength Value
		/// </summary>
		[XmlAttribute("UnitLength"), DefaultValue(null)]
		public string UnitLength { get { return m_UnitLength; } set { m_UnitLength = value; } }
		/// <summary>
		/// This is the last attribute of the record. The XML attribute order has no meaning to
		/// XmlSerializer when reading.
		/// </summary>
		private string m_UnitLength;
	}
}
