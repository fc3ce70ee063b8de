/*
 * Builds CONNECT XML fragments that place current-transformer records (EZCXFORM) between the
 * devices at the two ends of their connection chains, and emits the links from relays to the CTs
 * and relays they reference. Each CT's chain is read from a dictionary whose first List<string>
 * value holds the from address at index 0 and the to address at index 1. Addresses are resolved
 * through m_ComponentToClass, with m_Fuses and m_LVCBs as fallbacks in the protective-device
 * checks. ReArrangeCTs walks commonCT, tests each CT with the IsCtConn* predicates in a fixed
 * order and passes it to the first matching CT*Bus handler. CT output goes to each CT's
 * connectionXML, and relay output goes to m_ConnectionXmlList.
 */
namespace IxnoVex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public partial class DataEx
    {
        /// <summary>
        /// Places the CT between a one-pin device and the device it was linked to. Whichever chain
        /// end does not have nTable 2 is taken as the one-pin device, and the from end is tested
        /// first. The first link runs from CT pin 1 to that device. The device's link to its
        /// partner (from GetOnePinDev) is then removed, and a second link runs from CT pin 0 to the
        /// partner, or to the chain's other end if the partner does not resolve. If both ends have
        /// table 2, nothing is emitted.
        /// </summary>
        private void CT1OnePinBus(Dictionary<object, List<string>> hashtb, string dev)
        {
            // Only the first List<string> value is used, and it must hold at least two entries,
            // because indexes 0 and 1 are read below.
            List<string> connChain = (from x in hashtb.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            int fromIID = 0;
            // TryParse leaves 0 on non-numeric text, so such an entry is looked up as key "0".
            int.TryParse(connChain[0], out fromIID);
            int toID = 0;
            int.TryParse(connChain[1], out toID);
            int toPin = 0;
            int fromPin = 0;
            // Lookups use the parsed int's ToString, so a chain entry "007" is looked up as "7",
            // not "007".
            var toDev = m_ComponentToClass[toID.ToString()] as IDevice;
            var fromDev = m_ComponentToClass[fromIID.ToString()] as IDevice;
            var ezCT = m_CTCompToClass[dev] as EZCXFORM;
            // Table-2 ends are never rewired here. Only the other end is treated as the one-pin
            // device.
            if (fromDev.nTable != 2)
            {
                object pinHashtb = this.m_DevPinsDev[fromDev];
                // fromDev must implement IOnePinDev. GetOnePinDev returns the address of the
                // device it is currently linked to, and that address is resolved to a device on
                // the next line.
                IOnePinDev onePinDev = fromDev as IOnePinDev;
                int ionePinTemp = onePinDev.GetOnePinDev();
                IDevice ionepintempDev = m_ComponentToClass[ionePinTemp.ToString()] as IDevice;
                EZConnection ezconn = new EZConnection();
                int iintVal = -1;
                int.TryParse(ezCT.nAddress, out iintVal);
                ezconn.SID = ezCT.nName;
                ezconn.SIID = ezCT.nAddress;
                ezconn.SExtRef = ezCT.nAddress;
                // The CT's nTable goes through Helper.EZToEtapDevHash to produce the element name
                // written as FromElement. Every link in this method uses the same mapping for its
                // source.
                ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                // The CT uses two pins: pin 1 faces the one-pin device, and pin 0 faces the
                // partner or the far end, as set in the later links.
                ezconn.SPin = 1;
                // Only toPin from this pairing is used for the first link's target. fromPin is
                // kept for the fallback link that goes to toDev.
                GetPinDev(fromDev, toDev, out toPin, out fromPin);
                ezconn.TID = fromDev.nName;
                ezconn.TIID = fromDev.nAddress;
                ezconn.TExtRef = fromDev.nAddress;
                ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)fromDev.nTable].ToString();
                ezconn.TPin = toPin;
                int actPin = 0;
                // For a BUS target, VerifyToPinBusConnection supplies the pin and replaces the
                // value from GetPinDev.
                if (ezconn.TTag == "BUS")
                {
                    VerifyToPinBusConnection(ezconn.TIID, out actPin);
                    ezconn.TPin = actPin;
                }
                // Produces one self-closing CONNECT element. The source attributes come from the
                // S* fields and the target attributes from the T* fields, with ExtRef and IID both
                // set to the device address.
                string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                ezCT.connectionXML.Add(strConn);
                // Drops the one-pin device's entry keyed by its partner's address. Together with
                // the partner-side removal below, this takes out the direct link the CT now sits
                // in.
                fromDev.RemoveXMLConnStr(ionePinTemp);
                // A partner address that does not resolve (null) sends the CT pin 0 link to toDev
                // instead.
                if (ionepintempDev != null)
                {
                    // The partner's entry is keyed by the one-pin device's address, fromIID. This
                    // is the reverse of the removal done just above.
                    ionepintempDev.RemoveXMLConnStr(fromIID);
                    iintVal = -1;
                    int.TryParse(ezCT.nAddress, out iintVal);
                    ezconn.SID = ezCT.nName;
                    ezconn.SIID = ezCT.nAddress;
                    ezconn.SExtRef = ezCT.nAddress;
                    ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                    ezconn.SPin = 0;
                    // The partner is passed first and the one-pin device second. The partner's
                    // target pin is read from toPin of this new pairing.
                    GetPinDev(ionepintempDev, fromDev, out toPin, out fromPin);
                    ezconn.TID = ionepintempDev.nName;
                    ezconn.TIID = ionepintempDev.nAddress;
                    ezconn.TExtRef = ionepintempDev.nAddress;
                    ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)ionepintempDev.nTable].ToString();
                    ezconn.TPin = toPin;
                    if (ezconn.TTag == "BUS")
                    {
                        int ACTPIN;
                        VerifyToPinBusConnection(ezconn.TIID, out ACTPIN);
                        ezconn.TPin = ACTPIN;
                    }
                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                    ezCT.connectionXML.Add(strConn);
                }
                else
                {
                    iintVal = -1;
                    int.TryParse(ezCT.nAddress, out iintVal);
                    ezconn.SID = ezCT.nName;
                    ezconn.SIID = ezCT.nAddress;
                    ezconn.SExtRef = ezCT.nAddress;
                    ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                    ezconn.SPin = 0;
                    // This repeats the pairing from the first link so that fromPin can be used as
                    // toDev's pin on the next lines.
                    GetPinDev(fromDev, toDev, out toPin, out fromPin);
                    ezconn.TID = toDev.nName;
                    ezconn.TIID = toDev.nAddress;
                    ezconn.TExtRef = toDev.nAddress;
                    ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)toDev.nTable].ToString();
                    // toDev takes fromPin here, while the first link gave fromDev the toPin from
                    // the same GetPinDev call.
                    ezconn.TPin = fromPin;
                    if (ezconn.TTag == "BUS")
                    {
                        int ACTPIN;
                        VerifyToPinBusConnection(ezconn.TIID, out ACTPIN);
                        ezconn.TPin = ACTPIN;
                    }
                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                    ezCT.connectionXML.Add(strConn);
                }
            }
            else if (toDev.nTable != 2)
            {
                // This is the mirror case: the from end has table 2, so the to end is the one-pin
                // device and goes through the same two-link rewiring.
                object pinHashtb = this.m_DevPinsDev[toDev];
                IOnePinDev onePinDev = toDev as IOnePinDev;
                int ionePinTemp = onePinDev.GetOnePinDev();
                IDevice ionepintempDev = m_ComponentToClass[ionePinTemp.ToString()] as IDevice;
                EZConnection ezconn = new EZConnection();
                int iintVal = -1;
                int.TryParse(ezCT.nAddress, out iintVal);
                ezconn.SID = ezCT.nName;
                ezconn.SIID = ezCT.nAddress;
                ezconn.SExtRef = ezCT.nAddress;
                ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                ezconn.SPin = 1;
                ezconn.TID = toDev.nName;
                ezconn.TIID = toDev.nAddress;
                ezconn.TExtRef = toDev.nAddress;
                ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)toDev.nTable].ToString();
                // Unlike the from-end case, the first link's target pin is fixed at 0 without
                // calling GetPinDev. Only a BUS target gets a verified pin.
                ezconn.TPin = 0;
                int actPin = 0;
                if (ezconn.TTag == "BUS")
                {
                    VerifyToPinBusConnection(ezconn.TIID, out actPin);
                    ezconn.TPin = actPin;
                }
                string strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                ezCT.connectionXML.Add(strConn);
                // Removes the one-pin device's entry for its partner, as in the from-end branch.
                toDev.RemoveXMLConnStr(ionePinTemp);
                if (ionepintempDev != null)
                {
                    // The partner drops its entry keyed by toID, the one-pin device's address in
                    // this branch.
                    ionepintempDev.RemoveXMLConnStr(toID);
                    iintVal = -1;
                    int.TryParse(ezCT.nAddress, out iintVal);
                    ezconn.SID = ezCT.nName;
                    ezconn.SIID = ezCT.nAddress;
                    ezconn.SExtRef = ezCT.nAddress;
                    ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                    ezconn.SPin = 0;
                    // The pin for the partner comes from pairing it with toDev, the one-pin device
                    // here.
                    GetPinDev(ionepintempDev, toDev, out toPin, out fromPin);
                    ezconn.TID = ionepintempDev.nName;
                    ezconn.TIID = ionepintempDev.nAddress;
                    ezconn.TExtRef = ionepintempDev.nAddress;
                    ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)ionepintempDev.nTable].ToString();
                    ezconn.TPin = toPin;
                    if (ezconn.TTag == "BUS")
                    {
                        int ACTPIN;
                        VerifyToPinBusConnection(ezconn.TIID, out ACTPIN);
                        ezconn.TPin = ACTPIN;
                    }
                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                    ezCT.connectionXML.Add(strConn);
                }
                else
                {
                    iintVal = -1;
                    int.TryParse(ezCT.nAddress, out iintVal);
                    ezconn.SID = ezCT.nName;
                    ezconn.SIID = ezCT.nAddress;
                    ezconn.SExtRef = ezCT.nAddress;
                    ezconn.STag = Helper.EZToEtapDevHash[(EZPRecord)(short)ezCT.nTable].ToString();
                    ezconn.SPin = 0;
                    ezconn.TID = fromDev.nName;
                    ezconn.TIID = fromDev.nAddress;
                    ezconn.TExtRef = fromDev.nAddress;
                    ezconn.TTag = Helper.EZToEtapDevHash[(EZPRecord)(short)fromDev.nTable].ToString();
                    // GetPinDev is not called on this path, so toPin still holds its initial 0.
                    // The target pin is therefore 0 unless fromDev's tag is BUS.
                    ezconn.TPin = toPin;
                    if (ezconn.TTag == "BUS")
                    {
                        int ACTPIN;
                        VerifyToPinBusConnection(ezconn.TIID, out ACTPIN);
                        ezconn.TPin = ACTPIN;
                    }
                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezconn.STag, ezconn.SExtRef, ezconn.SIID, ezconn.SPin, ezconn.TTag, ezconn.TExtRef, ezconn.TIID, ezconn.TPin);
                    ezCT.connectionXML.Add(strConn);
                }
            }
        }

        /// <summary>
        /// Handles a CT sitting next to a one-pin device when the CT is arranged with others. The
        /// chain is parsed as in CT1OnePinBus, and the non-table-2 end is found (from end first).
        /// GetMiddleDevFromOnePinDev then supplies the middle device and pins. The one-pin device
        /// and the middle device are passed to CTArrayConnections together with the CT's hash.
        /// </summary>
        private void CTnOnePinBus(Dictionary<object, List<string>> hashtb, string dev)
        {
            List<string> connChain = (from x in hashtb.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            int fromIID = 0;
            int.TryParse(connChain[0], out fromIID);
            int toID = 0;
            int.TryParse(connChain[1], out toID);
            int commoncomp = -1;
            int.TryParse(dev, out commoncomp);
            int toPin = 0;
            int fromPin = 0;
            var toDev = m_ComponentToClass[toID.ToString()] as IDevice;
            var fromDev = m_ComponentToClass[fromIID.ToString()] as IDevice;
            EZCXFORM ezCT = m_CTCompToClass[dev] as EZCXFORM;
            if (fromDev.nTable != 2)
            {
                // from one pin device
                var onePinDev = fromDev as IOnePinDev;
                IDevice middleDev = null;
                // middleDev stays null if GetMiddleDevFromOnePinDev finds none. CTArrayConnections
                // receives it in either case.
                this.GetMiddleDevFromOnePinDev(onePinDev, ezCT, out middleDev, out toPin, out fromPin);
                if (middleDev != null)
                {
                    this.CTArrayConnections(hashtb, fromDev, middleDev);
                }
                else
                {
                    this.CTArrayConnections(hashtb, fromDev, middleDev);
                }
            }
            else if (toDev.nTable != 2)
            {
                // to one pin device
                var onePinDev = toDev as IOnePinDev;
                IDevice middleDev = null;
                this.GetMiddleDevFromOnePinDev(onePinDev, ezCT, out middleDev, out toPin, out fromPin);
                this.CTArrayConnections(hashtb, toDev, middleDev);
            }
        }

        /// <summary>
        /// Classifies the pin count of the first chain's ends and returns -1 when nothing is known.
        /// A single-pin end on either side returns 1 immediately. Otherwise the to end's class, if
        /// it has one, replaces the from end's. For example, a three-pin from end with a two-pin to
        /// end returns 2, and a two-pin from end with a three-pin to end returns 3.
        /// </summary>
        private short MinPinFromDevs(Hashtable hash)
        {
            short retPinval = -1;
            if (hash == null)
            {
                return retPinval;
            }
            List<string> connChain = (from x in hash.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            // A null hash or an empty chain returns -1. The chain must still carry both entries,
            // because index 1 is read next.
            if (connChain == null || connChain.Count < 1)
            {
                return retPinval;
            }
            int fromIID = 0;
            int.TryParse(connChain[0], out fromIID);
            int toID = 0;
            int.TryParse(connChain[1], out toID);
            // Only m_ComponentToClass is consulted here. Ends stored only in m_Fuses or m_LVCBs
            // leave the result at -1.
            if (this.m_ComponentToClass.ContainsKey(connChain[0]))
            {
                IDevice fromDev = m_ComponentToClass[connChain[0]] as IDevice;
                EZPRecord rec = (EZPRecord)(short)fromDev.nTable;
                if (Helper.SinglePin.ContainsKey(rec))
                {
                    const int ONE = 1;
                    retPinval = ONE;
                    return (short)ONE;
                }
                // A record listed in both TwoPin and ThreePin ends up as 3, because the ThreePin
                // test runs last.
                if (Helper.TwoPin.ContainsKey(rec))
                {
                    retPinval = 2;
                }
                if (Helper.ThreePin.ContainsKey(rec))
                {
                    retPinval = 3;
                }
            }
            if (this.m_ComponentToClass.ContainsKey(connChain[1]))
            {
                IDevice toDev = m_ComponentToClass[connChain[1]] as IDevice;
                EZPRecord rec = (EZPRecord)(short)toDev.nTable;
                if (Helper.SinglePin.ContainsKey(rec))
                {
                    int ONE = 1;
                    retPinval = (short)ONE;
                    return (short)ONE;
                }
                if (Helper.TwoPin.ContainsKey(rec))
                {
                    retPinval = 2;
                }
                if (Helper.ThreePin.ContainsKey(rec))
                {
                    retPinval = 3;
                }
            }
            return retPinval;
        }

        private void IsProtDevConn(Hashtable hashtb)
        {
            List<string> connChain = (from x in hashtb.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            if (connChain == null || connChain.Count < 1)
            {
                return;
            }

            if(this.m_ComponentToClass.ContainsKey(connChain[0]))
            {
                IProtDev fromDev = this.m_ComponentToClass[connChain[0]] as IProtDev;
            }
        }
        /// <summary>
        /// Resolves an address by checking m_ComponentToClass, then m_Fuses, then m_LVCBs, and the
        /// first map holding the key wins. iDev stays null if no map has the key or the stored
        /// object is not an IDevice.
        /// </summary>
        private void GetProtDevFromHash(string dev, out IDevice iDev)
        {
            iDev = null;
            if (this.m_ComponentToClass.ContainsKey(dev))
            {
                iDev = m_ComponentToClass[dev] as IDevice;
            }
            else if (m_Fuses.ContainsKey(dev))
            {
                iDev = m_Fuses[dev] as IDevice;
            }
            else if (m_LVCBs.ContainsKey(dev))
            {
                iDev = m_LVCBs[dev] as IDevice;
            }
        }
        /// <summary>
        /// Returns true when the first chain joins a protective device (IProtDev) to an end with
        /// nTable 2. Returns false for an empty chain, an unresolved far end, or any other pairing.
        /// </summary>
        private bool IsCtConnToProtBus(string ctDev)
        {
            bool retVal = false;
            // ctDev must be a key of commonCT. Its hash supplies the chain that is tested.
            var ctHash = commonCT[ctDev];
            List<string> connChain = (from x in ctHash.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            if (connChain == null || connChain.Count < 1)
            {
                return retVal;
            }
            if(this.m_ComponentToClass.ContainsKey(connChain[0]))
            {
                IDevice fromDev = this.m_ComponentToClass[connChain[0]] as IDevice;
                IProtDev fromProt = fromDev as IProtDev;
                IDevice toIDev = null;
                // The to end may also come from m_Fuses or m_LVCBs, so fuses and LV breakers count
                // as protective ends when they implement IProtDev.
                GetProtDevFromHash(connChain[1], out toIDev);
                if (toIDev == null)
                {
                    return false;
                }
                IProtDev toProt = toIDev as IProtDev;
                // Either orientation counts: a protective from end with a table-2 to end, or a
                // protective to end with a table-2 from end.
                if (fromProt != null && toIDev.nTable == 2)
                {
                    return retVal = true;
                }
                if (toProt != null && fromDev.nTable == 2)
                {
                    return retVal = true;
                }
            }
            else if(this.m_ComponentToClass.ContainsKey(connChain[1]))
            {
                IDevice toDev = this.m_ComponentToClass[connChain[1]] as IDevice;
                IProtDev toProt = toDev as IProtDev;
                IDevice fromDev = null;
                if (m_ComponentToClass.ContainsKey(connChain[0]))
                {
                    fromDev = m_ComponentToClass[connChain[0]] as IDevice;
                }
                else if (m_Fuses.ContainsKey(connChain[0]))
                {
                    fromDev = m_Fuses[connChain[0]] as IDevice;
                }
                else if (m_LVCBs.ContainsKey(connChain[0]))
                {
                    fromDev = m_LVCBs[connChain[0]] as IDevice;
                }
                if (fromDev == null)
                {
                    return false;
                }
                IProtDev fromProt = fromDev as IProtDev;

                // Both tests here look at toDev's table. The result is true when toDev is itself
                // protective with table 2, or when the from end is protective and toDev has table
                // 2.
                if (toProt != null && toDev.nTable == 2)
                {
                    return retVal = true;
                }
                if (fromProt != null && toDev.nTable == 2)
                {
                    return retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when both ends are in m_ComponentToClass, one end has table 2, and the
        /// other end's record type is in Helper.ThreePin. Returns false for an empty chain or when
        /// neither branch applies.
        /// </summary>
        private bool IsCtConnThreePinBus(string ctDev)
        {
            bool retVal = false;
            var ctHash = commonCT[ctDev];
            List<string> connChain = (from x in ctHash.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            if (connChain == null || connChain.Count < 1)
            {
                return retVal;
            }
            if (this.m_ComponentToClass.ContainsKey(connChain[0]) && this.m_ComponentToClass.ContainsKey(connChain[1]))
            {
                IDevice fromDev = this.m_ComponentToClass[connChain[0]] as IDevice;
                IProtDev fromProt = fromDev as IProtDev;
                IDevice toIDev = this.m_ComponentToClass[connChain[1]] as IDevice;
                IProtDev toProt = toIDev as IProtDev;
                // If the "to" end is not protective and the "from" end is table 2, the "to" end's
                // type is tested; otherwise the "from" end's type is tested when the "to" end is table 2.
                if (toProt == null && fromDev.nTable == 2)
                {
                    // Example: from end has table 2 and to end is a non-protective record listed
                    // in ThreePin, so the result is true. If that record is not listed, the result
                    // is false, and the method returns without trying the second branch.
                    var rec = (EZPRecord)(short)toIDev.nTable;
                    retVal = Helper.ThreePin.ContainsKey(rec);
                    return retVal;
                }
                else if (fromProt == null && toIDev.nTable == 2)
                {
                    var rec = (EZPRecord)(short)fromDev.nTable;
                    retVal = Helper.ThreePin.ContainsKey(rec);
                    return retVal;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Same structure and conditions as IsCtConnThreePinBus, but the record type of the end
        /// opposite the table-2 end is looked up in Helper.TwoPin.
        /// </summary>
        private bool IsCtConnTwoPinBus(string ctDev)
        {
            bool retVal = false;
            var ctHash = commonCT[ctDev];
            List<string> connChain = (from x in ctHash.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            if (connChain == null || connChain.Count < 1)
            {
                return retVal;
            }
            if (this.m_ComponentToClass.ContainsKey(connChain[0]) && this.m_ComponentToClass.ContainsKey(connChain[1]))
            {
                IDevice fromDev = this.m_ComponentToClass[connChain[0]] as IDevice;
                IProtDev fromProt = fromDev as IProtDev;
                IDevice toIDev = this.m_ComponentToClass[connChain[1]] as IDevice;
                IProtDev toProt = toIDev as IProtDev;
                // When the from end has table 2 and the to end is not protective, the result
                // depends only on the to end. The else branch is not reached even if the test
                // fails.
                if (toProt == null && fromDev.nTable == 2)
                {
                    var rec = (EZPRecord)(short)toIDev.nTable;
                    retVal = Helper.TwoPin.ContainsKey(rec);
                    return retVal;
                }
                else if (fromProt == null && toIDev.nTable == 2)
                {
                    var rec = (EZPRecord)(short)fromDev.nTable;
                    retVal = Helper.TwoPin.ContainsKey(rec);
                    return retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same structure as the two-pin and three-pin checks, but tested against Helper.SinglePin.
        /// Both ends must be resolvable in m_ComponentToClass.
        /// </summary>
        private bool IsCtConnToOnePinBus(string ctDev)
        {
            bool retVal = false;
            var ctHash = commonCT[ctDev];
            List<string> connChain = (from x in ctHash.Values.OfType<List<string>>() select x).FirstOrDefault<List<string>>();
            if (connChain == null || connChain.Count < 1)
            {
                return retVal;
            }
            if (this.m_ComponentToClass.ContainsKey(connChain[0]) && this.m_ComponentToClass.ContainsKey(connChain[1]))
            {
                IDevice fromDev = this.m_ComponentToClass[connChain[0]] as IDevice;
                IProtDev fromProt = fromDev as IProtDev;
                IDevice toIDev = this.m_ComponentToClass[connChain[1]] as IDevice;
                IProtDev toProt = toIDev as IProtDev;
                if (toProt == null && fromDev.nTable == 2)
                {
                    var rec = (EZPRecord)(short)toIDev.nTable;
                    retVal = Helper.SinglePin.ContainsKey(rec);
                    return retVal;
                }
                else if (fromProt == null && toIDev.nTable == 2)
                {
                    var rec = (EZPRecord)(short)fromDev.nTable;
                    retVal = Helper.SinglePin.ContainsKey(rec);
                    return retVal;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Sends each CT in commonCT to one handler, chosen by the first predicate that matches. A
        /// CT with a null hash or no matching predicate is left untouched.
        /// </summary>
        public void ReArrangeCTs()
        {
            // ToList takes a snapshot of the keys, so a handler that changes commonCT does not
            // invalidate the loop's enumeration.
            foreach (var ctDev in commonCT.Keys.OfType<string>().ToList<string>())
            {

                Dictionary<object, List<string>> ctHash = commonCT[ctDev];
                if (ctHash == null)
                {
                    continue;
                }
                // The order decides overlaps. A CT next to a protective device is handled as
                // protective before any pin-count test. After that, the two-pin test runs before
                // the one-pin test, and the three-pin test runs last.
                if (IsCtConnToProtBus(ctDev))
                {
                    CTProtBus(ctHash, ctDev);
                }
                else if (IsCtConnTwoPinBus(ctDev))
                {
                    CTTwoPinBus(ctHash, ctDev);
                }
                else if (IsCtConnToOnePinBus(ctDev))
                {
                    CTOnePinBus(ctHash, ctDev);
                }
                else if (IsCtConnThreePinBus(ctDev))
                {
                    CTThreePinBus(ctHash, ctDev);
                }
            }
        }
        public void RemoveConnections()
        {

        }
        public void HandleCXConn(EZCXFORM ezCT, int pin, string ctObj)
        {
            int xformtheck;
            int.TryParse(ezCT.nAddress, out xformtheck);
            int addrIobject;
            int.TryParse(ctObj, out addrIobject);
            if (this.commonCT.ContainsKey(ezCT.nAddress))
            {
                var hashTB = this.commonCT[ezCT.nAddress];

            }

        }

        /// <summary>
        /// Emits a relay's connections from one component entry. The entry key is split on '|' into
        /// the type tag, IID and ID, which fill conn's My* fields. The relay's record properties
        /// then give the slot indexes ACT1–ACT6 and ARELAY1–ARELAY2. Each index is looked up in the
        /// entry's value table, and every filled slot produces one CONNECT.
        /// </summary>
        private void HandleRelayConnections1 (DictionaryEntry entryDict, TormeLia.ETConnect conn)
        {

            var keys = entryDict.Key.ToString().Split('|');


            int tag = -1;
            if(keys.Count() > 0)
            {
                 Int32.TryParse(keys[0], out tag);
                conn.MyTag = Helper.EZToEtapDevHash[(EZPRecord)(short)tag].ToString();
                // The key must have at least three '|'-separated parts: index 1 is the IID and
                // ExtRef, and index 2 is the ID.
                conn.MyID = keys[2];
                conn.MyIID = keys[1];
                conn.MyExtRef = keys[1];
                conn.MyPin = 0;
            }


            // Int16.Parse throws FormatException if the first key part is not numeric. The
            // property table for that record type must exist in compPropHT.
            Hashtable htable = (Hashtable)this.m_EZPReader.compPropHT[(EZPRecord)Int16.Parse(keys[0])];

            int act1, act2, act3, act4, act5, act6, arelay1, arelay2;
            // Each of these properties must be present and stored as a boxed int. A missing one
            // returns null from the Hashtable, and unboxing null throws.
            act1 = (int)htable[Helper.ACT1];
            act2 = (int)htable[Helper.ACT2];
            act3 = (int)htable[Helper.ACT3];
            act4 = (int)htable[Helper.ACT4];
            act5 = (int)htable[Helper.ACT5];
            act6 = (int)htable[Helper.ACT6];
            arelay1 = (int)htable[Helper.ARELAY1];
            arelay2 = (int)htable[Helper.ARELAY2];


            Hashtable hashList = (Hashtable)entryDict.Value;


            // Slot values are looked up by the int indexes read above. An empty slot returns null
            // and produces no connection.
            object act1obj = hashList[act1];
            object act2obj = hashList[act2];
            object act3obj = hashList[act3];
            object act4obj = hashList[act4];
            object act5obj = hashList[act5];
            object act6obj = hashList[act6];

            object act7obj = hashList[arelay1];
            object act8obj = hashList[arelay2];
            // Relay-to-relay links are added before the CT links, so they appear earlier in
            // m_ConnectionXmlList. ARELAY1 leaves from relay pin 0 and ARELAY2 from pin 1.
            if (act7obj != null)
            {
                HandleRelayToRelayConn(0, conn, act7obj);
            }
            if (act8obj != null)
            {
                HandleRelayToRelayConn(1, conn, act8obj);
            }
            int objVal = 0;
            if (act1obj != null)
            {
                // ACT1 uses relay pin 0 and ACT2–ACT6 use pins 2–6, so no ACT slot uses pin 1.
                HandleRelayToCT(conn, act1obj, 0);
                objVal += 2;
            }
            if (act2obj != null)
            {
                HandleRelayToCT(conn, act2obj, 2);
            }
            if (act3obj != null)
            {
                HandleRelayToCT(conn, act3obj, 3);
            }
            if (act4obj != null)
            {
                HandleRelayToCT(conn, act4obj, 4);
            }
            if (act5obj != null)
            {
                HandleRelayToCT(conn, act5obj, 5);
            }
            if (act6obj != null)
            {
                HandleRelayToCT(conn, act6obj, 6);
            }

        }

        /// <summary>
        /// If m_EZPReader.IsCompHT finds the target's component entry, records the target address
        /// in conn's To1* fields and maps the entry key's first part to the target element name. It
        /// then writes a UNIVERSALRELAY link from the given relay pin to target pin 2. An unknown
        /// target produces nothing.
        /// </summary>
        private void HandleRelayToCT(TormeLia.ETConnect conn, object ct1obj1, int pin)
        {
            int tag = -1;
            int.TryParse(conn.MyTag, out tag);
            DictionaryEntry entry = new DictionaryEntry();
            if (this.m_EZPReader.IsCompHT(ct1obj1.ToString(), out entry))
            {
                // conn's To1* fields are overwritten on every call, so after
                // HandleRelayConnections1 they describe the last target handled.
                conn.To1IID = ct1obj1.ToString();
                conn.To1ExtRef = ct1obj1.ToString();
                var keys = entry.Key.ToString().Split(Helper.SPLIT);
                if (keys.Count() > 0)
                {
                    int to1Tag = -1;
                    int.TryParse(keys[0], out to1Tag);
                    conn.To1Tag = Helper.EZToEtapDevHash[(EZPRecord)(short)to1Tag].ToString();
                    // The target pin is always 2 for these links, whatever the target's record
                    // type.
                    string strconn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "UNIVERSALRELAY", conn.MyExtRef, conn.MyIID, pin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, 2);
                    m_ConnectionXmlList.Add(strconn);

                }
            }
        }

        /// <summary>
        /// Like HandleRelayToCT, except for the target pin. It is 1 when the target's record tag is
        /// 2. Otherwise IsConnectionAllowed works it out from the target address, both record types
        /// and the relay address.
        /// </summary>
        private void HandleRelayToRelayConn(int pin, TormeLia.ETConnect conn, object relayobj1)
        {
            int tag = -1;
            int finalPin = 0;
            int.TryParse(conn.MyTag, out tag);
            DictionaryEntry entry = new DictionaryEntry();
            if (this.m_EZPReader.IsCompHT(relayobj1.ToString(), out entry))
            {
                conn.To1IID = relayobj1.ToString();
                conn.To1ExtRef = relayobj1.ToString();
                var keys = entry.Key.ToString().Split(Helper.SPLIT);
                if (keys.Count() > 0)
                {
                    int to1Tag = -1;
                    int.TryParse(keys[0], out to1Tag);
                    conn.To1Tag = Helper.EZToEtapDevHash[(EZPRecord)(short)to1Tag].ToString();
                    // The tag comes from the first '|'-free part of the target's entry key. Only
                    // tag 2 skips the IsConnectionAllowed check.
                    if ((short)to1Tag == 2)
                    {
                        finalPin = 1;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)to1Tag, (EZPRecord)(short)tag, conn.MyExtRef, out finalPin);
                    }
                    // If IsConnectionAllowed leaves finalPin unchanged, the written target pin is
                    // the initial 0.
                    string strconn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "UNIVERSALRELAY", conn.MyExtRef, conn.MyIID, pin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, finalPin);
                    m_ConnectionXmlList.Add(strconn);

                }
            }
        }
    }
}
