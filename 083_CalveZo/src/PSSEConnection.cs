using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using TalviRix;
using System.Windows.Forms;

namespace CalveZo
{
    /// <summary>
    /// Read all the PSSE Required data. Calls various functions to implement the required parameters.
    /// </summary>
    class PSSEConnection
    {

        /// <summary>
        /// The connList and elementType dictionaries come from pde.Connections and are changed in
        /// place by this class. Whether the connection model shares them depends on what those
        /// getters return.
        /// </summary>
        PDE pde;
        //all non transformers are in mmf branch, this returns list of strings
        //that represents the branch between the connection
        List<KeyValuePair<string, List<string>>> nonTransformerBranch;

        //count of transformers / non tranformers
        Dictionary<string, int> nonTransformerBranchTable;

        //list of protective devices checked
        HashSet<uint> pdAlreadyChecked;

        //list of pinsConnectivity dictionary
        Dictionary<long, long[]> pinsDictionary;

        //Log to get count of exported and non exported elements
        SortedSet<string> logMessage;

        //list of buses
        List<string> busList;

        //list of dummy buses 
        Dictionary<string, List<string>> dBusList;

        //count of open ckt
        Dictionary<string, int> cktValueDictionary;

        //three phase elements (phase "0"), only these can be exported to psse
        HashSet<uint> ph3Elements;

        /// <summary>
        /// Holds the IIDs of three-phase motors, loads and capacitors as strings. It is filled by
        /// CheckPhase and read by CheckEquipmentCable.
        /// </summary>
        public List<string> elementsInService;

        //connectivity of the network
        Dictionary<long, HashSet<long>> connList;

        //type of each element
        Dictionary<string, string> elementType;

        //list of elements supported
        List<string> ElementSupported = new List<string>
        {"BUS", "XFORM2W", "XFORM3W", "SYNGEN", "WTGEN", "INDMOTOR", "SYNMOTOR", "UTIL", "CAPACITOR", "LUMPEDLOAD", "STLOAD", "CABLE", "XLINE", "REACTOR", "IMPEDANCE"};

        //list of protective device supported
        List<string> PDSupported = new List<string>
        {"FUSE", "CONTACTOR", "HVCB", "LVCB", "RECLOSER", "OVERLOADHEATER", "SINGLESWITCH"};

        //exported bus dictionary
        public Dictionary<string, string> ExportedBuses = new Dictionary<string, string>();

        /// <summary>
        /// Constructor method to read the basic etap values.
        /// </summary>
        /// <param name="pde">The current open instance of ETAP</param>
        public PSSEConnection(PDE pde)
        {
            this.pde = pde;

            connList = pde.Connections.GetConnectionDictionary();
            elementType = pde.Connections.GetElementTypeDictionary();
            nonTransformerBranchTable = new Dictionary<string, int>();
            nonTransformerBranch = new List<KeyValuePair<string, List<string>>>();
            dBusList = new Dictionary<string, List<string>>();
            cktValueDictionary = new Dictionary<string, int>();
            pinsDictionary = new Dictionary<long, long[]>();
            pdAlreadyChecked = new HashSet<uint>();
            logMessage = new SortedSet<string>();
            ph3Elements = new HashSet<uint>();
            elementsInService = new List<string>();

            //add buses to list
            busList = new List<string>();
            // The bus list holds IIDs as strings. IsBus does a linear scan over it, so every bus
            // check costs O(number of buses).
            foreach (Bus b in pde.LayOut.BusList)
                busList.Add(b.IID.ToString());

            // Order matters here. The pins map must exist before CheckPD rewrites pins through
            // protective devices, and CheckEquipmentCable runs last so that it sees the links
            // already merged through the devices.
            InitializePinsDictionary();

            //see whether any element is 3 phase
            CheckPhase();

            //protective devices
            CheckPD();

            //dummy buses for equipment cables
            CheckEquipmentCable();
        }

        /// <summary>
        /// Records the elements whose phase is "0" (3 phase). 3 phase loads are also recorded in elementsInService.
        /// </summary>
        private void CheckPhase()
        {
            foreach (Bus b in pde.LayOut.BusList)
                if (b.Phase != null && b.Phase.Trim().Equals("0"))
                    ph3Elements.Add(b.IID);

            foreach (Transformer2W x2 in pde.LayOut.Transformer2WList)
                if (x2.Phase != null && x2.Phase.Trim().Equals("0"))
                    ph3Elements.Add(x2.IID);

            foreach (Transformer3W x3 in pde.LayOut.Transformer3WList)
                if (x3.Phase != null && x3.Phase.Trim().Equals("0"))
                    ph3Elements.Add(x3.IID);

            foreach (Cable c in pde.LayOut.CableList)
                if (c.Phase != null && c.Phase.Trim().Equals("0"))
                    ph3Elements.Add(c.IID);

            foreach (TransmissionLine line in pde.LayOut.TransLineList)
                if (line.Phase != null && line.Phase.Trim().Equals("0"))
                    ph3Elements.Add(line.IID);

            foreach (Reactor reactor in pde.LayOut.ReactorList)
                if (reactor.Phase != null && reactor.Phase.Trim().Equals("0"))
                    ph3Elements.Add(reactor.IID);

            foreach (Impedance imp in pde.LayOut.ImpedanceList)
                if (imp.Phase != null && imp.Phase.Trim().Equals("0"))
                    ph3Elements.Add(imp.IID);

            foreach (Utility util in pde.LayOut.UtilityList)
                if (util.Phase != null && util.Phase.Trim().Equals("0"))
                    ph3Elements.Add(util.IID);

            foreach (SynchronousGenerator gen in pde.LayOut.SyncGenList)
                if (gen.Phase != null && gen.Phase.Trim().Equals("0"))
                    ph3Elements.Add(gen.IID);

            foreach (WindTurbineGenerator wtg in pde.LayOut.WindTurbineGeneratorList)
                if (wtg.Phase != null && wtg.Phase.Trim().Equals("0"))
                    ph3Elements.Add(wtg.IID);

            // Only three-phase loads go into elementsInService. CheckEquipmentCable uses this list
            // to mark dummy buses out of service.
            foreach (InductionMotor im in pde.LayOut.IndMotorList)
                if (im.Phase != null && im.Phase.Trim().Equals("0"))
                {
                    ph3Elements.Add(im.IID);
                    elementsInService.Add(im.IID.ToString());
                }

            // Unlike the other lists, the motor, load and capacitor checks below do not trim
            // Phase, so " 0" is not counted as three-phase.
            foreach (SynchronousMotor sm in pde.LayOut.SyncMotorList)
                if (sm.Phase != null && sm.Phase.Equals("0"))
                {
                    ph3Elements.Add(sm.IID);
                    elementsInService.Add(sm.IID.ToString());
                }

            foreach (LumpedLoad ll in pde.LayOut.LumpedLoadList)
                if (ll.Phase != null && ll.Phase.Equals("0"))
                {
                    ph3Elements.Add(ll.IID);
                    elementsInService.Add(ll.IID.ToString());
                }

            foreach (StaticLoad sl in pde.LayOut.StaticLoadList)
                if (sl.Phase != null && sl.Phase.Equals("0"))
                {
                    ph3Elements.Add(sl.IID);
                    elementsInService.Add(sl.IID.ToString());
                }

            foreach (Capacitor cap in pde.LayOut.CapacitorList)
                if (cap.Phase != null && cap.Phase.Equals("0"))
                {
                    ph3Elements.Add(cap.IID);
                    elementsInService.Add(cap.IID.ToString());
                }

            foreach (StaticVar svc in pde.LayOut.StaticVarList)
                if (svc.Phase != null && svc.Phase.Trim().Equals("0"))
                    ph3Elements.Add(svc.IID);
        }

