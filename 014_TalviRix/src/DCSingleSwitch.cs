/*
 * Holds the rating, descriptive and reliability data of a switch element as plain strings.
 * XmlSerializer maps each string to an XML attribute with the name given in its XmlAttribute.
 * Every property is a bare get/set over its own private field, with no parsing, range check or
 * change notification, so any text, empty string or null is stored as given. The constructor fixes
 * three inherited fields. The attributes only decide how values leave and enter XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Its base is DCProtectiveDevice, not the ProtectiveDevice shown alongside, so the members and
	/// defaults it inherits come from that type; it has no terminal, feeder or pre/post open-close
	/// properties, unlike DoubleSwitch.
	/// </summary>
	public class DCSingleSwitch : DCProtectiveDevice
	{
		/// <summary>
		/// Nothing in this class assigns these fields, so each starts null and stays null until a
		/// setter or the deserializer fills it; with DefaultValue(null), XmlSerializer leaves a
		/// null one out of the written XML.
		/// </summary>
		private string bIL;

		private string equipDesc;

		private string interrupting;

		private string continCurrent;

		private string mFRName;

		private string fromElement;

		private string toElement;

		private string voltage;

		private string checkedBy;

		private string checkedTime;

		private string dataRevs;

		private string equipName;

		private string failureRate;

		private string issue;

		private string libRating;

		private string libSource;

		private string libType;

		private string loadSector;

		private string locked;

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

		private string status;

		private string switchTime;

		private string unitLength;

		/// <summary>
		/// XmlAttribute("BIL") fixes the XML name apart from the property name, so renaming the
		/// property keeps existing files readable, while changing the string does not.
		/// NorritixVoltageUnit only attaches the text "kV"; the stored value carries no unit and is
		/// never converted.
		/// </summary>
		[XmlAttribute("BIL")]
		[DefaultValue(null)]
		[NorritixVoltageUnit("kV")]
		public string BIL
		{
			get
			{
				return this.bIL;
			}
			set
			{
				this.bIL = value;
			}
		}

		[XmlAttribute("EquipDesc")]
		[DefaultValue(null)]
		public string EquipDesc
		{
			get
			{
				return this.equipDesc;
			}
			set
			{
				this.equipDesc = value;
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

		/// <summary>
		/// Tagged kA while ContinCurrent is tagged A, so the two currents are in units a factor of
		/// 1000 apart: 25 kA is "25" here and would be "25000" there.
		/// </summary>
		[XmlAttribute("Interrupting")]
		[DefaultValue(null)]
		[NorritixCurrentUnit("kA")]
		public string Interrupting
		{
			get
			{
				return this.interrupting;
			}
			set
			{
				this.interrupting = value;
			}
		}

		[XmlAttribute("ContinCurrent")]
		[DefaultValue(null)]
		[NorritixCurrentUnit("A")]
		public string ContinCurrent
		{
			get
			{
				return this.continCurrent;
			}
			set
			{
				this.continCurrent = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("FromElement")]
		public string FromElement
		{
			get
			{
				return this.fromElement;
			}
			set
			{
				this.fromElement = value;
			}
		}

		[XmlAttribute("ToElement")]
		[DefaultValue(null)]
		public string ToElement
		{
			get
			{
				return this.toElement;
			}
			set
			{
				this.toElement = value;
			}
		}

		/// <summary>
		/// Tagged V, whereas BIL here and Voltage in DoubleSwitch are tagged kV; the same 1.5 kV
		/// level is "1500" here and "1.5" there, so a value moved between the types needs scaling.
		/// </summary>
		[DefaultValue(null)]
		[NorritixVoltageUnit("V")]
		[XmlAttribute("Voltage")]
		public string Voltage
		{
			get
			{
				return this.voltage;
			}
			set
			{
				this.voltage = value;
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
		/// Kept as text rather than a DateTime, so whatever the XML holds round-trips exactly and
		/// no date format or culture is applied; PurchasingDate works the same way.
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

		[XmlAttribute("DataRevs")]
		[DefaultValue(null)]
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

		[DefaultValue(null)]
		[XmlAttribute("EquipName")]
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
		/// Reliability figures such as this, PermFailureRate, MTTR and OutageRate are strings; any
		/// arithmetic on them needs parsing by the caller, which has to cope with empty or
		/// non-numeric text.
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

		/// <summary>
		/// A string, not a bool, so values such as "True", "1" or "" are all kept verbatim and no
		/// meaning is enforced here.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("Locked")]
		public string Locked
		{
			get
			{
				return this.locked;
			}
			set
			{
				this.locked = value;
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

		[DefaultValue(null)]
		[XmlAttribute("NoOfLoads")]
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

		[DefaultValue(null)]
		[XmlAttribute("OneLineDWG")]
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

		[XmlAttribute("Status")]
		[DefaultValue(null)]
		public string Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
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

		[DefaultValue(null)]
		[XmlAttribute("UnitLength")]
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
		/// XmlSerializer builds objects through this parameterless constructor before applying
		/// attributes, so these assignments also run on every read. None of the three fields has a
		/// mapped property in this class, so reading a file leaves them at these values unless
		/// something else sets them.
		/// </summary>
		public DCSingleSwitch()
		{
			this.isPD = true;
			// Two pins here, against three in DoubleSwitch.
			this.numOfPins = 2;
			this.isDC = true;
		}
	}
}
