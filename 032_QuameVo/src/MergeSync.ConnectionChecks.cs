/*
 * Reconciles element connections held in two lists, m_listConnectionsToPS and
 * m_listConnectionsFromPS, and writes the outcome as CONNECT nodes into the shared xmldocMergeSync
 * document. Most paths end in DeleteConnectionFromPS (a "Delete" node) or
 * AddANewConnectionToOutputXML (an "Add" node), and both hand their node to
 * SaveUpdatedConnections. After a deletion, CheckIfElementNeedsReconnect inspects the freed end
 * and may re-add a connection taken from m_listConnectionsFromPS. Purged guids
 * (m_CopyPurgedElements, m_MasterPurgedElements) and deleted IIDs (htDeletedElements) are
 * consulted in many places to hold back output. ValidateConnectionsForID is the broadest pass: it
 * compares one element's connections in both lists and deletes the ones it judges stale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// Collects every connection that touches either end of et, asks CheckMatchedConnection
        /// whether those two ends are linked through the other connections, and if so writes et as
        /// an "Add" and returns true. Returns false when no match is found, and then writes
        /// nothing.
        /// </summary>
        private bool ProcessPurgedContinuationConnection(XmlDocument xmldocMergeSync, Dictionary<string, string> CompMap, List<ConnectionsList> existingConnection, ConnectionsList et, ref string ToProjectId)
        {
            var sameconnectionFrom = new List<ConnectionsList>(existingConnection).Where(x => (x.FromOtiGuid == et.FromOtiGuid || x.ToOtiGuid == et.FromOtiGuid)).ToList();
            var sameconnectionTo = new List<ConnectionsList>(existingConnection).Where(x => (x.FromOtiGuid == et.ToOtiGuid || x.ToOtiGuid == et.ToOtiGuid)).ToList();

            // Where(...).ToList() yields an empty list rather than null. An element with no other
            // connections therefore still reaches CheckMatchedConnection, which returns false
            // because its loop over fromCons has nothing to visit.
            if (sameconnectionFrom != null && sameconnectionTo != null)
            {
                // A fresh copy is passed because CheckMatchedConnection calls RemoveAll on its
                // existing argument; passing existingConnection itself would strip entries from
                // the caller's list.
                if (CheckMatchedConnection(sameconnectionFrom, et.FromOtiGuid, sameconnectionTo, et.ToOtiGuid, new List<ConnectionsList>(existingConnection)))
                {
                    // ToProjectId is passed by ref all the way through, so any value
                    // AddConnectionsFromList assigns reaches this method's caller.
                    XmlNode xmlConnect = AddConnectionsFromList(xmldocMergeSync, et, CompMap, ref ToProjectId, "Add");
                    SaveUpdatedConnections(xmlConnect);
                    return true;
                }
            }
            return false;
        }

        //only match currently connection from 1 end and check if that connection type is the same, then check if current connection from other end has the same type
        private bool CheckMatchedConnection(List<ConnectionsList> fromCons, string fromOtiGuid, List<ConnectionsList> toCons, string toOtiGuid, List<ConnectionsList> existing)
        {
            bool ret = false;
            if (existing == null) return ret;

            // Drops every connection touching either end before searching. The recursive search at
            // 51 can then only find connections of intermediate elements. Because the same list
            // object is shared by every recursion level, and each level removes the element it
            // searched through, a path cannot loop back through an element already visited.
            existing.RemoveAll(x => x.FromOtiGuid == fromOtiGuid || x.FromOtiGuid == toOtiGuid || x.ToOtiGuid == fromOtiGuid || x.ToOtiGuid == toOtiGuid);

            List<ConnectionsList> filteredCons,moreConList; //initially match same FromOtiGUid - With FromGuid - Filter ToConnections if same element Type mark as valid if not perform the same search with the original guid
            foreach(var connection in fromCons)
            {
                // Takes the far end of the candidate connection. Example: fromOtiGuid is A and the
                // connection is B–A, so searchGuid is B, and the code then looks for B among the
                // connections at the to end.
                string searchGuid = connection.FromOtiGuid == fromOtiGuid ? connection.ToOtiGuid : connection.FromOtiGuid;
                // Three outcomes follow. Exactly one hit settles the answer at once, even if other
                // fromCons entries remain untried. No hits trigger the recursive search. Two or
                // more hits return true only if at least one of them has different FromElement and
                // ToElement; otherwise the next candidate is tried.
                filteredCons = toCons.Where(x => x.FromOtiGuid == searchGuid || x.ToOtiGuid == searchGuid).ToList();

                if (filteredCons.Count == 1)  //only one connection from FromGuid
                {
                    // Example: the from end is A, the to end is C, and A–B is the candidate. If
                    // toCons has only B–C, this returns true. If it has only B–D, this returns
                    // false, and any remaining fromCons entries are not examined.
                    return filteredCons[0].FromOtiGuid == toOtiGuid || filteredCons[0].ToOtiGuid == toOtiGuid; //if this connectionfrom OtiGuid is equal or to OtiGuid is equal then ok
                }

                else if (filteredCons.Count == 0)//usually some connection updated initial guid
                {
                    // existing has already lost every connection touching A and C, so this finds
                    // B's other links, such as B–E. Those links become the new fromCons, with B as
                    // the new from end.
                    moreConList = existing.Where(x => x.FromOtiGuid == searchGuid || x.ToOtiGuid == searchGuid).ToList();//add to existing to find paired intra connection

                    if (moreConList.Count > 0)
                    {
                        // If the deeper search fails, the next candidate at this level is tried.
                        // If moreConList is empty, the loop also moves on to the next candidate.
                        if (!CheckMatchedConnection(moreConList, searchGuid, toCons, toOtiGuid, existing)) continue;
                        else return true;
                    }
                }
                else if (filteredCons.Where(x => x.FromElement != x.ToElement).Count() == 0)
                    continue;
                else return true;
            }
            // Reached only when every candidate either failed its recursive search or had no
            // usable match in toCons.
            return false;
        }

        private void CleanXMLForUnicodeChar(string path)
        {
            using (var fin = File.OpenRead(path))
            {
                var buf = new byte[1024];
                var enc = new UTF8Encoding(true);
                while (fin.Read(buf, 0, buf.Length) > 0)
                {}
            }
        }

        /// <summary>
        /// Runs only when VerifyBothEndsOfPD reports that nothing was deleted. For NOTABUS and
        /// TEEOFFELBOW links leaving otiGuid, it handles the one-sided case: the link is in
        /// m_listConnectionsToPS, but no link of that type leaves otiGuid in
        /// m_listConnectionsFromPS. The first such link is deleted and its other end is re-checked.
        /// A purged otiGuid also makes VerifyBothEndsOfPD return false, but DeleteConnectionFromPS
        /// writes nothing for purged ends.
        /// </summary>
        private void HandlePDConnection(string otiGuid, string obj)
        {
            if (!VerifyBothEndsOfPD(otiGuid, obj.ToString()))
            {
                {
                    // Both lists are filtered on FromOtiGuid == otiGuid, so the far end of each
                    // entry is its To side.
                    List<ConnectionsList> fch = m_listConnectionsToPS.FindAll(x => x.FromOtiGuid == otiGuid);
                    List<ConnectionsList> fck = m_listConnectionsFromPS.FindAll(x => x.FromOtiGuid == otiGuid);
                    List<ConnectionsList> delForDelete = fch.FindAll(x => x.ToElement == "NOTABUS");
                    List<ConnectionsList> exForDelete = fck.FindAll(x => x.ToElement == "NOTABUS");
                    // Only the first matching link is handled in each call; any further NOTABUS
                    // links from the same element stay untouched.
                    if (delForDelete.Count > 0 && exForDelete.Count == 0)
                    {
                        DeleteConnectionFromPS(delForDelete[0]);
                        if (delForDelete[0].FromOtiGuid == otiGuid) CheckIfElementNeedsReconnect(delForDelete[0].ToIID, delForDelete[0].ToElement, delForDelete[0].ToPin, delForDelete[0].ToOtiGuid, otiGuid);
                        else CheckIfElementNeedsReconnect(delForDelete[0].FromIID, delForDelete[0].FromElement, delForDelete[0].FromPin, delForDelete[0].FromOtiGuid, otiGuid);
                    }
                    // The same one-sided test is repeated for TEEOFFELBOW, reusing the fch and fck
                    // lists built above.
                    delForDelete = fch.FindAll(x => x.ToElement == "TEEOFFELBOW");
                    exForDelete = fck.FindAll(x => x.ToElement == "TEEOFFELBOW");
                    if (delForDelete.Count > 0 && exForDelete.Count == 0)
                    {
                        DeleteConnectionFromPS(delForDelete[0]);
                        // A BUS at the To end is not sent for reconnection.
                        // CheckIfElementNeedsReconnect would also return false straight away for a
                        // BUS.
                        if (delForDelete[0].FromOtiGuid == otiGuid && delForDelete[0].ToElement != "BUS") CheckIfElementNeedsReconnect(delForDelete[0].ToIID, delForDelete[0].ToElement, delForDelete[0].ToPin, delForDelete[0].ToOtiGuid, otiGuid);
                        else if (delForDelete[0].FromOtiGuid != otiGuid) CheckIfElementNeedsReconnect(delForDelete[0].FromIID, delForDelete[0].FromElement, delForDelete[0].FromPin, delForDelete[0].FromOtiGuid, otiGuid);
                    }
                }
            }
        }

        /// <summary>
        /// Joins two links that share one element into a single direct link. It finds the
        /// m_listConnectionsToPS entries whose To end is rID/rIID and, when there are exactly two,
        /// connects their far ends and writes the result as an "Add". Example: X–R and Y–R produce
        /// X–Y. Any other count does nothing.
        /// </summary>
        private void AddConnectionForPD(string rID, string rIID)
        {
            List<ConnectionsList> connect = m_listConnectionsToPS.FindAll(x => x.ToIID == rIID && x.ToID == rID);
            if (connect.Count == 2)
            {
                ConnectionsList et = new ConnectionsList();
                // Uses whichever end of connect[0] is not rIID as the From side of the new link.
                if (connect[0].FromIID != rIID)
                {
                    et.FromElement = connect[0].FromElement; et.FromIID = connect[0].FromIID; et.FromID = connect[0].FromID; et.FromPin = connect[0].FromPin;
                }
                else
                {
                    et.FromElement = connect[0].ToElement; et.FromIID = connect[0].ToIID; et.FromID = connect[0].ToID; et.FromPin = connect[0].ToPin;
                }
                // Likewise, the end of connect[1] that is not rIID becomes the To side of the new
                // link.
                if (connect[1].FromIID != rIID)
                {
                    et.ToElement = connect[1].FromElement; et.ToIID = connect[1].FromIID; et.ToID = connect[1].FromID; et.ToPin = connect[1].FromPin;
                }
                else
                {
                    et.ToElement = connect[1].ToElement; et.ToIID = connect[1].ToIID; et.ToID = connect[1].ToID; et.ToPin = connect[1].ToPin;
                }
                AddANewConnectionToOutputXML(et);

            }
        }

        /// <summary>
        /// Needs at least two entries, because ElementAt(1) throws ArgumentOutOfRangeException
        /// otherwise. Only the first two, in the set's enumeration order, are used. It builds a
        /// link between the grounding ends of those two connections and deletes it unless both ends
        /// are GRDY or GRDD. The set is cleared afterwards in either case.
        /// </summary>
        private void ForceDeleteGroundingConnection(HashSet<ConnectionsList> hsForDelete)
        {
            ConnectionsList et = new ConnectionsList();
            ConnectionsList fe = hsForDelete.ElementAt(0);
            ConnectionsList fe1 = hsForDelete.ElementAt(1);

            // If fe's From end is not in s_Grd_Elements, its To end is taken without being checked
            // against the set.
            if (s_Grd_Elements.Contains(fe.FromElement))
            {
                et.FromElement = fe.FromElement; et.FromIID = fe.FromIID; et.FromPin = fe.FromPin;
            }
            else
            {
                et.FromElement = fe.ToElement; et.FromIID = fe.ToIID; et.FromPin = fe.ToPin;
            }
            if (s_Grd_Elements.Contains(fe1.FromElement))
            {
                et.ToElement = fe1.FromElement; et.ToIID = fe1.FromIID; et.ToPin = fe1.FromPin;
            }
            else
            {
                et.ToElement = fe1.ToElement; et.ToIID = fe1.ToIID; et.ToPin = fe1.ToPin;
            }
            bool XGROUND = false;
            // The four tests cover every pairing of GRDY and GRDD, so a deletion happens only when
            // at least one chosen end is some other element type.
            if (et.FromElement == "GRDY" && et.ToElement == "GRDD") XGROUND = true;
            if (et.ToElement == "GRDY" && et.FromElement == "GRDD") XGROUND = true;
            if (et.ToElement == "GRDY" && et.FromElement == "GRDY") XGROUND = true;
            if (et.ToElement == "GRDD" && et.FromElement == "GRDD") XGROUND = true;
            if (!XGROUND) DeleteConnectionFromPS(et);
            hsForDelete.Clear();
        }
        /// <summary>
        /// OtherIDs and OtherPins are parallel lists indexed by the same i, so OtherPins must be at
        /// least as long as OtherIDs. For each ID/pin pair, it takes m_listConnectionsToPS entries
        /// leaving that pin whose ends are not in htDeletedElements. It then looks up the first
        /// entry's ID in m_hExistingNodes and m_hMergingNodes and writes a "Delete" when the two
        /// parent-data tables disagree. Both input lists are cleared at the end, so the caller's
        /// lists come back empty.
        /// </summary>
        private void HandleOtherConnections(List<string> OtherIDs, List<string> OtherPins, List<string> ProxyIIDs, string ToProjectId, Dictionary<string, string> CompMap)
        {
            List<ConnectionsList> delForDelete;
            string newID;
            string newPin;
            string oldID;
            if (OtherIDs.Count > 0)
            {
                for (int i = 0; i < OtherIDs.Count; i++)
                {
                    // The lambda reads i while FindAll runs inside this iteration, so each pass
                    // filters on its own ID and pin.
                    delForDelete = m_listConnectionsToPS.FindAll(x => x.FromID == OtherIDs[i]
                           && x.FromPin == OtherPins[i] && (!htDeletedElements.ContainsKey(x.ToIID) && !htDeletedElements.ContainsKey(x.FromIID)));

                    if (OtherIDs[i] == "")
                    {
                        // An empty ID is matched only when the connection's FromIID is one of
                        // ProxyIIDs.
                        delForDelete = delForDelete.FindAll(x => ProxyIIDs.Contains(x.FromIID));
                    }
                    if (delForDelete.Count > 0)
                    {
                        newID = string.Empty;
                        newPin = string.Empty;
                        oldID = delForDelete[0].FromID;
                        if (m_hExistingNodes.ContainsKey(delForDelete[0].FromID))
                            newID = m_hExistingNodes[oldID].ToString();

                        if (m_hMergingNodes.ContainsKey(oldID))
                            newPin = m_hMergingNodes[oldID].ToString();
                        // The parent-data check runs only when both lookups produced the same
                        // string. newID and newPin both start as string.Empty, so a key missing
                        // from both tables also passes this test, and the ContainsKey checks below
                        // then decide.
                        if (newPin == newID)
                        {
                            if (newID != null && newPin != null && m_UserFromXMLParentData.ContainsKey(newPin) && m_NORRITIXToXMLParentData.ContainsKey(newID) &&
                                m_UserFromXMLParentData[newPin].ToString() != m_NORRITIXToXMLParentData[newID].ToString())
                            {
                                // ToProjectId is a by-value parameter of this method, so whatever
                                // the ref call sets stays local to this call.
                                XmlNode xmlConnect = AddConnectionsFromList(xmldocMergeSync, delForDelete[0], CompMap, ref ToProjectId, "Delete");
                                SaveUpdatedConnections(xmlConnect);
                            } 
                        }
                    }
                }
                OtherIDs.Clear();
                OtherPins.Clear();
            }
        }

        /// <summary>
        /// Deletes con when it connects to otiGuid on a different pin than et does. It proceeds
        /// only when ConnectionsExistByOtiGUIDNoPin returns null or whitespace. Example: con's To
        /// end is G on pin 2, and et's From end is G on pin 1, so con is deleted.
        /// </summary>
        private void CheckForPinSwap(ConnectionsList con, ConnectionsList et,string otiGuid)
        {
            string matchPair = con.ConnectionsExistByOtiGUIDNoPin(et);
            if (!String.IsNullOrWhiteSpace(con.ConnectionsExistByOtiGUIDNoPin(et)) || matchPair == "NONEXISTENT") return;
            // A BUS end at otiGuid is skipped here, so the From-end branch below is tried instead.
            if (con.ToOtiGuid == otiGuid && con.ToElement != "BUS")
            {
                if (et.ToOtiGuid == otiGuid)
                {
                    if (con.ToPin != et.ToPin) DeleteConnectionFromPS(con);
                }
                else if (et.FromOtiGuid == otiGuid)
                {
                    if (con.ToPin != et.FromPin) DeleteConnectionFromPS(con);
                }
            }
            else if (con.FromOtiGuid == otiGuid && con.FromElement != "BUS")
            {
                if (et.ToOtiGuid == otiGuid)
                {
                    if (con.FromPin != et.ToPin) DeleteConnectionFromPS(con);
                }
                else if (et.FromOtiGuid == otiGuid)
                {
                    if (con.FromPin != et.FromPin) DeleteConnectionFromPS(con);
                }
            }
        }

        /// <summary>
        /// An empty guid always counts as not purged, and so does any guid when
        /// m_CopyPurgedElements is empty.
        /// </summary>
        private bool IsPurged(string otiGuid)
        {
            if (m_CopyPurgedElements.Count > 0 && otiGuid != "")
            {
                if (m_CopyPurgedElements.Contains(otiGuid)) return true;
            }
            return false;
        }


        /// <summary>
        /// For connections leaving otiGuid, it compares the first NOTABUS, the first TEEOFFELBOW
        /// and, for CXFORM/PXFORM, the first CABLESEGMENT entry in each list. Where
        /// ConnectionsExist reports no match, the m_listConnectionsToPS entry is deleted and its
        /// far end is re-checked for reconnection. Returns true if any deletion ran, and false at
        /// once for a purged guid.
        /// </summary>
        private bool VerifyBothEndsOfPD(string otiGuid, string elementType)
        {
            bool returnFlag = false;
            List<string> cableIIDs = new List<string>();
            List<string> existCableIIDs = new List<string>();
            List<string> allIIDs = new List<string>();
            if (IsPurged(otiGuid)) return false;

            List<ConnectionsList> connect = m_listConnectionsToPS.FindAll(x => x.FromOtiGuid == otiGuid);
            List<ConnectionsList> existConnect = m_listConnectionsFromPS.FindAll(x => x.FromOtiGuid == otiGuid);
            List<ConnectionsList> delForDelete = connect.FindAll(x => x.ToElement == "NOTABUS");
            List<ConnectionsList> exForDelete = existConnect.FindAll(x => x.ToElement == "NOTABUS");

            // Only the case where both lists hold such a link is handled here; HandlePDConnection
            // handles the one-sided case.
            if (delForDelete.Count > 0 && exForDelete.Count > 0)
            {
                if (!delForDelete[0].ConnectionsExist(exForDelete[0]))
                {
                    DeleteConnectionFromPS(delForDelete[0]);
                    if (delForDelete[0].FromOtiGuid == otiGuid && delForDelete[0].ToElement != "BUS") CheckIfElementNeedsReconnect(delForDelete[0].ToIID, delForDelete[0].ToElement, delForDelete[0].ToPin, delForDelete[0].ToOtiGuid, otiGuid);
                    else if (delForDelete[0].FromOtiGuid != otiGuid) CheckIfElementNeedsReconnect(delForDelete[0].FromIID, delForDelete[0].FromElement, delForDelete[0].FromPin, delForDelete[0].FromOtiGuid, otiGuid);
                    returnFlag = true;
                }
            }
            delForDelete = connect.FindAll(x => x.ToElement == "TEEOFFELBOW");
            exForDelete = existConnect.FindAll(x => x.ToElement == "TEEOFFELBOW");
            if (delForDelete.Count > 0 && exForDelete.Count > 0)
            {
                if (!delForDelete[0].ConnectionsExist(exForDelete[0]))
                {
                    DeleteConnectionFromPS(delForDelete[0]);
                    if (delForDelete[0].FromOtiGuid == otiGuid) CheckIfElementNeedsReconnect(delForDelete[0].ToIID, delForDelete[0].ToElement, delForDelete[0].ToPin, delForDelete[0].ToOtiGuid, otiGuid);
                    else CheckIfElementNeedsReconnect(delForDelete[0].FromIID, delForDelete[0].FromElement, delForDelete[0].FromPin, delForDelete[0].FromOtiGuid, otiGuid);
                    returnFlag = true;
                }
            }

            // Unlike the two earlier checks, the cable test accepts CABLESEGMENT at either end of
            // the link.
            if (elementType == "CXFORM" || elementType == "PXFORM")
            {
                delForDelete = connect.FindAll(x => x.ToElement == "CABLESEGMENT" || x.FromElement == "CABLESEGMENT");
                exForDelete = existConnect.FindAll(x => x.FromElement == "CABLESEGMENT" || x.ToElement == "CABLESEGMENT");
                if (delForDelete.Count > 0 && exForDelete.Count > 0)
                {
                    if (!delForDelete[0].ConnectionsExist(exForDelete[0]))
                    {
                        DeleteConnectionFromPS(delForDelete[0]);
                        if (delForDelete[0].FromOtiGuid == otiGuid) CheckIfElementNeedsReconnect(delForDelete[0].ToIID, delForDelete[0].ToElement, delForDelete[0].ToPin, delForDelete[0].ToOtiGuid, otiGuid);
                        else CheckIfElementNeedsReconnect(delForDelete[0].FromIID, delForDelete[0].FromElement, delForDelete[0].FromPin, delForDelete[0].FromOtiGuid, otiGuid);
                        returnFlag = true;
                    }
                }
            }

            return returnFlag;
        }

        /// <summary>
        /// Writes et as a "Modify" node with no CompMap. Any exception is caught and discarded, so
        /// a failure produces no node and no error for the caller.
        /// </summary>
        private void AddModifiedConnectionToOutputXML(ConnectionsList et)
        {
            try
            {
                XmlNode xmlInRootNode = xmldocMergeSync.SelectSingleNode("//PDE//CONNECTIONS");
                XmlNode xmlConnect;
                string toProjectID = string.Empty;
                xmlConnect = AddConnectionsFromList(xmldocMergeSync, et, null, ref toProjectID, "Modify");
                SaveUpdatedConnections(xmlConnect);
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Same as the modify path but with action "Add" and no catch, so exceptions reach the
        /// caller. Used by AddConnectionForPD and both reconnect checks.
        /// </summary>
        private void AddANewConnectionToOutputXML(ConnectionsList et)
        {
            XmlNode xmlInRootNode = xmldocMergeSync.SelectSingleNode("//PDE//CONNECTIONS");
            XmlNode xmlConnect;
            string toProjectID = string.Empty;
            xmlConnect = AddConnectionsFromList(xmldocMergeSync, et, null, ref toProjectID, "Add");
            SaveUpdatedConnections(xmlConnect);
        }

        /// <summary>
        /// Looks up connections leaving rIID on pin in m_listConnectionsFromPS (connect) and in
        /// m_listConnectionsToPS (existconnect). If only connect has one, it is added and true is
        /// returned. If both have one, only the first entries are compared: when they share one end
        /// guid but differ at the other, and no end is in htDeletedElements, connect[0] is added.
        /// The result is false even then.
        /// </summary>
        private bool CheckIfElementNeedsReconnect(string rIID, string elementType, string pin, string otiGuid, string prevConOtiGuid)
        {
            if (elementType == "BUS") return false;
            List<ConnectionsList> connect = m_listConnectionsFromPS.FindAll(x => x.FromIID == rIID && x.FromPin == pin);
            List<ConnectionsList> existconnect = m_listConnectionsToPS.FindAll(x => x.FromIID == rIID && x.FromPin == pin);

            if (connect.Count > 0 && existconnect.Count == 0)//previously there was no connection to this node
            {
                AddANewConnectionToOutputXML(connect[0]);
                return true;
            }
            else
            {
                if (connect.Count > 0)//when More than 2 elements are connected, just check if the connection remains
                {
                    // Example: existconnect[0] is A–B and connect[0] is A–C. They share the From
                    // guid but differ at the To end, so A–C is written as an "Add".
                    if (existconnect[0].FromOtiGuid == connect[0].FromOtiGuid)
                    {
                        if (existconnect[0].ToOtiGuid != connect[0].ToOtiGuid && (!htDeletedElements.ContainsKey(existconnect[0].ToIID) && !htDeletedElements.ContainsKey(existconnect[0].FromIID))) AddANewConnectionToOutputXML(connect[0]);
                    }
                    else if (existconnect[0].ToOtiGuid == connect[0].ToOtiGuid)
                    {
                        if (existconnect[0].FromOtiGuid != connect[0].FromOtiGuid && (!htDeletedElements.ContainsKey(connect[0].ToIID) && !htDeletedElements.ContainsKey(connect[0].FromIID))) AddANewConnectionToOutputXML(connect[0]);
                    }
                    else if (existconnect[0].FromOtiGuid == connect[0].ToOtiGuid)
                    {
                        if (existconnect[0].ToOtiGuid != connect[0].FromOtiGuid && (!htDeletedElements.ContainsKey(connect[0].ToIID) && !htDeletedElements.ContainsKey(connect[0].FromIID))) AddANewConnectionToOutputXML(connect[0]);
                    }
                    else if (existconnect[0].ToOtiGuid == connect[0].FromOtiGuid)
                    {
                        if (existconnect[0].FromOtiGuid != connect[0].ToOtiGuid && (!htDeletedElements.ContainsKey(connect[0].ToIID) && !htDeletedElements.ContainsKey(connect[0].FromIID))) AddANewConnectionToOutputXML(connect[0]);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing if rIID is in htDeletedElements. Otherwise it takes the first
        /// m_listConnectionsToPS entry touching rIID and writes an "Add" from that entry's far end
        /// to the old element described by the old* parameters. Example: R–Q leads to Q–old. The
        /// elementType and pin parameters are not read.
        /// </summary>
        private void CheckIfElementNeedsReconnectFromCurrent(string rIID, string elementType, string pin, string oldID, string oldIID, string oldElementType, string oldpin)
        {
            if (htDeletedElements.ContainsKey(rIID)) return;
            ConnectionsList connect = m_listConnectionsToPS.Find(x => (x.FromIID == rIID || x.ToIID == rIID));
            if (connect != null)
            {
                ConnectionsList et = new ConnectionsList();
                if (connect.FromIID == rIID)
                {
                    et.FromElement = connect.ToElement; et.FromIID = connect.ToIID; et.FromID = connect.ToID; et.FromPin = connect.ToPin;
                    et.ToElement = oldElementType;
                    et.ToID = oldID;
                    et.ToIID = oldIID;
                    et.ToPin = oldpin;
                    AddANewConnectionToOutputXML(et);
                }
                else
                {
                    et.FromElement = connect.FromElement; et.FromIID = connect.FromIID; et.FromID = connect.FromID; et.FromPin = connect.FromPin;
                    et.ToElement = oldElementType;
                    et.ToID = oldID;
                    et.ToIID = oldIID;
                    et.ToPin = oldpin;
                    AddANewConnectionToOutputXML(et);
                }
            }
        }

        /// <summary>
        /// Returns false only when a m_listConnectionsFromPS entry matches on ElementTypeToMatch
        /// and ToOtiGuidMatchTo, and either that entry's IIDs or otiGuid itself appear in
        /// htDeletedElements. In every other case it returns true, which ValidateConnectionsForID
        /// treats as permission to delete.
        /// </summary>
        private bool IsFutureConnectionPresent(string rIID, string elementType, string pin, string otiGuid)
        {
            List<ConnectionsList> connect = m_listConnectionsFromPS.FindAll(x => x.ElementTypeToMatch == elementType && x.ToOtiGuidMatchTo == otiGuid);
            if (connect.Count > 0)
            {
                if (htDeletedElements.ContainsKey(connect[0].FromIID) || htDeletedElements.ContainsKey(connect[0].ToIID)) { return false; } //prev connection deleted
                // Any exception from ContainsValue is swallowed, and the method then falls through
                // to return true.
                try { if (htDeletedElements.ContainsValue(otiGuid)) { return false; } }
                catch (Exception) { }
            }
            return true; //future connection to current ID not present - create
        }

        /// <summary>
        /// Returns false only when ProxiesFromOLV has a list for rIID that contains a proxy on this
        /// pin. In every other case it returns true, and the caller then deletes.
        /// </summary>
        private bool IsProxyPresent(string rIID, string elementType, string pin, string otiGuid)
        {
            if (!(ProxiesFromOLV.Count > 0)) return true;
            if (!ProxiesFromOLV.ContainsKey(rIID)) return true;
            ProxiesClass proxy = ProxiesFromOLV[rIID].Find(x => x.Pin == pin);
            if (proxy != null)
            {
                return false;
            }
            return true;
        }

        //if connection deleted in PS but connection still present in OLV this function checks that OLV does not have discrepancy because of Merge process
        private void ValidateConnectionsForID(string rID, string elementType, string rIID,string otiGuid)
        {
            // Gathers every connection touching otiGuid from both lists and decides, one by one,
            // which m_listConnectionsToPS entries to delete. foundFlag starts true for each entry,
            // and true means delete. A FromPS comparison that returns a blank guid clears the
            // flag. So does a non-matched guid absent from m_listFromPS, except under an import
            // flag when that guid is a BUS in m_listToPS.
            if (elementType == "BUS" || elementType == "NOTABUS") return;
            if (m_CopyPurgedElements.ContainsKey(otiGuid)) return;
            List<ConnectionsList> connect = m_listConnectionsFromPS.FindAll(x => x.FromOtiGuid == otiGuid || x.ToOtiGuid == otiGuid);
            List<ConnectionsList> existingConnect = m_listConnectionsToPS.FindAll(x => x.FromOtiGuid == otiGuid || x.ToOtiGuid == otiGuid);
            ConnectionsList tempConnectionsList;
            bool foundFlag;
            ConnectionsList conn;
            string locOtiGuid;
            string nonMatched;
            int i;
            // When m_listConnectionsToPS holds more links for this element than
            // m_listConnectionsFromPS, the deletions are followed by reconnect checks on both
            // ends. When it holds the same number or fewer, the decision instead goes through
            // IsFutureConnectionPresent or IsProxyPresent on the far end.
            if (existingConnect.Count > connect.Count)
            {
                if (connect.Count == 0) //no connection for Element in PS
                {
                    foreach (ConnectionsList et in existingConnect)
                    {
                        tempConnectionsList = et;
                        // With no m_listConnectionsFromPS links at all, every
                        // m_listConnectionsToPS link is deleted unless one of its ends is purged.
                        if (!m_CopyPurgedElements.ContainsKey(tempConnectionsList.ToOtiGuid) && !m_CopyPurgedElements.ContainsKey(tempConnectionsList.FromOtiGuid)) DeleteConnectionFromPS(tempConnectionsList);
                    }
                }
                else
                {
                    foreach (ConnectionsList te in existingConnect)
                    {
                        tempConnectionsList = te;
                        foundFlag = true;
                        foreach (ConnectionsList tf in connect)
                        {
                            conn = tf;
                            // The pin-insensitive comparison is used only when neither import flag
                            // is set and the stored link has a BUS or DCBUS end. All other cases
                            // compare with pins.
                            if (!m_SyncCtrl.avevaImport && !SPELImport && (tempConnectionsList.FromElement == "BUS" || tempConnectionsList.ToElement == "BUS" || tempConnectionsList.FromElement == "DCBUS" || tempConnectionsList.ToElement == "DCBUS"))
                            {
                                locOtiGuid = conn.ConnectionsExistByOtiGUIDNoPin(tempConnectionsList, out nonMatched);
                                if (String.IsNullOrWhiteSpace(locOtiGuid)) foundFlag = false;
                                else if (locOtiGuid != "NONEXISTENT" && !m_MasterPurgedElements.ContainsKey(locOtiGuid))
                                {
                                    i = m_listFromPS.Count(x => x.OtiGuid == nonMatched);
                                    if (i == 0) foundFlag = false;
                                }
                            }
                            else
                            {
                                locOtiGuid = conn.ConnectionsExistByOtiGUIDWithPin(tempConnectionsList, out nonMatched);
                                if (String.IsNullOrWhiteSpace(locOtiGuid)) foundFlag = false;
                                else if (locOtiGuid != "NONEXISTENT" && !m_MasterPurgedElements.ContainsKey(locOtiGuid))
                                {
                                    i = m_listFromPS.Count(x => x.OtiGuid == nonMatched);
                                    if (i == 0)
                                    {
                                        if (SPELImport || m_SyncCtrl.avevaImport)
                                        {
                                            // SingleOrDefault throws InvalidOperationException if
                                            // more than one m_listToPS entry has this OtiGuid.
                                            XMLData fromBus = m_listToPS.SingleOrDefault(x => x.OtiGuid == nonMatched);
                                            if (fromBus != null && fromBus.ElementType.Contains("BUS"))
                                            {
                                                foundFlag = true;
                                            }
                                        }
                                        else foundFlag = false;
                                    }
                                }
                            }
                        }
                        if (foundFlag)
                        {
                            if (!m_CopyPurgedElements.ContainsKey(tempConnectionsList.ToOtiGuid) && !m_CopyPurgedElements.ContainsKey(tempConnectionsList.FromOtiGuid))
                            {
                                // A partial export skips both the delete and the reconnect checks,
                                // so the link is left as it is.
                                if (!m_partialExport)
                                {
                                    DeleteConnectionFromPS(tempConnectionsList);
                                    // Both ends are re-checked after the delete, so a link present
                                    // only in m_listConnectionsFromPS at either pin can be
                                    // re-added.
                                    CheckIfElementNeedsReconnect(tempConnectionsList.FromIID, tempConnectionsList.FromElement, tempConnectionsList.FromPin, tempConnectionsList.FromOtiGuid, tempConnectionsList.ToIID);
                                    CheckIfElementNeedsReconnect(tempConnectionsList.ToIID, tempConnectionsList.ToElement, tempConnectionsList.ToPin, tempConnectionsList.ToOtiGuid, tempConnectionsList.FromIID);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ConnectionsList te in existingConnect)
                {
                    tempConnectionsList = te;
                    foundFlag = true;
                    foreach (ConnectionsList tf in connect)
                    {
                        conn = tf;
                        // In this branch the BUS test looks at the incoming connection conn and
                        // uses Contains, so any element type containing BUS selects the
                        // pin-insensitive comparison.
                        if (!m_SyncCtrl.avevaImport && !SPELImport && (conn.FromElement.Contains("BUS") || conn.ToElement.Contains("BUS") || conn.FromElement.Contains("DCBUS") || conn.ToElement.Contains("DCBUS")))
                        {
                            locOtiGuid = conn.ConnectionsExistByOtiGUIDNoPin(tempConnectionsList, out nonMatched);
                            if (String.IsNullOrWhiteSpace(locOtiGuid)) foundFlag = false;
                            else if (locOtiGuid != "NONEXISTENT" && !m_MasterPurgedElements.ContainsKey(locOtiGuid))
                            {
                                i = m_listFromPS.Count(x => x.OtiGuid == nonMatched);
                                if (i == 0) foundFlag = false;
                            }
                        }
                        else
                        {
                            locOtiGuid = conn.ConnectionsExistByOtiGUIDWithPin(tempConnectionsList, out nonMatched);
                            if (String.IsNullOrWhiteSpace(locOtiGuid)) foundFlag = false;
                            else if (locOtiGuid != "NONEXISTENT" && !m_MasterPurgedElements.ContainsKey(locOtiGuid))
                            {
                                i = m_listFromPS.Count(x => x.OtiGuid == nonMatched);
                                if (i == 0)
                                {
                                    if (SPELImport || m_SyncCtrl.avevaImport)
                                    {
                                        XMLData fromBus = m_listToPS.SingleOrDefault(x => x.OtiGuid == nonMatched);
                                        if (fromBus != null && fromBus.ElementType.Contains("BUS"))
                                        {
                                            foundFlag = true;
                                        }
                                    }
                                    else foundFlag = false;
                                }
                            }
                        }
                    }
                    if (foundFlag)
                    {
                        if (m_CopyPurgedElements.ContainsKey(tempConnectionsList.FromOtiGuid) || m_CopyPurgedElements.ContainsKey(tempConnectionsList.ToOtiGuid))
                        { continue; }
                        // The far end, meaning the end that is not otiGuid, decides. A PROXY far
                        // end is tested with IsProxyPresent, any other end with
                        // IsFutureConnectionPresent, and the link is deleted only when that test
                        // returns true.
                        if (tempConnectionsList.ToOtiGuid != otiGuid)
                        {
                            if (tempConnectionsList.ToElement != "PROXY")
                            {
                                if (IsFutureConnectionPresent(tempConnectionsList.ToIID, tempConnectionsList.ToElement, tempConnectionsList.ToPin, tempConnectionsList.ToOtiGuid)) DeleteConnectionFromPS(tempConnectionsList);
                            }
                            else
                            {
                                if (IsProxyPresent(tempConnectionsList.ToIID, tempConnectionsList.ToElement, tempConnectionsList.ToPin, tempConnectionsList.ToOtiGuid)) DeleteConnectionFromPS(tempConnectionsList);
                            }
                        }
                        else
                        {
                            if (tempConnectionsList.FromElement != "PROXY")
                            {
                                if (IsFutureConnectionPresent(tempConnectionsList.FromIID, tempConnectionsList.FromElement, tempConnectionsList.FromPin, tempConnectionsList.FromOtiGuid)) DeleteConnectionFromPS(tempConnectionsList);
                            }
                            else
                            {
                                if (IsProxyPresent(tempConnectionsList.FromIID, tempConnectionsList.FromElement, tempConnectionsList.FromPin, tempConnectionsList.FromOtiGuid)) DeleteConnectionFromPS(tempConnectionsList);
                            }
                        }
                    }
                }
            }
        }

        //add Connection which needs to be deleted to Delete in PDE
        private void DeleteConnectionFromPS(ConnectionsList et)
        {
            string tempToRef = et.FromID;
            string tempToNode = et.FromPin;
            string tempToElement = et.FromElement;
            if (IsPurged(et.FromOtiGuid) || IsPurged(et.ToOtiGuid)) return;
            // A fresh CONNECT element is assigned before ReturnXmlNode runs, so attributes from an
            // earlier call on the same et are not carried over.
            et.XmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
            et.ReturnXmlNode(xmldocMergeSync);
            XmlNode xmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
            foreach (XmlAttribute attNode in et.XmlConnect.Attributes)
            {
                string attToCreate = attNode.Name.ToString();
                XmlAttribute attIns = xmldocMergeSync.CreateAttribute(attToCreate);
                attIns.Value = attNode.Value;
                xmlConnect.Attributes.Append(attIns);
            }

            XmlAttribute delOperation = xmldocMergeSync.CreateAttribute("PdeAction");
            delOperation.Value = "Delete";
            xmlConnect.Attributes.Append(delOperation);

            string toElement;
            string strRefFileID;

            toElement = xmlConnect.Attributes["ToElement"].Value;
            string toID = xmlConnect.Attributes["ToID"].Value;
            string toIID = xmlConnect.Attributes["ToIID"].Value;
            // The text from m_GU.GetRefNode is appended to m_RefCmds once per ToID. Adding the ID
            // to m_hRefHash stops later deletions to the same ID from appending a second entry.
            if (!m_hRefHash.Contains(toID))
            {
                m_RefCmds.Append(m_GU.GetRefNode(toElement, toID, toIID, out strRefFileID));
                m_hRefHash.Add(toID, strRefFileID);
            }
            SaveUpdatedConnections(xmlConnect);
        }
    }
}
