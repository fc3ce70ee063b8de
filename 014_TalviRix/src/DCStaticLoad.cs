using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Record for one direct-current static load. It shares most attribute names with DCMach, so a
	/// file written by one type uses the same attribute names for the shared fields. Each value is
	/// kept as text and interpreted elsewhere.
	/// </summary>
	public class DCStaticLoad : DCLoadElement
	{
	    /// <summary>
	    /// Sets the same inherited flags as DCMach: a one-pin DC load. Keep the two constructors in
	    /// step if these flags change meaning.
	    /// </summary>
	    public DCStaticLoad()
		{
		    isLoad = true;
		    numOfPins = 1;
		    isDC = true;
		}

		/// <summary>
		/// EquipmentName Value
		/// </summary>
		[XmlAttribute("EquipmentName"), Alias("Equipment Name"), DefaultValue(null)]
		public string EquipmentName { get { return m_EquipmentName; } set { m_EquipmentName = value; } }
		/// <summary>
		/// The alias matches DCMach, so lookups by alias treat both types alike for this field.
		/// </summary>
		private string m_EquipmentName;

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
		/// KW Value
		/// </summary>
		[XmlAttribute("KW"), Alias("kW"), DefaultValue(null), NorritixPowerUnit("kW") ]
		public string KW { get { return m_KW; } set { m_KW = value; } }
		/// <summary>
		/// Tagged as kilowatts, the same as in DCMach. Keep the tags equal so that shared handling
		/// of both types reads the same scale.
		/// </summary>
		private string m_KW;

		/// <summary>
		/// KWButton Value
		/// </summary>
		[XmlAttribute("KWButton"), DefaultValue(null)]
		public string KWButton { get { return m_KWButton; } set { m_KWButton = value; } }
		private string m_KWButton;

		/// <summary>
		/// LoadPercent0 Value
		/// </summary>
		[Alias("% Loading 1"), XmlAttribute("LoadPercent0"), DefaultValue(null)]
		public string LoadPercent0 { get { return m_LoadPercent0; } set { m_LoadPercent0 = value; } }
		/// <summary>
		/// The zero-based name maps to a one-based alias here too. For example, LoadPercent0 is "%
		/// Loading 1" and LoadPercent9 is "% Loading 10".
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
		/// The tenth and last slot. The offset between name and alias must match DCMach.
		/// </summary>
		private string m_LoadPercent9;

		/// <summary>
		/// RatedV Value
		/// </summary>
		[XmlAttribute("RatedV"), DefaultValue(null), NorritixVoltageUnit("V")]
		public string RatedV { get { return m_RatedV; } set { m_RatedV = value; } }
		/// <summary>
		/// Tagged as volts, and the text holds no unit of its own.
		/// </summary>
		private string m_RatedV;

		/// <summary>
		/// LoadType Value
		/// </summary>
		[XmlAttribute("LoadType"), DefaultValue(null)]
		public string LoadType { get { return m_LoadType; } set { m_LoadType = value; } }
		/// <summary>
		/// This attribute exists only on this type. DCMach has no LoadType, so code handling both
		/// must allow for it being absent.
		/// </summary>
		private string m_LoadType;

		/// <summary>
		/// Bus Value
		/// </summary>
		[XmlAttribute("Bus"), DefaultValue(null)]
		public string Bus { get { return m_Bus; } set { m_Bus = value; } }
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
		private string m_CheckedTime;

		/// <summary>
		/// ContInuous DF Value
		/// </summary>
		[DefaultValue(null), XmlAttribute("ContDF")]
		public string ContDF { get { return m_ContDF; } set { m_ContDF = value; } }
		/// <summary>
		/// Unlike the DCMach version, this property has no Alias. Alias-based lookups will not find
		/// "Continuous Demand Factor" on this type.
		/// </summary>
		private string m_ContDF;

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
		/// Duty Cycle 1 Value
		/// </summary>
		[XmlAttribute("DutyCycle1"), DefaultValue(null)]
		public string DutyCycle1 { get { return m_DutyCycle1; } set { m_DutyCycle1 = value; } }
		private string m_DutyCycle1;

		/// <summary>
		/// Failure Rate Value
		/// </summary>
		[XmlAttribute("FailureRate"), DefaultValue(null)]
		public string FailureRate { get { return m_FailureRate; } set { m_FailureRate = value; } }
		private string m_FailureRate;

		/// <summary>
		/// Intermittent DF Value
		/// </summary>
		[XmlAttribute("InterDF"), DefaultValue(null)]
		public string InterDF { get { return m_InterDF; } set { m_InterDF = value; } }
		/// <summary>
		/// Also has no Alias here, while DCMach aliases it as "Intermittent Demand Factor".
		/// </summary>
		private string m_InterDF;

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
		/// Kept as text, so any value read is written back unchanged.
		/// </summary>
		private string m_Locked;

		/// <summary>
		/// MetafileName Value
		/// </summary>
		[XmlAttribute("MetafileName"), DefaultValue(null)]
		public string MetafileName { get { return m_MetafileName; } set { m_MetafileName = value; } }
		/// <summary>
		/// This attribute exists only on this type. It is stored as text and not opened or checked
		/// here.
		/// </summary>
		private string m_MetafileName;

		/// <summary>
		/// MTTR Value
		/// </summary>
		[XmlAttribute("MTTR"), DefaultValue(null)]
		public string MTTR { get { return m_MTTR; } set { m_MTTR = value; } }
		/// <summary>
		/// The reliability figures are strings with no units or range enforced. An empty or
		/// non-numeric value is kept as read.
		/// </summary>
		private string m_MTTR;

		/// <summary>
		/// No Of Loads Value
		/// </summary>
		[XmlAttribute("NoOfLoads"), DefaultValue(null)]
		public string NoOfLoads { get { return m_NoOfLoads; } set { m_NoOfLoads = value; } }
		private string m_NoOfLoads;

		/// <summary>
		/// One Line DWG Value
		/// </summary>
		[XmlAttribute("OneLineDWG"), DefaultValue(null)]
		public string OneLineDWG { get { return m_OneLineDWG; } set { m_OneLineDWG = value; } }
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
		/// Stored as text, so no date format is applied or checked.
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
		/// The last attribute. This class has no Poles, RPM, TimeConst, EFF, KFactor, MFRName or
		/// ElectricalKWButton, unlike DCMach.
		/// </summary>
		private string m_UnitLength;
	}
}
