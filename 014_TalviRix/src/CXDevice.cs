/*
 * Holds a composite network device as a set of typed element collections plus string attributes,
 * mapped to XML through XmlSerializer attributes. The constructor only marks the device as a
 * composite network, and every collection stays null until InitAll replaces them all with empty
 * sets and resets PinCount, or until a deserializer or caller assigns them through the setters.
 * CopyCXData carries identity and position values over from another device but leaves collections
 * and attributes alone. Because CXMotorList holds CXMotor objects, which are themselves CXDevice
 * instances, a device can nest whole sub-networks, each with its own collections.
 */
namespace TalviRix {
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.ComponentModel;


	/// <summary>
	/// Each collection is serialized without a wrapper: XmlElement on a collection makes
	/// XmlSerializer write one sibling element per item, named by the attribute, directly under the
	/// device element.
	/// </summary>
	public class CXDevice : DevPresentation
	{
		/// <summary>
		/// Initialize an instance of the CXDevice class.
		/// </summary>
		public CXDevice()
		{
			// isCompositeNetwork is inherited. The constructor sets only this and does not call
			// InitAll, so code that adds to a collection on a freshly constructed device must call
			// InitAll first or it will dereference null.
			isCompositeNetwork = true;
		}

		/// <summary>
		/// This method initializes all new collections.
		/// It used to be handled in the constructors of the collections themselves,
		/// but for some reason, when you create an instance of a collection, then
		/// you create another collections of that type, the rows in the first collection
		/// would be in the second.
		/// </summary>
		public virtual void InitAll() {
			// Each call allocates new sets rather than clearing the old ones, so a reference a
			// caller kept to a previous set keeps its contents and is no longer the set the device
			// serializes.
			indMotorList = new HashSet<InductionMotor>();
            syncMotorList = new HashSet<SynchronousMotor>();
			lumpedLoadList = new HashSet<LumpedLoad>();
            staticLoadList = new HashSet<StaticLoad>();
			busList = new HashSet<Bus>();
            upsList = new HashSet<UPS>();
            transformer2WList = new HashSet<Transformer2W>();
			transformer3WList = new HashSet<Transformer3W>();
			reactorList = new HashSet<Reactor>();
			inverterList = new HashSet<Inverter>();
			impedanceList = new HashSet<Impedance>();
			dcConverterList = new HashSet<DCConverter>();
			chargerList = new HashSet<Charger>();
			busDuctList = new HashSet<BusDuct>();
			fuseList = new HashSet<Fuse>();
			hvcbList = new HashSet<HighVoltageCircuitBreaker>();
			lvcbList = new HashSet<LowVoltageCircuitBreaker>();
            recloserList = new HashSet<Recloser>();
			batteryList = new HashSet<Battery>();
			syncGenList = new HashSet<SynchronousGenerator>();
            utilityList = new HashSet<Utility>();
			cableList = new HashSet<Cable>();
			relayList = new HashSet<Relay>();
			currentTransformerList = new HashSet<CurrentTransformer>();
			potentialTransformerList = new HashSet<PotentialTransformer>();
			cxMotorList = new HashSet<CXMotor>();
			singleSwitchList = new HashSet<SingleSwitch>();
			contactorList = new HashSet<Contactor>();
			groundSwitchList = new HashSet<GroundSwitch>();
			harmonicFilterList = new HashSet<HFilter>();
			vfdList = new HashSet<VFD>();
			doubleSwitchList = new HashSet<DoubleSwitch>();
			capacitorList = new HashSet<Capacitor>();
			movList = new HashSet<MotorOperatedValve>();
			dcStaticLoadList = new HashSet<DCStaticLoad>();

			// PinCount goes back to zero along with the collections, and as a plain uint attribute
			// it is still written as PinCount="0".
			pinCount = 0;
		}
		
