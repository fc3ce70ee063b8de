/*
 * Turns imported equipment records into CONNECT XML strings, each pairing a from-element,
 * reference, IID and pin with a to-element, reference, IID and pin. For fuses, buses and
 * transformers, the first '|' part of the entry key is a record class. That class selects a column
 * map in m_EZPReader.compPropHT, and the entry value maps those column numbers to cell values.
 * IsCompHT resolves a cell to a component entry, and Helper.EZToNorritixDevHash maps that entry's
 * class to a tag; these records go to m_ConnectionXmlList and leave their values in the caller's
 * ETConnect. Relay links go into the relay's own connectionXML and etConnections, relay-to-relay
 * pairings also go into m_DevPinsDev (the per-address pin maps IsDevThere searches), and CTProtBus
 * writes CT links into the CT's connectionXML.
 */
using IxnoVex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using TormeLia;


namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Emits up to two CONNECT records for a fuse, one for each bus column whose cell IsCompHT
        /// resolves to a component. The component in the from-bus column is linked on the fuse's
        /// pin 1 and the one in the to-bus column on pin 0, each with far-end pin 1; a column that
        /// does not resolve adds nothing. The To1, From and MyTag values set here stay on conn
        /// after return.
        /// </summary>
        private void HandleFuseConnection(DictionaryEntry entryDict, ETConnect conn)
        {
            string[] keyStrs = entryDict.Key.ToString().Split('|');
            // short.Parse throws on a non-numeric class part, unlike the TryParse calls used below
            // for the target's key.
            Hashtable fuseProphash = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(keyStrs[0])];
            int toRec = (int)fuseProphash[Helper.ATOBUSREC];
            int fromRec = (int)fuseProphash[Helper.AFROMBUSREC];
            Hashtable connHash2 = (Hashtable)entryDict.Value;
            object busfrom = connHash2[fromRec];
            object busto = connHash2[toRec];
            DictionaryEntry compEntry2 = new DictionaryEntry();
            if (m_EZPReader.IsCompHT(busfrom.ToString(), out compEntry2))
            {
                conn.To1IID = busfrom.ToString();
                conn.To1ExtRef = busfrom.ToString();
                string[] strs = compEntry2.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {
                    int nClass = -1;
                    // When the class part does not parse, TryParse writes 0 over the -1, so class
                    // 0 is the one looked up in EZToNorritixDevHash.
                    int.TryParse(strs[0], out nClass);
                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClass].ToString();
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID, 1, conn.To1Tag, conn.To1ExtRef, conn.To1IID, 1);
                    m_ConnectionXmlList.Add(moreconn);
                }
            }
            DictionaryEntry compEntry1 = new DictionaryEntry();
            // MyTag is assigned only here, after the from-bus record above was built with the tag
            // conn arrived with, so only the to-bus record below carries FUSE.
            conn.MyTag = "FUSE";
            if (m_EZPReader.IsCompHT(busto.ToString(), out compEntry1))
            {
                conn.FromIID = busto.ToString();
                conn.FromExtRef = busto.ToString();
                string[] strs = compEntry1.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {
                    int nClass = -1;
                    int.TryParse(strs[0], out nClass);
                    conn.FromTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClass].ToString();
                    // Fuse pins are literals here; no pin lookup is made for either fuse record.
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID, 0, conn.FromTag, conn.FromExtRef, conn.FromIID, 1);
                    m_ConnectionXmlList.Add(moreconn);
                }
            }
            return;
        }
        /// <summary>
        /// Links an element to the component named in its to-bus column. The element and target
        /// tags are the literals INDMOTOR and BUS with pins 0 and 1, not values derived from the
        /// record class.
        /// </summary>
        private void HandleBusConnection(DictionaryEntry entryDict, ETConnect conn)
        {
            string[] keyStrs = entryDict.Key.ToString().Split('|');
            Hashtable busBusconns = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(keyStrs[0])];
            int connHashColumn = (int)busBusconns[Helper.ATOBUSREC];
            Hashtable connHash2 = (Hashtable)entryDict.Value;
            object whichBus = connHash2[connHashColumn];
            DictionaryEntry compEntry1 = new DictionaryEntry();
            // When the cell does not resolve to a component, conn's To1 fields keep whatever they
            // held, and the record below is still added with them.
            if (m_EZPReader.IsCompHT(whichBus.ToString(), out compEntry1))
            {
                conn.To1IID = whichBus.ToString();
                conn.To1ExtRef = whichBus.ToString();
            }            
            string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "INDMOTOR", conn.MyExtRef, conn.MyIID, 0, "BUS", conn.To1ExtRef, conn.To1IID, 1);
            m_ConnectionXmlList.Add(moreconn);
            return;
        }
        /// <summary>
        /// Emits one XFORM3W record per winding, in primary, secondary, tertiary order, each to the
        /// breaker on that winding or, failing that, to its bus. Key part 1 becomes MyID and
        /// MyExtRef; MyIID is not set here and comes from the caller. The secondary and tertiary
        /// steps both write conn's From fields, so after return those fields hold the tertiary
        /// target.
        /// </summary>
        private void Handle3WindingTrans(DictionaryEntry entryDict, ETConnect conn)
        {
            string[] keyStrs = entryDict.Key.ToString().Split('|');

            int nClass = -1;
            if (keyStrs.Count() > 0)
            {
                int.TryParse(keyStrs[0], out nClass);
                conn.MyTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClass].ToString();
                conn.MyID = keyStrs[1];
                conn.MyExtRef = keyStrs[1];
                conn.MyPin = 0;
            }
            // Column numbers for the three bus cells and three breaker cells come from the class's
            // property map; the int cast throws if an entry is missing or holds another type.
            Hashtable mhtr3we = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(keyStrs[0])];
            int primBus = (int)mhtr3we[Helper.APRIMBUSREC];
            int secBus = (int)mhtr3we[Helper.ASECBUSREC];
            int terBus = (int)mhtr3we[Helper.ATERBUSREC];
            int primbk = (int)mhtr3we[Helper.APRIMBRKR];
            int sebk = (int)mhtr3we[Helper.ASECBRKR];
            int terbk = (int)mhtr3we[Helper.ATERBRKR];
            Hashtable connHash2 = (Hashtable)entryDict.Value;

            object primbrkr = connHash2[primbk];
            object sebrkr = connHash2[sebk];

            // The breaker cell is preferred, and a null, "0" or empty breaker cell falls back to
            // the bus cell. Example: breaker cell "0" and bus cell "1050" leave primbrkr as
            // "1050", which IsCompHT then resolves.
            if (primbrkr != null)
            {
                if (String.Compare(primbrkr.ToString(), "0", true) == 0)
                {
                    primbrkr = connHash2[primBus];
                }
                if (string.IsNullOrEmpty(primbrkr.ToString()))
                {
                    primbrkr = connHash2[primBus];
                }
            }
            else
            {
                primbrkr = connHash2[primBus];
            }

            DictionaryEntry compEntry1 = new DictionaryEntry();
            if (m_EZPReader.IsCompHT(primbrkr.ToString(), out compEntry1))
            {
                conn.To1IID = primbrkr.ToString();
                conn.To1ExtRef = primbrkr.ToString();
                string[] strs = compEntry1.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {

                    int nClassto = -1;
                    int.TryParse(strs[0], out nClassto);
                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClassto].ToString();
                    short toPin = -1;
                    uint uiTiExtRef = 0;
                    uint.TryParse(conn.To1ExtRef, out uiTiExtRef);
                    // GetComponentPin gets the target's reference as an unsigned number; a
                    // reference that does not parse is passed as 0.
                    GetComponentPin(uiTiExtRef, (EZPRecord)(short)nClassto, out toPin);
                    short fromPin = -1;
                    uint uiMyExtRef = 0;
                    uint.TryParse(conn.MyExtRef, out uiMyExtRef);
                    // The transformer's own pin is looked up with the target's class nClassto, not
                    // with the transformer's class.
                    GetComponentPin(uiMyExtRef, (EZPRecord)(short)nClassto, out fromPin);
                    // When the target maps to BUS, the pin from VerifyToPinBusConnection replaces
                    // the one GetComponentPin returned.
                    if (conn.To1Tag == "BUS" && conn.To1Tag == "BUS")
                    {
                        int outpin;
                        VerifyToPinBusConnection(conn.To1IID, out outpin);
                        toPin = (short)outpin;
                    }
                    // FromElement is the literal XFORM3W rather than conn.MyTag, although MyTag
                    // was set from the class above.
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "XFORM3W", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);
                    m_ConnectionXmlList.Add(moreconn);
                }
            }
            DictionaryEntry compEntry2 = new DictionaryEntry();
            // The secondary winding uses the same breaker-then-bus fallback as the primary.
            if (sebrkr != null)
            {
                if (String.Compare(sebrkr.ToString(), "0", true) == 0)
                {
                    sebrkr = connHash2[secBus];
                }
                if (string.IsNullOrEmpty(sebrkr.ToString()))
                {
                    sebrkr = connHash2[secBus];
                }
            }
            else
            {
                sebrkr = connHash2[secBus];
            }
            if (m_EZPReader.IsCompHT(sebrkr.ToString(), out compEntry2))
            {
                // The secondary target goes into conn's From fields, which the tertiary step
                // reuses afterwards.
                conn.FromIID = sebrkr.ToString();
                conn.FromExtRef = sebrkr.ToString();
                string[] strs = compEntry2.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {

                    int nClassto = -1;
                    int.TryParse(strs[0], out nClassto);
                    conn.FromTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClassto].ToString();
                    short toPin = -1;
                    uint uiTiExtRef = 0;
                    // The target pin is looked up from FromExtRef, the component named in the
                    // record below.
                    uint.TryParse(conn.FromExtRef, out uiTiExtRef);
                    GetComponentPin(uiTiExtRef, (EZPRecord)(short)nClassto, out toPin);
                    short fromPin = -1;
                    uint uiMyExtRef = 0;
                    uint.TryParse(conn.MyExtRef, out uiMyExtRef);
                    GetComponentPin(uiMyExtRef, (EZPRecord)(short)nClassto, out fromPin);
                    if (conn.FromTag == "BUS")
                    {
                        int outpin;
                        VerifyToPinBusConnection(conn.FromIID, out outpin);
                        toPin = (short)outpin;
                    }
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "XFORM3W", conn.MyExtRef, conn.MyIID, fromPin, conn.FromTag, conn.FromExtRef, conn.FromIID, toPin);
                    m_ConnectionXmlList.Add(moreconn);

                }
            }
            DictionaryEntry compEntry3 = new DictionaryEntry();
            // These tests work on the value stored in connHash2 for the terbk column.
            object terbrkr = connHash2[terbk];
            // The null and "0" tests are folded into one condition here, but the cell chosen is
            // the same as with the nested tests used for the other two windings.
            if (terbrkr == null || string.Compare(terbrkr.ToString(), "0", true) == 0)
            {
                terbrkr = connHash2[terBus];
            }
            if (string.IsNullOrEmpty(terbrkr.ToString()))
            {
                terbrkr = connHash2[terBus];
            }
            if (m_EZPReader.IsCompHT(terbrkr.ToString(), out compEntry3))
            {
                // These assignments overwrite the secondary target left in conn's From fields.
                conn.FromIID = terbrkr.ToString();
                conn.FromExtRef = terbrkr.ToString();
                string[] strs = compEntry3.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {

                    int nClassto = -1;
                    int.TryParse(strs[0], out nClassto);
                    conn.FromTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClassto].ToString();
                    short toPin = -1;
                    uint uiTiExtRef = 0;
                    uint.TryParse(conn.FromExtRef, out uiTiExtRef);
                    GetComponentPin(uiTiExtRef, (EZPRecord)(short)nClassto, out toPin);
                    short fromPin = -1;
                    uint uiMyExtRef = 0;
                    uint.TryParse(conn.MyExtRef, out uiMyExtRef);
                    GetComponentPin(uiMyExtRef, (EZPRecord)(short)nClassto, out fromPin);
                    if (conn.FromTag == "BUS")
                    {
                        int outpin;
                        VerifyToPinBusConnection(conn.FromIID, out outpin);
                        toPin = (short)outpin;
                    }
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "XFORM3W", conn.MyExtRef, conn.MyIID, fromPin, conn.FromTag, conn.FromExtRef, conn.FromIID, toPin);
                    m_ConnectionXmlList.Add(moreconn);
                }
            }
        }

        /// <summary>
        /// Emits XFORM2W records, from side first and then to side, each aimed at that side's
        /// breaker or, failing that, its bus. The key parts are the class, then the reference used
        /// as MyIID and MyExtRef, then MyID. A record is written only when IsConnectionAllowed
        /// accepts the transformer-to-target direction; that same call also supplies the
        /// transformer's pin.
        /// </summary>
        private void Handle2WindingTrans(DictionaryEntry entryDict, ETConnect conn)
        {
            string[] keyStrs = entryDict.Key.ToString().Split('|');

            int nClass = -1;
            if (keyStrs.Count() > 0)
            {
                int.TryParse(keyStrs[0], out nClass);
                conn.MyTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClass].ToString();
                conn.MyID = keyStrs[2];
                conn.MyIID = keyStrs[1];
                conn.MyExtRef = keyStrs[1];
                conn.MyPin = 0;
            }
            Hashtable mhtr3we = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(keyStrs[0])];
            // toBrk and fromBrk take the ATOBUSREC and AFROMBUSREC columns and serve as fallbacks;
            // toBrkr and fromBrkr take the breaker columns, which are tried first.
            int toBrk = (int)mhtr3we[Helper.ATOBUSREC];
            int fromBrk = (int)mhtr3we[Helper.AFROMBUSREC];
            int toBrkr = (int)mhtr3we[Helper.ATOBRKR];
            int fromBrkr = (int)mhtr3we[Helper.AFROMBRKR];
            Hashtable connHash2 = (Hashtable)entryDict.Value;
            object toBrkrf = connHash2[toBrkr];
            object frombrkr = connHash2[fromBrkr];

            DictionaryEntry compEntry2 = new DictionaryEntry();
            // A null, "0" or empty from-breaker cell falls back to the from-bus cell.
            if (frombrkr != null)
            {
                if (String.Compare(frombrkr.ToString(), "0", true) == 0)
                {
                    frombrkr = connHash2[fromBrk];
                }
                if (string.IsNullOrEmpty(frombrkr.ToString()))
                {
                    frombrkr = connHash2[fromBrk];
                }
            }
            else
            {
                frombrkr = connHash2[fromBrk];
            }
            if (m_EZPReader.IsCompHT(frombrkr.ToString(), out compEntry2))
            {
                conn.FromIID = frombrkr.ToString();
                conn.FromExtRef = frombrkr.ToString();
                string[] strs = compEntry2.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {

                    int nClassto = -1;
                    int.TryParse(strs[0], out nClassto);
                    conn.FromTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClassto].ToString();
                    int fromPin;
                    // A target of class 2 is fixed at pin 1. Any other class gets its pin from
                    // IsConnectionAllowed, queried from the target's side, and the bool result of
                    // that call is ignored.
                    if ((short)nClassto == 2)
                    {
                        fromPin = 1;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.FromExtRef, (EZPRecord)(short)nClassto, (EZPRecord)(short)nClass, conn.MyExtRef, out fromPin);
                    }
                    int toPin;
                    // Here toPin is the transformer's pin and is written as FromPin, while fromPin
                    // is the target's pin and is written as ToPin. The names swap in the to-side
                    // block below, but FromPin is the transformer's pin in both records.
                    if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)nClass, (EZPRecord)(short)nClassto, conn.FromExtRef, out toPin))
                    {
                        if (conn.FromTag == "BUS")
                        {
                            // For a BUS target, the pin from VerifyToPinBusConnection replaces
                            // whichever target pin was chosen above.
                            VerifyToPinBusConnection(conn.FromIID, out fromPin);
                        }
                        string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "XFORM2W", conn.MyExtRef, conn.MyIID, toPin, conn.FromTag, conn.FromExtRef, conn.FromIID, fromPin);
                        m_ConnectionXmlList.Add(moreconn);
                    }
                }
            }
            // The to side uses the same breaker-then-bus fallback, with the to columns.
            if (toBrkrf != null)
            {
                if (String.Compare(toBrkrf.ToString(), "0", true) == 0)
                {
                    toBrkrf = connHash2[toBrk];
                }
                if (string.IsNullOrEmpty(toBrkrf.ToString()))
                {
                    toBrkrf = connHash2[toBrk];
                }
            }
            else
            {
                toBrkrf = connHash2[toBrk];
            }
            DictionaryEntry compEntry1 = new DictionaryEntry();
            if (m_EZPReader.IsCompHT(toBrkrf.ToString(), out compEntry1))
            {
                conn.To1IID = toBrkrf.ToString();
                conn.To1ExtRef = toBrkrf.ToString();
                string[] strs = compEntry1.Key.ToString().Split('|');
                if (strs.Count() > 0)
                {

                    int nClassto = -1;
                    int.TryParse(strs[0], out nClassto);
                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)nClassto].ToString();
                    int toPin;
                    if ((short)nClassto == 2)
                    {
                        toPin = 1;
                    }
                    else
                    {

                        IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)nClassto, (EZPRecord)(short)nClass, conn.MyExtRef, out toPin);

                    }
                    int fromPin;
                    // Only an accepted transformer-to-target direction yields a record. A rejected
                    // one adds nothing, though conn's To1 fields still keep the target set above.
                    if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)nClass, (EZPRecord)(short)nClassto, conn.To1ExtRef, out fromPin))
                    {
                        if (conn.To1Tag == "BUS")
                        {
                            VerifyToPinBusConnection(conn.To1IID, out toPin);
                        }
                        string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", "XFORM2W", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);
                        m_ConnectionXmlList.Add(moreconn);
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches each occupied slot of a relay. A value other than "0" in either CTRelay field
        /// links to another relay, on relay pin 0 for the first and pin 1 for the second. The six
        /// CT fields then link on relay pins 0, 3, 4, 5, 6 and 7 in turn. An empty field is not "0"
        /// and is therefore handled as occupied.
        /// </summary>
        private void HandleRelayConnections(EZUNIVERSALRELAY ezRelay)
        {
            string ct1object1 = ezRelay.CT1;
            string ct1object2 = ezRelay.CT2;
            string ct1object3 = ezRelay.CT3;
            string ct1object4 = ezRelay.CT4;
            string ct1object5 = ezRelay.CT5;
            string ct1object6 = ezRelay.CT6;
            string relayobj1 = ezRelay.CTRelay1;
            string relayobj2 = ezRelay.CTRelay2;
            if (String.Compare(relayobj1, "0") != 0)
            {
                HandleRelayToRelayConn1(ezRelay, 0, relayobj1);
            }
            if (String.Compare(relayobj2, "0") != 0)
            {
                HandleRelayToRelayConn1(ezRelay, 1, relayobj2);
            }
            int pin = 0;
            if (String.Compare(ct1object1, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 0, ct1object1);
                pin += 2;
            }
            if (String.Compare(ct1object2, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 3, ct1object2);
            }
            if (String.Compare(ct1object3, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 4, ct1object3);
            }
            if (String.Compare(ct1object4, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 5, ct1object4);
            }
            if (String.Compare(ct1object5, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 6, ct1object5);
            }
            if (String.Compare(ct1object6, "0") != 0)
            {
                HandleRelayToCT1(ezRelay, 7, ct1object6);
            }
        }
        /// <summary>
        /// Builds one relay-to-CT link with the relay as source on the given pin and the component
        /// named by ct1obj1 as target; a name absent from m_ComponentToClass adds nothing. Accepted
        /// links go to the relay's own connectionXML and etConnections, not to m_ConnectionXmlList.
        /// </summary>
        private void HandleRelayToCT1(EZUNIVERSALRELAY ezRelay, int pin, string ct1obj1)
        {
            int ezERAddr = 0;
            int.TryParse(ezRelay.nAddress, out ezERAddr);
            int ct1obj1Add = 0;
            int.TryParse(ct1obj1, out ct1obj1Add);

            if (m_ComponentToClass.ContainsKey(ct1obj1))
            {
                IDevice compObj = (IDevice)m_ComponentToClass[ct1obj1];
                EZConnection ezConn = new EZConnection();

                int nAddress = 0;
                int.TryParse(ezRelay.nAddress, out nAddress);
                ezConn.SID = ezRelay.nName;
                ezConn.SIID = ezRelay.nAddress;
                ezConn.SExtRef = ezRelay.nAddress;
                // The source tag comes from EZToNorritixDevHash, while the target tag comes from
                // GetXmlTag.
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ezRelay.nTable].ToString();
                ezConn.SPin = 0;
                ezConn.TID = compObj.nName;
                ezConn.TIID = compObj.nAddress;
                ezConn.TExtRef = compObj.nAddress;
                ezConn.TTag = GetXmlTag((EZPRecord)(short)compObj.nTable);
                ezConn.TPin = 0;
                int outtoPin;
                bool connallowed = false;
                // A target of table 28 bypasses IsConnectionAllowed and is always accepted on pin
                // 2.
                if ((short)compObj.nTable == 28)
                {
                    outtoPin = 2;
                    connallowed = true;
                    if (m_DevPinsDev.ContainsKey((object)(ct1obj1Add)))
                    {
                        Hashtable pinHash = (Hashtable)m_DevPinsDev[(object)(ct1obj1Add)];
                        if (pinHash != null)
                        {
                        }
                    }
                }
                else
                {
                    // The CT's record class and the relay's record class are passed as the two
                    // classes.
                    connallowed = IsConnectionAllowed(ezConn.TExtRef, (EZPRecord)(short)compObj.nTable, (EZPRecord)(short)ezRelay.nTable, ezConn.SExtRef, out outtoPin);
                }
                // The target pin and the caller's relay pin are stored on ezConn whether or not
                // the link is accepted; only accepted links are kept.
                ezConn.TPin = outtoPin;
                ezConn.SPin = pin;
                if (connallowed == true)
                {
                    string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, pin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                    ezRelay.connectionXML.Add(moreconn);
                    ezRelay.etConnections.Add(ezConn);
                }
            }
        }
        /// <summary>
        /// Links this relay to a peer relay and records the pairing for both sides in m_DevPinsDev.
        /// The peer pin mirrors this relay's pin: pin 0 pairs with peer pin 1, and any other pin
        /// pairs with peer pin 0. Unlike the CT link, this record is added without an
        /// IsConnectionAllowed check.
        /// </summary>
        private void HandleRelayToRelayConn1(EZUNIVERSALRELAY ezRelay, int pin, string relayobj1)
        {
            int ezERAddr = 0;
            int.TryParse(ezRelay.nAddress, out ezERAddr);
            int relayobj1Add = 0;
            int.TryParse(relayobj1, out relayobj1Add);

            if (m_ComponentToClass.ContainsKey(relayobj1))
            {
                IDevice compObj = (IDevice)m_ComponentToClass[relayobj1];
                EZConnection ezConn = new EZConnection();

                int nAddress = 0;
                int.TryParse(ezRelay.nAddress, out nAddress);
                ezConn.SID = ezRelay.nName;
                ezConn.SIID = ezRelay.nAddress;
                ezConn.SExtRef = ezRelay.nAddress;
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ezRelay.nTable].ToString();
                ezConn.SPin = 0;
                ezConn.TID = compObj.nName;
                ezConn.TIID = compObj.nAddress;
                ezConn.TExtRef = compObj.nAddress;
                ezConn.TTag = GetXmlTag((EZPRecord)(short)compObj.nTable);
                ezConn.TPin = 0;
                int outtoPin;
                if (pin == 0)
                {
                    outtoPin = 1;
                }
                else
                {
                    outtoPin = 0;
                }

                // The peer's pin map is looked up and stored under the peer's address; it records
                // this relay on the peer's pin.
                Hashtable pinHash = (Hashtable)m_DevPinsDev[(object)(relayobj1Add)];
                // The first pairing creates the peer's map. An existing map gains the pin only if
                // it is free, so the first relay stored on a pin is kept. Example: this relay at
                // address 12 on pin 0 with peer 40 stores m_DevPinsDev[40][1] = 12.
                if (pinHash == null)
                {
                    pinHash = new Hashtable();
                    pinHash.Add(outtoPin, nAddress);
                    m_DevPinsDev[(object)(relayobj1Add)] = pinHash;
                }
                else
                {

                    if (!pinHash.ContainsKey(outtoPin))
                    {
                        pinHash.Add(outtoPin, nAddress);
                    }
                }

                ezConn.TPin = outtoPin;
                ezConn.SPin = pin;
                // The mirror entry is keyed by this relay's parsed address and holds the peer's
                // address under this relay's pin; in the example above, m_DevPinsDev[12][0] = 40.
                // An address that does not parse is keyed as 0.
                pinHash = (Hashtable)m_DevPinsDev[(object)(nAddress)];
                if (pinHash == null)
                {
                    pinHash = new Hashtable();
                    pinHash.Add(pin, relayobj1Add);
                    m_DevPinsDev[(object)(nAddress)] = pinHash;
                }
                else
                {
                    if (!pinHash.ContainsKey(pin))
                    {
                        pinHash.Add(pin, relayobj1Add);
                    }
                }

                string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, ezConn.SPin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                ezRelay.connectionXML.Add(moreconn);
                ezRelay.etConnections.Add(ezConn);

            }
        }
        private void HandleCXFormConnections1(EZCXFORM ezCT)
        {
            int mainID = 0;
            int.TryParse(ezCT.nAddress, out mainID);

            string busCT = ezCT.CTConn1;
            string ct2 = ezCT.CTConn2;
            string ct3 = ezCT.CTConn3;
            int ct21 = 0;
            int ct31 = 0;
            int.TryParse(ct2, out ct21);
            int.TryParse(ct3, out ct31);

            if (String.Compare(busCT, "0") != 0)
            {
            }
        }
        /// <summary>
        /// Every pin map under an int key is searched. The pin is the key under which the device
        /// is stored in the map. Because break leaves only the
        /// inner loop, a match in a later map overrides an earlier one. Returns false with pin -1
        /// when the device is not found.
        /// </summary>
        private bool IsDevThere(Hashtable hashtb, int dev, out int pin)
        {
            bool irc = false;
            pin = -1;
            List<int> bus = m_DevPinsDev.Keys.OfType<int>().ToList();
            foreach (int probe in bus)
            {
                Hashtable busHash = (Hashtable)m_DevPinsDev[probe];
                Hashtable busECls = (Hashtable)m_DevPinsDev[probe];
                // ContainsValue narrows the search to maps that hold the device. The entry scan
                // then matches only boxed int values equal to dev, since int.Equals rejects other
                // numeric types.
                if (busHash.ContainsValue(dev))
                {
                    foreach (DictionaryEntry pinEntry in busHash)
                    {
                        if (pinEntry.Key is int && dev.Equals(pinEntry.Value))
                        {
                            pin = (int)pinEntry.Key;
                            irc = true;
                            break;
                        }
                    }
                }
            }
            return irc;
        }
        /// <summary>
        /// Places a CT between two protective devices. The first value list in hashtb holds their
        /// addresses, and devstr names the CT in m_CTCompToClass. Each device comes from
        /// m_ComponentToClass or, when that gives no IDevice, from GetProtDevFromHash, and
        /// GetPinDev supplies its pin. CT pin 0 links to the first device and pin 1 to the second,
        /// and the records go to the CT's connectionXML. If both devices have table 2, no record is
        /// written.
        /// </summary>
        private void CT1ProtBus(Dictionary<object, List<string>> hashtb, string devstr)
        {
            // The first list must hold at least two strings, the two protective device addresses
            // read below.
            List<string> testStrs = hashtb.Values.OfType<List<string>>().FirstOrDefault();
            int prot1 = 0;
            int.TryParse(testStrs[0], out prot1);
            int prot2 = 0;
            int.TryParse(testStrs[1], out prot2);
            int connnt = 0;
            int.TryParse(devstr, out connnt);
            int p1Pin = 0;
            int p2Pin = 0;
            IDevice p1dev = m_ComponentToClass[prot1.ToString()] as IDevice;
            IDevice p2dev = m_ComponentToClass[prot2.ToString()] as IDevice;
            EZCXFORM ctdev = m_CTCompToClass[devstr] as EZCXFORM;
            if (p1dev == null)
            {
                GetProtDevFromHash(prot1.ToString(), out p1dev);
            }
            if (p2dev == null)
            {
                GetProtDevFromHash(prot2.ToString(), out p2dev);
            }
            GetPinDev(p1dev, p2dev, out p1Pin, out p2Pin);
            // The branch is chosen by which device does not have table 2. Both branches write the
            // same two pin pairings and call RemoveXMLConnStr with the CT's address on each device
            // and with each device's address on the CT; they differ only in order, with p1dev
            // first here.
            if (p1dev.nTable != 2)
            {
                Hashtable bus1Hash = (Hashtable)m_DevPinsDev[p1dev];
                EZConnection ezConn = new EZConnection();
                int nAddress = -1;
                int.TryParse(ctdev.nAddress, out nAddress);
                ezConn.SID = ctdev.nName;
                ezConn.SIID = ctdev.nAddress;
                ezConn.SExtRef = ctdev.nAddress;
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ctdev.nTable].ToString();
                ezConn.SPin = 0;
                ezConn.TID = p1dev.nName;
                ezConn.TIID = p1dev.nAddress;
                ezConn.TExtRef = p1dev.nAddress;
                ezConn.TTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)p1dev.nTable].ToString();
                ezConn.TPin = p1Pin;
                // A BUS target's pin is replaced by the result of VerifyToPinBusConnection.
                if (ezConn.TTag == "BUS")
                {
                    int outpin;
                    VerifyToPinBusConnection(ezConn.TIID, out outpin);
                    ezConn.TPin = outpin;
                }

                string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, ezConn.SPin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                ctdev.connectionXML.Add(moreconn);
                p1dev.RemoveXMLConnStr(connnt);
                ctdev.RemoveXMLConnStr(prot1);

                ezConn = new EZConnection();
                nAddress = -1;
                int.TryParse(ctdev.nAddress, out nAddress);
                ezConn.SID = ctdev.nName;
                ezConn.SIID = ctdev.nAddress;
                ezConn.SExtRef = ctdev.nAddress;
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ctdev.nTable].ToString();
                ezConn.SPin = 1;
                ezConn.TID = p2dev.nName;
                ezConn.TIID = p2dev.nAddress;
                ezConn.TExtRef = p2dev.nAddress;
                ezConn.TTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)p2dev.nTable].ToString();
                ezConn.TPin = p2Pin;
                if (ezConn.TTag == "BUS")
                {
                    int outpin;
                    VerifyToPinBusConnection(ezConn.TIID, out outpin);
                    ezConn.TPin = outpin;
                }
                moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, ezConn.SPin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                ctdev.connectionXML.Add(moreconn);
                p2dev.RemoveXMLConnStr(connnt);
                ctdev.RemoveXMLConnStr(prot2);
            }
            else if (p2dev.nTable != 2)
            {
                // Reached only when p1dev has table 2 and p2dev does not; the p2dev link is
                // written first, then the p1dev link, with the same pins as above.
                Hashtable bus1Hash = (Hashtable)m_DevPinsDev[p2dev];
                EZConnection ezConn = new EZConnection();
                int nAddress = -1;
                int.TryParse(ctdev.nAddress, out nAddress);
                ezConn.SID = ctdev.nName;
                ezConn.SIID = ctdev.nAddress;
                ezConn.SExtRef = ctdev.nAddress;
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ctdev.nTable].ToString();
                ezConn.SPin = 1;
                ezConn.TID = p2dev.nName;
                ezConn.TIID = p2dev.nAddress;
                ezConn.TExtRef = p2dev.nAddress;
                ezConn.TTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)p2dev.nTable].ToString();
                ezConn.TPin = p2Pin;
                if (ezConn.TTag == "BUS")
                {
                    int outpin;
                    VerifyToPinBusConnection(ezConn.TIID, out outpin);
                    ezConn.TPin = outpin;
                }

                string moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, ezConn.SPin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                ctdev.connectionXML.Add(moreconn);
                p2dev.RemoveXMLConnStr(connnt);
                ctdev.RemoveXMLConnStr(prot2);

                ezConn = new EZConnection();
                nAddress = -1;
                int.TryParse(ctdev.nAddress, out nAddress);
                ezConn.SID = ctdev.nName;
                ezConn.SIID = ctdev.nAddress;
                ezConn.SExtRef = ctdev.nAddress;
                ezConn.STag = Helper.EZToNorritixDevHash[(EZPRecord)(short)ctdev.nTable].ToString();
                ezConn.SPin = 0;
                ezConn.TID = p1dev.nName;
                ezConn.TIID = p1dev.nAddress;
                ezConn.TExtRef = p1dev.nAddress;
                ezConn.TTag = Helper.EZToNorritixDevHash[(EZPRecord)(short)p1dev.nTable].ToString();
                ezConn.TPin = p1Pin;
                if (ezConn.TTag == "BUS")
                {
                    int outpin;
                    VerifyToPinBusConnection(ezConn.TIID, out outpin);
                    ezConn.TPin = outpin;
                }
                moreconn = String.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", ezConn.STag, ezConn.SExtRef, ezConn.SIID, ezConn.SPin, ezConn.TTag, ezConn.TExtRef, ezConn.TIID, ezConn.TPin);
                ctdev.connectionXML.Add(moreconn);
                p1dev.RemoveXMLConnStr(connnt);
                ctdev.RemoveXMLConnStr(prot1);
            }

            // Finally, each device that does not have table 2 gets RemoveXMLConnStr called with
            // the other device's address.
            if (p2dev.nTable != 2)
            {
                p2dev.RemoveXMLConnStr(prot1);
            }

            if (p1dev.nTable != 2)
            {
                p1dev.RemoveXMLConnStr(prot2);
            }
        }
        /// <summary>
        /// Performs the same device and CT lookups as CT1ProtBus, resolving the second device
        /// first. It then hands the dictionary and both devices to CTArrayConnections.
        /// </summary>
        private void CTnProtBus(Dictionary<object, List<string>> hashtb, string dev)
        {
            List<string> testStrs = hashtb.Values.OfType<List<string>>().FirstOrDefault();
            int prot1 = 0;
            int.TryParse(testStrs[0], out prot1);
            int prot2 = 0;
            int.TryParse(testStrs[1], out prot2);
            int connnt = -1;
            int.TryParse(dev, out connnt);
            int p1Pin = 0;
            int p2Pin = 0;
            IDevice p1dev;
            IDevice p2dev = m_ComponentToClass[prot2.ToString()] as IDevice;
            p1dev = m_ComponentToClass[prot1.ToString()] as IDevice;
            EZCXFORM ctdev = m_CTCompToClass[dev] as EZCXFORM;
            if (p2dev == null)
            {
                GetProtDevFromHash(prot2.ToString(), out p2dev);
            }
            if (p1dev == null)
            {
                GetProtDevFromHash(prot1.ToString(), out p1dev);
            }
            GetPinDev(p1dev, p2dev, out p1Pin, out p2Pin);
            CTArrayConnections(hashtb, p1dev, p2dev);

        }
        /// <summary>
        /// Chooses by key count: one key goes to CT1ProtBus, two or more go to CTnProtBus, and an
        /// empty dictionary does nothing.
        /// </summary>
        private void CTProtBus(Dictionary<object, List<string>> hashtb, string devstr)
        {
            if (hashtb.Keys.Count == 1)
            {
                CT1ProtBus(hashtb, devstr);
            }
            else if (hashtb.Keys.Count >= 2)
            {
                CTnProtBus(hashtb, devstr);
            }
        }
    }

}
