/*
 * Holds a layout as one HashSet per device kind, each mapped for XmlSerializer to repeated child
 * elements with a fixed element name, plus a handful of layout-wide attributes. The constructor
 * gives every device set an empty instance, so a kind that is missing from a document still leaves
 * an empty set rather than null. Apart from the attributes, which are kept as raw text or doubles,
 * only two lookups read the sets. GetBusVoltage scans the buses by id and parses the nominal kV.
 * GetAllCables merges the top-level cables with the cables nested at any depth inside CX networks,
 * walking that tree through the recursive GetAllCablesFromCXNetList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Globalization;

namespace TalviRix
{
    /// <summary>
    /// Also the base of the library containers in LibLayOut.cs, which inherit all of these sets and
    /// element mappings but each enumerate only one of them.
    /// </summary>
    public class LayOut
    {
        /// <summary>
        /// Each field backs exactly one XML-mapped property below. The public setters can replace
        /// any set with another instance or with null, so code that iterates a set relies on it not
        /// having been set to null.
        /// </summary>
        private HashSet<VFD> vfdList;
        private HashSet<TransmissionLine> transLineList;
        private HashSet<GroundSwitch> groundSwitchList;
        private HashSet<InductionMotor> indMotorList;
        private HashSet<SynchronousMotor> syncMotorList;
        private HashSet<LumpedLoad> lumpedLoadList;
        private HashSet<StaticLoad> staticLoadList;
        private HashSet<Bus> busList;
        private HashSet<TrackNode> trackNodeList;
        private HashSet<UPS> upsList;
        private HashSet<Transformer2W> transformer2WList;
        private HashSet<Transformer3W> transformer3WList;
        private HashSet<Reactor> reactorList;
        private HashSet<Inverter> inverterList;
        private HashSet<Impedance> impedanceList;
        private HashSet<DCConverter> dcConverterList;
        private HashSet<Charger> chargerList;
        private HashSet<BusDuct> busDuctList;
        private HashSet<Fuse> fuseList;
        private HashSet<HighVoltageCircuitBreaker> hvcbList;
        private HashSet<HFilter> harminicFilterList;
        private HashSet<LowVoltageCircuitBreaker> lvcbList;
        private HashSet<Recloser> recloserList;
        private HashSet<Battery> batteryList;
        private HashSet<SynchronousGenerator> syncGenList;
        private HashSet<Utility> utilityList;
        private HashSet<Cable> cableList;
        private HashSet<CXNetwork> cxNetworkList;
        private HashSet<Capacitor> capacitorList;
        private HashSet<WindTurbineGenerator> windTurbineGeneratorList;
        private HashSet<StaticVar> staticVarList;
        private HashSet<HVDCLink> hvdcLinkList;
        private HashSet<Contactor> contactorList;
        private HashSet<SingleSwitch> singleSwitchList;
        private HashSet<OverloadHeater> overloadHeaterList;
        private HashSet<MotorOperatedValve> movList;
        private HashSet<PVArray> pvArrayList;
        private HashSet<VoltageRegulator> voltageRegulatorList;
        private HashSet<ZigZagTransformer> zigZagXfmrList;
        private HashSet<Relay> relayList;
        private HashSet<CurrentTransformer> currentTransformerList;
        private HashSet<PotentialTransformer> potentialTransformerList;
        private HashSet<DCFuse> dcFuseList;
        private HashSet<DCCircuitBreaker> dcCircuitBreakerList;
        private HashSet<DCBus> dcBusList;
        private HashSet<DCImpedance> dcImpedanceList;
        private HashSet<DCMach> dcMachineList;
        private HashSet<Panel> panelList;
        private HashSet<DCStaticLoad> dcStaticLoadList;
        private HashSet<DCLump> dcLumpLoadList;
        private HashSet<Ammeter> ammeterList;
        private HashSet<FrequencyRelay> frequencyRelayList;
        private HashSet<MultiMeter> multiMeterList;
        private HashSet<VoltageRelay> voltageRelayList;
        private HashSet<VoltMeter> voltMeterList;
        private HashSet<MVSolidStateTripRelay> mvsstRelayList;
        private HashSet<MGSet> mgsetList;
        private HashSet<DoubleSwitch> doubleSwitchList;
        private HashSet<DCSingleSwitch> dcSingleSwitchList;
        private HashSet<DCDSwitch> dcDoubleSwitchList;
        private HashSet<CXMotor> cxMotorList;

        /// <summary>
        /// Every device set starts empty, so the lookup methods and the containers' enumerators can
        /// iterate a freshly built or partly read layout without null checks. _cables is not
        /// assigned here and stays null until something sets AllNestedCables.
        /// </summary>
        public LayOut()
        {
            busList = new HashSet<Bus>();
            trackNodeList = new HashSet<TrackNode>();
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
            windTurbineGeneratorList = new HashSet<WindTurbineGenerator>();
            staticVarList = new HashSet<StaticVar>();
            hvdcLinkList = new HashSet<HVDCLink>();
            contactorList = new HashSet<Contactor>();
            singleSwitchList = new HashSet<SingleSwitch>();
            overloadHeaterList = new HashSet<OverloadHeater>();
            indMotorList = new HashSet<InductionMotor>();
            movList = new HashSet<MotorOperatedValve>();
            pvArrayList = new HashSet<PVArray>();
            voltageRegulatorList = new HashSet<VoltageRegulator>();
            vfdList = new HashSet<VFD>();
            groundSwitchList = new HashSet<GroundSwitch>();
            zigZagXfmrList = new HashSet<ZigZagTransformer>();
            transLineList = new HashSet<TransmissionLine>();
            capacitorList = new HashSet<Capacitor>();
            syncMotorList = new HashSet<SynchronousMotor>();
            lumpedLoadList = new HashSet<LumpedLoad>();
            staticLoadList = new HashSet<StaticLoad>();
            relayList = new HashSet<Relay>();
            currentTransformerList = new HashSet<CurrentTransformer>();
            potentialTransformerList = new HashSet<PotentialTransformer>();
            dcFuseList = new HashSet<DCFuse>();
            dcCircuitBreakerList = new HashSet<DCCircuitBreaker>();
            dcBusList = new HashSet<DCBus>();
            dcImpedanceList = new HashSet<DCImpedance>();
            dcMachineList = new HashSet<DCMach>();
            panelList = new HashSet<Panel>();
            dcStaticLoadList = new HashSet<DCStaticLoad>();
            dcLumpLoadList = new HashSet<DCLump>();
            ammeterList = new HashSet<Ammeter>();
            frequencyRelayList = new HashSet<FrequencyRelay>();
            multiMeterList = new HashSet<MultiMeter>();
            voltageRelayList = new HashSet<VoltageRelay>();
            voltMeterList = new HashSet<VoltMeter>();
            mvsstRelayList = new HashSet<MVSolidStateTripRelay>();
            harminicFilterList = new HashSet<HFilter>();
            mgsetList = new HashSet<MGSet>();
            doubleSwitchList = new HashSet<DoubleSwitch>();
            dcSingleSwitchList = new HashSet<DCSingleSwitch>();
            dcDoubleSwitchList = new HashSet<DCDSwitch>();
            cxMotorList = new HashSet<CXMotor>();
            cxNetworkList = new HashSet<CXNetwork>();
        }

        /// <summary>
        /// XmlElement on a collection writes each bus as its own BUS element directly under the
        /// layout, with no wrapping element. GetBusVoltage searches this set.
        /// </summary>
        [XmlElement("BUS")]
        public HashSet<Bus> BusList
        {
            get { return busList; }
            set { busList = value; }
        }

        [XmlElement("TRACKNODE")]
        public HashSet<TrackNode> TrackNodeList
        {
            get { return trackNodeList; }
            set { trackNodeList = value; }
        }

        [XmlElement("UPS")]
        public HashSet<UPS> UpsList
        {
            get { return upsList; }
            set { upsList = value; }
        }

        [XmlElement("XFORM2W")]
        public HashSet<Transformer2W> Transformer2WList
        {
            get { return transformer2WList; }
            set { transformer2WList = value; }
        }

        [XmlElement("XFORM3W")]
        public HashSet<Transformer3W> Transformer3WList
        {
            get { return transformer3WList; }
            set { transformer3WList = value; }
        }

        [XmlElement("REACTOR")]
        public HashSet<Reactor> ReactorList
        {
            get { return reactorList; }
            set { reactorList = value; }
        }

        [XmlElement("INVERTER")]
        public HashSet<Inverter> InverterList
        {
            get { return inverterList; }
            set { inverterList = value; }
        }

        [XmlElement("IMPEDANCE")]
        public HashSet<Impedance> ImpedanceList
        {
            get { return impedanceList; }
            set { impedanceList = value; }
        }

        [XmlElement("DCCONVERTER")]
        public HashSet<DCConverter> DcConverterList
        {
            get { return dcConverterList; }
            set { dcConverterList = value; }
        }

        [XmlElement("CHARGER")]
        public HashSet<Charger> ChargerList
        {
            get { return chargerList; }
            set { chargerList = value; }
        }

        /// <summary>
        /// XML names are case-sensitive, so only an element spelled exactly BusDuct is read into
        /// this set; other spellings are skipped as unknown elements.
        /// </summary>
        [XmlElement("BusDuct")]
        public HashSet<BusDuct> BusDuctList
        {
            get { return busDuctList; }
            set { busDuctList = value; }
        }

        /// <summary>
        /// FuseContainer enumerates this set, so FUSE elements inside a Fuses library element are
        /// what its foreach yields.
        /// </summary>
        [XmlElement("FUSE")]
        public HashSet<Fuse> FuseList
        {
            get { return fuseList; }
            set { fuseList = value; }
        }

        [XmlElement("HVCB")]
        public HashSet<HighVoltageCircuitBreaker> HvcbList
        {
            get { return hvcbList; }
            set { hvcbList = value; }
        }

        /// <summary>
        /// LvcbContainer enumerates this set for LVCB elements inside an LVCBS library element.
        /// </summary>
        [XmlElement("LVCB")]
        public HashSet<LowVoltageCircuitBreaker> LvcbList
        {
            get { return lvcbList; }
            set { lvcbList = value; }
        }

        [XmlElement("RECLOSER")]
        public HashSet<Recloser> RecloserList
        {
            get { return recloserList; }
            set { recloserList = value; }
        }

        [XmlElement("BATTERY")]
        public HashSet<Battery> BatteryList
        {
            get { return batteryList; }
            set { batteryList = value; }
        }

        [XmlElement("SYNGEN")]
        public HashSet<SynchronousGenerator> SyncGenList
        {
            get { return syncGenList; }
            set { syncGenList = value; }
        }

        [XmlElement("UTIL")]
        public HashSet<Utility> UtilityList
        {
            get { return utilityList; }
            set { utilityList = value; }
        }

        /// <summary>
        /// Holds only the CABLE elements that sit directly under the layout. GetAllCables copies
        /// this set first, and cables inside CX networks live in each network's own CableList.
        /// </summary>
        [XmlElement("CABLE")]
        public HashSet<Cable> CableList
        {
            get { return cableList; }
            set { cableList = value; }
        }

        /// <summary>
        /// Top-level networks only; each can hold its own cables and child networks, which
        /// GetAllCables walks to any depth.
        /// </summary>
        [XmlElement("CXNETWORK")]
        public HashSet<CXNetwork> CXNetworkList
        {
            get { return cxNetworkList; }
            set { cxNetworkList = value; }
        }

        [XmlElement("CAPACITOR")]
        public HashSet<Capacitor> CapacitorList
        {
            get { return capacitorList; }
            set { capacitorList = value; }
        }

        /// <summary>
        /// The backing field is spelled harminicFilterList, while the element name is HARMFILTER.
        /// </summary>
        [XmlElement("HARMFILTER")]
        public HashSet<HFilter> HarmonicFilterList
        {
            get { return harminicFilterList; }
            set { harminicFilterList = value; }
        }

        [XmlElement("VFDRIVE")]
        public HashSet<VFD> VFDList
        {
            get { return vfdList; }
            set { vfdList = value; }
        }

        [XmlElement("XLINE")]
        public HashSet<TransmissionLine> TransLineList
        {
            get { return transLineList; }
            set { transLineList = value; }
        }

        /// <summary>
        /// Mixed-case element name; it must match exactly as GroundSwitch.
        /// </summary>
        [XmlElement("GroundSwitch")]
        public HashSet<GroundSwitch> GroundSwitchList
        {
            get { return groundSwitchList; }
            set { groundSwitchList = value; }
        }

        [XmlElement("ZIGZAGXFMR")]
        public HashSet<ZigZagTransformer> ZigZagXFMRList
        {
            get { return zigZagXfmrList; }
            set { zigZagXfmrList = value; }
        }

        [XmlElement("WTGEN")]
        public HashSet<WindTurbineGenerator> WindTurbineGeneratorList
        {
            get { return windTurbineGeneratorList; }
            set { windTurbineGeneratorList = value; }
        }

        [XmlElement("STATICVAR")]
        public HashSet<StaticVar> StaticVarList
        {
            get { return staticVarList; }
            set { staticVarList = value; }
        }

        /// <summary>
        /// The element name contains an underscore, HVDC_LINK, unlike the neighbouring all-caps
        /// names.
        /// </summary>
        [XmlElement("HVDC_LINK")]
        public HashSet<HVDCLink> HVDC_LinkList
        {
            get { return hvdcLinkList; }
            set { hvdcLinkList = value; }
        }

        [XmlElement("CONTACTOR")]
        public HashSet<Contactor> ContactorList
        {
            get { return contactorList; }
            set { contactorList = value; }
        }

        [XmlElement("SINGLESWITCH")]
        public HashSet<SingleSwitch> SingleSwitchList
        {
            get { return singleSwitchList; }
            set { singleSwitchList = value; }
        }

        [XmlElement("OVERLOADHEATER")]
        public HashSet<OverloadHeater> OverloadHeaterList
        {
            get { return overloadHeaterList; }
            set { overloadHeaterList = value; }
        }

        [XmlElement("MOV")]
        public HashSet<MotorOperatedValve> MovList
        {
            get { return movList; }
            set { movList = value; }
        }

        /// <summary>
        /// Mixed-case element name PVArray, matched exactly on read.
        /// </summary>
        [XmlElement("PVArray")]
        public HashSet<PVArray> PVArrayList
        {
            get { return pvArrayList; }
            set { pvArrayList = value; }
        }

        [XmlElement("VoltageRegulator")]
        public HashSet<VoltageRegulator> VoltageRegulatorList
        {
            get { return voltageRegulatorList; }
            set { voltageRegulatorList = value; }
        }

        [XmlElement("INDMOTOR")]
        public HashSet<InductionMotor> IndMotorList
        {
            get { return indMotorList; }
            set { indMotorList = value; }
        }

        [XmlElement("SYNMOTOR")]
        public HashSet<SynchronousMotor> SyncMotorList
        {
            get { return syncMotorList; }
            set { syncMotorList = value; }
        }

        [XmlElement("LUMPEDLOAD")]
        public HashSet<LumpedLoad> LumpedLoadList
        {
            get { return lumpedLoadList; }
            set { lumpedLoadList = value; }
        }

        [XmlElement("STLOAD")]
        public HashSet<StaticLoad> StaticLoadList
        {
            get { return staticLoadList; }
            set { staticLoadList = value; }
        }

        /// <summary>
        /// Read from UNIVERSALRELAY elements. RelayContainer enumerates this set for relays inside
        /// a Relays library element.
        /// </summary>
        [XmlElement("UNIVERSALRELAY")]
        public HashSet<Relay> RelayList
        {
            get { return relayList; }
            set { relayList = value; }
        }

        [XmlElement("CXFORM")]
        public HashSet<CurrentTransformer> CurrentTransformerList
        {
            get { return currentTransformerList; }
            set { currentTransformerList = value; }
        }

        [XmlElement("PXFORM")]
        public HashSet<PotentialTransformer> PotentialTransformerList
        {
            get { return potentialTransformerList; }
            set { potentialTransformerList = value; }
        }


        [XmlElement("DCFUSE")]
        public HashSet<DCFuse> DCFuseList
        {
            get { return dcFuseList; }
            set { dcFuseList = value; }
        }

        [XmlElement("DCBUS")]
        public HashSet<DCBus> DCBusList
        {
            get { return dcBusList; }
            set { dcBusList = value; }
        }

        [XmlElement("DCCB")]
        public HashSet<DCCircuitBreaker> DCCircuitBreakerList
        {
            get { return dcCircuitBreakerList; }
            set { dcCircuitBreakerList = value; }
        }

        [XmlElement("DCIMPEDANCE")]
        public HashSet<DCImpedance> DCImpedanceList
        {
            get { return dcImpedanceList; }
            set { dcImpedanceList = value; }
        }

        [XmlElement("DCMACHINE")]
        public HashSet<DCMach> DCMachineList
        {
            get { return dcMachineList; }
            set { dcMachineList = value; }
        }

        [XmlElement("PANEL")]
        public HashSet<Panel> PanelList
        {
            get { return panelList; }
            set { panelList = value; }
        }

        [XmlElement("DCSTLOAD")]
        public HashSet<DCStaticLoad> DCStaticLoadList
        {
            get { return dcStaticLoadList; }
            set { dcStaticLoadList = value; }
        }

        [XmlElement("DCLUMPLOAD")]
        public HashSet<DCLump> DCLumpLoadList
        {
            get { return dcLumpLoadList; }
            set { dcLumpLoadList = value; }
        }

        [XmlElement("AMMETER")]
        public HashSet<Ammeter> AmmeterList
        {
            get { return ammeterList; }
            set { ammeterList = value; }
        }

        [XmlElement("FRELAY")]
        public HashSet<FrequencyRelay> FrequencyRelayList
        {
            get { return frequencyRelayList; }
            set { frequencyRelayList = value; }
        }

        [XmlElement("MULTIMETER")]
        public HashSet<MultiMeter> MultiMeterList
        {
            get { return multiMeterList; }
            set { multiMeterList = value; }
        }

        [XmlElement("VRELAY")]
        public HashSet<VoltageRelay> VoltageRelayList
        {
            get { return voltageRelayList; }
            set { voltageRelayList = value; }
        }

        [XmlElement("VOLTMETER")]
        public HashSet<VoltMeter> VoltMeterList
        {
            get { return voltMeterList; }
            set { voltMeterList = value; }
        }

        [XmlElement("MVSSTRELAY")]
        public HashSet<MVSolidStateTripRelay> MVSSTRelayList
        {
            get { return mvsstRelayList; }
            set { mvsstRelayList = value; }
        }

        [XmlElement("MGSET")]
        public HashSet<MGSet> MGSetList
        {
            get { return mgsetList; }
            set { mgsetList = value; }
        }

        [XmlElement("DOUBLESWITCH")]
        public HashSet<DoubleSwitch> DoubleSwitchList
        {
            get { return doubleSwitchList; }
            set { doubleSwitchList = value; }
        }

        [XmlElement("DCSINGLESWITCH")]
        public HashSet<DCSingleSwitch> DCSingleSwitchList
        {
            get { return dcSingleSwitchList; }
            set { dcSingleSwitchList = value; }
        }

        [XmlElement("DCDSWITCH")]
        public HashSet<DCDSwitch> DCDoubleSwitchList
        {
            get { return dcDoubleSwitchList; }
            set { dcDoubleSwitchList = value; }
        }

        /// <summary>
        /// CXMOTOR elements; this is the last device set mapped here.
        /// </summary>
        [XmlElement("CXMOTOR")]
        public HashSet<CXMotor> CXMotorList
        {
            get { return cxMotorList; }
            set { cxMotorList = value; }
        }

        /// <summary>
        /// Returns the nominal kV of the bus whose OtiGUID equals the given id, or 0 when no bus
        /// matches or its NominalkV text doesn't parse. It scans the whole set linearly on each
        /// call.
        /// </summary>
        public double GetBusVoltage(string Guid)
        {
            // The first match returns at once. HashSet enumeration order is not defined, so if two
            // buses share an id, which one answers is not fixed.
            foreach (Bus bus in busList)
            {
                if(bus.OtiGUID.Equals(Guid))
                {
                    // This default stays 0 when TryParse fails, because TryParse writes 0 to its
                    // out value on failure. For example, "1,200.5" gives 1200.5 through
                    // AllowThousands, while "" or "n/a" gives 0.
                    double nomiV = 0;
                    // TryParse uses the invariant culture, so "13.8" parses as 13.8 on every
                    // machine whatever its decimal separator.
                    double.TryParse(bus.NominalkV, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out nomiV);
                    return nomiV;
                }
            }

            // No bus matched. 0 serves as the not-found value, so a caller can't tell a missing
            // bus from one whose rating is zero or unparsable.
            return 0;
        }

        /// <summary>
        /// XmlArray wraps these items in a single CableList element with one CABLE element per
        /// item, as in &lt;CableList&gt;&lt;CABLE/&gt;&lt;CABLE/&gt;&lt;/CableList&gt;. They are
        /// separate from the bare CABLE children that fill CableList. GetAllCables does not read
        /// this array.
        /// </summary>
        [XmlArrayItem(typeof(Cable), ElementName = "CABLE")]
        [XmlArray("CableList")]
        public Cable[] AllNestedCables
        {
            get { return _cables; }
            set { _cables = value; }
        }
        /// <summary>
        /// Null until assigned, because the constructor leaves it unset.
        /// </summary>
        private Cable[] _cables;

        /// <summary>
        /// Copies the top-level set into a new one, so adding to or removing from the result leaves
        /// cableList unchanged. It then adds each top-level network's own cables and, through
        /// GetAllCablesFromCXNetList, those of every descendant network. Example: top cables {c1},
        /// network N holding {c2}, and N's child M holding {c3, c1} give {c1, c2, c3}, because Add
        /// ignores a cable already present under Cable's equality.
        /// </summary>
        public HashSet<Cable> GetAllCables()
        {
            HashSet<Cable> totalCableList = new HashSet<Cable>( cableList);
            foreach (CXNetwork cxNet in cxNetworkList)
            {
                // Descendants are gathered before N's own cables are added. The order doesn't
                // change the result, since both go into the same set.
                HashSet<Cable> childCablesList = GetAllCablesFromCXNetList(cxNet.CXNetworkList);

                foreach (Cable cab in cxNet.CableList)
                {
                    totalCableList.Add(cab);
                }

                foreach(Cable cab in childCablesList)
                {
                    totalCableList.Add(cab);
                }
            }
            return totalCableList;
        }


        /// <summary>
        /// Works depth-first: each network contributes its own cables plus the union of its
        /// children's results, so the returned set covers the whole subtree below the given list.
        /// It needs an acyclic tree, because a network reachable from itself recurses without end.
        /// It also needs the list and every CableList and CXNetworkList along the way to be
        /// non-null. An empty input list returns an empty set.
        /// </summary>
        public HashSet<Cable> GetAllCablesFromCXNetList(HashSet<CXNetwork> cxNetList)
        {
            HashSet<Cable> totalCableList = new HashSet<Cable>();
            foreach (CXNetwork cxNetropk in cxNetList)
            {
                // Copying into a new set keeps the UnionWith below from adding descendant cables
                // into the network's own CableList.
                HashSet<Cable> childCablesList = new HashSet<Cable>( cxNetropk.CableList);
                
                // Leaf networks skip the recursive call. Recursing on an empty list would only
                // return an empty set, so this check just saves the call.
                if (cxNetropk.CXNetworkList.Count > 0)
                {
                    childCablesList.UnionWith(GetAllCablesFromCXNetList(cxNetropk.CXNetworkList));
                }

                // Merging into the running total drops cables that appear under more than one
                // sibling network.
                foreach (Cable cab in childCablesList)
                {
                    totalCableList.Add(cab);
                }
            }
            return totalCableList;
        }

        private string busToNode;

        /// <summary>
        /// A null string is written as no BusToNode attribute, and an absent attribute leaves the
        /// field null on read. The value is kept as raw text and is not parsed here.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("BusToNode")]
        public string BusToNode
        {
          get { return busToNode; }
          set { busToNode = value; }
        }

        private string connectionsCXNet;

        [DefaultValue(null)]
        [XmlAttribute("ConnectionsCXNet")]
        public string ConnectionsCXNet
        {
          get { return connectionsCXNet; }
          set { connectionsCXNet = value; }
        }

        private string layoutMode;

        [DefaultValue(null)]
        [XmlAttribute("LayoutMode")]
        public string LayoutMode
        {
          get { return layoutMode; }
          set { layoutMode = value; }
        }

        /// <summary>
        /// Kept as text; nothing in this class splits or parses it.
        /// </summary>
        private string levels;

        [DefaultValue(null)]
        [XmlAttribute("Levels")]
        public string Levels
        {
          get { return levels; }
          set { levels = value; }
        }

        private double locX;

        /// <summary>
        /// A double, so a document without a LocX attribute leaves it at 0 after reading.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LocX")]
        public double LocX
        {
          get { return locX; }
          set { locX = value; }
        }

        private double locX_D2D;

        /// <summary>
        /// Stored beside LocX as a separate value; nothing here converts between the two
        /// coordinates.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LocX_D2D")]
        public double LocX_D2D
        {
          get { return locX_D2D; }
          set { locX_D2D = value; }
        }

        private double locY;

        [DefaultValue(null)]
        [XmlAttribute("LocY")]
        public double LocY
        {
          get { return locY; }
          set { locY = value; }
        }

        private double locY_D2D;

        [DefaultValue(null)]
        [XmlAttribute("LocY_D2D")]
        public double LocY_D2D
        {
          get { return locY_D2D; }
          set { locY_D2D = value; }
        }

        private string thresholdCXMotor;

        /// <summary>
        /// These thresholds are stored as text, and nothing in this class converts them to numbers.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ThresholdCXMotor")]
        public string ThresholdCXMotor
        {
          get { return thresholdCXMotor; }
          set { thresholdCXMotor = value; }
        }

        private string thresholdCXMotorDC;

        [DefaultValue(null)]
        [XmlAttribute("ThresholdCXMotorDC")]
        public string ThresholdCXMotorDC
        {
          get { return thresholdCXMotorDC; }
          set { thresholdCXMotorDC = value; }
        }

        private string thresholdCXNet;

        [DefaultValue(null)]
        [XmlAttribute("ThresholdCXNet")]
        public string ThresholdCXNet
        {
          get { return thresholdCXNet; }
          set { thresholdCXNet = value; }
        }
    }
}