		/// <summary>
		/// Copies the identity fields and both sets of location values, the plain ones and the _D2D
		/// ones, from other. Collections, PinCount and the string attributes are not copied. A null
		/// other throws NullReferenceException on the first read.
		/// </summary>
		public virtual void CopyCXData(CXDevice other) {
			ID = other.ID;
			OtiGUID = other.OtiGUID;
			IID = other.IID;
			OtiSourceGUID = other.OtiSourceGUID;
			LocX = other.LocX;
			LocY = other.LocY;
			LocB = other.LocB;
			LocL = other.LocL;
			LocR = other.LocR;
			LocT = other.LocT;
			LocX_D2D = other.LocX_D2D;
			LocY_D2D = other.LocY_D2D;
			LocB_D2D = other.LocB_D2D;
			LocL_D2D = other.LocL_D2D;
			LocR_D2D = other.LocR_D2D;					
			LocT_D2D = other.LocT_D2D;
		}
		#region XML Element


		/// <summary>
		/// HashSet.Add ignores an item equal to one already held, judged by the element type's
		/// Equals and GetHashCode, so items the serializer reads into these sets can collapse if
		/// that type defines value equality.
		/// </summary>
		[XmlElement("INDMOTOR")]
		public HashSet<InductionMotor> IndMotorList {
			get { return indMotorList; }
			set { indMotorList = value; }
		}
		/// <summary>
		/// The backing fields are null until InitAll or the setter assigns them. The getters hand
		/// out the live set, so adding to the returned set changes what the device serializes.
		/// </summary>
		private HashSet<InductionMotor> indMotorList; 

		[XmlElement("SYNMOTOR")]
		public HashSet<SynchronousMotor> SyncMotorList {
			get { return syncMotorList; }
			set { syncMotorList = value; }
		}
		private HashSet<SynchronousMotor> syncMotorList; 

		[XmlElement("LUMPEDLOAD")]
		public HashSet<LumpedLoad> LumpedLoadList {
			get { return lumpedLoadList; }
			set { lumpedLoadList = value; }
		}
		private HashSet<LumpedLoad> lumpedLoadList; 

		[XmlElement("STLOAD")]
		public HashSet<StaticLoad> StaticLoadList {
			get { return staticLoadList; }
			set { staticLoadList = value; }
		}
		private HashSet<StaticLoad> staticLoadList; 

		[XmlElement("BUS")]
		public HashSet<Bus> BusList {
			get { return busList; }
			set { busList = value; }
		}
        private HashSet<Bus> busList;

        [XmlElement("UPS")]
        public HashSet<UPS> UpsList {
            get { return upsList; }
            set { upsList = value; }
        }
        private HashSet<UPS> upsList;

        [XmlElement("XFORM2W")]
        public HashSet<Transformer2W> Transformer2WList {
			get { return transformer2WList; }
			set { transformer2WList = value; }
		}
        private HashSet<Transformer2W> transformer2WList;

        [XmlElement("XFORM3W")]
        public HashSet<Transformer3W> Transformer3WList {
            get { return transformer3WList; }
            set { transformer3WList = value; }
        }
        private HashSet<Transformer3W> transformer3WList;

        [XmlElement("REACTOR")]
		public HashSet<Reactor> ReactorList {
			get { return reactorList; }
			set { reactorList = value; }
		}
        private HashSet<Reactor> reactorList;

		[XmlElement("INVERTER")]
		public HashSet<Inverter> InverterList {
			get { return inverterList; }
			set { inverterList = value; }
		}
        private HashSet<Inverter> inverterList;

		[XmlElement("IMPEDANCE")]
		public HashSet<Impedance> ImpedanceList {
			get { return impedanceList; }
			set { impedanceList = value; }
		}
        private HashSet<Impedance> impedanceList;

		[XmlElement("DCCONVERTER")]
		public HashSet<DCConverter> DcConverterList {
			get { return dcConverterList; }
			set { dcConverterList = value; }
		}
        private HashSet<DCConverter> dcConverterList;

		[XmlElement("CHARGER")]
		public HashSet<Charger> ChargerList {
			get { return chargerList; }
			set { chargerList = value; }
		}
        private HashSet<Charger> chargerList;

