/*
 * Turns each two-terminal device (EZHvcb, EZLvcb, EZFuse, EZSingleSwitch objects, or raw table
 * entries) into CONNECT XML lines that tie it to the records named by its to-bus and from-bus
 * fields. The object-based methods find the neighbour in m_ComponentToClass and fill an
 * EZConnection. They choose pins by asking IsConnectionAllowed from both ends, let GetPinDev
 * override them, then append the XML to the device's own connectionXML list. The table-based
 * methods resolve neighbours through m_EZPReader and append to the shared m_ConnectionXmlList
 * instead. A bus neighbour always gets its pin from VerifyToPinBusConnection, and every method
 * swallows exceptions, keeping lines already added and dropping the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using TormeLia;
using TELTERIX;
using TalviRix;
using static IxnoVex.Helper;
namespace IxnoVex
{
    public partial class DataEx
    {
        #region function to handle HVCB connections
        /// <summary>
        /// Builds up to two connections for the object: the from side first, then the to side. Only
        /// the from side can change the device's rotation, and etConnect1 ends up holding the last
        /// connection that was written.
        /// </summary>
        private void HandleHVCBConnections1(EZHvcb ezHvcb)
        {
            try
            {
                EZConnection conn;
                // Shared by both sections, but each section assigns both flags before reading
                // them, so nothing carries over from the from side to the to side.
                bool isConnValidFromSide = false;
                bool isConnValidToSide = false;
                // handle the a -> B side
                string toRecord = ezHvcb.AToBusRec;
                // Both records are used as keys into m_ComponentToClass and, below, parsed as
                // numbers; an unknown record simply skips its section.
                string fromRecord = ezHvcb.AFromBusRec;
                int terminalNode = 0;
                int.TryParse(ezHvcb.nAddress, out terminalNode);
                #region "create from side connections"
                // The from side is built only when the from record names a component that was
                // loaded into m_ComponentToClass.
                if (m_ComponentToClass.ContainsKey(fromRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the from record
                    if (!string.IsNullOrEmpty(fromRecord))
                    {
                        // The record string itself is parsed, so busFlagOnTo equals the record
                        // number: "2" gives 2 and forces pin 1 below, "17" gives 17 and goes
                        // through IsConnectionAllowed, and non-numeric text gives 0.
                        int.TryParse(fromRecord, out busFlagOnTo);
                        // A value that is not an IDevice throws here, and the catch then ends the
                        // whole method, so the to side is not built either.
                        IDevice ezDev = (IDevice)m_ComponentToClass[fromRecord];

                        //prepare to pin row object
                        conn = new EZConnection();
                        // The S fields describe this device and the T fields the neighbour; both
                        // IID and ExtRef are taken from nAddress.
                        conn.SID = ezHvcb.nName;
                        conn.SIID = ezHvcb.nAddress;
                        conn.SExtRef = ezHvcb.nAddress;
                        // The tag is looked up by table number in EZToEtapDevHash, so a table with
                        // no entry there makes this line throw and ends the method.
                        conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezHvcb.nTable].ToString();
                        conn.SPin = 0;
                        // 2nd row elements
                        conn.TID = ezDev.nName;
                        conn.TIID = ezDev.nAddress;
                        conn.TExtRef = ezDev.nAddress;
                        conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                        conn.TPin = 0;
                        int pinToID;
                        int pinFromID;
                        // With the flag equal to 2 the neighbour pin is fixed at 1 and the
                        // neighbour end is taken as valid without asking IsConnectionAllowed.
                        if (busFlagOnTo == 2)
                        {
                            pinToID = 1;
                            isConnValidFromSide = true;
                        }
                        else
                        {
                            // Asked from the neighbour's point of view (its ext ref and table
                            // first), so the returned pin is the pin on the neighbour.
                            isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezHvcb.nTable, conn.SExtRef, out pinToID);
                        }
                        conn.TPin = pinToID;
                        // Asked from this device's point of view, so pinFromID is this device's
                        // pin and the result decides whether its end accepts the link.
                        isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezHvcb.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                        //assign pin id to conn object
                        conn.SPin = pinFromID;
                        // As out parameters, pinFromID and pinToID always take GetPinDev's values,
                        // even on false. The pins in conn change only when it returns true, but
                        // the rotation call below always uses GetPinDev's pinFromID.
                        if (GetPinDev(ezHvcb, ezDev, out pinFromID, out pinToID))
                        {
                            conn.SPin = pinFromID;
                            conn.TPin = pinToID;
                        }

                        string toDevX = string.Empty;
                        string toDevY = string.Empty;
                        ezDev.GetXY(out toDevX, out toDevY);
                        Location toposition;
                        toposition.x = Convert.ToDouble(toDevX);
                        toposition.y = Convert.ToDouble(toDevY);

                        ezHvcb.GetXY(out toDevX, out toDevY);
                        Location hvcbPos;
                        hvcbPos.x = Convert.ToDouble(toDevX);
                        hvcbPos.y = Convert.ToDouble(toDevY);

                        // Only a device still in its original or horizontal orientation is
                        // re-rotated; any other orientation is left as it was.
                        if ((ezHvcb.GetOrientation() == Rotation.Original) || ezHvcb.GetOrientation() == Rotation.Horizontal)
                        {
                            // RotateIfNecessary compares this device's position with the
                            // neighbour's, together with the pin in use, and returns the rotation
                            // string to apply.
                            string rotation = RotateIfNecessary(hvcbPos, toposition, pinFromID);
                            ezHvcb.SetRotation(rotation);

                        }

                        // The XML line is written only when both ends accept the link; otherwise
                        // this side adds nothing.
                        if (isConnValidFromSide)
                        {
                            if (isConnValidToSide)
                            {
                                int busPin;
                                // For a bus, VerifyToPinBusConnection decides the bus pin and
                                // replaces whatever IsConnectionAllowed or GetPinDev chose.
                                if (conn.TTag == "BUS")
                                {
                                    VerifyToPinBusConnection(conn.TIID, out busPin);
                                    conn.TPin = busPin;
                                }
                                // Element order is From = this device (tag, ext ref, IID, pin),
                                // then To = the neighbour. The two string literals supply the
                                // spacing between attributes.
                                string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
            "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
            "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
    conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                                ezHvcb.connectionXML.Add(connectionXML);
                                // The to side below writes etConnect1 again when it succeeds, so
                                // for this device it keeps the to-side connection if both sides
                                // succeed.
                                ezHvcb.etConnect1 = conn;
                            }
                        }
                    }
                }
                #endregion
               
                #region "create to side connections"
                // The to side mirrors the from side but does not touch rotation; it runs even when
                // the from record was unknown.
                if (m_ComponentToClass.ContainsKey(toRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the to record
                    if (!string.IsNullOrEmpty(toRecord))
                    {
                        // Same record-as-number rule as the from side: only the record "2" fixes
                        // the neighbour pin at 1.
                        int.TryParse(toRecord, out busFlagOnTo);
                    }
                    // Unlike the from side, the device is fetched even when the record is empty,
                    // as long as ContainsKey accepted it.
                    IDevice ezDev = (IDevice)m_ComponentToClass[toRecord];
                    conn = new EZConnection();
                    conn.SID = ezHvcb.nName;
                    conn.SIID = ezHvcb.nAddress;
                    conn.SExtRef = ezHvcb.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezHvcb.nTable].ToString();
                    conn.SPin = 0;
                    // 2nd row elements
                    conn.TID = ezDev.nName;
                    conn.TIID = ezDev.nAddress;
                    conn.TExtRef = ezDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                    conn.TPin = 0;
                    int pinToID;
                    int pinFromID;
                    // Fixing the pin here also marks the neighbour end valid, leaving only this
                    // device's own check to decide.
                    if (busFlagOnTo == 2)
                    {
                        pinToID = 1;
                        isConnValidFromSide = true;
                    }
                    else
                    {
                        isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezHvcb.nTable, conn.SExtRef, out pinToID);
                    }
                    conn.TPin = pinToID;
                    isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezHvcb.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                    //assign pin id to conn object
                    conn.SPin = pinFromID;
                    // GetPinDev's pins win over the IsConnectionAllowed results whenever it
                    // returns true.
                    if (GetPinDev(ezHvcb, ezDev, out pinFromID, out pinToID))
                    {
                        conn.SPin = pinFromID;
                        conn.TPin = pinToID;
                    }

                    // Both ends must accept the link for the line to be written.
                    if (isConnValidFromSide)
                    {
                        if (isConnValidToSide)
                        {
                            // if conn is to a bus then automatically arrive at the found out to pin
                            int busPin;
                            // A bus target always has its pin re-derived by
                            // VerifyToPinBusConnection, so a bus connection never keeps the pin
                            // chosen above.
                            if (conn.TTag == "BUS")
                            {
                                VerifyToPinBusConnection(conn.TIID, out busPin);
                                conn.TPin = busPin;
                            }
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
        "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
        "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                            ezHvcb.connectionXML.Add(connectionXML);
                            // This is the last possible write of etConnect1 in this method.
                            ezHvcb.etConnect1 = conn;
                        }
                    }
                }
                #endregion
            }
            catch { }
        }
        #endregion
        #region function to handle LVCB connections
        /// <summary>
        /// Builds the to side first and then the from side, the reverse of the HVCB order, so
        /// etConnect1 keeps the from-side connection when both succeed. The to side also places an
        /// unplaced device next to its neighbour and records links to cables.
        /// </summary>
        private void HandleLVCBConnections1(EZLvcb ezLVCB)
        {
            try
            {
                bool isConnValidFromSide = false;
                bool isConnValidToSide = false;
                EZConnection conn;
                // handle the a -> B side
                string toRecord = ezLVCB.AToBusRec;
                string fromRecord = ezLVCB.AFromBusRec;
                #region "create to side connections in first row"
                int terminalNode = 0;
                int.TryParse(ezLVCB.nAddress, out terminalNode); //terminal node 
                // The to side is built only when the to record is a loaded component.
                if (m_ComponentToClass.ContainsKey(toRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the to record
                    if (!string.IsNullOrEmpty(toRecord))
                    {
                        // busFlagOnTo is parsed but not used in this method; the pin rule below
                        // keys on the neighbour's table number instead.
                        int.TryParse(toRecord, out busFlagOnTo);
                    }
                    IDevice ezDev = (IDevice)m_ComponentToClass[toRecord];
                    conn = new EZConnection();
                    conn.SID = ezLVCB.nName;
                    conn.SIID = ezLVCB.nAddress;
                    conn.SExtRef = ezLVCB.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezLVCB.nTable].ToString();
                    conn.SPin = 0;
                    // 2nd row elements
                    conn.TID = ezDev.nName;
                    conn.TIID = ezDev.nAddress;
                    conn.TExtRef = ezDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                    conn.TPin = 0;
                    int pinToID;
                    int pinFromID;
                    // The neighbour pin is fixed at 1 only when the neighbour's own table number
                    // is 2, regardless of the record text.
                    if (ezDev.nTable == 2)
                    {
                        pinToID = 1;
                        isConnValidFromSide = true;
                    }
                    else
                    {
                        // Asked from the neighbour's side, so the pin is the neighbour's pin.
                        isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezLVCB.nTable, conn.SExtRef, out pinToID);
                    }
                    conn.TPin = pinToID;
                    // Asked from this device's side; its pin and result decide this device's end.
                    isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezLVCB.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                    //assign pin id to conn object                    
                    conn.SPin = pinFromID;
                    // Out parameters are overwritten whatever GetPinDev returns; conn takes them
                    // only on true.
                    if (GetPinDev(ezLVCB, ezDev, out pinFromID, out pinToID))
                    {
                        conn.SPin = pinFromID;
                        conn.TPin = pinToID;
                    }

                    string toDevX = string.Empty;
                    string toDevY = string.Empty;
                    // Positions are read as text and converted; a non-numeric coordinate throws
                    // and ends the method.
                    ezDev.GetXY(out toDevX, out toDevY);
                    Location toposition;
                    toposition.x = Convert.ToDouble(toDevX);
                    toposition.y = Convert.ToDouble(toDevY);

                    ezLVCB.GetXY(out toDevX, out toDevY);
                    Location lvcbPos;
                    lvcbPos.x = Convert.ToDouble(toDevX);
                    lvcbPos.y = Convert.ToDouble(toDevY);

                    // A device whose X and Y are both negative is treated as unplaced and is
                    // positioned relative to the neighbour it connects to.
                    if (lvcbPos.x < 0 && lvcbPos.y < 0)
                    {
                        // ItemsOnBus counts devices already placed beside each neighbour, keyed by
                        // the neighbour's name. The first device uses 1 and stores 2; the next one
                        // reads 2 and stores 3.
                        int items = 1;
                        if (ItemsOnBus.ContainsKey(ezDev.nName))
                        {
                            items = ItemsOnBus[ezDev.nName];
                            ItemsOnBus[ezDev.nName] = items + 1;
                        }
                        else
                            ItemsOnBus.Add(ezDev.nName, items + 1);

                        // Each device is offset 10 to the right per earlier item and 10 down. For
                        // a neighbour at (100, 200), the first device goes to (110, 210) and the
                        // second to (120, 210).
                        lvcbPos.x = toposition.x + (10 * items);
                        lvcbPos.y = toposition.y + 10;
                        // The new position is stored back on the device as whole numbers, and
                        // lvcbPos keeps it for the rotation step that follows.
                        ezLVCB.UpdateXY((int)lvcbPos.x, (int)lvcbPos.y);
                    }

                    // Rotation is computed from the possibly just-assigned position, so a newly
                    // placed device is rotated relative to its neighbour.
                    if ((ezLVCB.GetOrientation() == Rotation.Original) || (ezLVCB.GetOrientation() == Rotation.Horizontal))
                    {
                        string rotation = RotateIfNecessary(lvcbPos, toposition, pinFromID);
                        ezLVCB.SetRotation(rotation);

                    }

                    // Both ends must accept the link before anything below runs, including the
                    // cable bookkeeping.
                    if (isConnValidFromSide)
                    {
                        if (isConnValidToSide)
                        {
                            // if conn is to a bus then automatically arrive at the found out to pin
                            if (conn.TTag == "BUS")
                            {
                                // The bus decides its own pin here, replacing GetPinDev's choice.
                                int busPin;
                                VerifyToPinBusConnection(conn.TIID, out busPin);
                                conn.TPin = busPin;                                        
                            }else if (conn.TTag == "CABLE") {
                                // Each connection that reaches a cable is recorded under the
                                // cable's IID in rotatedElementPinUsed. The HashSet groups all
                                // devices attached to the same cable.
                                if (rotatedElementPinUsed.ContainsKey(conn.TIID))
                                    rotatedElementPinUsed[conn.TIID].Add(conn);
                                else
                                    rotatedElementPinUsed.Add(conn.TIID, new HashSet<EZConnection> { conn });
                            }
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
    "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
    "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                            // The line goes into this device's own list rather than the shared
                            // m_ConnectionXmlList.
                            ezLVCB.connectionXML.Add(connectionXML);
                            // The from section below overwrites this when it also succeeds.
                            ezLVCB.etConnect1 = conn;
                        }
                    }
                }
                #endregion
                #region "create from side connections in first row"
                // The from side runs only when the record is known and not empty; it has no
                // placement or rotation step.
                if (m_ComponentToClass.ContainsKey(fromRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the from record
                    if (!string.IsNullOrEmpty(fromRecord))
                    {
                        int.TryParse(fromRecord, out busFlagOnTo);
                        IDevice ezDev = (IDevice)m_ComponentToClass[fromRecord];
                        conn = new EZConnection();
                        conn.SID = ezLVCB.nName;
                        conn.SIID = ezLVCB.nAddress;
                        conn.SExtRef = ezLVCB.nAddress;
                        conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezLVCB.nTable].ToString();
                        conn.SPin = 0;
                        // 2nd row elements
                        conn.TID = ezDev.nName;
                        conn.TIID = ezDev.nAddress;
                        conn.TExtRef = ezDev.nAddress;
                        conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                        conn.TPin = 0;
                        int pinToID;
                        int pinFromID;
                        // Same table-2 rule as the to side: a neighbour in table 2 gets pin 1 and
                        // is taken as valid.
                        if (ezDev.nTable == 2)
                        {
                            pinToID = 1;
                            isConnValidFromSide = true;
                        }
                        else
                        {
                            isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezLVCB.nTable, conn.SExtRef, out pinToID);
                        }
                        conn.TPin = pinToID;
                        // This device's own check; with the neighbour check it gates the XML
                        // below.
                        isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezLVCB.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                        //assign pin id to conn object
                        conn.SPin = pinFromID;
                        // When GetPinDev succeeds, its pins replace both pins chosen above.
                        if (GetPinDev(ezLVCB, ezDev, out pinFromID, out pinToID))
                        {
                            conn.SPin = pinFromID;
                            conn.TPin = pinToID;
                        }

                        if (isConnValidFromSide)
                        {
                            if (isConnValidToSide)
                            {
                                int busPin;
                                // As on the to side, a bus target takes the pin
                                // VerifyToPinBusConnection reports.
                                if (conn.TTag == "BUS")
                                {
                                    VerifyToPinBusConnection(conn.TIID, out busPin);
                                    conn.TPin = busPin;
                                }
                                string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
            "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
            "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
    conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                                ezLVCB.connectionXML.Add(connectionXML);
                                // Being the later section, a success here is what etConnect1
                                // keeps.
                                ezLVCB.etConnect1 = conn;
                            }
                        }
                    }
                }
                #endregion
            }
            catch { }
        }
        #endregion
        #region function to handle Fuse connections
        /// <summary>
        /// Handles both sides of the fuse, to side first. A line is written only when GetPinDev
        /// returns true and the neighbour end accepts it. Fuse connections are never stored in
        /// etConnect1.
        /// </summary>
        private void HandleFuseConnections1(EZFuse ezFuse)
        {
            try
            {
                bool isConnValidFromSide = false;
                bool isConnValidToSide = false;
                // handle the a -> B side
                string toRecord = ezFuse.AToBusRec;
                string fromRecord = ezFuse.AFromBusRec;
                int terminalNode = 0;
                int.TryParse(ezFuse.nAddress, out terminalNode);
                #region "create to side connections"
                // The to side needs the to record to be a loaded component.
                if (m_ComponentToClass.ContainsKey(toRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the to record
                    if (!string.IsNullOrEmpty(toRecord))
                    {
                        // The record number doubles as the flag: only the record "2" fixes the
                        // neighbour pin at 1.
                        int.TryParse(toRecord, out busFlagOnTo);
                    }
                    IDevice ezDev = (IDevice)m_ComponentToClass[toRecord];
                    EZConnection conn = new EZConnection();
                    conn.SID = ezFuse.nName;
                    conn.SIID = ezFuse.nAddress;
                    conn.SExtRef = ezFuse.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezFuse.nTable].ToString();
                    conn.SPin = 0;
                    // 2nd row elements
                    conn.TID = ezDev.nName;
                    conn.TIID = ezDev.nAddress;
                    conn.TExtRef = ezDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                    conn.TPin = 0;
                    int pinToID;
                    int pinFromID;
                    // A flag of 2 also marks the neighbour end as valid.
                    if (busFlagOnTo == 2)
                    {
                        pinToID = 1;
                        isConnValidFromSide = true;
                    }
                    else
                    {
                        // Asked from the neighbour's side, giving the neighbour's pin.
                        isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezFuse.nTable, conn.SExtRef, out pinToID);
                    }

                    conn.TPin = pinToID;
                    // Asked from the fuse's side; the fuse pin is then replaced by GetPinDev if it
                    // succeeds.
                    isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezFuse.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                    //assign pin id to conn object
                    #region "fuse issue with uniconnector"
                    conn.SPin = pinFromID;
                    // The line is built only inside this block, so a fuse link always carries
                    // GetPinDev's pins (or the bus pin) and never the IsConnectionAllowed ones.
                    if (GetPinDev(ezFuse, ezDev, out pinFromID, out pinToID))
                    {
                        conn.SPin = pinFromID;
                        conn.TPin = pinToID;
                        // if conn is to a bus then automatically arrive at the found out to pin
                        int busPin;
                        // A bus neighbour still has its pin re-derived, even though GetPinDev just
                        // chose one.
                        if (conn.TTag == "BUS")
                        {
                            VerifyToPinBusConnection(conn.TIID, out busPin);
                            conn.TPin = busPin;
                        }
                        string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
    "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
    "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
    conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        // Only the neighbour-side result gates the write here.
                        if (isConnValidFromSide)
                        {
                            ezFuse.connectionXML.Add(connectionXML);
                        }
                    }
                    #endregion
                }
                #endregion
                #region "create from side connections"
                // The from side needs the record to be known and not empty.
                if (m_ComponentToClass.ContainsKey(fromRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the from record
                    if (!string.IsNullOrEmpty(fromRecord))
                    {
                        int.TryParse(fromRecord, out busFlagOnTo);
                        IDevice ezDev = (IDevice)m_ComponentToClass[fromRecord];
                        EZConnection conn = new EZConnection();
                        conn.SID = ezFuse.nName;
                        conn.SIID = ezFuse.nAddress;
                        conn.SExtRef = ezFuse.nAddress;
                        conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezFuse.nTable].ToString();
                        conn.SPin = 0;
                        // 2nd row elements
                        conn.TID = ezDev.nName;
                        conn.TIID = ezDev.nAddress;
                        conn.TExtRef = ezDev.nAddress;
                        conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                        conn.TPin = 0;
                        int pinToID;
                        int pinFromID;
                        // Same record-number rule: the from record "2" forces neighbour pin 1.
                        if (busFlagOnTo == 2)
                        {
                            pinToID = 1;
                            isConnValidFromSide = true;
                        }
                        else
                        {
                            isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezFuse.nTable, conn.SExtRef, out pinToID);
                        }
                        conn.TPin = pinToID;
                        isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezFuse.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                        //assign pin id to conn object
                        conn.SPin = pinFromID;
                        // As on the to side, the XML exists only when GetPinDev returns true.
                        if (GetPinDev(ezFuse, ezDev, out pinFromID, out pinToID))
                        {
                            conn.SPin = pinFromID;
                            conn.TPin = pinToID;
                            int busPin;
                            if (conn.TTag == "BUS")
                            {
                                VerifyToPinBusConnection(conn.TIID, out busPin);
                                conn.TPin = busPin;
                            }
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
     "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
     "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
    conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                            // The line joins the fuse's own list only when the neighbour end
                            // accepted the link.
                            if (isConnValidFromSide)
                            {
                                ezFuse.connectionXML.Add(connectionXML);
                            }
                        }
                    }
                }
                #endregion
            } catch { }
        }
        #endregion
        #region function to handle Single Switch connections
        /// <summary>
        /// Builds the from side and then the to side like the HVCB handler, without any rotation or
        /// placement. A to-side success therefore leaves its connection in etConnect1.
        /// </summary>
        private void HandleSingleSwitchConnections1(EZSingleSwitch ezSwitch)
        {
            try
            {
                bool isConnValidFromSide = false;
                bool isConnValidToSide = false;
                // handle the a -> B side
                string toRecord = ezSwitch.AToBusRec;
                string fromRecord = ezSwitch.AFromBusRec;
                int terminalNode = 0;
                int.TryParse(ezSwitch.nAddress, out terminalNode);
                #region "create from side connections"
                // The from side needs a known, non-empty from record.
                if (m_ComponentToClass.ContainsKey(fromRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the from record
                    if (!string.IsNullOrEmpty(fromRecord))
                    {
                        // The parsed record number acts as the bus flag; the record "2" fixes the
                        // neighbour pin at 1.
                        int.TryParse(fromRecord, out busFlagOnTo);
                        IDevice ezDev = (IDevice)m_ComponentToClass[fromRecord];
                        EZConnection conn = new EZConnection();
                        conn.SID = ezSwitch.nName;
                        conn.SIID = ezSwitch.nAddress;
                        conn.SExtRef = ezSwitch.nAddress;
                        conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezSwitch.nTable].ToString();
                        conn.SPin = 0;
                        // 2nd row elements
                        conn.TID = ezDev.nName;
                        conn.TIID = ezDev.nAddress;
                        conn.TExtRef = ezDev.nAddress;
                        conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                        conn.TPin = 0;
                        int pinToID;
                        int pinFromID;
                        // With the flag set, only the switch's own IsConnectionAllowed check
                        // decides validity.
                        if (busFlagOnTo == 2)
                        {
                            pinToID = 1;
                            isConnValidFromSide = true;
                        }
                        else
                        {
                            // The neighbour's view of the link supplies the neighbour pin.
                            isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezSwitch.nTable, conn.SExtRef, out pinToID);
                        }
                        conn.TPin = pinToID;
                        // The switch's view supplies its own pin.
                        isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezSwitch.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                        //assign pin id to conn object
                        conn.SPin = pinFromID;
                        // GetPinDev's pins replace both of the above only on true.
                        if (GetPinDev(ezSwitch, ezDev, out pinFromID, out pinToID))
                        {
                            conn.SPin = pinFromID;
                            conn.TPin = pinToID;
                        }

                        // Both ends must accept the link before the line is written.
                        if (isConnValidFromSide)
                        {
                            if (isConnValidToSide)
                            {
                                int busPin;
                                if (conn.TTag == "BUS")
                                {
                                    VerifyToPinBusConnection(conn.TIID, out busPin);
                                    conn.TPin = busPin;
                                }
                                string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
            "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
            "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
    conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                                ezSwitch.connectionXML.Add(connectionXML);
                                // Overwritten by the to section when that one also succeeds.
                                ezSwitch.etConnect1 = conn;
                            }
                        }
                    }
                }
                #endregion
                #region "create to side connections"
                // The to side runs for any known to record, even an empty one.
                if (m_ComponentToClass.ContainsKey(toRecord))
                {
                    int busFlagOnTo = 0;
                    //check the busflag of the to record
                    if (!string.IsNullOrEmpty(toRecord))
                    {
                        int.TryParse(toRecord, out busFlagOnTo);
                    }
                    IDevice ezDev = (IDevice)m_ComponentToClass[toRecord];
                    EZConnection conn = new EZConnection();
                    conn.SID = ezSwitch.nName;
                    conn.SIID = ezSwitch.nAddress;
                    conn.SExtRef = ezSwitch.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)ezSwitch.nTable].ToString();
                    conn.SPin = 0;
                    // 2nd row elements
                    conn.TID = ezDev.nName;
                    conn.TIID = ezDev.nAddress;
                    conn.TExtRef = ezDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezDev.nTable].ToString();
                    conn.TPin = 0;
                    int pinToID;
                    int pinFromID;
                    // Same flag rule as the from side, applied to the to record.
                    if (busFlagOnTo == 2)
                    {
                        pinToID = 1;
                        isConnValidFromSide = true;
                    }
                    else
                    {
                        isConnValidFromSide = IsConnectionAllowed(conn.TExtRef, (EZPRecord)ezDev.nTable, (EZPRecord)ezSwitch.nTable, conn.SExtRef, out pinToID);
                    }
                    conn.TPin = pinToID;
                    isConnValidToSide = IsConnectionAllowed(conn.SExtRef, (EZPRecord)ezSwitch.nTable, (EZPRecord)ezDev.nTable, conn.TExtRef, out pinFromID);

                    //assign pin id to conn object
                    conn.SPin = pinFromID;
                    // Out values are replaced regardless of the result; conn takes them only on
                    // true.
                    if (GetPinDev(ezSwitch, ezDev, out pinFromID, out pinToID))
                    {
                        conn.SPin = pinFromID;
                        conn.TPin = pinToID;
                    }

                    // Both ends must accept the link for this side too.
                    if (isConnValidFromSide)
                    {
                        if (isConnValidToSide)
                        {
                            // if conn is to a bus then automatically arrive at the found out to pin
                            int busPin;
                            // A bus neighbour's pin always comes from VerifyToPinBusConnection.
                            if (conn.TTag == "BUS")
                            {
                                VerifyToPinBusConnection(conn.TIID, out busPin);
                                conn.TPin = busPin;
                            }
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
        "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
        "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID,
conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                            ezSwitch.connectionXML.Add(connectionXML);
                            // The last possible write of etConnect1 for the switch.
                            ezSwitch.etConnect1 = conn;
                        }
                    }
                }
                #endregion
            }
            catch { }
        }
        #endregion




        #region function to handle LVCB connections
        /// <summary>
        /// Table-entry form of the LVCB handler. It fills conn with this device's own fields and
        /// its neighbours' fields, then writes one line per accepted side into the shared
        /// m_ConnectionXmlList, to side first. The bus pin check applies only to the to side.
        /// </summary>
        private void HandleLVCBConnections(DictionaryEntry entryDict, ETConnect conn)
        {
            try
            {
                // The key is expected as table|id; short.Parse below throws on a non-numeric table
                // and a key without '|' throws at index 1. Either one ends the method through the
                // catch.
                string[] lvcbKey = entryDict.Key.ToString().Split('|');
                // compPropHT maps each table to the column indices of its fields, used here to
                // find which columns hold the to-bus and from-bus records.
                Hashtable ht = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(lvcbKey[0])];
                int CAtoBusRecKey = (int)ht[Helper.ATOBUSREC];
                int CAfromBusRecKey = (int)ht[Helper.AFROMBUSREC];

                // The entry's value holds the record's properties keyed by those column indices. A
                // missing column yields null, and ToString on it further down throws.
                Hashtable htConnProp = (Hashtable)entryDict.Value;
                object CAtoBusRec = htConnProp[CAtoBusRecKey];
                object CAfromBusRec = htConnProp[CAfromBusRecKey];

                //To side connection
                DictionaryEntry dictAtoBusRec = new DictionaryEntry();


                int lvcbMyTag = -1;
                if (lvcbKey.Count() > 0)
                {
                    int.TryParse(lvcbKey[0], out lvcbMyTag);
                    // The tag comes from EZToEtapDevHash by table number; the id part of the key
                    // serves as both MyID and MyExtRef.
                    conn.MyTag = Helper.EZToEtapDevHash[(EZPRecord)lvcbMyTag].ToString();
                    conn.MyID = lvcbKey[1];
                    conn.MyExtRef = lvcbKey[1];
                    conn.MyPin = 0;
                }

                // IsCompHT resolves the to record to its own table entry; an unresolved record
                // skips the to side.
                if (m_EZPReader.IsCompHT(CAtoBusRec.ToString(), out dictAtoBusRec))
                {
                    // The record id is stored as both the IID and the ext ref of the to neighbour,
                    // and conn keeps these values for the caller.
                    conn.To1IID = CAtoBusRec.ToString();
                    conn.To1ExtRef = CAtoBusRec.ToString();

                    int tTag = -1;
                    // The neighbour's key also starts with its table number, which picks its tag
                    // and decides the pin rule.
                    string[] compProp = dictAtoBusRec.Key.ToString().Split('|');
                    if (compProp.Count() > 0)
                    {
                        int.TryParse(compProp[0], out tTag);
                        conn.To1Tag = Helper.EZToEtapDevHash[(EZPRecord)tTag].ToString();

                        int pinNumBus;
                        // A neighbour in table 2 gets pin 1. Otherwise the pin comes from
                        // IsConnectionAllowed asked from the neighbour's side, and only that pin
                        // is taken from it.
                        if ((short)tTag == 2)
                        {
                            pinNumBus = 1;
                        }
                        else
                        {
                            IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)tTag, (EZPRecord)lvcbMyTag,
                            conn.MyExtRef, out pinNumBus);
                        }
                        
                        int pinNumToBus;
                        // Whether the line is written depends only on this device's side of the
                        // check, which also gives its own pin.
                        if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)lvcbMyTag, (EZPRecord)tTag,
                            conn.To1ExtRef, out pinNumToBus))

                        {
                            // if conn is to a bus then automatically arrive at the found out to pin
                            if (conn.To1Tag == "BUS")
                            {
                                // For a bus, the neighbour pin is replaced by the one
                                // VerifyToPinBusConnection reports.
                                VerifyToPinBusConnection(conn.To1IID, out pinNumBus);
                            }

                            // FromElement is this device with its own pin; ToElement is the
                            // neighbour with the neighbour pin.
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
                "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
                "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID,
                            pinNumToBus, conn.To1Tag, conn.To1ExtRef, conn.To1IID, pinNumBus);
                            // Lines go into the shared m_ConnectionXmlList, not into a per-device
                            // list as in the object-based handlers.
                            m_ConnectionXmlList.Add(connectionXML);
                        }
                    }
                }

                DictionaryEntry dictAfromBusRec = new DictionaryEntry();
                // The from side resolves its record the same way but has no bus pin check, so a
                // bus here keeps the pin chosen above.
                if (m_EZPReader.IsCompHT(CAfromBusRec.ToString(), out dictAfromBusRec))
                {
                    conn.FromIID = CAfromBusRec.ToString();
                    conn.FromExtRef = CAfromBusRec.ToString();

                    int fTag = -1;

                    string[] compProp = dictAfromBusRec.Key.ToString().Split('|');
                    if (compProp.Count() > 0)
                    {
                        int.TryParse(compProp[0], out fTag);
                        conn.FromTag = Helper.EZToEtapDevHash[(EZPRecord)fTag].ToString();

                        int pinNumBus;
                        // Same table-2 rule: a from neighbour in table 2 is always given pin 1.
                        if ((short)fTag == 2)
                        {
                            pinNumBus = 1;
                        }
                        else
                        {
                            IsConnectionAllowed(conn.FromExtRef, (EZPRecord)fTag, (EZPRecord)lvcbMyTag,
                            conn.MyExtRef, out pinNumBus);
                        }

                        int pinNumToBus;
                        // This device's own check again decides whether the from-side line is
                        // written.
                        if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)lvcbMyTag, (EZPRecord)fTag,
                            conn.FromExtRef, out pinNumToBus))
                        {
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
                "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
                "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID,
                                pinNumToBus, conn.FromTag, conn.FromExtRef, conn.FromIID, pinNumBus);
                            m_ConnectionXmlList.Add(connectionXML);
                        }
                    }
                }
                string dictConnect1 = conn.Connect1;
                string dictConnect2 = conn.Connect2;
                string dictConnect3 = conn.Connect3;
            }
            catch
            {

            }
        }
        #endregion

        #region function to handle HVCB/ Switch connections
        /// <summary>
        /// Handles high-voltage breakers and switches given as table entries. The device's own
        /// tag, id and ext ref are read from the key before either side is processed.
        /// </summary>
        private void HandleProtDevConnections(DictionaryEntry entryDict, ETConnect conn)
        {
            // The from side is handled before the to side, the reverse of the LVCB table handler,
            // and only the to side re-derives a bus pin.
            try
            {
                int myTag = -1;

                string[] myKey = entryDict.Key.ToString().Split('|');
                // The first key part must parse as a short table number, or the method ends here
                // through the catch.
                Hashtable ht = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)short.Parse(myKey[0])];
                int CAtoBusRecKey = (int)ht[Helper.ATOBUSREC];
                int CAfromBusRecKey = (int)ht[Helper.AFROMBUSREC];

                // Property values are read by the column indices found above; the entry's value
                // must be a Hashtable or the cast throws.
                Hashtable htConnProp = (Hashtable)entryDict.Value;
                object CAtoBusRec = htConnProp[CAtoBusRecKey];
                object CAfromBusRec = htConnProp[CAfromBusRecKey];

                if (myKey.Count() > 0)
                {
                    // The device's own tag and references come from the key. Both sides see them.
                    int.TryParse(myKey[0], out myTag);
                    conn.MyTag = Helper.EZToEtapDevHash[(EZPRecord)myTag].ToString();
                    conn.MyID = myKey[1];
                    conn.MyExtRef = myKey[1];
                    conn.MyPin = 0;
                }

                DictionaryEntry dictAfromBusRec = new DictionaryEntry();
                // The from side runs only when IsCompHT resolves the from record.
                if (m_EZPReader.IsCompHT(CAfromBusRec.ToString(), out dictAfromBusRec))
                {
                    conn.FromIID = CAfromBusRec.ToString();
                    conn.FromExtRef = CAfromBusRec.ToString();

                    int fTag = -1;

                    string[] compProp = dictAfromBusRec.Key.ToString().Split('|');
                    if (compProp.Count() > 0)
                    {
                        fTag = -1;
                        int.TryParse(compProp[0], out fTag);
                        conn.FromTag = Helper.EZToEtapDevHash[(EZPRecord)fTag].ToString();

                        int pinNumBus;
                        // A neighbour in table 2 gets pin 1; any other table takes the pin
                        // IsConnectionAllowed reports from the neighbour's side.
                        if ((short)fTag == 2)
                        {
                            pinNumBus = 1;
                        }
                        else
                        {
                            IsConnectionAllowed(conn.FromExtRef, (EZPRecord)fTag, (EZPRecord)myTag,
                            conn.MyExtRef, out pinNumBus);
                        }

                        int pinNumToBus;
                        // This device's own check gates the line and supplies the pin written as
                        // FromPin.
                        if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)myTag, (EZPRecord)fTag,
                            conn.FromExtRef, out pinNumToBus))
                        {
                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
                  "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
                  "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID,
                                pinNumToBus, conn.FromTag, conn.FromExtRef, conn.FromIID, pinNumBus);
                            // All sides of all table-based devices accumulate in the shared
                            // m_ConnectionXmlList.
                            m_ConnectionXmlList.Add(connectionXML);
                        }
                    }
                }


                DictionaryEntry dictAtoBusRec = new DictionaryEntry();

                int toTag = -1;

                // The to side runs independently of whether the from side produced a line.
                if (m_EZPReader.IsCompHT(CAtoBusRec.ToString(), out dictAtoBusRec))
                {
                    conn.To1IID = CAtoBusRec.ToString();
                    conn.To1ExtRef = CAtoBusRec.ToString();

                    string[] compProp = dictAtoBusRec.Key.ToString().Split('|');
                    if (compProp.Count() > 0)
                    {
                        int.TryParse(compProp[0], out toTag);
                        conn.To1Tag = Helper.EZToEtapDevHash[(EZPRecord)toTag].ToString();

                        int pinNumBus;
                        // Same table-2 rule for the to neighbour.
                        if ((short)toTag == 2)
                        {
                            pinNumBus = 1;
                        }
                        else
                        {
                            IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)toTag, (EZPRecord)myTag,
                            conn.MyExtRef, out pinNumBus);
                        }

                        int pinNumToBus;
                        // Only this device's own acceptance decides whether the to-side line is
                        // written.
                        if (IsConnectionAllowed(conn.MyExtRef, (EZPRecord)myTag, (EZPRecord)toTag,
                            conn.To1ExtRef, out pinNumToBus))
                        {
                            // if conn is to a bus then automatically arrive at the found out to pin
                            if (conn.To1Tag == "BUS")
                            {
                                // A bus neighbour on the to side has its pin replaced by the one
                                // VerifyToPinBusConnection reports.
                                VerifyToPinBusConnection(conn.To1IID, out pinNumBus);
                            }

                            string connectionXML = string.Format("<CONNECT FromElement=\"{0}\"  " +
                "FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" " +
                "ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.MyTag, conn.MyExtRef, conn.MyIID,
                            pinNumToBus, conn.To1Tag, conn.To1ExtRef, conn.To1IID, pinNumBus);
                            // Appended after the from-side line, so each device's lines appear in
                            // from-then-to order in the shared list.
                            m_ConnectionXmlList.Add(connectionXML);
                        }
                    }
                }

                string dictConnect1 = conn.Connect1;
                string dictConnect2 = conn.Connect2;
                string dictConnect3 = conn.Connect3;
            }
            catch
            {

            }
        }
        #endregion

    }
}