        /// <summary>
        /// Exports the connectivity through the protective devices.
        /// </summary>
        private void CheckPD()
        {
            /* Fuse code to differentiate 2-way to 3-way & 3-way to 2-way connections */
            foreach (Fuse f in pde.LayOut.FuseList)
            {
                if (ToDouble(f.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(f.IID.ToString());
                    // Only devices with exactly two neighbours are handled. A device that is
                    // dangling, or tied into three or more elements, is skipped without a log
                    // entry.
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            // ElementAt on a HashSet follows insertion order, so which side
                            // becomes "from" depends on the order of the connection data. The swap
                            // below fixes this only for the supported/unsupported case.
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, f);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, f);
                            }
                        }
                    }
                }
            }

            foreach (HighVoltageCircuitBreaker hvcb in pde.LayOut.HvcbList)
            {
                if (ToDouble(hvcb.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(hvcb.IID.ToString());
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, hvcb);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, hvcb);
                            }
                        }
                    }
                }
            }

            foreach (LowVoltageCircuitBreaker lvcb in pde.LayOut.LvcbList)
            {
                if (ToDouble(lvcb.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(lvcb.IID.ToString());
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, lvcb);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, lvcb);
                            }
                        }
                    }
                }
            }

            foreach (Recloser recloser in pde.LayOut.RecloserList)
            {
                if (ToDouble(recloser.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(recloser.IID.ToString());
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, recloser);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, recloser);
                            }
                        }
                    }
                }
            }

            foreach (Contactor contactor in pde.LayOut.ContactorList)
            {
                if (ToDouble(contactor.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(contactor.IID.ToString());
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, contactor);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, contactor);
                            }
                        }
                    }
                }
            }

            foreach (OverloadHeater oh in pde.LayOut.OverloadHeaterList)
            {
                if (ToDouble(oh.Phase) == 0)
                {
                    //if phase is 0 - means they can be exported
                    //get the neighboring device
                    string from = null;
                    string to = null;
                    //find the neighbor
                    HashSet<long> neiList = GetNeighbor(oh.IID.ToString());
                    if (neiList != null)
                    {
                        if (neiList.Count == 2)
                        {
                            from = neiList.ElementAt(0).ToString();
                            to = neiList.ElementAt(1).ToString();
                        }
                    }
                    //now try to export the connectivity to PSSE
                    if (to != null && from != null)
                    {
                        //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                        if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                        {
                            string e = to;
                            to = from;
                            from = e;
                        }
                        //if 'from' is supported
                        if (ElementSupported.Contains(elementType[from]))
                        {
                            //if 'to' also present
                            if (ElementSupported.Contains(elementType[to]))
                            {
                                //export the connctivity as it is
                                RecordTwoConnections(to, from, oh);
                            }
                            else //if 'to' is not supported
                            {
                                //if two connections are found then record
                                FindTwoConnectionsThenRecord(to, from, oh);
                            }
                        }
                    }
                }
            }

            // Single switches carry no phase field check and are always considered. Unlike the
            // other devices, they do not set pdAlreadyChecked, and their branch logic is written
            // out inline.
            foreach (SingleSwitch ss in pde.LayOut.SingleSwitchList)
            {
                //get the neighboring device
                string from = null;
                string to = null;
                //find the neighbor
                HashSet<long> neiList = GetNeighbor(ss.IID.ToString());
                if (neiList != null)
                {
                    if (neiList.Count == 2)
                    {
                        from = neiList.ElementAt(0).ToString();
                        to = neiList.ElementAt(1).ToString();
                    }
                }
                if (to != null && from != null)
                {
                    //if from element is not supported and to element is means re-arrange the from and to - it will be easier to read
                    if (!ElementSupported.Contains(elementType[from]) && ElementSupported.Contains(elementType[to]))
                    {
                        string e = to;
                        to = from;
                        from = e;
                    }
                    //if 'from' is supported
                    if (ElementSupported.Contains(elementType[from]))
                    {
                        //if 'to' also present
                        if (ElementSupported.Contains(elementType[to]))
                        {
                            // uint.Parse throws on IDs above uint range or on negative IDs.
                            // Connection IIDs are long, but ph3Elements stores uint.
                            if (ph3Elements.Contains(uint.Parse(to)) && ph3Elements.Contains(uint.Parse(from)))
                            {
                                if (IsBus(to) && IsBus(from))
                                {
                                    // The device is collapsed into a direct bus-to-bus link in
                                    // connList, so later traversals see the two buses as adjacent.
                                    connList[long.Parse(to)].Add(long.Parse(from));
                                    connList[long.Parse(from)].Add(long.Parse(to));

                                    //do ckt count
                                    SetCkt(to);
                                    //do ckt count
                                    SetCkt(from);

                                    List<string> temp = new List<string>();
                                    KeyValuePair<string, List<string>> branch = new KeyValuePair<string, List<string>>();
                                    //try to break branch for processed elements            
                                    if (pinsDictionary.ContainsKey((long)ss.IID))
                                    {
                                        long[] pinsConnection = pinsDictionary[(long)ss.IID];
                                        from = pinsConnection[1].ToString();
                                        to = pinsConnection[0].ToString();
                                    }

                                    string cktNumber;
                                    // Keys are the padded "to,from" pair, for example "  1006,
                                    // 1003". A pair already stored in the reverse order is found
                                    // through key1, so parallel devices between the same two buses
                                    // get ckt 1, 2, 3 and so on, regardless of direction.
                                    String key = to.PadLeft(6) + "," + from.PadLeft(7);
                                    if (!nonTransformerBranchTable.ContainsKey(key))
                                    {
                                        String key1 = from.PadLeft(6) + "," + to.PadLeft(7);
                                        if (!nonTransformerBranchTable.ContainsKey(key1))
                                        {
                                            nonTransformerBranchTable.Add(key, 1);
                                            cktNumber = "1";
                                        }
                                        else
                                        {
                                            //it's key got flipped
                                            nonTransformerBranchTable[key1] = nonTransformerBranchTable[key1] + 1;
                                            cktNumber = nonTransformerBranchTable[key1].ToString();
                                            key = key1;
                                        }
                                    }
                                    else
                                    {
                                        nonTransformerBranchTable[key] = nonTransformerBranchTable[key] + 1;
                                        cktNumber = nonTransformerBranchTable[key].ToString();
                                    }

                                    // A ckt of the form '*n' marks a branch through a single
                                    // switch. The in-service flag compares the text to "true"
                                    // without regard to case.
                                    temp = createBranch(String.Format("'*{0}'", cktNumber), (ss.InService.ToLower().Equals(true.ToString().ToLower()) ? "1" : "0"));
                                    branch = new KeyValuePair<string, List<string>>(key, temp);
                                    nonTransformerBranch.Add(branch);
                                }
                                else
                                {
                                    // Bus to non-bus: the element's pin that pointed at the switch
                                    // is repointed to the bus, so later bus searches skip the
                                    // switch.
                                    if (IsBus(to) && pinsDictionary.ContainsKey(long.Parse(from)))
                                    {
                                        long currentElementConnection = ss.IID;
                                        long[] tempArray = pinsDictionary[long.Parse(from)];
                                        for (int i = 0; i < tempArray.Length; i++)
                                            if (tempArray[i] == currentElementConnection)
                                            {
                                                tempArray[i] = long.Parse(to);
                                            }
                                        pinsDictionary[long.Parse(from)] = tempArray;
                                    }
                                    else if (IsBus(from) && pinsDictionary.ContainsKey(long.Parse(to)))
                                    {
                                        long currentElementConnection = ss.IID;
                                        long[] tempArray = pinsDictionary[long.Parse(to)];
                                        for (int i = 0; i < tempArray.Length; i++)
                                            if (tempArray[i] == currentElementConnection)
                                            {
                                                tempArray[i] = long.Parse(from);
                                            }
                                        pinsDictionary[long.Parse(to)] = tempArray;
                                    }
                                    connList[long.Parse(from)].Add(long.Parse(to));
                                    connList[long.Parse(to)].Add(long.Parse(from));
                                }
                            }
                        }
                        else //if 'to' is not supported
                        {
                            //else search to two connections and then record
                            HashSet<long> meange = new HashSet<long>();
                            HashSet<long> traversedPath = new HashSet<long>();
                            int count = 0;
                            meange.Add(Int64.Parse(to));
                            traversedPath.Add(Int64.Parse(from));
                            traversedPath.Add(Int64.Parse(to));
                            traversedPath.Add((long)ss.IID);
                            // Depth-first walk from "to" that stops at the first bus or supported
                            // element. meange is the current frontier, and HashSet.Last() is the
                            // newest item added. traversedPath stops revisits, and DC buses are
                            // never entered.
                            while (true)
                            {
                                bool hasAdded = false;
                                long temp1 = meange.Last();
                                to = null;
                                // This counts how many single switches the walk passes through. It
                                // decides the ckt label below.
                                if (elementType[temp1.ToString()].Equals("SINGLESWITCH"))
                                    count++;
                                try
                                {
                                    if (IsBus(temp1.ToString()) || ElementSupported.Contains(elementType[temp1.ToString()]))
                                    {
                                        to = meange.Last().ToString();
                                        break;
                                    }
                                    HashSet<long> tempList = GetNeighbor(temp1.ToString());
                                    if (tempList != null)
                                    {
                                        foreach (long n in tempList)
                                            if ((!traversedPath.Contains(n) && !elementType[n.ToString()].Equals("DCBUS") && meange.Add(n)))
                                                hasAdded = true;
                                    }
                                    else
                                    {
                                        meange.Remove(temp1);
                                        // A node is removed from the frontier once no new
                                        // neighbours are left. If it was already in traversedPath,
                                        // the walk ends, which also stops endless cycling.
                                        if (traversedPath.Add(temp1))
                                            continue;
                                        else break;
                                    }

                                }
                                catch { }
                                // meange.Last() throws if the frontier is empty, and that
                                // exception is not caught here.
                                if (ElementSupported.Contains(elementType[meange.Last().ToString()]))
                                {
                                    to = meange.Last().ToString();
                                    break;
                                }
                                else
                                    if (!hasAdded)
                                {
                                    meange.Remove(temp1);
                                    if (!traversedPath.Add(temp1))
                                        break;
                                }
                            }
                            if (to != null && !from.Equals(to) && ph3Elements.Contains(uint.Parse(to)) && ph3Elements.Contains(uint.Parse(from)))
                            {
                                if (IsBus(from) && IsBus(to))
                                {
                                    // Bus pairs that already have any branch are not recorded
                                    // again through a multi-hop switch path, so a chain of
                                    // switches gives one branch rather than one per switch.
                                    if (!nonTransformerBranchTable.ContainsKey(to.PadLeft(6) + "," + from.PadLeft(7)) && !nonTransformerBranchTable.ContainsKey(from.PadLeft(6) + "," + to.PadLeft(7)))
                                    {
                                        connList[long.Parse(to)].Add(long.Parse(from));
                                        connList[long.Parse(from)].Add(long.Parse(to));
                                        //do ckt count
                                        SetCkt(to);
                                        //do ckt count
                                        SetCkt(from);

                                        if (pinsDictionary.ContainsKey(Convert.ToInt64(ss.IID)))
                                        {
                                            long[] pins = pinsDictionary[(long)ss.IID];
                                            // The pins of the first switch decide the direction:
                                            // whichever side sits on pin 0 becomes "to".
                                            if ((pins[0] != long.Parse(to) && pins[1] == long.Parse(to)))
                                            {

                                                string temp2 = to;
                                                to = from;
                                                from = temp2;
                                            }
                                            else
                                                if ((pins[1] != long.Parse(from) && pins[0] == long.Parse(from)))
                                            {
                                                string tempstring = to;
                                                to = from;
                                                from = tempstring;

                                            }
                                        }

                                        List<string> temp = new List<string>();
                                        KeyValuePair<string, List<string>> branch = new KeyValuePair<string, List<string>>();

                                        string cktNumber;
                                        String key = to.PadLeft(6) + "," + from.PadLeft(7);
                                        if (!nonTransformerBranchTable.ContainsKey(key))
                                        {
                                            String key1 = from.PadLeft(6) + "," + to.PadLeft(7);
                                            if (!nonTransformerBranchTable.ContainsKey(key1))
                                            {
                                                nonTransformerBranchTable.Add(key, 1);
                                                cktNumber = "1";
                                            }
                                            else
                                            {
                                                //it's key got flipped
                                                nonTransformerBranchTable[key1] = nonTransformerBranchTable[key1] + 1;
                                                cktNumber = nonTransformerBranchTable[key1].ToString();
                                                key = key1;
                                            }
                                        }
                                        else
                                        {
                                            nonTransformerBranchTable[key] = nonTransformerBranchTable[key] + 1;
                                            cktNumber = nonTransformerBranchTable[key].ToString();
                                        }

                                        string b = "";


                                        // The walk counts the starting element too, so count ==
                                        // meange.Count - 1 means every frontier node beyond the
                                        // start was a switch, and the label keeps the '*n' form.
                                        // Otherwise the plain form "'n '" is used.
                                        if (count == meange.Count - 1)
                                            b = String.Format("'*{0}'", cktNumber);
                                        else
                                            b = "'" + cktNumber + " " + "'";

                                        temp = createBranch(b, (ss.InService.ToLower().Equals(true.ToString().ToLower()) ? "1" : "0"));
                                        branch = new KeyValuePair<string, List<string>>(key, temp);
                                        nonTransformerBranch.Add(branch);

                                    }
                                }
                                else
                                {
                                    // When the walk ends at a non-bus, pins that pointed at the
                                    // switch, or failing that at any element on the walked path,
                                    // are repointed to the bus.
                                    if (IsBus(to) && pinsDictionary.ContainsKey(long.Parse(from)))
                                    {
                                        long currentElementConnection = ss.IID;
                                        long[] tempArray = pinsDictionary[long.Parse(from)];
                                        bool IsharedthesameElement = false;
                                        for (int i = 0; i < tempArray.Length; i++)
                                            if (tempArray[i] == currentElementConnection)
                                            {
                                                tempArray[i] = long.Parse(to);
                                                IsharedthesameElement = true;
                                            }
                                        if (!IsharedthesameElement)
                                        {
                                            for (int j = meange.Count - 1; j >= 0; j--)
                                            {
                                                for (int i = 0; i < tempArray.Length; i++)
                                                {
                                                    if (tempArray[i] == meange.ElementAt(j))
                                                    {
                                                        tempArray[i] = long.Parse(to);

                                                    }
                                                }
                                            }
                                        }
                                        pinsDictionary[long.Parse(from)] = tempArray;
                                    }
                                    else
                                    if (IsBus(from) && pinsDictionary.ContainsKey(long.Parse(to)))
                                    {
                                        long currentElementConnection = ss.IID;
                                        long[] tempArray = pinsDictionary[long.Parse(to)];
                                        bool IsharedthesameElement = false;
                                        // This loop stops before index 0, so the start element of
                                        // the path is never matched, unlike the loop above, which
                                        // includes it.
                                        for (int i = meange.Count - 1; i > 0; i--)
                                        {
                                            for (int j = 0; j < tempArray.Count(); j++)
                                            {
                                                if (tempArray[j] == meange.ElementAt(i))
                                                {
                                                    tempArray[j] = long.Parse(from);
                                                    IsharedthesameElement = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!IsharedthesameElement)
                                        {
                                            for (int i = 0; i < tempArray.Length; i++)
                                                if (tempArray[i] == currentElementConnection)
                                                {
                                                    tempArray[i] = long.Parse(from);
                                                    IsharedthesameElement = true;
                                                }
                                        }
                                        pinsDictionary[long.Parse(to)] = tempArray;
                                    }
                                    connList[long.Parse(from)].Add(long.Parse(to));
                                    connList[long.Parse(to)].Add(long.Parse(from));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that exports 2 way to 2 way connection found.
        /// </summary>
        /// <param name="fN">Source Element IID</param>
        /// <param name="tN">Destination Element IID</param>
        /// <param name="d">The Protective device element being exported</param>
        public void RecordTwoConnections(String fN, String tN, Device d)
        {
            //both elements must be 3 phase
            if (!ph3Elements.Contains(uint.Parse(fN)) || !ph3Elements.Contains(uint.Parse(tN)))
                return;
            List<string> temp = new List<string>();
            KeyValuePair<string, List<string>> branch = new KeyValuePair<string, List<string>>();
            if (IsBus(fN) && IsBus(tN))
            {
                connList[long.Parse(fN)].Add(long.Parse(tN));
                connList[long.Parse(tN)].Add(long.Parse(fN));

                //do ckt count
                SetCkt(fN);
                //do ckt count
                SetCkt(tN);

                //try to break branch for processed elements            
                if (pinsDictionary.ContainsKey((long)d.IID))
                {
                    long[] pinsConnection = pinsDictionary[(long)d.IID];
                    tN = pinsConnection[1].ToString();
                    fN = pinsConnection[0].ToString();
                }

                string cktNumber;
                String key = fN.PadLeft(6) + "," + tN.PadLeft(7);
                if (!nonTransformerBranchTable.ContainsKey(key))
                {
                    String key1 = tN.PadLeft(6) + "," + fN.PadLeft(7);
                    if (!nonTransformerBranchTable.ContainsKey(key1))
                    {
                        nonTransformerBranchTable.Add(key, 1);
                        cktNumber = "1";
                    }
                    else
                    {
                        //it's key got flipped
                        nonTransformerBranchTable[key1] = nonTransformerBranchTable[key1] + 1;
                        cktNumber = nonTransformerBranchTable[key1].ToString();
                        key = key1;
                    }
                }
                else
                {
                    nonTransformerBranchTable[key] = nonTransformerBranchTable[key] + 1;
                    cktNumber = nonTransformerBranchTable[key].ToString();
                }
                // '@n' marks a branch recorded through a single protective device between two
                // buses.
                temp = createBranch(String.Format("'@{0}'", cktNumber), (d.InService.ToLower().Equals(true.ToString().ToLower()) ? "1" : "0"));
                branch = new KeyValuePair<string, List<string>>(key, temp);
                nonTransformerBranch.Add(branch);

            }
            else
            {
                // One end is not a bus: the non-bus element's pin that pointed at this device is
                // repointed to the bus. The device is then transparent to FindBusesFromElement.
                if (IsBus(fN) && pinsDictionary.ContainsKey(long.Parse(tN)))
                {
                    long currentElementConnection = d.IID;
                    long[] tempArray = pinsDictionary[long.Parse(tN)];
                    for (int i = 0; i < tempArray.Length; i++)
                        if (tempArray[i] == currentElementConnection)
                        {
                            tempArray[i] = long.Parse(fN);
                        }
                    pinsDictionary[long.Parse(tN)] = tempArray;
                }
                else
                if (IsBus(tN) && pinsDictionary.ContainsKey(long.Parse(fN)))
                {
                    long currentElementConnection = d.IID;
                    long[] tempArray = pinsDictionary[long.Parse(fN)];
                    for (int i = 0; i < tempArray.Length; i++)
                        if (tempArray[i] == currentElementConnection)
                        {
                            tempArray[i] = long.Parse(tN);
                        }
                    pinsDictionary[long.Parse(fN)] = tempArray;
                }
                connList[long.Parse(tN)].Add(long.Parse(fN));
                connList[long.Parse(fN)].Add(long.Parse(tN));
            }
            // This is set even when no branch was written. FindTwoConnectionsThenRecord will then
            // skip this device if it is met again.
            pdAlreadyChecked.Add(d.IID);
        }

        /// <summary>
        /// Method that exports 3 way to 2 way connection found.
        /// </summary>
        /// <param name="fN">Source Element IID</param>
        /// <param name="tN">Destination Element IID</param>
        /// <param name="d">The Protective device element being exported</param>
        public void FindTwoConnectionsThenRecord(string fN, string tN, Device d)
        {
            // Devices already passed during an earlier walk are skipped, so a chain of devices
            // between two buses gives one branch, not one per device.
            if (pdAlreadyChecked.Contains(d.IID))
                return;
            HashSet<long> meange = new HashSet<long>();
            HashSet<long> traversedPath = new HashSet<long>();
            int count = 0;
            meange.Add(Int64.Parse(fN));
            traversedPath.Add(Int64.Parse(tN));
            traversedPath.Add(Int64.Parse(fN));
            traversedPath.Add(d.IID);
            while (true)
            {
                bool hasAdded = false;
                long temp = meange.Last();
                fN = null;
                // Every protective device met on the walk is marked as handled. If elementType has
                // no key for temp, this line throws outside the try.
                if (PDSupported.Contains(elementType[temp.ToString()]))
                    pdAlreadyChecked.Add(Convert.ToUInt32(temp));
                // Grounding nodes are dead ends. They are removed and marked traversed so that the
                // walk backs off them.
                if (elementType.ContainsKey(temp.ToString()))
                    if (elementType[temp.ToString()].Equals("GRDD") || elementType[temp.ToString()].Equals("GRDY"))
                    {
                        //ignore the grounding elements
                        meange.Remove(temp);
                        if (traversedPath.Add(temp))
                            continue;
                        else break;
                    }
                if (elementType[temp.ToString()].Equals("SINGLESWITCH"))
                    count++;
                try
                {
                    if (IsBus(temp.ToString()) || ElementSupported.Contains(elementType[temp.ToString()]))
                    {
                        fN = meange.Last().ToString();
                        break;
                    }
                    HashSet<long> tempList = GetNeighbor(temp.ToString());
                    if (tempList != null)
                    {
                        foreach (long n in tempList)
                            if (!traversedPath.Contains(n) && !elementType[n.ToString()].Equals("DCBUS") && meange.Add(n))
                                hasAdded = true;
                    }
                    else
                    {

                        meange.Remove(temp);
                        if (traversedPath.Add(temp))
                            continue;
                        else break;
                    }
                }
                catch { }
                if (ElementSupported.Contains(elementType[meange.Last().ToString()]))
                {
                    fN = meange.Last().ToString();
                    break;
                }
                else
                if (!hasAdded)
                {
                    meange.Remove(temp);
                    if (!traversedPath.Add(temp))
                        break;
                }
            }
            // A walk that ends back at the start element, or finds nothing, records nothing.
            if (fN != null && !tN.Equals(fN))
            {
                if (!ph3Elements.Contains(uint.Parse(fN)) || !ph3Elements.Contains(uint.Parse(tN)))
                    return;
                if (IsBus(tN) && IsBus(fN))
                {
                    connList[long.Parse(fN)].Add(long.Parse(tN));
                    connList[long.Parse(tN)].Add(long.Parse(fN));

                    //do ckt count
                    SetCkt(fN);
                    //do ckt count
                    SetCkt(tN);

                    if (pinsDictionary.ContainsKey(Convert.ToInt64(d.IID)))
                    {
                        long[] pins = pinsDictionary[(long)d.IID];
                        // pins holds long and the IDs are parsed as uint, so an ID above uint
                        // range throws here instead of comparing.
                        if ((pins[0] != uint.Parse(fN) && pins[1] == uint.Parse(fN)))
                        {

                            String temp = fN;
                            fN = tN;
                            tN = temp;
                        }
                        else
                            if ((pins[1] != uint.Parse(tN) && pins[0] == uint.Parse(tN)))
                        {
                            String temp = fN;
                            fN = tN;
                            tN = temp;
                        }
                    }

                    List<string> temp1 = new List<string>();
                    KeyValuePair<string, List<string>> branch = new KeyValuePair<string, List<string>>();

                    string cktNumber;
                    String key = fN.PadLeft(6) + "," + tN.PadLeft(7);
                    if (!nonTransformerBranchTable.ContainsKey(key))
                    {
                        String key1 = tN.PadLeft(6) + "," + fN.PadLeft(7);
                        if (!nonTransformerBranchTable.ContainsKey(key1))
                        {
                            nonTransformerBranchTable.Add(key, 1);
                            cktNumber = "1";
                        }
                        else
                        {
                            //it's key got flipped
                            nonTransformerBranchTable[key1] = nonTransformerBranchTable[key1] + 1;
                            cktNumber = nonTransformerBranchTable[key1].ToString();
                            key = key1;
                        }
                    }
                    else
                    {
                        nonTransformerBranchTable[key] = nonTransformerBranchTable[key] + 1;
                        cktNumber = nonTransformerBranchTable[key].ToString();
                    }

                    string b = "";
                    // '@n' is used only when no single switch lay on the path. A path through a
                    // switch uses the plain form "'n '".
                    if (count == 0)
                        b = String.Format("'@{0}'", cktNumber);
                    else
                        b = "'" + cktNumber + " " + "'";

                    temp1 = createBranch(b, (d.InService.ToLower().Equals(true.ToString().ToLower()) ? "1" : "0"));
                    branch = new KeyValuePair<string, List<string>>(key, temp1);
                    nonTransformerBranch.Add(branch);



                }
                else
                {
                    if (IsBus(fN) && pinsDictionary.ContainsKey(long.Parse(tN)))
                    {
                        long currentElementConnection = d.IID;
                        long[] tempArray = pinsDictionary[long.Parse(tN)];
                        bool IsharedthesameElement = false;
                        // Walks the path from its far end back toward, but not including, the
                        // start. The first pin that matches a path node is repointed to the bus.
                        for (int i = meange.Count - 1; i > 0; i--)
                        {
                            for (int j = 0; j < tempArray.Count(); j++)
                            {
                                if (tempArray[j] == meange.ElementAt(i))
                                {
                                    tempArray[j] = long.Parse(fN);
                                    IsharedthesameElement = true;
                                    break;
                                }
                            }
                        }
                        if (!IsharedthesameElement)
                        {
                            for (int i = 0; i < tempArray.Length; i++)
                                if (tempArray[i] == currentElementConnection)
                                {
                                    tempArray[i] = long.Parse(fN);
                                    IsharedthesameElement = true;
                                    break;
                                }
                        }
                        pinsDictionary[long.Parse(tN)] = tempArray;
                    }
                    else
                    if (IsBus(tN) && pinsDictionary.ContainsKey(long.Parse(fN)))
                    {
                        long currentElementConnection = d.IID;
                        long[] tempArray = pinsDictionary[long.Parse(fN)];
                        bool IsharedthesameElement = false;
                        for (int j = 0; j < tempArray.Length; j++)
                            if (tempArray[j] == currentElementConnection)
                            {
                                tempArray[j] = long.Parse(tN);
                                IsharedthesameElement = true;
                            }
                        if (!IsharedthesameElement)
                        {
                            for (int i = meange.Count - 1; i >= 0; i--)
                            {
                                for (int j = 0; j < tempArray.Length; j++)
                                {
                                    if (tempArray[j] == meange.ElementAt(i))
                                    {
                                        tempArray[j] = long.Parse(tN);
                                    }
                                }
                            }
                        }
                        pinsDictionary[long.Parse(fN)] = tempArray;
                    }
                    connList[long.Parse(tN)].Add(long.Parse(fN));
                    connList[long.Parse(fN)].Add(long.Parse(tN));
                }
            }
        }

        /// <summary>
        /// Creates PSSE branch from a few parameters.
        /// </summary>
        /// <param name="ckt">Circuit used in PSSE</param>
        /// <param name="inService">The equipment is on service</param>
        /// <returns>List of string that represents the branch between 2 buses.</returns>
        public List<string> createBranch(string ckt, string inService)
        {
            List<string> branch = new List<string>();
            branch.Add(ckt);
            // These are fixed zero-impedance branch fields. Their count and padding widths make up
            // the column layout of the output record, so keep their order.
            branch.Add(formatNumber(0).PadLeft(10));
            branch.Add(formatNumber(0).PadLeft(10));
            branch.Add(formatNumber(0).PadLeft(10));
            branch.Add(formatNumber(0).PadLeft(8));
            branch.Add("0.0".PadLeft(4));
            branch.Add("0.0".PadLeft(4));
            branch.Add("0.00".PadLeft(6));
            branch.Add("0.00".PadLeft(6));
            branch.Add("0.00".PadLeft(6));
            branch.Add("0.00".PadLeft(6));
            // 1 means in service and 0 means out, as chosen by the caller.
            branch.Add(inService);
            branch.Add("1".PadLeft(2));
            branch.Add(formatNumber(0).PadLeft(10));
            branch.Add("1".PadLeft(4));
            branch.Add("1.0".PadLeft(6));
            return branch;
        }

        /// <summary>
        /// Returns the branches exported through protective devices.
        /// </summary>
        /// <returns>List of PD Nontransformer branch.</returns>
        public List<KeyValuePair<string, List<string>>> GetPDNontransformerBranch()
        {
            return nonTransformerBranch;
        }

        /// <summary>
        /// Gives every in-service three-phase equipment cable (EquipmentCable == 1) whose parent is
        /// a motor, load or capacitor its own dummy bus, so the path becomes source bus -&gt; cable
        /// -&gt; dummy bus -&gt; equipment. A null Phase is not skipped here, only a non-"0" phase
        /// is.
        /// </summary>
        private void CheckEquipmentCable()
        {
            List<string> registeredLink = new List<string> { "SYNMOTOR", "INDMOTOR", "STLOAD", "CAPACITOR", "LUMPEDLOAD" };
            foreach (Cable c in pde.LayOut.CableList)
            {
                if (c.Phase != null && !c.Phase.Trim().Equals("0"))
                    continue;

                if (ToDouble(c.EquipmentCable) == 1)
                {
                    //get parent details
                    string parentType = c.ParentType;
                    string parentId = c.ParentIID.ToString();
                    string cableId = c.IID.ToString();
                    if (registeredLink.Contains(parentType))
                    {
                        //get a bus
                        HashSet<string> bus = fromBus(parentId, 1);
                        // if a bus found
                        if (bus.Count > 0)
                        {
                            // Only the first bus found is used. HashSet order is insertion order
                            // in practice, but it is not guaranteed.
                            string srcBus = bus.ElementAt(0);
                            //and create a dummy bus (after a cable)
                            long dummyIID = 999997;
                            // Dummy IDs count down from 999997 and skip any ID already in busList.
                            // A second equipment cable gets 999996 if 999997 was taken by the
                            // first, because the first one was added to busList just below.
                            for (; busList.Contains(dummyIID.ToString()); dummyIID--) ;
                            //add to bus list
                            busList.Add(dummyIID.ToString());

                            //update connectivity
                            //add equipment (source bus) to dummy bus
                            if (!connList.ContainsKey(dummyIID))
                            {
                                connList.Add(dummyIID, new HashSet<long>());
                                connList[dummyIID].Add(long.Parse(cableId));
                            }
                            //remove equipment (source bus) from equipment link
                            connList[long.Parse(parentId)].Clear();
                            //make connection between equipment and dummy bus
                            connList[long.Parse(parentId)].Add(long.Parse(cableId));
                            connList[long.Parse(parentId)].Add(dummyIID);
                            //remove source bus from equipment link
                            connList[long.Parse(srcBus)].Remove(long.Parse(parentId));

                            //if link not already present then add
                            if (!connList.ContainsKey(long.Parse(cableId)))
                            {
                                HashSet<long> tempCon = new HashSet<long>();
                                tempCon.Add(long.Parse(srcBus));
                                tempCon.Add(dummyIID);
                                connList.Add(long.Parse(cableId), tempCon);

                                elementType.Add(dummyIID.ToString(), "BUS");
                                elementType.Add(cableId, "CABLE");
                            }
                            else
                            {
                                //make connection between link and bus
                                connList[long.Parse(cableId)].Clear();
                                connList[long.Parse(cableId)].Add(long.Parse(srcBus));
                                connList[long.Parse(cableId)].Add(dummyIID);
                                //if connection manually made then set it properly
                                if (!elementType.ContainsKey(dummyIID.ToString()))
                                {
                                    elementType.Add(dummyIID.ToString(), "BUS");
                                    elementType[cableId] = "CABLE";
                                }
                            }
                            //connection made now create a dummy bus

                            if (!dBusList.ContainsKey(dummyIID.ToString()))
                            {
                                double kV = GetKVforBus(srcBus);
                                string outOfService = "1";
                                if (!elementsInService.Contains(parentId))
                                {
                                    // A bus type of 4 is written when the parent equipment was
                                    // never recorded in elementsInService, which CheckPhase fills
                                    // only for three-phase loads. The cable is then also marked
                                    // out of service.
                                    outOfService = "4";
                                    c.InService = false.ToString();
                                }
                                // The key is padded to six characters, the same width as the bus
                                // part of the branch keys. Callers that look a bus up in dBusList
                                // must pad the ID the same way.
                                dBusList.Add(dummyIID.ToString().PadLeft(6), CreateDummyBus(c.ParentID, kV, outOfService));
                            }
                            long[] tempArray = new long[2];
                            tempArray[0] = long.Parse(srcBus);
                            tempArray[1] = dummyIID;
                            // Dictionary.Add throws if this cable or dummy bus already has a pins
                            // entry. Each cable is handled once, and the dummy ID is fresh, so
                            // this holds only while both stay unique.
                            pinsDictionary.Add(long.Parse(cableId), tempArray);

                            tempArray = new long[2];
                            tempArray[0] = long.Parse(cableId);
                            tempArray[1] = long.Parse(parentId);
                            pinsDictionary.Add(dummyIID, tempArray);

                            // This indexer throws KeyNotFoundException if the parent never
                            // appeared in ConnectList. Pin 0 of the parent is repointed from the
                            // source bus to the dummy bus.
                            tempArray = pinsDictionary[long.Parse(parentId)];
                            tempArray[0] = dummyIID;
                            pinsDictionary[long.Parse(parentId)] = tempArray;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// dummy buses created for equipment cables
        /// </summary>
        /// <returns>Dictionary of dummy buses</returns>
        public Dictionary<string, List<string>> GetDBuses()
        {
            return dBusList;
        }

        /// <summary>
        /// exported buses
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> getBuses()
        {
            return ExportedBuses;
        }

        /// <summary>
        /// Create dummy buses
        /// </summary>
        /// <returns>List of dummy buses</returns>
        public List<string> CreateDummyBus(string name, double kv, string ide)
        {
            List<string> dbus = new List<string>();
            dbus.Add(GenerateID(name)); //bus location name
            dbus.Add(formatNumber(kv).PadLeft(9)); //kv
            dbus.Add(ide); //bus type
            dbus.Add("0.0000".PadLeft(9)); //load mmw
            dbus.Add("0.0000".PadLeft(9)); //load mvar
            dbus.Add("1".PadLeft(4)); //area
            dbus.Add("1".PadLeft(4)); //zone
            dbus.Add(formatNumber(1).PadLeft(7)); //pu voltage
            dbus.Add(formatNumber(0).PadLeft(9)); //angle
            dbus.Add("1".PadLeft(4)); //owner 
            return dbus;
        }

        /// <summary>
        /// Reading the ETAP nodes and creating a dictionary node and exported as PSSE bus, eg (1006,1003)
        /// </summary>
        public void InitializePinsDictionary()
        {
            // Builds a map from each non-bus element to an array indexed by pin number, holding
            // the IID on the other side. For example, a breaker with pin 0 on bus 1006 and pin 1
            // on bus 1003 gets the entry {1006, 1003, 0, 0, 0, 0}. Buses get no entry, because
            // they have many connections and no fixed pins.
            foreach (Connect con in pde.Connections.ConnectList)
            {
                long from = con.FromIID;
                long to = con.ToIID;
                int fPin = con.FromPin;
                int tPin = con.ToPin;

                string fEle = con.FromElement;
                string tEle = con.ToElement;

                if (!fEle.Equals("BUS") && !fEle.Equals("DCBUS"))
                {
                    if (pinsDictionary.ContainsKey(from))
                    {
                        long[] temp = pinsDictionary[from];
                        // A connection list may give a higher pin before a lower one, so the array
                        // is resized in place rather than assumed to be large enough.
                        if (fPin >= temp.Length)
                            Array.Resize(ref temp, fPin + 1);
                        temp[fPin] = to;
                        pinsDictionary[from] = temp;
                    }
                    else if (!pinsDictionary.ContainsKey(from))
                    {
                        long[] temp;
                        // Arrays start with six slots and grow when a higher pin is seen. Unused
                        // slots stay 0, and 0 is treated elsewhere as no connection;
                        // FindBusesFromElement puts 0 into backTrace for this reason.
                        if (fPin < 6)
                            temp = new long[6];
                        else temp = new long[fPin + 1];
                        temp[fPin] = to;
                        pinsDictionary.Add(from, temp);
                    }
                }


                if (!tEle.Equals("BUS") && !tEle.Equals("DCBUS"))
                {
                    if (pinsDictionary.ContainsKey(to))
                    {
                        long[] temp = pinsDictionary[to];
                        if (tPin >= temp.Length)
                            Array.Resize(ref temp, tPin + 1);
                        temp[tPin] = from;
                        pinsDictionary[to] = temp;
                    }
                    else if (!pinsDictionary.ContainsKey(to))
                    {
                        long[] temp;
                        if (tPin < 6)
                            temp = new long[6];
                        else temp = new long[tPin + 1];
                        temp[tPin] = from;
                        pinsDictionary.Add(to, temp);
                    }
                }

            }
        }

        /// <summary>
        /// Gets the number of ckts.
        /// </summary>
        /// <param name="busIID"></param>
        /// <returns></returns>
        public int GetCkt(String busIID)
        {
            int ckt = 0;
            if (cktValueDictionary.ContainsKey(busIID))
                ckt = cktValueDictionary[busIID];
            return ckt;
        }

        /// <summary>
        /// Set the ckt count value for a given bus.
        /// </summary>
        /// <param name="busIID">the bus ID</param>
        public void SetCkt(String busIID)
        {
            // Counts how many device branches end at each bus. GetCkt returns 0 for buses that
            // never appear.
            if (cktValueDictionary.ContainsKey(busIID))
                cktValueDictionary[busIID] = cktValueDictionary[busIID] + 1;
            else
                cktValueDictionary.Add(busIID, 1);
        }

        /// <summary>
        /// Gets KV of a given node
        /// </summary>
        /// <param name="busIID">the bus ID</param>
        /// <returns>KV in double</returns>
        public double GetKVforBus(String busIID)
        {
            //get bus kv
            double kV = 0;
            // Throws if busIID is not a non-negative integer within uint range. An unknown bus
            // gives 0 kV.
            uint iid = uint.Parse(busIID);
            //find bus
            foreach (Bus bus in pde.LayOut.BusList)
            {
                //once found
                if (bus.IID == iid)
                {
                    //get kv
                    kV = ToDouble(bus.NominalkV);
                    break;
                }
            }
            return kV;
        }

        /// <summary>
        /// some basic formation rules.
        /// </summary>
        /// <param name="input">the string to be formatted/generated ID.</param>
        /// <returns>String with formatted ID.</returns>
        public string GenerateID(string a)
        {
            //if the first character is "-", then remove it in order to not conflict with mof print conditions
            if (a.ElementAt(0).Equals('-'))
                a = a.Remove(0, 1);

            //check if a is greater than 12 charactor
            if (a.Length < 12)
            {
                string temp = "'" + a.PadRight(12);
                return temp + "'";
            }
            else if (a.Length > 12)
                return "'" + a.Substring(0, 12) + "'";
            else { return "'" + a + "'"; }
        }

        public string formatNumber(double b)
        {
            // NaN, infinities and empty text are written as "0.0000".
            if (b.ToString().Equals((double.NaN).ToString()) || b.ToString().Equals((double.NegativeInfinity).ToString()) || b.ToString().Equals((double.PositiveInfinity).ToString()) || b.ToString().Equals(""))
                return "0.0000";

            // G5 keeps five significant digits. Non-exponent results are padded to at least four
            // decimals, so 1 becomes "1.0000" and 2.5 becomes "2.5000", while 12345.6 stays
            // "12346.0000". Exponent forms such as "1E-05" are left as they are. The output
            // always uses '.' as the decimal separator.
            String a = String.Format(CultureInfo.InvariantCulture, "{0:G5}", b);

            if (!a.ToUpper().Contains("E"))
            {
                // Whole numbers have no '.', so one is appended before padding, for example "13"
                // becomes "13.".
                if (a.Count() == 1 || a.IndexOf('.') == -1)
                    a += ".";
                while ((a.Count() - a.LastIndexOf('.')) < 5)
                {
                    a += "0";
                }
            }
            return a;
        }


        /// <summary>
        /// some basic formation rules.
        /// </summary>
        /// <param name="input">the string to be formatted/generated ID.</param>
        /// <returns>String with formatted ID.</returns>
        public string FormatID(string str)
        {
            // IDs shorter than two characters are right-padded to two, so "1" becomes "'1 '".
            if (str.Length < 2)//check if str is greater than 2 characters
            {
                return "'" + str.PadRight(2) + "'";
            }
            else
            {
                return "'" + str + "'";
            }
        }

        /// <summary>
        /// Checks whether the element is a bus.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns>Bus check</returns>
        public bool IsBus(String bus)
        {
            foreach (String str in busList)
                if (str.Equals(bus))
                    return true;
            return false;
        }

        //returns total neighbors

        /// <summary>
        /// Finds total neighbors
        /// </summary>
        /// <param name="a"></param>
        /// <returns>List of hashset of total neighbors</returns>
        public HashSet<long> GetNeighbor(string a)
        {
            HashSet<long> temp = new HashSet<long>();
            long iid = long.Parse(a);
            // Returns a copy, so callers may change the set without touching connList. An unknown
            // IID gives an empty set, never null.
            if (connList.ContainsKey(iid))
                if (connList[iid] != null)
                    foreach (long i in connList[iid])
                        temp.Add(i);
            return temp;
        }

        //Traces back <numBus> buses as given by fromBus

        /// <summary>
        /// Traces back number of buses as given by fromBus.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="numBus"></param>
        /// <returns>Hashset of number of buses</returns>
        public HashSet<string> fromBus(string a, int numBus)
        {

            HashSet<string> temp = new HashSet<string>();
            long iid = long.Parse(a);
            // temp is always empty at this point, so the search always runs. numBus does not limit
            // how many buses come back.
            if (temp.Count < numBus || temp.Count == 0)
            {
                HashSet<string> newHash = new HashSet<string>();
                newHash = this.FindBusesFromElement(a);
                if (newHash != null)
                    temp = newHash;
            }
            return temp;
        }

        /// <summary>
        /// Finds all the buses connected with element "a"
        /// </summary>
        /// <param name="a">String with element ID</param>
        /// <returns>Hashset of buses</returns>
        public HashSet<string> FindBusesFromElement(string a)
        {
            // There is one slot per pin in the six-slot layout, so an element with more than six
            // distinct neighbours would index past the end at firstBus[i].
            long[] firstBus = new long[6];
            HashSet<long> tempList = new HashSet<long>();

            //Check if a element isn't connected to any ElementSource
            if (!pinsDictionary.ContainsKey(long.Parse(a)))
                return null;
            //otherwise add to tempList.
            foreach (long no in pinsDictionary[long.Parse(a)])
                tempList.Add(no);

            //Temporary Code to Fix Fuses with only 1 bus connectivity
            if (tempList.Count == 1)
            {
                if (IsBus(tempList.ElementAt(0).ToString()))
                {
                    HashSet<string> newHash = new HashSet<string>();
                    newHash.Add(tempList.ElementAt(0).ToString());
                    return newHash;
                }
            }

            HashSet<long> backTrace = new HashSet<long>();
            HashSet<long> edges = new HashSet<long>();
            // Each distinct pin neighbour is searched in turn for the nearest bus. The branch for
            // i == 0 (flag 1) follows positions 1 and up of each next element, and the other pins
            // follow position 0. The search walks outward from the starting pin and does not come
            // back through it.
            for (int i = 0; i < tempList.Count; i++)
            {
                backTrace.Add(0);
                backTrace.Add(long.Parse(a));
                edges.Add(tempList.ElementAt(i));
                int flag = 0;
                //flag is used as an array index because hashset doesn't store any index
                if (i == 0)
                    flag = 1;
                while (edges.Count > 0)
                {
                    long end = edges.Last();
                    backTrace.Add(end);
                    if (elementType.ContainsKey(end.ToString()))
                        if (elementType[end.ToString()].Equals("GRDD") || elementType[end.ToString()].Equals("GRDY"))
                        {
                            //ignore this connection for now
                            edges.Remove(end);
                            continue;
                        }
                    if (IsBus(end.ToString())) //if end is bus
                    {
                        firstBus[i] = end;
                        break;
                    }
                    else if (!pinsDictionary.ContainsKey(end)) //if not connected to any element then remove this end from search
                    {
                        edges.Remove(end);
                    }
                    else //else record connect elements.
                    {
                        HashSet<long> tempList2 = new HashSet<long>();
                        foreach (long no in pinsDictionary[end])
                            tempList2.Add(no);
                        edges.Remove(end);

                        if (flag == 0)//if i != 0
                        {
                            if (!backTrace.Contains(tempList2.ElementAt(flag)))//if element is not on backtrace path
                            {
                                if (IsBus(tempList2.ElementAt(flag).ToString()))//if element is BUS
                                {
                                    firstBus[i] = tempList2.ElementAt(flag);
                                    break;
                                }
                                else
                                    edges.Add(tempList2.ElementAt(flag));//else add element to
                            }
                            else if (tempList2.Count > 0) //if <0 (0 means iteration over edges are completed)
                                for (int j = 1; j < tempList2.Count; j++)
                                {
                                    long elementAtj = tempList2.ElementAt(j);
                                    if (IsBus(elementAtj.ToString()))//if element at j is a bus
                                    {
                                        firstBus[i] = elementAtj;//found
                                        break;
                                    }
                                    if (elementType.ContainsKey(elementAtj.ToString()) && (!backTrace.Contains(elementAtj)))//if element is not on backtrace path
                                        edges.Add(elementAtj);//else add to edges
                                }


                        }
                        else if (flag == 1)//if i == 0
                        {
                            if (!backTrace.Contains(tempList2.ElementAt(flag)))//if element is not on backtrace path
                            {
                                for (int jj = 1; jj < tempList2.Count; jj++)
                                {
                                    long elementAtj = tempList2.ElementAt(jj);
                                    if (IsBus(elementAtj.ToString()))//if element at j is a bus
                                    {
                                        firstBus[i] = elementAtj;
                                        break;
                                    }
                                    if (elementType.ContainsKey(elementAtj.ToString()) && !(backTrace.Contains(elementAtj)))//else add to elements to edges
                                        edges.Add(elementAtj);
                                }
                            }
                            else if (tempList2.Count > 0) //if <0 (0 means iteration over edges are completed)
                                if (IsBus(tempList2.ElementAt(0).ToString()))
                                {
                                    firstBus[i] = tempList2.ElementAt(0);
                                    break;
                                }
                                else if (!backTrace.Contains(tempList2.ElementAt(0)))
                                {
                                    edges.Add(tempList2.ElementAt(0));
                                }
                        }
                    }
                }
                edges.Clear();
            }

            //iterate over claimed buses and then if they appear to be a bus then add to "newList"
            HashSet<string> newList = new HashSet<string>();
            // Unused slots hold 0, and IsBus("0") is false unless a bus really has IID 0, so only
            // real buses survive into the result.
            foreach (long bus in firstBus)
                if (IsBus(bus.ToString()))
                    newList.Add(bus.ToString());
            return newList;

        }

        /// <summary>
        /// Returns number of buses which are connected from element 'a'.
        /// </summary>
        /// <param name="a">String with element ID</param>
        /// <returns>Hashset of buses</returns>
        public HashSet<string> toBus(string a)
        {
            HashSet<string> temp = new HashSet<string>();

            // Reverse lookup: every bus whose connList set contains element a. This is linear in
            // the number of buses times their links.
            foreach (string s in busList)
            {
                long iid = long.Parse(s);
                if (connList.ContainsKey(iid))
                    if (connList[iid] != null)
                        foreach (long i in connList[iid])
                            if (i.ToString().Equals(a))
                                temp.Add(s);
            }
            return temp;
        }

        /// <summary>
        /// Converts string to double.
        /// </summary>
        /// <param name="val">String to be converted</param>
        /// <returns>Double version of the string</returns>
        public double ToDouble(string val)
        {
            try
            {
                double r;
                // TryParse leaves 0 on failure, so null, empty and non-numeric text all read as 0.
                // The model's numbers are read in the invariant culture.
                double.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out r);
                return r;
            }
            catch { return 0; }
        }

        /// <summary>
        /// The log of exported/OOS/Phase 1 elements.
        /// </summary>
        public SortedSet<string> Log
        {
            get
            {
                return logMessage;
            }
        }

    }
}
