/*
 * Builds the connection list for a PDE layout from a SPEL adjacency map of element guids. For each
 * connected pair, the element-type categories decide whether the two join directly or need a
 * generated bus between them; such buses are created as Bus or DCBus, placed between the two
 * devices, and linked by Connect records. Connections whose From element is an existing bus are
 * deferred and written after the main pass, skipping pairs already written, with bus pins taken
 * from a per-bus counter shared by both passes. Afterwards UpdateNomkVForDummyBus gives each
 * generated bus a nominal voltage, either copied from an adjacent transformer winding or found by
 * a recursive search whose state lives in VisitedNode and BusNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;

namespace FenteRio
{
    /// <summary>
    /// Must be used in order on one instance: MakeConnections creates and fills dummyBusesAdded,
    /// and UpdateNomkVForDummyBus iterates that set, so calling the latter first finds no set to
    /// walk.
    /// </summary>
    internal class Connections
    {
        /// <summary>
        /// Element guid to the guids listed as its connections; MakeConnections visits each key
        /// with each listed neighbour as one candidate pair.
        /// </summary>
        private Dictionary<string, List<string>> SPELConnections;
        /// <summary>
        /// Element guid to all of its neighbours; used to look past a PD to the element on its far
        /// side and to queue every neighbour of a bus.
        /// </summary>
        private Dictionary<string, HashSet<string>> SPELToFromConnections;
        /// <summary>
        /// Supplies conElem (guid to type, iid and DC flag), GuidToIDMap, device lookup, the
        /// spelCount counter used for new bus IIDs, and the PDE object whose layout and connect
        /// list are changed.
        /// </summary>
        private UpdateElements pdeXML;
        /// <summary>
        /// Category sets are filled only in LoadElementsToSet and compared case-sensitively;
        /// dummyBusesAdded holds the IDs of buses generated by the current MakeConnections run,
        /// including any "_DC" suffix.
        /// </summary>
        private HashSet<string> Sources, Branches, BusNodes, PDs, Loads, OneConnDeviceType, dummyBusesAdded;
        /// <summary>
        /// Connect records that attach a device to a generated bus, appended in MakeConnections and
        /// exposed through AddedDummyBusConnections.
        /// </summary>
        private List<Connect> addedDummyBusConnections;
        /// <summary>
        /// IIDs already expanded during one FindSourcekV search; cleared when a new search starts.
        /// </summary>
        private HashSet<long> VisitedNode;
        /// <summary>
        /// IIDs of buses met during a search, seeded with -1; CopySourceskV and
        /// UpdateNomkVForDummyBus read it from the end like a stack.
        /// </summary>
        private List<long> BusNode;

        /// <summary>
        /// Starts with empty maps, so MakeConnections has no pairs to visit until data is supplied
        /// through the other constructor.
        /// </summary>
        public Connections()
        {
            SPELConnections = new Dictionary<string, List<string>>();
            SPELToFromConnections = new Dictionary<string, HashSet<string>>();
            addedDummyBusConnections = new List<Connect>();
            pdeXML = new UpdateElements();

            LoadElementsToSet();
        }

        /// <summary>
        /// Decides whether a bus is needed between otherElem and the protective device PDElem by
        /// looking at the element on the PD's far side. Both guids must be keys of conElem; the
        /// callers check this first. Example: CABLE, then LVCB, then INDMOTOR gives next as a load
        /// and returns true; CABLE, LVCB, CABLE with pin 0 returns false.
        /// </summary>
        bool FindAllPDCons(string PDElem, string otherElem, int pin) 
        {
            string next = string.Empty;
            string otherElemType = pdeXML.conElem[otherElem].elementType;
            string pdElemType = pdeXML.conElem[PDElem].elementType;
            // Transformer-type PDs sitting beside a source, load, bus or transformer never get a
            // bus through this method.
            if (pdElemType.Equals("PXFORM") || pdElemType.Equals("CXFORM"))
            {
                if (Sources.Contains(otherElemType) || Loads.Contains(otherElemType) || BusNodes.Contains(otherElemType) || otherElemType.Equals("XFORM2W") || otherElemType.Equals("XFORM3W"))
                {
                    return false;
                }
            }
            HashSet<string> temp;
            // A PD with no entry in SPELToFromConnections, or an entry with no neighbours,
            // returns false here.
            if (SPELToFromConnections.TryGetValue(PDElem, out temp) == false || temp.Count == 0)
            {
                return false;
            }

            // Takes the first neighbour other than otherElem in the set's enumeration order; a PD
            // with more than two neighbours is judged by that one alone.
            foreach (string s in temp)
            {               
                if (!s.Equals(otherElem))
                {
                    next = s;
                    break;
                }
            }
            // Guards the type lookup below, and also ends the search when no usable far-side
            // element was found.
            if (pdeXML.conElem.ContainsKey(next) == false)
            {
                return false;
            }
            string nextType = pdeXML.conElem[next].elementType;
            //end of search
            if (Branches.Contains(nextType) || Sources.Contains(nextType) || Loads.Contains(nextType))
            {
                // The pin separates the two call orders: DummyBusNeeded passes 1 only when the PD
                // is elem1 and the branch is elem2, so for LVCB then CABLE, with another CABLE
                // beyond the breaker, this returns true, while CABLE then LVCB gives false.
                if (Branches.Contains(otherElemType) && Branches.Contains(nextType) && pin == 0)
                {
                    return false;
                }
                else if (Sources.Contains(otherElemType) && PDs.Contains(pdElemType))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A chain of PDs is followed one PD further, with the current PD now as otherElem
                // and pin 0.
                if (PDs.Contains(nextType))
                {
                    if (!Branches.Contains(otherElemType) || !Sources.Contains(otherElemType) || !Loads.Contains(otherElemType))
                    {
                        bool needed = FindAllPDCons(next, PDElem, 0);

                        if (needed)
                        {
                            // Even when the next PD needs a bus, a cable on this side does not.
                            return !otherElemType.Equals("CABLE");
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A source beside a branch or a load needs a bus; beside another source, or any type
        /// outside those sets, it does not.
        /// </summary>
        bool CheckSourcesForDummy(string type)
        {
            if (Branches.Contains(type))
                return true;
            if (Loads.Contains(type))
                return true;
            return false;
        }

        /// <summary>
        /// A branch beside a source, another branch or a load needs a bus. REACTOR is both a PD and
        /// a branch, so it counts here too.
        /// </summary>
        bool CheckBranchesForDummy(string type)
        {
            if (Sources.Contains(type))
                return true;
            if (Branches.Contains(type))
                return true;
            if (Loads.Contains(type))
                return true;

            return false;
        }


        //Cases when two devices are connected and a dummy Bus is needed between them and if the dummy needs to be a DC bus or regular bus
        bool DummyBusNeeded(UpdateElements.ConnectElement elem1, UpdateElements.ConnectElement elem2)
        {
            // Checks run in a fixed order: bus first, then source, then branch. A pair where
            // neither element is in any of these groups, such as PD with load or load with load,
            // reaches the final false.
            string type1, type2, guid1, guid2;
            type1 = elem1.elementType;
            type2 = elem2.elementType;
            guid1 = elem1.guid;
            guid2 = elem2.guid;

            //If either of them is a bus already, we don't need to connect a dummy bus
            if (BusNodes.Contains(type1) || BusNodes.Contains(type2))
                return false;

            //If the Two device types are a Source and a Branch, dummy is needed
            if (Sources.Contains(type1) || Sources.Contains(type2))
            {
                // Only elem2 is tested for a PD here, and pin 0 is passed. When elem2 is the
                // source, the else path below classifies elem1 with CheckSourcesForDummy.
                if (PDs.Contains(type2)) //if one of the devices is a PD, might not need the dummy depending the where the bus connected to the PD should be.
                {
                    return FindAllPDCons(guid2, guid1, 0);
                }
                else
                {
                    if (Sources.Contains(type1))
                    {
                        return CheckSourcesForDummy(type2);
                    }
                    else if (Sources.Contains(type2))
                    {
                        return CheckSourcesForDummy(type1);
                    }
                }
            }
            else if (Branches.Contains(type1) || Branches.Contains(type2))
            {
                // When both are branches, elem1 is taken first, so a PD is looked for only in
                // elem2.
                if (Branches.Contains(type1))
                {
                    if (PDs.Contains(type2)) //if one of the devices is a PD, might not need the dummy depending the where the bus connected to the PD should be.
                    {
                        return FindAllPDCons(guid2, guid1, 0);
                    }
                    else
                    {
                        return CheckBranchesForDummy(type2);
                    }

                }
                else if (Branches.Contains(type2))
                {
                    if (PDs.Contains(type1)) //if one of the devices is a PD, might not need the dummy depending the where the bus connected to the PD should be.
                    {
                        // Pin 1 marks that the PD is elem1; see FindAllPDCons for where the pin
                        // changes the result.
                        return FindAllPDCons(guid1, guid2, 1);
                    }
                    else
                    {
                        return CheckBranchesForDummy(type1);
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// The two dictionaries are stored by reference, so the caller's maps are the ones read.
        /// Generated buses and connections go into the PDE object of PDEElem.
        /// </summary>
        public Connections(Dictionary<string, List<string>> cons, ref UpdateElements PDEElem, Dictionary<string, HashSet<string>> SPELAllCons)
        {
            SPELToFromConnections = SPELAllCons;
            SPELConnections = cons;
            pdeXML = PDEElem;
            addedDummyBusConnections = new List<Connect>();

            LoadElementsToSet();
        }

        /// <summary>
        /// PVArray, with that case, is a source and a one-connection type, while PVARRAY is a load,
        /// so the two spellings are classified differently. REACTOR is in both PDs and Branches;
        /// the second CHARGER add leaves the set unchanged.
        /// </summary>
        private void LoadElementsToSet()
        {
            Sources = new HashSet<string>();
            Sources.Add("UTIL");
            Sources.Add("SYNGEN");
            Sources.Add("BATTERY");
            Sources.Add("PVArray");

            Loads = new HashSet<string>();
            Loads.Add("STLOAD");
            Loads.Add("INDMOTOR");
            Loads.Add("MOV");
            Loads.Add("LUMPEDLOAD");
            Loads.Add("CAPACITOR");
            Loads.Add("SYNMOTOR");
            Loads.Add("HARMFILTER");
            Loads.Add("MGSET");
            Loads.Add("STATICVAR");

            PDs = new HashSet<string>();
            PDs.Add("FUSE");
            PDs.Add("SINGLESWITCH");
            PDs.Add("CXFORM");
            PDs.Add("PXFORM");
            PDs.Add("OVERLOADHEATER");
            PDs.Add("HVCB");
            PDs.Add("CONTACTOR");
            PDs.Add("REACTOR");
            PDs.Add("RECLOSER");
            PDs.Add("UNIVERSALRELAY");
            PDs.Add("LVCB");
            PDs.Add("HVDC_LINK");


            BusNodes = new HashSet<string>();
            BusNodes.Add("BUS");

            Branches = new HashSet<string>();
            Branches.Add("CABLE");
            Branches.Add("IMPEDANCE");
            Branches.Add("XFORM2W");
            Branches.Add("XFORM3W");
            Branches.Add("VFDRIVE");
            Branches.Add("INVERTER");
            Branches.Add("CHARGER");
            Branches.Add("UPS");
            Branches.Add("REACTOR");
            Branches.Add("XLINE");

            // Types whose side of a connection always uses pin 0 when they are the From element;
            // every other From element takes a running or fixed pin.
            OneConnDeviceType = new HashSet<string>();
            OneConnDeviceType.Add("UTIL");
            OneConnDeviceType.Add("SYNGEN");
            OneConnDeviceType.Add("STLOAD");
            OneConnDeviceType.Add("INDMOTOR");
            OneConnDeviceType.Add("MOV");
            OneConnDeviceType.Add("LUMPEDLOAD");
            OneConnDeviceType.Add("CAPACITOR");
            OneConnDeviceType.Add("SYNMOTOR");
            OneConnDeviceType.Add("HARMFILTER");
            OneConnDeviceType.Add("MGSET");
            OneConnDeviceType.Add("STATICVAR");

            //DC SPEL Components
            Loads.Add("DCSTLOAD");
            Loads.Add("DCLUMPLOAD");
            Loads.Add("PVARRAY");
            Loads.Add("DCMACHINE");
            PDs.Add("DCCB");
            PDs.Add("DCFUSE");
            PDs.Add("DCSINGLESWITCH");
            BusNodes.Add("DCBUS");
            Branches.Add("DCIMPEDANCE");
            Branches.Add("CHARGER"); //Charger is already existing in Branches List
            Branches.Add("DCCONVERTER");

            OneConnDeviceType.Add("DCSTLOAD");
            OneConnDeviceType.Add("DCLUMPLOAD");
            OneConnDeviceType.Add("PVArray");
            OneConnDeviceType.Add("BATTERY");
            OneConnDeviceType.Add("DCMACHINE");
        }

        //Main function to make connections between devices
        public void MakeConnections()
        {
            // Generated bus IID to the device IDs written into connections to that bus.
            Dictionary<uint, HashSet<string>> IIDMap = new Dictionary<uint, HashSet<string>>();
            // Device guid to the bus guids it was already connected to directly in the first pass;
            // the second pass skips those pairs.
            Dictionary<string, HashSet<string>> added = new Dictionary<string, HashSet<string>>();
            // Deferred (neighbour guid, bus guid) pairs found when the From element of a SPEL
            // entry is a bus; List.Contains keeps each pair once.
            List<KeyValuePair<string, string>> cons = new List<KeyValuePair<string, string>>();
            // Recreated on each call, so BusesAdded and UpdateNomkVForDummyBus only see buses from
            // the latest run.
            dummyBusesAdded = new HashSet<string>(); //Dynamic list of guids of the dummy buses added

            // Per target bus IID pin counter, shared by both passes so deferred connections
            // continue the numbering already used for that bus.
            Dictionary<long, int> ToIIDPin = new Dictionary<long, int>();

            // Number appended to "DBus_" for generated bus IDs; it starts at 1 and moves up only
            // while the probe below finds the ID taken.
            int numDCBusesBDraggedAdded = 1;
            // FromPin for multi-pin From elements: reset to 1 for each SPEL key and advanced once
            // for every neighbour pair handled, whichever path the pair took.
            short pinConnectedToDummybus = 1;
            //Create dummy buses in between two devices if a device can't connect directly to another device. This happens with elements like Transformers.
            //Dynamically create the dummy buses


            foreach (KeyValuePair<string, List<string>> spelCons in SPELConnections)
            {
                pinConnectedToDummybus = 1;
                foreach (string other in spelCons.Value)
                {
                    // Pairs with an element missing from conElem are skipped entirely, and the pin
                    // counter does not advance for them.
                    if (pdeXML.conElem.ContainsKey(spelCons.Key) && pdeXML.conElem.ContainsKey(other))
                    {
                        if (DummyBusNeeded(pdeXML.conElem[spelCons.Key], pdeXML.conElem[other]))
                        {
                            bool dc = NeedDCBus(pdeXML.conElem[spelCons.Key], pdeXML.conElem[other]);
                            dynamic newBus;
                            if (dc)
                            {
                                newBus = new TalviRix.DCBus();
                            }
                            else
                            {
                                newBus = new TalviRix.Bus();
                            }

                            // The ID is assigned inside the loop condition. A DC bus later gets
                            // "_DC" appended, so the probe checks both the plain form and the
                            // suffixed form held in the set.
                            while (dummyBusesAdded.Contains(newBus.ID = "DBus_" + numDCBusesBDraggedAdded) || dummyBusesAdded.Contains(newBus.ID + "_DC"))
                            {
                                // Example: with "DBus_1" and "DBus_2_DC" already in the set, 1 is
                                // taken, 2 is taken in its suffixed form, and the loop stops at 3.
                                numDCBusesBDraggedAdded++;
                            }

                            if (dc)
                            {
                                newBus.ID += "_DC";
                            }

                            // The IID comes from the shared spelCount counter, post-incremented so
                            // the next element gets the following number; Convert.ToUInt32 throws
                            // OverflowException for a value outside the uint range.
                            newBus.IID = Convert.ToUInt32(pdeXML.spelCount++);

                            // GUID_SPEL never carries the "_DC" suffix, even when the ID does.
                            newBus.GUID_SPEL = "DBus_" + numDCBusesBDraggedAdded; 

                            // The "B" format gives the GUID enclosed in braces.
                            newBus.OtiGUID = Guid.NewGuid().ToString("B"); 
                            // GetLocXY sets its outputs to 0 before looking, so these starting
                            // values matter only as placeholders.
                            double locX = 10, locY = 10, locX1 = 10, locY1 = 10;

                            newBus.Node = "1";

                            newBus.InService = "true";
                            if (!dc)
                            {
                                newBus.Phase = "0";
                            }
                            newBus.Len = "8";
                            // With both devices found the bus sits at the midpoint, e.g. (100, 40)
                            // and (300, 80) give (200, 60). With only `other` found it takes that
                            // position; with `other` missing, no location is set.
                            if (GetLocXY(other, ref locX, ref locY))
                            {
                                if (GetLocXY(spelCons.Key, ref locX1, ref locY1))
                                {
                                    newBus.LocX = Math.Abs(locX + locX1) / 2;
                                    newBus.LocY = Math.Abs(locY + locY1) / 2;
                                }
                                else
                                {
                                    newBus.LocX = locX;
                                    newBus.LocY = locY;
                                }
                            }



                            // The bus enters the layout before its connections are built; the VFD
                            // path below removes it again.
                            if (!dc)
                            {
                                pdeXML.PDEObj().LayOut.BusList.Add(newBus);
                            }
                            else
                            {
                                pdeXML.PDEObj().LayOut.DCBusList.Add(newBus);
                            }

                            // The registered ID includes "_DC" when present, which the probe loop
                            // above relies on.
                            dummyBusesAdded.Add(newBus.ID);

                            Connect S1 = new Connect();
                           
                            // When the key element has no mapped ID, no key-side connection is
                            // written, but the `other` side below is still tried.
                            if (pdeXML.GuidToIDMap.TryGetValue(spelCons.Key, out string value))
                            {
                                TalviRix.Device fromDevice = GetDeviceBySpelGUID(spelCons.Key);
                                if (fromDevice != null)
                                {
                                    S1.FromIID = fromDevice.IID;
                                }

                                S1.FromID = value;

                                S1.FromElement = pdeXML.conElem[spelCons.Key].elementType;
                                S1.FromExtRef = pdeXML.conElem[spelCons.Key].iid;
                                // FromGuid stays null when no device was found above.
                                S1.FromGuid = fromDevice?.OtiGUID;

                                // One-connection types always use pin 0; others take the running
                                // counter, so a three-winding transformer's neighbours get
                                // successive pins.
                                if (OneConnDeviceType.Contains(S1.FromElement))
                                {
                                    S1.FromPin = 0;
                                }
                                else
                                {
                                    S1.FromPin = pinConnectedToDummybus;
                                }

                                // A VFDRIVE on the other side is connected directly to the key
                                // element instead, and the bus just created is withdrawn.
                                if (pdeXML.GuidToIDMap.TryGetValue(other, out value) && pdeXML.conElem[other].elementType.Equals("VFDRIVE"))
                                {
                                    TalviRix.Device toDevice = GetDeviceBySpelGUID(other);
                                    if (toDevice != null)
                                    {
                                        S1.ToIID = toDevice.IID;
                                    }
                                    S1.ToID = value;
                                    S1.ToExtRef = pdeXML.conElem[other].iid;
                                    S1.ToPin = 0;
                                    S1.ToElement = pdeXML.conElem[other].elementType;
                                    S1.ToGuid = toDevice?.OtiGUID;

                                    pdeXML.PDEObj().Connections.ConnectList.Add(S1);

                                    // Advanced here because the continue below skips the shared
                                    // increment at the end of the pair.
                                    pinConnectedToDummybus++;

                                    //Subtract one, because there is a case in some circuits that two VF Drives are connected side by side without a dummy bus in between.
                                    //If the draggedDummyBusesAdded counter goes up, it would give a duplicate ID, so we set it back one in this case
                                    dummyBusesAdded.Remove(newBus.ID);

                                    if (!dc)
                                    {
                                        pdeXML.PDEObj().LayOut.BusList.Remove(newBus);
                                    }
                                    else
                                    {
                                        pdeXML.PDEObj().LayOut.DCBusList.Remove(newBus);
                                    }

                                    // Moves the ID number back one; the probe loop on the next bus
                                    // steps forward again past any number still in the set.
                                    if (numDCBusesBDraggedAdded > 0)
                                    {
                                        numDCBusesBDraggedAdded--;
                                    }
                                    // Skips the other-side connection, the IIDMap update and the
                                    // end-of-pair increment.
                                    continue;
                                }
                                else
                                {
                                    // Otherwise the key element is connected to the generated bus
                                    // at bus pin 0, with the bus as the To side.
                                    S1.ToID = newBus.ID;
                                    S1.ToIID = (long)newBus.IID;
                                    S1.ToPin = 0;
                                    if (!dc)
                                    {
                                        S1.ToElement = "BUS";
                                    }
                                    else
                                    {
                                        S1.ToElement = "DCBUS";
                                    }
                                    S1.ToExtRef = (long)newBus.IID;
                                    S1.ToGuid = newBus.OtiGUID;

                                    pdeXML.PDEObj().Connections.ConnectList.Add(S1);
                                }

                                if (IIDMap.ContainsKey(newBus.IID))
                                {
                                    IIDMap[newBus.IID].Add(value);
                                }
                                else
                                {
                                    IIDMap.Add(newBus.IID, new HashSet<string>() { value });
                                }

                                addedDummyBusConnections.Add(S1);
                            }


                            // The other element is also written as the From side with the bus as
                            // the To side, so every connection to a generated bus has that bus as
                            // its To end; UpdateNomkVForDummyBus finds them by ToID.
                            Connect S2 = new Connect();
                            value = string.Empty;
                            if (pdeXML.GuidToIDMap.TryGetValue(other, out value))
                            {
                                TalviRix.Device fromDevice = GetDeviceBySpelGUID(other);
                                if (fromDevice != null)
                                {
                                    S2.FromIID = fromDevice.IID;
                                }
                                S2.FromID = value;
                                S2.FromElement = pdeXML.conElem[other].elementType;
                                S2.FromExtRef = pdeXML.conElem[other].iid;
                                S2.FromGuid = fromDevice?.OtiGUID;

                                // The neighbour side always uses pin 0, unlike the key side, which
                                // may take the running counter.
                                S2.FromPin = 0;
                                S2.ToID = newBus.ID;
                                S2.ToIID = (long)newBus.IID;
                                S2.ToPin = 0;
                                if (!dc)
                                {
                                    S2.ToElement = "BUS";
                                }
                                else
                                {
                                    S2.ToElement = "DCBUS";
                                }
                                S2.ToExtRef = (long)newBus.IID;
                                S2.ToGuid = newBus.OtiGUID;
                                pdeXML.PDEObj().Connections.ConnectList.Add(S2);

                                if (IIDMap.ContainsKey(newBus.IID))
                                {
                                    IIDMap[newBus.IID].Add(value);
                                }
                                else
                                {
                                    IIDMap.Add(newBus.IID, new HashSet<string>() { value });
                                }
                                addedDummyBusConnections.Add(S2);
                            }
                        }
                        else
                        {
                            //If we find a bus in the SPEL Connection, we save that separatley to loop through later. this bus is then added last, if it already doesn't exist
                            if (IsBus(spelCons.Key))
                            {                  
                                HashSet<string> polesTemp = new HashSet<string>();
                                polesTemp = SPELToFromConnections[spelCons.Key];
                                foreach (string s in polesTemp)
                                {
                                    KeyValuePair<string, string> temp = new KeyValuePair<string, string>(s, spelCons.Key);
                                    if (!cons.Contains(temp))
                                    {
                                        cons.Add(temp);
                                    }
                                }
                            }
                            else //Normal connection with both devices. No dummy buses needed
                            {
                                // Direct connection from the key element to `other`; when `other`
                                // has no mapped ID, ToID stays unset.
                                Connect S1 = new Connect();
                                if (pdeXML.GuidToIDMap.TryGetValue(spelCons.Key, out string value))
                                {
                                    TalviRix.Device fromDevice = GetDeviceBySpelGUID(spelCons.Key);                     
                                    TalviRix.Device toDevice = GetDeviceBySpelGUID(other);

                                    if (fromDevice != null)
                                    {
                                        S1.FromIID = fromDevice.IID;
                                        S1.FromGuid = fromDevice.OtiGUID;
                                    }

                                    if (toDevice != null)
                                    {
                                        S1.ToIID = toDevice.IID;
                                        S1.ToGuid = toDevice.OtiGUID;
                                    }

                                    if (pdeXML.GuidToIDMap.TryGetValue(other, out string other_id))
                                    {
                                        S1.ToID = other_id;
                                    }

                                    S1.FromID = value;

                                    S1.FromElement = pdeXML.conElem[spelCons.Key].elementType;
                                    if (OneConnDeviceType.Contains(S1.FromElement))
                                    {
                                        S1.FromPin = 0;
                                    }
                                    else if (!string.IsNullOrEmpty(S1.FromElement) && S1.FromElement.ToLower().Equals("xform3w"))
                                    {
                                        S1.FromPin = pinConnectedToDummybus;
                                    }
                                    else
                                    {
                                        S1.FromPin = 1;
                                    }
                                    S1.ToElement = pdeXML.conElem[other].elementType;
                                    S1.FromElement = pdeXML.conElem[spelCons.Key].elementType;
                                    S1.FromExtRef = pdeXML.conElem[spelCons.Key].iid;
                                    S1.ToExtRef = pdeXML.conElem[other].iid;
                                    //If the connection is connected to a Bus, we need to count how many element are con to that bus, to increase the ToPin.
                                    S1.ToPin = 0;
                                    // Bus pins come from ToIIDPin: a bus seen for the first time
                                    // gets pin 0 and a stored counter of 0; later connections take
                                    // the stored value, and the postfix increment then raises the
                                    // counter.
                                    if (S1.ToElement.Equals("BUS") || S1.ToElement.Equals("DCBUS"))
                                    {

                                        if (ToIIDPin.ContainsKey(S1.ToIID))
                                        {
                                            S1.ToPin = (short)ToIIDPin[S1.ToIID]++;
                                        }
                                        else
                                        {
                                            ToIIDPin.Add(S1.ToIID, 0);
                                            S1.ToPin = 0;
                                        }

                                        // Records the device and bus pair so the deferred pass
                                        // does not write it a second time.
                                        if (!added.ContainsKey(spelCons.Key))
                                        {
                                            added.Add(spelCons.Key, new HashSet<string>() { other });
                                        }
                                        else
                                        {
                                            added[spelCons.Key].Add(other);
                                        }                                        
                                    }
                                    pdeXML.PDEObj().Connections.ConnectList.Add(S1);
                                }
                            }
                        }
                        // Runs once per pair handled above, including bus-queuing pairs, so the
                        // next neighbour's FromPin moves on by one.
                        pinConnectedToDummybus++;
                    }
                }
            }

            //Go through the connections we saved from connection a bus. add these connections in if they don't exist already.
            foreach (KeyValuePair<string,string> kp in cons)
            {
                // Writes a deferred pair only if the first pass did not already connect that
                // device directly to that bus.
                if (!added.ContainsKey(kp.Key) || !added[kp.Key].Contains(kp.Value))
                {
                    Connect S2 = new Connect();
                    if (pdeXML.GuidToIDMap.TryGetValue(kp.Key, out string value))
                    {
                        TalviRix.Device fromDevice = GetDeviceBySpelGUID(kp.Key);
                        TalviRix.Device toDevice = GetDeviceBySpelGUID(kp.Value);
                        if (fromDevice != null)
                        {
                            S2.FromIID = fromDevice.IID;
                            S2.FromGuid = fromDevice.OtiGUID;
                        }

                        if (toDevice != null)
                        {
                            S2.ToIID = toDevice.IID;
                            S2.ToGuid = toDevice.OtiGUID;
                        }

                        if (pdeXML.GuidToIDMap.TryGetValue(kp.Value, out string other_id))
                        {
                            S2.ToID = other_id;
                        }

                        S2.FromID = value;
                        // The neighbour side of a deferred bus connection always uses pin 0.
                        S2.FromPin = 0;
                        S2.FromElement = pdeXML.conElem[kp.Key].elementType;
                        // Without a device for the bus, its conElem type decides between BUS and
                        // DCBUS; with a device, its IsDC flag decides.
                        if (toDevice == null ? pdeXML.conElem[kp.Value].elementType != "DCBUS" : !toDevice.IsDC)
                        {
                            S2.ToElement = "BUS";
                        }
                        else
                        {
                            S2.ToElement = "DCBUS";
                        }
                        // External references come from the device IIDs when found, unlike the
                        // first pass, which takes them from conElem.
                        S2.FromExtRef = fromDevice?.IID ?? S2.FromExtRef;
                        S2.ToExtRef = toDevice?.IID ?? S2.ToExtRef;
                       
                        S2.ToPin = 0;
                        if (ToIIDPin.ContainsKey(S2.ToIID))
                        {
                            S2.ToPin = (short)ToIIDPin[S2.ToIID]++;
                        }
                        else
                        {
                            ToIIDPin.Add(S2.ToIID, 0);
                            S2.ToPin = 0;
                        }
                        pdeXML.PDEObj().Connections.ConnectList.Add(S2);
                    }
                }
            }
        }

        /// <summary>
        /// The four cases reduce to conn1.isDC: a DC key element beside an AC neighbour gets a DC
        /// bus, while an AC key element beside a DC neighbour gets an AC bus.
        /// </summary>
        private bool NeedDCBus(UpdateElements.ConnectElement conn1, UpdateElements.ConnectElement conn2)
        {
            if (!conn1.isDC && !conn2.isDC)
                return false;
            if (conn1.isDC && conn2.isDC)
                return true;
            if (!conn1.isDC && conn2.isDC)
                return false;

            return true;
        }

        /// <summary>
        /// Both outputs are reset to 0 first, so a false result always leaves zeros. A found device
        /// is read through DevPresentation for its position.
        /// </summary>
        private bool GetLocXY(string ID, ref double LocX, ref double LocY)
        {
            LocY = 0;
            LocX = 0;
            TalviRix.Device D = pdeXML.GetDeviceByGuid(ID);
            if (D == null)
            {
                return false;
            }

            LocX = (D as DevPresentation).LocX;
            LocY = (D as DevPresentation).LocY;

            return true;  
        }
       
        /// <summary>
        /// False for guids not in conElem; both the AC and the DC bus type count.
        /// </summary>
        private bool IsBus(string elemGuid)
        {
            return pdeXML.conElem.ContainsKey(elemGuid) && (pdeXML.conElem[elemGuid].elementType == "BUS" || pdeXML.conElem[elemGuid].elementType == "DCBUS");
        }

        /// <summary>
        /// Narrower than the Sources set: PVArray is not tested here.
        /// </summary>
        private bool IsSource(string elemGuid)
        {
            return pdeXML.conElem.ContainsKey(elemGuid) && ((pdeXML.conElem[elemGuid].elementType.Equals("UTIL") ||
                    pdeXML.conElem[elemGuid].elementType.Equals("SYNGEN") || pdeXML.conElem[elemGuid].elementType.Equals("BATTERY")));

        }
        /// <summary>
        /// Returns whatever pdeXML finds, including null; callers check for null before reading
        /// fields.
        /// </summary>
        private TalviRix.Device GetDeviceBySpelGUID(string guid)
        {
            TalviRix.Device D = pdeXML.GetDeviceByGuid(guid);
            return D;

        }
        /// <summary>
        /// The setter replaces the list, and later MakeConnections calls append to the list
        /// currently set.
        /// </summary>
        public List<Connect> AddedDummyBusConnections
        {
            get{ return addedDummyBusConnections;}
            set { addedDummyBusConnections = value;}
        }
        /// <summary>
        /// Returns the live set, not a copy; it is null until MakeConnections has run.
        /// </summary>
        public HashSet<string> BusesAdded()
        {
            return dummyBusesAdded;
        }

        /// <summary>
        /// For each generated bus, the first two connections ending at it in list order act as
        /// connTo and connFrom. The kV comes from a transformer winding on either side when
        /// possible; otherwise a source is searched from connTo, then from connFrom, and finally
        /// the last bus recorded by the first search is used. Buses with fewer than two such
        /// connections are left unchanged.
        /// </summary>
        public void UpdateNomkVForDummyBus()
        {
            foreach(string id in dummyBusesAdded)
            {
                bool copiedDirectly = false;
                int direction = 1;
                Connect connTo = null, connFrom = null;
                string sourceId = string.Empty;
                List<Connect> connToCheck = pdeXML.m_SpelPDE.Connections.ConnectList.Where(x => x.ToID.Equals(id)).ToList();
                if(connToCheck.Count >= 1)
                {
                    connTo = connToCheck[0];
                    //if the source is coming from the dummy bus
                    if(connToCheck.Count >= 2)
                    {
                        connFrom = connToCheck[1];
                    }
                }

                if(connTo != null && connFrom != null)
                {
                    if (connTo.FromElement.Equals("XFORM2W") || connTo.FromElement.Equals("XFORM3W"))
                    {
                        copiedDirectly = CopyXFormkV(connTo);
                    }
                    else
                    {
                        sourceId = FindSourcekV(connTo, direction, true);
                    }
                    if (!copiedDirectly)
                    {
                        // A result equal to connFrom.ToIID is the generated bus itself, which
                        // gives no voltage, so the connFrom side is tried instead.
                        if (string.IsNullOrEmpty(sourceId) || sourceId.Equals(connFrom.ToIID.ToString()))
                        {
                            if (connFrom.FromElement.Equals("XFORM2W") || connFrom.FromElement.Equals("XFORM3W"))
                            {
                                copiedDirectly = CopyXFormkV(connFrom);
                            }

                            if (copiedDirectly)
                                continue;

                            // Read before the next FindSourcekV call, which clears BusNode. After
                            // a search BusNode still holds the -1 seed, and a last element of -1
                            // leads to skipping the bus.
                            long busIID = BusNode == null ? -1 : BusNode.ElementAt(BusNode.Count - 1);

                            // Direction 0 makes the recursive search follow ToIID from connFrom,
                            // and CopySourceskV reads input rather than output voltages.
                            direction = 0;
                            sourceId = FindSourcekV(connFrom, direction, true);

                            if (string.IsNullOrEmpty(sourceId))
                            {                               
                                if (busIID == -1)
                                {                                   
                                    continue;
                                }
                                else
                                    sourceId = busIID.ToString();
                            }                        
                        }
                        // The voltage is always written to connTo's bus, with the direction of the
                        // search that produced sourceId.
                        CopySourceskV(connTo, sourceId, direction);
                    }
                }               
            }
        }

        /// <summary>
        /// Looks up the bus at conn's To end and the transformer at its From end, then copies the
        /// winding voltage chosen by FromPin: 0 primary, 1 secondary, 2 tertiary (three-winding
        /// only). Example: a two-winding transformer on FromPin 1 gives the bus its SeckV.
        /// </summary>
        private bool CopyXFormkV(Connect conn)
        {
            Bus temp = pdeXML.m_SpelPDE.LayOut.BusList.FirstOrDefault(x => conn != null && x.IID == conn.ToIID);
            if(temp != null)
            {
                Device t = new Device();
                t = pdeXML.AllElements.FirstOrDefault(x => x.IID == conn.FromIID);
                if(t != null)
                {
                    if (t is Transformer2W)
                    {
                        if (conn.FromPin == 0)
                        {
                            temp.NominalkV = (t as Transformer2W).PrimkV;
                        }
                        else if (conn.FromPin == 1)
                        {
                            temp.NominalkV = (t as Transformer2W).SeckV;
                        }
                    }
                    else if (t is Transformer3W)
                    {
                        if (conn.FromPin == 0)
                        {
                            temp.NominalkV = (t as Transformer3W).PrimkV;
                        }
                        else if (conn.FromPin == 1)
                        {
                            temp.NominalkV = (t as Transformer3W).SeckV;
                        }
                        else if (conn.FromPin == 2)
                        {
                            temp.NominalkV = (t as Transformer3W).TerkV;
                        }
                    }
                }             
            }
            // True only when the bus exists and ends with a non-empty voltage, which may already
            // have been set before this call.
            return temp != null && !string.IsNullOrEmpty(temp.NominalkV);
        }

        /// <summary>
        /// Writes a voltage to conn's To bus from the element whose IID text equals sourceIID,
        /// searched first in AllElements, then in BusList. Only the bus types, VFD, UPS, Inverter
        /// and Charger branches take direction or bus state into account.
        /// </summary>
        private void CopySourceskV(Connect conn, string sourceIID, int direction)
        {
            Bus temp = pdeXML.m_SpelPDE.LayOut.BusList.FirstOrDefault(x => conn != null && x.IID == conn.ToIID);
            if (temp != null)
            {
                Device t = new Device();

                t = pdeXML.AllElements.FirstOrDefault(x => x.IID.ToString().Equals(sourceIID));
                if (t == null)
                {
                    t = pdeXML.m_SpelPDE.LayOut.BusList.FirstOrDefault(x => x.IID.ToString().Equals(sourceIID));
                }

                if (t != null)
                {
                    if (t is Bus)
                    {
                        string NominalkV = string.Empty;
                        // Each pass reads the current bus's voltage, then pops the last IID from
                        // BusNode and looks that bus up for the next pass. The loop ends on a
                        // non-empty voltage or when only the -1 seed is left; in the latter case
                        // an empty value may be written.
                        while (string.IsNullOrEmpty(NominalkV) && BusNode.Count != 1)
                        {
                            NominalkV = (t as Bus).NominalkV;
                            sourceIID = BusNode.Last().ToString();                            
                            BusNode.Remove(BusNode.Last());
                            t = pdeXML.m_SpelPDE.LayOut.BusList.FirstOrDefault(x => x.IID.ToString().Equals(sourceIID));
                            
                        }
                        temp.NominalkV = NominalkV;
                        return;
                    }
                    else if(t is DCBus)
                    {
                        string NominalkV = string.Empty;
                        // Same walk as for AC buses, but the voltage is NominalV and lookups use
                        // DCBusList.
                        while (string.IsNullOrEmpty(NominalkV) && BusNode.Count != 1)
                        {
                            NominalkV = (t as DCBus)?.NominalV;
                            sourceIID = BusNode.Last().ToString();
                            BusNode.Remove(BusNode.Last());
                            t = pdeXML.m_SpelPDE.LayOut.DCBusList.FirstOrDefault(x => x.IID.ToString().Equals(sourceIID));

                        }
                        // The voltage last read in the loop is used, as in the Bus case above.
                        temp.NominalkV = NominalkV;
                        return;
                    }
                    else if(t is Utility)
                    {
                        temp.NominalkV = (t as Utility).KV;
                        return;
                    }
                    else if (t is SynchronousGenerator)
                    {
                        temp.NominalkV = (t as SynchronousGenerator).KV;
                        return;
                    }
                    else if (t is VFD)
                    {
                        // Direction 1 comes from searching on the connTo side and selects the
                        // drive's output voltage; direction 0, from the connFrom side, selects its
                        // input voltage.
                        if(direction == 1)
                        {
                            temp.NominalkV = (t as VFD).OutputkV;
                            return;
                        }
                        else if (direction == 0)
                        {
                            temp.NominalkV = (t as VFD).InputkV;
                            return;
                        }
                    }
                    else if (t is UPS)
                    {
                        if (direction == 1)
                        {
                            temp.NominalkV = (t as UPS).OutputkV;
                            return;
                        }
                        else if (direction == 0)
                        {
                            temp.NominalkV = (t as UPS).InputkV;
                            return;
                        }
                    }
                    else if (t is Inverter)
                    {
                        // Inverters and chargers give their DC voltage to a DC bus and their kV
                        // value to any other bus.
                        if (temp.IsDC)
                        {
                            temp.NominalkV = (t as Inverter).DcV;
                            return;
                        }
                        else
                        {
                            temp.NominalkV = (t as Inverter).KV;
                            return;
                        }
                    }
                    else if (t is Charger)
                    {
                        if (temp.IsDC)
                        {
                            temp.NominalkV = (t as Charger).DcV;
                            return;
                        }
                        else
                        {
                            temp.NominalkV = (t as Charger).KV;
                        }
                    }
                }              
            }
        }

        /// <summary>
        /// Recursive depth-first search over the connect list for an element that can supply a
        /// voltage. It returns that element's IID as text, or an empty string when none is found.
        /// The first call with start set resets VisitedNode and BusNode. Example: from a cable
        /// feeding the generated bus, a second connection from that cable to an existing bus B
        /// returns B's IID when FoundSource accepts B.
        /// </summary>
        private string FindSourcekV(Connect conn, int direction, bool start = false)
        {
            if (start)
            {
                if(VisitedNode == null)
                {
                    VisitedNode = new HashSet<long>();
                }
                else
                {
                    VisitedNode.Clear();//Clear it each time depending on the iid
                }
                if (BusNode == null)
                {
                    BusNode = new List<long>();
                }
                else
                {
                    BusNode.Clear();//Clear it each time
                }
                // The -1 seed stays at the bottom of BusNode, so the stack walks in CopySourceskV
                // stop before emptying it.
                BusNode.Add(-1);
            }
            long currentIID = -1;            
            if (start)
            {
                // The first call also records conn's To bus, normally the generated bus itself,
                // unless the From IID is already a bus node.
                currentIID = conn.FromIID;               
                if (!BusNode.Contains(currentIID))
                {
                    BusNode.Add(conn.ToIID);
                }
            }
            else if (direction == 0)
            {
                // Direction 0 continues from the To end of each connection and direction 1 from
                // the From end; any other value ends the search at once.
                currentIID = conn.ToIID;
            }
            else if (direction == 1)
            {
                currentIID = conn.FromIID;
            }
            else
            {
                return string.Empty;
            }

            // Sources and the converter types end the search, returning the From element's IID.
            if (Sources.Contains(conn.FromElement) || conn.FromElement.Equals("VFDRIVE") || conn.FromElement.Equals("UPS") || conn.FromElement.Equals("INVERTER") || conn.FromElement.Equals("CHARGER"))
            {               
                return conn.FromIID.ToString();
            }
            else if (conn.ToElement.Equals("BUS") && !start)
            {
                if (FoundSource(conn, conn.ToIID))
                {                    
                    return conn.ToIID.ToString();
                }
                return string.Empty;
            }
            else
            {
                // Bus nodes are never marked visited because of short-circuit evaluation; any
                // other IID is expanded only the first time it is seen in this search.
                if (!BusNode.Contains(currentIID) && !VisitedNode.Add(currentIID))
                {                    
                    return string.Empty;
                }
           
                if (pdeXML.m_SpelPDE.Connections.ConnectList != null && pdeXML.m_SpelPDE.Connections.ConnectList.Count > 0)
                {
                    // Every connection touching the current IID except the one just followed is
                    // tried in list order, and the first non-empty result is returned.
                    List<Connect> temp = pdeXML.m_SpelPDE.Connections.ConnectList.Where(x => x.ToIID == currentIID || x.FromIID == currentIID).ToList();
                    temp.Remove(conn);
                    if (temp != null)
                    {                       
                        string source = string.Empty;
                        foreach (Connect c in temp)
                        {
                            source = FindSourcekV(c, direction);
                            if(!string.IsNullOrEmpty(source))
                            {
                                return source;
                            }
                        }
                    }                   
                    else
                    {                   
                        return string.Empty;
                    }
                }                
            }
            return string.Empty;
        }

        /// <summary>
        /// The variable named iid holds an element type: the type at the end of conn that matches
        /// currentIID. Loads reject, sources accept. An AC bus not yet in BusNode is recorded there
        /// and accepted unless it is a generated bus. Other types, including DCBUS, return false.
        /// </summary>
        private bool FoundSource(Connect conn, long currentIID)
        {
            string iid = string.Empty;
            if (conn.FromIID == currentIID)
            {
                iid = conn.FromElement;
            }
            else
            {
                iid = conn.ToElement;
            }

            if(Loads.Contains(iid))
            {
                return false;
            }
            else if (Sources.Contains(iid))
            {
                return true;
            }
            else if(iid.Equals("BUS") && !BusNode.Contains(conn.ToIID))
            {
                // Recording the bus lets CopySourceskV and the fallback in UpdateNomkVForDummyBus
                // fall back on it even when it is rejected below.
                BusNode.Add(conn.ToIID);

                if (!dummyBusesAdded.Contains(conn.ToID))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
