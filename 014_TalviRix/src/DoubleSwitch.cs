/*
 * Holds the data of a switch element as XML-attribute strings: ratings, three terminal links, a
 * feeder reference, pre/post open and close values and an override value. It also carries the same
 * descriptive and reliability set as DCSingleSwitch. Each property only reads or writes its own
 * private field, so validation, unit conversion and parsing fall to callers. Deriving from
 * ProtectiveDevice gives each element Hidden and Phase too, and a new instance starts with Phase
 * "0". The constructor sets isPD and numOfPins but leaves isDC untouched, unlike DCSingleSwitch.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	public class DoubleSwitch : ProtectiveDevice
	{
		/// <summary>
		/// No field is initialized here, so each starts null and, through DefaultValue(null), stays
		/// out of written XML until set.
		/// </summary>
		private string bIL;

		private string continCurrent;

		private string interrupting;

		private string issue;

		private string status;

		private string toTerminalA;

		private string toTerminalB;

		private string toTerminalN;

		private string feederIID;

		private string isPostClose;

		private string isPostOpen;

		private string isPreClose;

		private string isPreOpen;

		private string overrideVal;

		private string voltage;

		private string mFRName;

		private string mTTR;

		private string noOfLoads;

		private string switchTime;

		private string unitLength;

		private string checkedBy;

		private string checkedTime;

		private string dataRevs;

		private string equipDesc;

		private string equipName;

		private string failureRate;

		private string libRating;

		private string libSource;

		private string libType;

		private string loadSector;

		private string locked;

		private string logic_Comment;

		private string nTBVDistributionH1;

		private string oneLineDWG;

		private string outageRate;

		private string outageTime;

		private string permFailureRate;

		private string purchasingDate;

		private string referenceDWG;

		private string replaceTime;

		private string revision;

		private string spareAvail;

		/// <summary>
		/// Tagged kV like DCSingleSwitch's BIL, so BIL strings of the two types use the same unit.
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

		/// <summary>
		/// Tagged A while Interrupting is tagged kA: a switch carrying 630 A continuously and
		/// breaking 16 kA stores "630" here and "16" there.
		/// </summary>
		[XmlAttribute("ContinCurrent")]
		[NorritixCurrentUnit("A")]
		[DefaultValue(null)]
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

		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		[XmlAttribute("Interrupting")]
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

		/// <summary>
		/// ToTerminalA, ToTerminalB and ToTerminalN are three independent strings; nothing here
		/// checks that they name existing elements or differ from one another, so duplicate or
		/// dangling references pass through unchanged.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("ToTerminalA")]
		public string ToTerminalA
		{
			get
			{
				return this.toTerminalA;
			}
			set
			{
				this.toTerminalA = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ToTerminalB")]
		public string ToTerminalB
		{
			get
			{
				return this.toTerminalB;
			}
			set
			{
				this.toTerminalB = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ToTerminalN")]
		public string ToTerminalN
		{
			get
			{
				return this.toTerminalN;
			}
			set
			{
				this.toTerminalN = value;
			}
		}

		/// <summary>
		/// Plain text; no lookup or format check is made when it is set or read from XML.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("FeederIID")]
		public string FeederIID
		{
			get
			{
				return this.feederIID;
			}
			set
			{
				this.feederIID = value;
			}
		}

		/// <summary>
		/// The four pre/post open and close values are strings, not bools, so each round-trips
		/// whatever text the XML holds; a caller testing them must decide how to read values such
		/// as "1", "true" or an empty string.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("IsPostClose")]
		public string IsPostClose
		{
			get
			{
				return this.isPostClose;
			}
			set
			{
				this.isPostClose = value;
			}
		}

		[XmlAttribute("IsPostOpen")]
		[DefaultValue(null)]
		public string IsPostOpen
		{
			get
			{
				return this.isPostOpen;
			}
			set
			{
				this.isPostOpen = value;
			}
		}

		[XmlAttribute("IsPreClose")]
		[DefaultValue(null)]
		public string IsPreClose
		{
			get
			{
				return this.isPreClose;
			}
			set
			{
				this.isPreClose = value;
			}
		}

		[XmlAttribute("IsPreOpen")]
		[DefaultValue(null)]
		public string IsPreOpen
		{
			get
			{
				return this.isPreOpen;
			}
			set
			{
				this.isPreOpen = value;
			}
		}

		/// <summary>
		/// Property and XML attribute are named Override while the field is overrideVal; override
		/// itself is a reserved C# keyword, usable as an identifier only with an @ prefix.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("Override")]
		public string Override
		{
			get
			{
				return this.overrideVal;
			}
			set
			{
				this.overrideVal = value;
			}
		}

		/// <summary>
		/// Tagged kV, while DCSingleSwitch.Voltage is tagged V, so "0.48" here and "480" there
		/// state the same level.
		/// </summary>
		[DefaultValue(null)]
		[NorritixVoltageUnit("kV")]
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

		[XmlAttribute("FailureRate")]
		[DefaultValue(null)]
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

		[DefaultValue(null)]
		[XmlAttribute("LibType")]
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

		[XmlAttribute("Locked")]
		[DefaultValue(null)]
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

		/// <summary>
		/// The underscore belongs to both the property and the XML name; XmlAttribute pins the XML
		/// name, so renaming the property alone leaves existing files readable.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("Logic_Comment")]
		public string Logic_Comment
		{
			get
			{
				return this.logic_Comment;
			}
			set
			{
				this.logic_Comment = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("NTBVDistributionH1")]
		public string NTBVDistributionH1
		{
			get
			{
				return this.nTBVDistributionH1;
			}
			set
			{
				this.nTBVDistributionH1 = value;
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

		/// <summary>
		/// XmlSerializer calls this before applying attributes, so isPD and numOfPins are set on
		/// every read. ProtectiveDevice's constructor runs first and sets Phase to "0", which a
		/// Phase attribute in the XML then replaces.
		/// </summary>
		public DoubleSwitch()
		{
			this.isPD = true;
			// Three pins, against two in DCSingleSwitch; isDC is not assigned here, so it keeps
			// whatever the base types give it.
			this.numOfPins = 3;
		}
	}
}
