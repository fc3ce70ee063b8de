/*
 * Turns one imported row, given as parallel lists of field names and values, into a typed device
 * inside a PDE model. GetPDERow renames the element where needed, snapshots multi-unit values, and
 * rewrites values through unit attributes found by reflection. It then uses the NORRITIXElements
 * value to pick an Update method. Each Update method fills a new device through PDE.MapData,
 * appends it to the matching LayOut list, gives it the next number from spelCount and records it
 * in conElem by GUID_SPEL. GetPDERow then records the device in GuidToIDMap and AllElements, which
 * GetDeviceByGuid searches, while the remaining helpers pass the same PDE on to directory, XML and
 * send steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TalviRix;
using System.Reflection;
using CalneTor;

namespace FenteRio
{
    /// <summary>
    /// One instance carries state across calls. Within this class spelCount is only incremented and
    /// the three collections only gain entries, so numbering and lookups span every row handled by
    /// that instance. A new instance starts numbering again from the constructor value.
    /// </summary>
    internal class UpdateElements
    {
        /// <summary>
        /// The model that every Update method writes into, through MapData and the lists under
        /// LayOut. Both constructors set it, and PDEObj hands out this same instance.
        /// </summary>
        public TalviRix.PDE m_SpelPDE;
        public double YMax;
        public double XMax;
        /// <summary>
        /// Filled by AddType, mapping GUID_SPEL to ID. When two devices share a GUID_SPEL, the ID
        /// of the first one is kept and later ones are ignored.
        /// </summary>
        public Dictionary<string, string> GuidToIDMap;
        /// <summary>
        /// Holds the devices GetPDERow has built and registered, in call order. Devices created by
        /// calling an Update method directly are not added here, so GetDeviceByGuid cannot find
        /// them.
        /// </summary>
        public List<TalviRix.Device> AllElements;
        /// <summary>
        /// The next IID to hand out. Both constructors start it at 1065, and each Update method
        /// copies it into the device's IID and then increments it. Convert.ToUInt32 throws
        /// OverflowException once the value passes uint.MaxValue.
        /// </summary>
        public long spelCount;
        /// <summary>
        /// Connection entries keyed by GUID_SPEL and filled by AddElementToConnections. A later
        /// device with an existing GUID_SPEL is not stored, though it still uses up an IID.
        /// </summary>
        public Dictionary<string, ConnectElement> conElem;
        
        public void SetHandle(int Handle)
        {
            // Nothing else in this class reads the handle; it is stored only on the PDE.
            m_SpelPDE.WinHandle = Handle;
        }

        public bool CreateDataEx_SPELDirectory(string ProjectPath)
        {
            // Path.ChangeExtension with null drops the extension and its dot, so "work/plant.prj"
            // gives the directory "work/plant", next to the project file.
            ProjectPath = System.IO.Path.ChangeExtension(ProjectPath, null);
            // Returns true only when this call created the directory and false when it already
            // existed. CreateDirectory also creates any missing parent folders.
            if (!System.IO.Directory.Exists(ProjectPath))
            {
                System.IO.Directory.CreateDirectory(ProjectPath);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Passes the held PDE, with every device added so far, to CalneTor.Utils.CreateEtapXml
        /// together with the target path.
        /// </summary>
        public void CreateXML(string path) { CalneTor.Utils.CreateEtapXml(path, m_SpelPDE); }

        public void CreateSendData(string path) { m_SpelPDE.SendDataToNorritix(true, path); }

        //property for the PDE object
        public UpdateElements(TalviRix.PDE pde)
        {
            // Keeps the caller's PDE as given. Unlike the parameterless constructor it does not
            // set Flat or Layout, so those keep whatever values the caller's object already had.
            m_SpelPDE = pde;
            XMax = 0.0;
            YMax = 0.0;
            spelCount = 1065;
            conElem = new Dictionary<string, ConnectElement>();
            GuidToIDMap = new Dictionary<string, string>();
            AllElements = new List<Device>();
        }

        public PDE PDEObj()
        {
            // Returns the held instance, so changes made through the returned object and changes
            // made by this class land on the same model.
            return m_SpelPDE;
        }

        //property for init
        public UpdateElements()
        {
            // Creates its own PDE and sets Flat and Layout to 1 before any device is mapped into
            // it.
            m_SpelPDE = new PDE();
            spelCount = 1065;
            m_SpelPDE.Flat = 1;
            m_SpelPDE.Layout = 1;
            XMax = 0.0;
            YMax = 0.0;
            conElem = new Dictionary<string, ConnectElement>();
            GuidToIDMap = new Dictionary<string, string>();
            AllElements = new List<Device>();
        }

        private void AddType(Device dev, NORRITIXElements type)
        {
            // A null device is ignored, so the caller needs no null check before calling.
            if (dev == null) return;

            // A repeated GUID_SPEL keeps the first ID. Dictionary.ContainsKey throws
            // ArgumentNullException if GUID_SPEL is null.
            if (!GuidToIDMap.ContainsKey(dev.GUID_SPEL))
            {
                GuidToIDMap.Add(dev.GUID_SPEL, dev.ID);
            }
        }

        //Update devices of given type
        public Device GetPDERow(string Table3P, string etapElementName, System.Collections.ArrayList ETAPFields, System.Collections.ArrayList FieldVals, out bool MapSuccess, Dictionary<string, List<string>> multiUnitMapping = null)
        {
            // Table starts as a plain Device so the code after the switch has an object to work on
            // even when elementT does not parse as a NORRITIXElements name.
            Device Table = new Device();
            string elementName = string.Empty;
            MapSuccess = false;

            // Only the lower-case form "dcpvarray" is renamed, to "PVArray". The original name is
            // still passed on for PVArray so the DC case can be told apart.
            string elementT = etapElementNameMask(etapElementName);
            Dictionary<string, List<string>> actualValuesMUnit = new Dictionary<string, List<string>>();

            // The caller's dictionary is changed in place. Each surviving key gets its current
            // field value written into slot 0 of its list, and keys whose field is absent or null
            // are removed. Example: {"KV": ["", "kV"]} with ETAPFields[3] = "KV" and FieldVals[3]
            // = 13.8 becomes {"KV": ["13.8", "kV"]}. Each list needs at least one element, or the
            // write to index 0 throws.
            if (multiUnitMapping != null)
            {
                int index = 0;
                // Keys are collected first and removed after the loop, because removing from a
                // Dictionary while enumerating its Keys throws InvalidOperationException.
                HashSet<string> forRemove = new HashSet<string>();
                //Removed non-existing fields and keeps only actual values for fields.
                foreach (string item in multiUnitMapping.Keys)
                {
                    // IndexOf uses Equals on the ArrayList items, so a key matches only a field
                    // name of the same case.
                    index = ETAPFields.IndexOf(item);
                    if (index != -1 && FieldVals[index] != null)
                    {
                        // The value is read before CorrectValueToEtapUnits runs, so the snapshot
                        // holds the raw imported value, not the converted one.
                        multiUnitMapping[item][0] = FieldVals[index].ToString();
                    }
                    else
                    {
                        forRemove.Add(item);
                    }
                }
                foreach (string item in forRemove)
                {
                    multiUnitMapping.Remove(item);
                }
                // Each list is copied into a new list, so ParseAndSetMultiValueUnits later works
                // on lists owned by this method and not on the caller's.
                foreach (var item in multiUnitMapping)
                {
                    actualValuesMUnit.Add(item.Key, new List<string>());
                    foreach (var val in item.Value)
                    {
                        actualValuesMUnit[item.Key].Add(val);
                    }
                }
            }

            //Change to the correct units for multiple unit support
            CorrectValueToEtapUnits(elementT, ETAPFields, ref FieldVals);

            // The unit conversion call above runs before dispatch, so MapData inside the Update
            // methods sees converted values. Enum.TryParse is case-sensitive here and also accepts
            // numeric strings; a number that is not a defined member falls to the default branch.
            // If parsing fails, no Update method runs and Table stays the plain Device.
            NORRITIXElements elementType = NORRITIXElements.Bus;
            if (Enum.TryParse(elementT, out elementType))
            {
                switch (elementType)
                {
                    // Table3P is parsed into ElementType only to spot junction boxes. If it does
                    // not parse, columnsElements holds that enum's default value.
                    case NORRITIXElements.Bus:
                        {
                            ElementType columnsElements;
                            Enum.TryParse(Table3P, out columnsElements);
                            // The result is cast back to Device because UpdateBus already returns
                            // Device; the Bus instance itself is what gets registered.
                            Table = (Device)UpdateBus(ETAPFields, FieldVals, Table3P, columnsElements);
                            break;
                        }
                    case NORRITIXElements.HFilter: { Table = UpdateHFilter(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Cable: { Table = UpdateCable(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.SynchronousGenerator: { Table = UpdateSynchronousGenerator(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Charger: { Table = UpdateCharger(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Contactor: { Table = UpdateContactor(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.PotentialTransformer: { Table = UpdatePotentialTransformer(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.CurrentTransformer: { Table = UpdateCurrentTransformer(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Fuse: { Table = UpdateFuse(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.HighVoltageCircuitBreaker: { Table = UpdateHighVoltageCircuitBreaker(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Impedance: { Table = UpdateImpedance(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.InductionMotor: { Table = UpdateInductionMotor(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.LowVoltageCircuitBreaker: { Table = UpdateLowVoltageCircuitBreaker(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.LumpedLoad: { Table = UpdateLumpedLoad(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.MotorOperatedValve: { Table = UpdateMotorOperatedValve(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.OverloadHeater: { Table = UpdateOverloadHeater(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Relay: { Table = UpdateOverloadRelay(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Reactor: { Table = UpdateReactor(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Recloser: { Table = UpdateRecloser(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.SingleSwitch: { Table = UpdateSingleSwitch(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.SynchronousMotor: { Table = UpdateSynchronousMotor(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Transformer2W: { Table = UpdateTransformer2W(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Transformer3W: { Table = UpdateTransformer3W(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.UPS: { Table = UpdateUPS(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Utility: { Table = UpdateUtility(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.VFD: { Table = UpdateVFD(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Capacitor:{ Table = UpdateCapacitor(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.StaticLoad: { Table = UpdateStaticLoad(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Inverter: { Table = UpdateInverter(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Panel: { Table = UpdatePanel(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.BusDuct: { Table = UpdateBusDuct(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.HVDCLink: { Table = UpdateHVDCLink(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.MGSet: { Table = UpdateMGSet(ETAPFields, FieldVals, Table3P); break; }
                    // PVArray alone gets the unmasked name, because elementT already reads
                    // "PVArray" for a DC array, and UpdatePVArray still needs the original to set
                    // InverterIncluded.
                    case NORRITIXElements.PVArray: { Table = UpdatePVArray(ETAPFields, FieldVals, Table3P, etapElementName); break; }
                    case NORRITIXElements.StaticVar: { Table = UpdateStaticVar(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.TransmissionLine: { Table = UpdateTransmissionLine(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.VoltageRegulator: { Table = UpdateVoltageRegulator(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCFuse: { Table = UpdateDCFuse(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCCircuitBreaker: { Table = UpdateDCCircuitBreaker(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCBus: { Table = UpdateDCBus(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCImpedance: { Table = UpdateDCImpedance(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCStaticLoad: { Table = UpdateDCStaticLoad(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCMach: { Table = UpdateDCMach(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCLump: { Table = UpdateDCLump(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCConverter: { Table = UpdateDCConverter(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.Battery: { Table = UpdateBattery(ETAPFields, FieldVals, Table3P); break; }
                    case NORRITIXElements.DCSingleSwitch: { Table = UpdateDCSingleSwitch(ETAPFields, FieldVals, Table3P); break; }
                    // A defined member with no case here returns null before anything is recorded
                    // in GuidToIDMap or AllElements.
                    default: { return null; }
                }
            }

            // Devices whose mapping left OtiGUID empty fall back to their GUID_SPEL, so from here
            // on both identifiers are filled.
            if (String.IsNullOrEmpty(Table.OtiGUID))
            {
                Table.OtiGUID = Table.GUID_SPEL;
            }

            // actualValuesMUnit is created at the top of the method, so this call runs on every
            // path that reaches it, with an empty dictionary when no multiUnitMapping was passed.
            if (actualValuesMUnit != null) Logic.ParseAndSetMultiValueUnits(actualValuesMUnit, Table);

            // Registration happens only here, after the device is fully set up. The Update methods
            // have already put it into LayOut and conElem.
            AddType(Table, elementType);
            AllElements.Add(Table);
            return Table;
        }

        private string etapElementNameMask(string etapElementName)
        {
            // Lower-casing makes the match case-insensitive, so "DCPVArray" and "dcpvarray" both
            // give "PVArray". Other names such as "Cable" come back unchanged, and a null name
            // throws NullReferenceException.
            string elementNameLower = etapElementName.ToLower();
            switch (elementNameLower)
            {
                case "dcpvarray":
                    return "PVArray";
                default:
                    return etapElementName;
            }
        }

        /// <summary>
        /// Finds the device class named after the element in the same namespace and assembly as
        /// Bus. It then converts each field whose property has an NorritixUnits attribute. The element
        /// name must match a class name exactly, or GetType gives null.
        /// </summary>
        private void CorrectValueToEtapUnits(string etapElementName, ArrayList etapProp, ref ArrayList etapPropVals)
        {
            // For element "Cable", a qualified name "N.Bus, A, Version=..." becomes "N.Cable, A,
            // Version=...", pointing at the class of the same name beside Bus. Type.GetType with
            // one argument returns null rather than throwing when no such type exists.
            string assemblyName = typeof(Bus).AssemblyQualifiedName.ToString();
            string newAssemblyName = assemblyName.Replace("Bus", etapElementName);
            System.Type elementtype = System.Type.GetType(newAssemblyName);
            // With no matching class, all values pass through unchanged.
            if (elementtype == null) return;
            PropertyInfo[] etapProps = elementtype.GetProperties();

            int i = 0;
            // i follows the position in etapProp, so etapProp and etapPropVals must be parallel
            // lists of the same length.
            foreach (string propName in etapProp)
            {
                try
                {
                    // Names match case-insensitively, so a field "locx" finds a property "LocX".
                    // The first such property wins.
                    PropertyInfo propInfo = etapProps.FirstOrDefault(x => x.Name.ToLower().Equals(propName.ToLower()));
                    if (null != propInfo)
                    {
                        var temp = propInfo.GetCustomAttributes(false);
                        // This check counts NorritixUnits and any subclass of it. The Single below
                        // then accepts only attributes whose immediate base type is NorritixUnits.
                        if (propInfo.GetCustomAttributes(typeof(NorritixUnits), false).Length > 0)
                        {
                            // Single needs exactly one attribute whose direct base type is
                            // NorritixUnits. None, or more than one, throws and is caught below.
                            NorritixUnits etapUnits = (NorritixUnits)propInfo.GetCustomAttributes(false).Single(x => x.GetType().BaseType == typeof(NorritixUnits));
                            if (etapUnits != null)
                            {
                                // A null value becomes an empty string so ToString does not throw.
                                // What ConvertToNorritixUnits returns for empty input is decided
                                // inside that method.
                                if (etapPropVals[i] == null)
                                {
                                    etapPropVals[i] = string.Empty;
                                }
                                var value = etapPropVals[i].ToString();
                                // The converted result replaces the entry in the list. Because
                                // ArrayList is a reference type, the caller's list changes even
                                // apart from the ref modifier.
                                etapPropVals[i] = etapUnits.ConvertToNorritixUnits(value);
                            }
                        }
                    }
                }
                catch
                { }
                // i is advanced outside the try, so a property whose conversion throws is skipped
                // without shifting later fields out of step with their values.
                i++;
            }
        }

        //Element search functions
        public Device GetDeviceByGuid(string guid)
        {
            // Linear search over AllElements with ordinal string equality. It returns the first
            // match, or null when none matches.
            foreach (Device current in AllElements)
            {
                if (current.GUID_SPEL == guid) return current;
            }
            return null;
        }

        /// <summary>
        /// Renames every bus in LayOut.BusList whose ID equals id, not just the first. GUID_SPEL is
        /// set to newID, while OtiGUID receives newGUID. Entries already stored under the old
        /// GUID_SPEL in conElem and GuidToIDMap are left as they were. Convert.ToUInt32 throws
        /// OverflowException for a negative newIID or one above uint.MaxValue.
        /// </summary>
        public void SetBusInfo(string id, string newID, string newGUID, long newIID)
        {
            foreach (Bus current in m_SpelPDE.LayOut.BusList)
            {
                if (current.ID.Equals(id))
                {
                    current.ID = newID;
                    current.OtiGUID = newGUID;
                    current.IID = Convert.ToUInt32(newIID);
                    current.GUID_SPEL = newID;
                }
            }
        }

        private void AddElementToConnections(Device elem, string Type)
        {
            ConnectElement newElement;
            // All four fields are assigned before the struct is stored, which C# requires for a
            // local struct declared without new.
            newElement.elementType = Type;
            newElement.iid = elem.IID;
            newElement.guid = elem.GUID_SPEL;
            newElement.isDC = elem.IsDC;
            // The first device per GUID_SPEL is kept. A null GUID_SPEL makes ContainsKey throw
            // ArgumentNullException.
            if (!conElem.ContainsKey(elem.GUID_SPEL))
            {
                conElem.Add(elem.GUID_SPEL, newElement);
            }
        }

        #region Element Update Functions
        /// <summary>
        /// The second point (LocX2, LocY2) turns the bus into a segment. Len gets a length when the
        /// two points share an X or a Y, and the location then moves to the midpoint.
        /// </summary>
        public Device UpdateBus(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, ElementType elementType)
        {
            Bus station = new Bus();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Bus", false) as Bus;
            if (station != null)
            {
                // Only a Table3P that parses to JunctionBox sets Node to "1". Other buses keep
                // whatever Node MapData gave them.
                if (elementType == ElementType.JunctionBox)
                {
                    station.Node = "1";
                }
                station.Len = "0";
                string xOne = "0";
                string yOne = "0";
                int xIndex = -1;
                int yIndex = -1;
                // A missing LocX2 or LocY2 leaves its string at "0". A present but null value
                // converts to "", and then x2 and y2 both stay 0, because the check below needs
                // both strings to be non-empty.
                xIndex = ETAPFields.IndexOf("LocX2");
                yIndex = ETAPFields.IndexOf("LocY2");
                if (-1 != xIndex) xOne = Convert.ToString(FieldVals[xIndex]);
                if (-1 != yIndex) yOne = Convert.ToString(FieldVals[yIndex]);
                double x2 = 0, y2 = 0;
                if (xOne.Length > 0 && yOne.Length > 0)
                {
                    x2 = Convert.ToDouble(xOne);
                    y2 = Convert.ToDouble(yOne);
                }
                // Example: LocX 10, LocY 20 and a second point (10, 5) share X, so Len = 20 - 5 =
                // "15" and the location becomes (10, 12.5). This branch has no Math.Abs, so (10,
                // 5) to (10, 20) gives "-15". If X differs but Y matches, e.g. LocX 4 and x2 10,
                // Len is "6". If neither coordinate matches, Len stays "0". Exact double equality
                // is used.
                if (station.LocX == x2)
                {
                    station.Len = (station.LocY - y2).ToString();
                }
                else if (station.LocY == y2)
                {
                    station.Len = Math.Abs(station.LocX - x2).ToString();
                }
                // Any non-"0" Len, including a negative one, moves the location to the midpoint.
                // Two identical points give "0" and leave the location alone.
                if (!station.Len.Trim().Equals("0"))
                {
                    station.LocX = ((station.LocX + x2) / 2);
                    station.LocY = ((station.LocY + y2) / 2);
                }
                // Phase is passed through Util.GetPhase before the bus joins the list, as for the
                // other phase-aware devices below.
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.BusList.Add(station);
            }
            // The number is stamped after the list add. The list holds the same object, so its
            // entry sees the IID too.
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // The tag string is stored as elementType in the connection entry. Each Update method
            // passes its own tag, casing included.
            AddElementToConnections(station, "BUS");
            return station;
        }

        public Device UpdateCable(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            int dcCable = 1;
            // dcCable holds the field index until the check below. It is set to 0 only for a DC
            // cable.
            int indexOfDCCable = ETAPFields.IndexOf("DCCable");
            dcCable = indexOfDCCable;
            // The DC flags are set only when the DCCable field holds the exact string "DC Cable",
            // compared case-sensitively. A value of any other type is ignored.
            if (indexOfDCCable != -1 && FieldVals[dcCable] is string && ((string)FieldVals[dcCable]).Equals("DC Cable"))
            {
                dcCable = 0;
            }
            Cable line = new Cable();
            line = m_SpelPDE.MapData(line, ETAPFields, FieldVals, "Cable", false) as Cable;
            if (line != null)
            {
                line.Phase = Util.GetPhase(line.Phase);
                // Cable access handling runs before the DC flags are set and does not read them.
                UpdateCableAccess(ref line);
                if (dcCable == 0)
                {
                    line.IsDC = true;
                    line.DCCable = "1";
                }
                m_SpelPDE.LayOut.CableList.Add(line);
            }
            line.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(line, "CABLE");
            return line;
        }

        private void UpdateCableAccess(ref Cable elem)
        {
            // Acts only when NeutralCableAccess is set. It copies that value to CableAccess, marks
            // LibDataAccessed "1", and strips a unit from CabSize.
            if (elem.NeutralCableAccess != null)
            {
                string[] cableAccessTokens = elem.NeutralCableAccess.Split('|');
                double cableSize;
                string unit;
                // Example: CabSize "500 kcmil" becomes "500". A bare "500" has no unit,
                // TryGetValueUnit returns false, and CabSize stays as it was.
                if (cableAccessTokens.Length > 0 && TryGetValueUnit(elem.CabSize, out cableSize, out unit))
                {
                    // cableSize.ToString uses the current culture, so the decimal mark in the
                    // rewritten size follows that culture.
                    elem.CabSize = cableSize.ToString();
                }
                elem.CableAccess = elem.NeutralCableAccess;
                elem.LibDataAccessed = "1";
            }
        }

        public Device UpdatePanel(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Panel station = new Panel();
            // The as cast yields null when MapData returns an object of another type. The list add
            // and phase step are then skipped.
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Panel", false) as Panel;
            if (station != null)
            {
                // Phase is normalized here as for Bus, and the panel is registered under "PANEL".
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.PanelList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "PANEL");
            return station;
        }

        public Device UpdateCapacitor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Capacitor station = new Capacitor();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Capacitor", false) as Capacitor;
            if (station != null)
            {
                // Capacitor normalizes Phase like Panel before joining CapacitorList.
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.CapacitorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "CAPACITOR");
            return station;
        }

        public Device UpdateCharger(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Charger station = new Charger();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Charger", false) as Charger;
            if (station != null)
            {
                // Charger, like Contactor, the transformers for current and potential, Fuse and
                // the breakers, skips the Util.GetPhase step and keeps Phase as MapData set it.
                m_SpelPDE.LayOut.ChargerList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "CHARGER");
            return station;
        }

        public Device UpdateContactor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Contactor station = new Contactor();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Contactor", false) as Contactor;
            if (station != null)
            {
                m_SpelPDE.LayOut.ContactorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "CONTACTOR");
            return station;
        }

        public Device UpdateCurrentTransformer(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            CurrentTransformer station = new CurrentTransformer();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "CurrentTransformer", false) as CurrentTransformer;
            if (station != null)
            {
                m_SpelPDE.LayOut.CurrentTransformerList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // The connection tag "CXFORM" differs from the class name, so code reading conElem
            // must use these tags rather than type names.
            AddElementToConnections(station, "CXFORM");
            return station;
        }

        public Device UpdateFuse(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Fuse station = new Fuse();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Fuse", false) as Fuse;
            if (station != null)
            {
                m_SpelPDE.LayOut.FuseList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "FUSE");
            return station;
        }

        public Device UpdateHFilter(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            HFilter station = new HFilter();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "HFilter", false) as HFilter;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                // Harmonic filters go into HarmonicFilterList under the tag "HARMFILTER", not
                // under their class name.
                m_SpelPDE.LayOut.HarmonicFilterList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "HARMFILTER");
            return station;
        }

        public Device UpdateHighVoltageCircuitBreaker(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            HighVoltageCircuitBreaker station = new HighVoltageCircuitBreaker();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "HighVoltageCircuitBreaker", false) as HighVoltageCircuitBreaker;
            if (station != null)
            {
                m_SpelPDE.LayOut.HvcbList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Tagged "HVCB", while the low-voltage breaker below uses "LVCB".
            AddElementToConnections(station, "HVCB");
            return station;
        }

        public Device UpdateImpedance(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Impedance station = new Impedance();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Impedance", false) as Impedance;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.ImpedanceList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "IMPEDANCE");
            return station;
        }

        public Device UpdateInductionMotor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            InductionMotor station = new InductionMotor();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "InductionMotor", false) as InductionMotor;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                // Induction motors go into IndMotorList and are tagged "INDMOTOR".
                m_SpelPDE.LayOut.IndMotorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "INDMOTOR");
            return station;
        }

        public Device UpdateLowVoltageCircuitBreaker(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            LowVoltageCircuitBreaker station = new LowVoltageCircuitBreaker();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "LowVoltageCircuitBreaker", false) as LowVoltageCircuitBreaker;
            if (station != null)
            {
                m_SpelPDE.LayOut.LvcbList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "LVCB");
            return station;
        }

        public Device UpdateLumpedLoad(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            LumpedLoad station = new LumpedLoad();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "LumpedLoad", false) as LumpedLoad;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.LumpedLoadList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "LUMPEDLOAD");
            return station;
        }

        public Device UpdateMotorOperatedValve(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            MotorOperatedValve station = new MotorOperatedValve();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "MotorOperatedValve", false) as MotorOperatedValve;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                // Motor-operated valves go into MovList with the tag "MOV".
                m_SpelPDE.LayOut.MovList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "MOV");
            return station;
        }

        public Device UpdateOverloadHeater(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            int HeaterTypeIndex = 1;
            // An exact, case-sensitive match on "OverloadRelay" gives type 0. Any other table name
            // gives 1.
            if (TableName3P.Equals("OverloadRelay"))
            {
                HeaterTypeIndex = 0;
            }
            OverloadHeater station = new OverloadHeater();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "OverloadHeater", false) as OverloadHeater;
            if (station != null)
            {
                m_SpelPDE.LayOut.OverloadHeaterList.Add(station);
                // OverloadType is written after the list add. This works because the list holds
                // the same object.
                station.OverloadType = HeaterTypeIndex.ToString();
            }
            /* set overload heater type
             * 
             * #define	ANSI	0
             * #define	IEC	1
             */
            int standType = -1;
            int.TryParse(station.OverloadType, out standType);
            if (standType < 0)
            {
                standType = m_SpelPDE.ProjectInfo.Standard;
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "OVERLOADHEATER");
            return station;
        }

        /// <summary>
        /// Rows whose element name is "Relay" land here. They are stored in RelayList and tagged
        /// "UNIVERSALRELAY".
        /// </summary>
        public Device UpdateOverloadRelay(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Relay station = new Relay();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Relay", false) as Relay;
            if (station != null)
            {
                m_SpelPDE.LayOut.RelayList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "UNIVERSALRELAY");
            return station;
        }

        public Device UpdatePotentialTransformer(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            PotentialTransformer station = new PotentialTransformer();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "PotentialTransformer", false) as PotentialTransformer;
            if (station != null)
            {
                m_SpelPDE.LayOut.PotentialTransformerList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Potential transformers are tagged "PXFORM", matching the "CXFORM" naming of current
            // transformers.
            AddElementToConnections(station, "PXFORM");
            return station;
        }

        public Device UpdateReactor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Reactor station = new Reactor();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Reactor", false) as Reactor;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.ReactorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "REACTOR");
            return station;
        }

        public Device UpdateRecloser(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Recloser station = new Recloser();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Recloser", false) as Recloser;
            if (station != null)
            {
                m_SpelPDE.LayOut.RecloserList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "RECLOSER");
            return station;
        }

        public Device UpdateSingleSwitch(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            SingleSwitch station = new SingleSwitch();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "SingleSwitch", false) as SingleSwitch;
            if (station != null)
            {
                m_SpelPDE.LayOut.SingleSwitchList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "SINGLESWITCH");
            return station;
        }

        public Device UpdateStaticLoad(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            StaticLoad station = new StaticLoad();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "StaticLoad", false) as StaticLoad;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.StaticLoadList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Static loads are tagged "STLOAD", and the DC variant below uses "DCSTLOAD".
            AddElementToConnections(station, "STLOAD");
            return station;
        }

        public Device UpdateSynchronousGenerator(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            SynchronousGenerator station = new SynchronousGenerator();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "SynchronousGenerator", false) as SynchronousGenerator;
            if (station != null)
            {
                m_SpelPDE.LayOut.SyncGenList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Synchronous generators and motors share the "SYN" prefix in their tags: "SYNGEN" and
            // "SYNMOTOR".
            AddElementToConnections(station, "SYNGEN");
            return station;
        }

        public Device UpdateSynchronousMotor(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            SynchronousMotor station = new SynchronousMotor();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "SynchronousMotor", false) as SynchronousMotor;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.SyncMotorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "SYNMOTOR");
            return station;
        }

        public Device UpdateTransformer2W(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Transformer2W station = new Transformer2W();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Transformer2W", false) as Transformer2W;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.Transformer2WList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Two- and three-winding transformers get the separate tags "XFORM2W" and "XFORM3W"
            // and separate lists.
            AddElementToConnections(station, "XFORM2W");
            return station;
        }

        public Device UpdateTransformer3W(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Transformer3W station = new Transformer3W();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Transformer3W", false) as Transformer3W;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.Transformer3WList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "XFORM3W");
            return station;
        }

        public Device UpdateUPS(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            UPS station = new UPS();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "UPS", false) as UPS;
            if (station != null)
            {
                m_SpelPDE.LayOut.UpsList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "UPS");
            return station;
        }

        public Device UpdateUtility(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Utility station = new Utility();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Utility", false) as Utility;
            if (station != null)
            {
                m_SpelPDE.LayOut.UtilityList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // Utilities are tagged "UTIL" and VFDs "VFDRIVE", so neither tag equals its class
            // name.
            AddElementToConnections(station, "UTIL");
            return station;
        }

        public Device UpdateVFD(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            VFD station = new VFD();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "VFD", false) as VFD;
            if (station != null)
            {
                m_SpelPDE.LayOut.VFDList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "VFDRIVE");
            return station;
        }

        public Device UpdateInverter(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Inverter station = new Inverter();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Inverter", false) as Inverter;
            if (station != null)
            {
                m_SpelPDE.LayOut.InverterList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "INVERTER");
            return station;
        }

        public Device UpdateBusDuct(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            BusDuct station = new BusDuct();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "BusDuct", false) as BusDuct;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.BusDuctList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // "BusDuct", "PVArray" and "VoltageRegulator" are the mixed-case tags. Readers of
            // conElem that compare tags must match this casing exactly.
            AddElementToConnections(station, "BusDuct");
            return station;
        }

        public Device UpdateHVDCLink(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            HVDCLink station = new HVDCLink();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "HVDCLink", false) as HVDCLink;
            if (station != null)
            {
                m_SpelPDE.LayOut.HVDC_LinkList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // HVDC links go into HVDC_LinkList and are tagged "HVDC_LINK".
            AddElementToConnections(station, "HVDC_LINK");
            return station;
        }

        public Device UpdateMGSet(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            MGSet station = new MGSet();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "MGSet", false) as MGSet;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.MGSetList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "MGSET");
            return station;
        }

        public Device UpdatePVArray(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, string etapElementName)
        {
            PVArray station = new PVArray();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "PVArray", false) as PVArray;
            // The DC variant, in any casing, gets InverterIncluded "0", overriding whatever
            // MapData set. This runs before the null check that guards the list add.
            if (etapElementName.ToLower().Equals("dcpvarray"))
            {
                station.InverterIncluded = "0";
            }
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.PVArrayList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "PVArray");
            return station;
        }

        public Device UpdateStaticVar(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            StaticVar station = new StaticVar();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "StaticVar", false) as StaticVar;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.StaticVarList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "STATICVAR");
            return station;
        }

        public Device UpdateTransmissionLine(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            TransmissionLine station = new TransmissionLine();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "TransmissionLine", false) as TransmissionLine;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                // Transmission lines go into TransLineList under the tag "XLINE".
                m_SpelPDE.LayOut.TransLineList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "XLINE");
            return station;
        }

        public Device UpdateVoltageRegulator(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            VoltageRegulator station = new VoltageRegulator();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "VoltageRegulator", false) as VoltageRegulator;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.VoltageRegulatorList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "VoltageRegulator");
            return station;
        }


        public Device UpdateDCFuse(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCFuse station = new DCFuse();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCFuse", false) as DCFuse;
            if (station != null)
            {
                m_SpelPDE.LayOut.DCFuseList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCFUSE");
            return station;
        }

        public Device UpdateDCCircuitBreaker(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCCircuitBreaker station = new DCCircuitBreaker();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCCircuitBreaker", false) as DCCircuitBreaker;
            if (station != null)
            {
                m_SpelPDE.LayOut.DCCircuitBreakerList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // DC circuit breakers are tagged "DCCB", while DC fuses keep "DCFUSE".
            AddElementToConnections(station, "DCCB");
            return station;
        }

        public Device UpdateDCBus(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCBus station = new DCBus();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCBus", false) as DCBus;
            if (station != null)
            {
                m_SpelPDE.LayOut.DCBusList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCBUS");
            return station;
        }

        public Device UpdateDCImpedance(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCImpedance station = new DCImpedance();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCImpedance", false) as DCImpedance;
            if (station != null)
            {
                m_SpelPDE.LayOut.DCImpedanceList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCIMPEDANCE");
            return station;
        }

        public Device UpdateDCStaticLoad(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCStaticLoad station = new DCStaticLoad();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCStaticLoad", false) as DCStaticLoad;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.DCStaticLoadList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCSTLOAD");
            return station;
        }


        public Device UpdateDCMach(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCMach station = new DCMach();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCMach", false) as DCMach;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.DCMachineList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            // DC machines go into DCMachineList tagged "DCMACHINE", and DC lumped loads into
            // DCLumpLoadList tagged "DCLUMPLOAD".
            AddElementToConnections(station, "DCMACHINE");
            return station;
        }

        public Device UpdateDCLump(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCLump station = new DCLump();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCLump", false) as DCLump;
            if (station != null)
            {
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.DCLumpLoadList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCLUMPLOAD");
            return station;
        }


        public Device UpdateDCSingleSwitch(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCSingleSwitch station = new DCSingleSwitch();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCSingleSwitch", false) as DCSingleSwitch;
            if (station != null)
            {
                m_SpelPDE.LayOut.DCSingleSwitchList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCSINGLESWITCH");
            return station;
        }

        public Device UpdateDCConverter(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            DCConverter station = new DCConverter();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "DCConverter", false) as DCConverter;
            if (station != null)
            {
                // DC converters go into DcConverterList under "DCCONVERTER".
                m_SpelPDE.LayOut.DcConverterList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "DCCONVERTER");
            return station;
        }


        public Device UpdateBattery(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P)
        {
            Battery station = new Battery();
            station = m_SpelPDE.MapData(station, ETAPFields, FieldVals, "Battery", false) as Battery;
            if (station != null)
            {
                // Batteries have Phase normalized, like the phase-aware AC devices, before joining
                // BatteryList.
                station.Phase = Util.GetPhase(station.Phase);
                m_SpelPDE.LayOut.BatteryList.Add(station);
            }
            station.IID = Convert.ToUInt32(spelCount);
            spelCount++;
            AddElementToConnections(station, "BATTERY");
            return station;
        }
        #endregion

        #region
        /// <summary>
        /// Splits text such as "500 kcmil" into a number and the first text that follows it. It
        /// returns true only when both are found.
        /// </summary>
        public bool TryGetValueUnit(string strValue, out double value, out string unit)
        {
            value = 0;
            unit = string.Empty;
            // stage moves from 0 to 1 when a number is found, and from 1 to 2 when a unit follows.
            // Only 2 counts as success.
            int stage = 0; // isDouble(0), isUnit(1), All(2)
            // Null or empty input returns false with value 0 and unit "".
            if (string.IsNullOrEmpty(strValue))
            {
                return false;
            }

            // The capturing group keeps each number as its own token. Example "1.5 mm2": the
            // tokens are "", "1.5 ", "mm", "2" and "", giving value 1.5 and unit "mm", so a digit
            // inside the unit is split off.
            string[] tokens = System.Text.RegularExpressions.Regex.Split(strValue, @"(\d+[.,\s]*\d*)");

            foreach (string item in tokens)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    // Text before the first number is skipped while stage is 0 because it fails
                    // TryParse. Parsing uses the current culture, which decides whether "." or ","
                    // is read as the decimal mark.
                    if (stage == 0 && double.TryParse(item, out value))
                    {
                        stage = 1;
                    }
                    else if (stage == 1)
                    {
                        // Only the token right after the number becomes the unit. The loop stops
                        // there, so later tokens are ignored.
                        unit = item.Trim();
                        stage = 2;
                        break;
                    }
                }
            }

            // On false, value may still hold a parsed number. For "ab12" the tokens are "ab", "12"
            // and "", so value is 12 with no unit; callers must check the result before using
            // value.
            return stage == 2;
        }
        #endregion
        /// <summary>
        /// A value type, so conElem stores copies. Changes made to a device after it is registered,
        /// such as by SetBusInfo, do not reach its entry.
        /// </summary>
        public struct ConnectElement
        {
            public string elementType;
            /// <summary>
            /// Holds the device's uint IID widened to long.
            /// </summary>
            public long iid;
            public string guid;
            public bool isDC;
        }
    }    
}