		/// <summary>
		/// This element name is mixed case, unlike most here. XML names are case sensitive, so an
		/// input element spelled BUSDUCT would not be read into this set.
		/// </summary>
		[XmlElement("BusDuct")]
		public HashSet<BusDuct> BusDuctList {
			get { return busDuctList; }
			set { busDuctList = value; }
		}
        private HashSet<BusDuct> busDuctList;

		[XmlElement("FUSE")]
		public HashSet<Fuse> FuseList {
			get { return fuseList; }
			set { fuseList = value; }
		}
        private HashSet<Fuse> fuseList;

		[XmlElement("HVCB")]
		public HashSet<HighVoltageCircuitBreaker> HvcbList {
			get { return hvcbList; }
			set { hvcbList = value; }
		}
        private HashSet<HighVoltageCircuitBreaker> hvcbList;

		[XmlElement("LVCB")]
		public HashSet<LowVoltageCircuitBreaker> LvcbList {
			get { return lvcbList; }
			set { lvcbList = value; }
		}
        private HashSet<LowVoltageCircuitBreaker> lvcbList;

		[XmlElement("RECLOSER")]
		public HashSet<Recloser> RecloserList {
			get { return recloserList; }
			set { recloserList = value; }
		}
        private HashSet<Recloser> recloserList;

		[XmlElement("BATTERY")]
		public HashSet<Battery> BatteryList {
			get { return batteryList; }
			set { batteryList = value; }
		}
        private HashSet<Battery> batteryList;

		[XmlElement("SYNGEN")]
		public HashSet<SynchronousGenerator> SyncGenList {
			get { return syncGenList; }
			set { syncGenList = value; }
		}
        private HashSet<SynchronousGenerator> syncGenList;

		[XmlElement("UTILITY")]
		public HashSet<Utility> UtilityList {
			get { return utilityList; }
			set { utilityList = value; }
		}
        private HashSet<Utility> utilityList;

		[XmlElement("CABLE")]
		public HashSet<Cable> CableList {
			get { return cableList; }
			set { cableList = value; }
		}
        private HashSet<Cable> cableList;

		/// <summary>
		/// PinCount has no DefaultValue or ShouldSerialize method, so XmlSerializer always writes
		/// it, and as an attribute it sits on the device element itself rather than among the child
		/// elements around it.
		/// </summary>
		[XmlAttribute("PinCount")]
		public uint PinCount {
			get { return pinCount; }
			set { pinCount = value; }
		}
		private uint pinCount;

		/// <summary>
		/// Relays are written and read as UNIVERSALRELAY elements. Changing this name would leave
		/// elements under the old name unread, while renaming the property alone has no effect on
		/// the XML.
		/// </summary>
		[XmlElement("UNIVERSALRELAY")]
		public HashSet<Relay> RelayList {
			get { return relayList; }
			set { relayList = value; }
		}
        private HashSet<Relay> relayList;

		[XmlElement("CXFORM")]
		public HashSet<CurrentTransformer> CurrentTransformerList {
			get { return currentTransformerList; }
			set { currentTransformerList = value; }
		}
        private HashSet<CurrentTransformer> currentTransformerList;

		[XmlElement("PXFORM")]
		public HashSet<PotentialTransformer> PotentialTransformerList {
			get { return potentialTransformerList; }
			set { potentialTransformerList = value; }
		}
        private HashSet<PotentialTransformer> potentialTransformerList;

        /// <summary>
        /// Items here are full CXDevice instances, so each nested motor serializes its own
        /// collections and attributes under its CXMOTOR element. InitAll on the parent discards the
        /// held motors rather than initializing their collections.
        /// </summary>
        [XmlElement("CXMOTOR")]
        public HashSet<CXMotor> CXMotorList
        {
            get { return cxMotorList; }
            set { cxMotorList = value; }
        }
        private HashSet<CXMotor> cxMotorList;

		[XmlElement("SINGLESWITCH")]
		public HashSet<SingleSwitch> SingleSwitchList {
			get { return singleSwitchList; }
			set { singleSwitchList = value; }
		}
        private HashSet<SingleSwitch> singleSwitchList;

		[XmlElement("CONTACTOR")]
		public HashSet<Contactor> ContactorList {
			get { return contactorList; }
			set { contactorList = value; }
		}
        private HashSet<Contactor> contactorList;



		/// <summary>
		/// Like BusDuct, this element name is matched case-sensitively exactly as written.
		/// </summary>
		[XmlElement("GroundSwitch")]
		public HashSet<GroundSwitch> GroundSwitchList {
			get { return groundSwitchList; }
			set { groundSwitchList = value; }
		}
        private HashSet<GroundSwitch> groundSwitchList;

		[XmlElement("HARMFILTER")]
		public HashSet<HFilter> HarmonicFilterList {
			get { return harmonicFilterList; }
			set { harmonicFilterList = value; }
		}
        private HashSet<HFilter> harmonicFilterList;

		[XmlElement("VFDRIVE")]
		public HashSet<VFD> VFDList {
			get { return vfdList; }
			set { vfdList = value; }
		}
        private HashSet<VFD> vfdList;

		[XmlElement("DOUBLESWITCH")]
		public HashSet<DoubleSwitch> DoubleSwitchList {
			get { return doubleSwitchList; }
			set { doubleSwitchList = value; }
		}
        private HashSet<DoubleSwitch> doubleSwitchList;

		[XmlElement("CAPACITOR")]
		public HashSet<Capacitor> CapacitorList {
			get { return capacitorList; }
			set { capacitorList = value; } 
		}
        private HashSet<Capacitor> capacitorList;

		[XmlElement("MOV")]
		public HashSet<MotorOperatedValve> MovList {
			get { return movList; }
			set { movList = value; }
		}
        private HashSet<MotorOperatedValve> movList;

		[XmlElement("DCSTLOAD")]
		public HashSet<DCStaticLoad> DCStaticLoadList {
			get { return dcStaticLoadList; }
			set { dcStaticLoadList = value; }
		}
        private HashSet<DCStaticLoad> dcStaticLoadList;

        #endregion

        #region XML Attributes
		
		/// <summary>
		/// DefaultValue(null) lets XmlSerializer omit the attribute while the value is null. All
		/// these attributes are kept as raw strings, so nothing here parses or checks their
		/// contents.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("AnnotationImage")]
		public string AnnotationImage {
			get { return annotationImage; }
			set { annotationImage = value; }
		}
		private string annotationImage; 

		[DefaultValue(null)]
		[XmlAttribute("CheckedBy")]
		public string CheckedBy {
			get { return checkedBy; }
			set { checkedBy = value; } 
		}
		private string checkedBy; 

		[XmlAttribute("CheckedTime")]
		[DefaultValue(null)]
		public string CheckedTime {
			get { return checkedTime; }
			set { checkedTime = value; } 
		}
		private string checkedTime; 

		[DefaultValue(null)]
		[XmlAttribute("DataRevs")]
		public string DataRevs {
			get { return dataRevs; }
			set { dataRevs = value; }
		}
		private string dataRevs; 

		/// <summary>
		/// DisableZoom and Locked are strings, not booleans, so any text read from XML is kept
		/// verbatim and written back unchanged.
		/// </summary>
		[XmlAttribute("DisableZoom")]
		[DefaultValue(null)]
		public string DisableZoom {
			get { return disableZoom; }
			set { disableZoom = value; }
		}
		private string disableZoom; 

		[DefaultValue(null)]
		[XmlAttribute("Issue")]
		public string Issue {
			get { return issue; }
			set { issue = value; }
		}
		private string issue; 

		[XmlAttribute("Locked")]
		[DefaultValue(null)]
		public string Locked {
			get { return locked; }
			set { locked = value; }
		}
		private string locked; 

		[XmlAttribute("Revision")]
		[DefaultValue(null)]
		public string Revision {
			get { return revision; }
			set { revision = value; }
		}
		private string revision; 
		#endregion
	}
}
