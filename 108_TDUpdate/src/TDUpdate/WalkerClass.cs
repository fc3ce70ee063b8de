/*
 * Groups connected network elements, read through TDUpdateMongoDB, into bus clusters by walking
 * outward from a junction recursively. One walk follows BusDuct elements; the other follows short
 * DISTCABLE or DISTLINE edges and keeps only parts that reach an ST Switch. Both walks share
 * hsProcessed, which keeps visited GUIDs across calls until ClearProcessed empties it, so an
 * element reached by an earlier walk is not walked again. Each public walk stores the passed store
 * in mongoDB, which the private edge filters read, so the filters only work after a walk has set
 * it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using TELTERIX_Lib;
using ETGV9_VB_6_TELTERIXNetAPI;
using System.Xml;
namespace TDUpdate
{
    class WalkerClass
    {

        /// <summary>
        /// Largest connection count seen at a junction with three or more connections during
        /// switch-yard walks; ClearProcessed resets it to 0.
        /// </summary>
        public int maxConnections;

        public int m_Units;
        HashSet<string> processedNodeIDs;
        TDUpdateMongoDB mongoDB;
        private Dictionary<int, HashSet<string>> clusters;
        private HashSet<string> hsProcessed;
        public WalkerClass()
        {
            clusters = new Dictionary<int, HashSet<string>>();
            processedNodeIDs = new HashSet<string>();
            hsProcessed = new HashSet<string>();
        }
        public void ClearProcessed()
        {
            this.hsProcessed.Clear();
            this.maxConnections = 0;
        }
        /// <summary>
        /// Keeps only the GUIDs whose display type is exactly BusDuct.
        /// </summary>
        private HashSet<string> AddEligibleEdges(HashSet<string> cons)
        {
            HashSet<string> ReturnCons = new HashSet<string>();
            foreach (string edge in cons)
            {
                string r = mongoDB.GetElementETAPDisplayType(edge);
                if (r == "BusDuct")
                {
                    ReturnCons.Add(edge);
                }
            }
            return ReturnCons;
        }
        /// <summary>
        /// Keeps DISTCABLE and DISTLINE edges whose Length attribute is under 16. When m_Units is
        /// 9, the length is first multiplied by 3.2808399: a length of 4 becomes about 13.1 and is
        /// kept, while 5 becomes about 16.4 and is dropped. An edge with no Length is dropped, and
        /// one whose Length does not parse is kept by the catch. Badly formed XML makes GetLength
        /// throw outside the try, so that exception leaves this method.
        /// </summary>
        private HashSet<string> AddEligibleEdgesForSwitchYard(HashSet<string> cons)
        {
            HashSet<string> ReturnCons = new HashSet<string>();
            foreach (string edge in cons)
            {
                string getXmlString = "";
                string r = mongoDB.GetElementETAPDisplayType(edge, out getXmlString);
                if (r != null)
                {
                    if (r == "DISTCABLE" || r == "DISTLINE")
                    {
                        string length = GetLength(getXmlString);
                        if (length != String.Empty)
                        {
                            double res;
                            try
                            {
                                res = Convert.ToDouble(length);
                                if (m_Units == 9)
                                    res = res * 3.2808399;
                                if (res < 16)
                                {
                                    ReturnCons.Add(edge);
                                }
                            }
                            catch (Exception)
                            {
                                ReturnCons.Add(edge);

                            }
                        }
                    }
                }
            }
            return ReturnCons;
        }
        /// <summary>
        /// Starts from a bus bar junction and walks the connected bus ducts to build a cluster from them.
        /// </summary>
        public HashSet<string> CreateBusClusterFromBusBars(TDUpdateMongoDB mongo, string guidGis)
        {
            mongoDB = mongo;
            HashSet<string> hsClusters = new HashSet<string>();
            // Only a DISTJUNCTION starts or continues a walk; any other type, including a
            // non-junction neighbour reached by recursion, gives an empty set.
            if (mongo.GetElementETAPDisplayType(guidGis) == "DISTJUNCTION")
            {
                if (!hsProcessed.Contains(guidGis))
                {
                    //get all the connecting nodes from the GIS Junction
                    HashSet<string> cons = mongo.GetConnectionsForElement(guidGis);
                    // A junction with one connection returns empty without being marked visited,
                    // so a later call can still reach it.
                    if (cons.Count == 1)
                    {
                        return hsClusters;
                    }
                    HashSet<string> EligEdges = AddEligibleEdges(cons);
                    // Marked visited before its edges are walked, so a recursive call that comes
                    // back here through another duct stops at once.
                    hsProcessed.Add(guidGis);
                    if (EligEdges.Count > 0)
                    {
                        foreach (string edgeOtiGuid in EligEdges)
                        {
                            if (!hsProcessed.Contains(edgeOtiGuid))
                            {
                                hsProcessed.Add(edgeOtiGuid);
                                HashSet<string> cons2 = mongo.GetConnectionsForElement(edgeOtiGuid);
                                // If an eligible edge has just one connection, it is not walked
                                // further and is only added with the other eligible edges below.
                                if (cons2.Count == 1)
                                {
                                    continue;
                                }
                                // For a duct joining this junction J to junction K, the loop
                                // recurses into K, then adds J and everything K's walk found. If K
                                // was already visited, only J is added.
                                foreach (string _otiguid in cons2)
                                {
                                    HashSet<string> ClusterElems = new HashSet<string>();
                                    if (_otiguid != guidGis)
                                    {
                                        if (!hsProcessed.Contains(_otiguid))
                                            ClusterElems = CreateBusClusterFromBusBars(mongo, _otiguid);
                                    }

                                    hsProcessed.Add(_otiguid);
                                    hsClusters.Add(guidGis);
                                    foreach (string s in ClusterElems)
                                    {
                                        hsClusters.Add(s);
                                    }    

                                }

                            }
                        }
                        
                    }
                    // All eligible ducts join the result here, including ones skipped above as
                    // visited or single-connection. J itself is included only if some duct had two
                    // or more connections.
                    foreach (string edgeOtiGuid in EligEdges)
                    {
                            hsClusters.Add(edgeOtiGuid);
                    }
                }
            }
            return hsClusters;
        }

        /// <summary>
        /// Returns the root element's Length attribute, or an empty string when it is absent. With
        /// XmlResolver set to null, no external resources are resolved while loading, and data that
        /// is not well-formed XML throws.
        /// </summary>
        private string GetLength(string data)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(data);
            XmlAttributeCollection nodeAttributes = xdoc.DocumentElement.Attributes;
            string length = string.Empty;
            if (nodeAttributes["Length"] != null)
            {
                length = nodeAttributes["Length"].Value;
            }
            return length;
        }

        public HashSet<string> CreateBusClusterFromSwitchYards(TDUpdateMongoDB mongo, string guidGis)
        {
            mongoDB = mongo;
            HashSet<string> hsClusters = new HashSet<string>();
            // A null type or an ST Switch ends the walk with an empty set; any type other than
            // DISTJUNCTION also returns empty.
            string type = mongo.GetElementETAPDisplayType(guidGis);
            Dictionary<string, string> dictConSwitchType = new Dictionary<string, string>();
            if (type == null)
                return hsClusters;
            if (type == "ST Switch")
                return hsClusters;
            if (type == "DISTJUNCTION")
            {
                HashSet<string> cons = mongo.GetConnectionsForElement(guidGis);
                
                // Junctions with two or fewer connections return empty and are not marked visited;
                // only those with three or more update maxConnections and are walked.
                if (cons.Count <= 2)
                {
                    return hsClusters;
                }
                if (cons.Count > maxConnections)
                    maxConnections = cons.Count;
                HashSet<string> EligEdges = AddEligibleEdgesForSwitchYard(cons);
                hsProcessed.Add(guidGis);
                if (EligEdges.Count > 0)
                {
                    foreach (string edgeOtiGuid in EligEdges)
                    {
                        if (!hsProcessed.Contains(edgeOtiGuid))
                        {
                            dictConSwitchType = new Dictionary<string,string>();
                            hsProcessed.Add(edgeOtiGuid);
                            HashSet<string> cons2 = mongo.GetConnectionsForElement(edgeOtiGuid);
                            if (cons2.Count == 1)
                            {
                                continue;
                            }
                            // Classifies every neighbour of the edge first. Because cons2 is a
                            // set, adding to the dictionary cannot hit a duplicate key, and a
                            // neighbour with no display type is stored with a null value.
                            int STCount = 0;
                            foreach (string _otiguid in cons2)
                            {
                                string elemType = mongo.GetElementETAPDisplayType(_otiguid);
                                if (elemType == "ST Switch")
                                    STCount++;
                                dictConSwitchType.Add(_otiguid, elemType);
                                // Every neighbour but a junction is marked processed before the
                                // branches below run; a junction is walked by the recursive call.
                                if (elemType != "DISTJUNCTION") hsProcessed.Add(_otiguid);
                            }
                            // The edge is followed only if one of its ends is an ST Switch;
                            // otherwise nothing reached through it joins the result.
                            if (STCount > 0)
                            {
                                foreach (string _otiguid in cons2)
                                {
                                    if (_otiguid != guidGis)
                                    {
                                        string foundCon="";
                                        dictConSwitchType.TryGetValue(_otiguid, out foundCon);
                                        // The edge and this junction are added only here, when the
                                        // other end is an ST Switch; the recursion below adds the
                                        // junction but never the edge.
                                        if ((foundCon != null) && (foundCon == "ST Switch"))
                                        {
                                            hsClusters.Add(edgeOtiGuid);
                                            hsClusters.Add(guidGis);
                                            hsProcessed.Add(_otiguid);
                                            continue;
                                        }
                                        else  if (foundCon == "DISTSWITCH")
                                        {
                                            hsProcessed.Add(_otiguid);
                                            continue;
                                        }
                                        
                                            
                                        // Reached for neighbours that are neither ST Switch nor
                                        // DISTSWITCH. Non-junctions were marked visited above, so
                                        // the recursive call runs only for junctions not yet
                                        // visited, and its result is merged with this junction.
                                        HashSet<string> ClusterElems = new HashSet<string>();
                                        if (_otiguid != guidGis)
                                        {
                                            if (!hsProcessed.Contains(_otiguid))
                                                ClusterElems = CreateBusClusterFromSwitchYards(mongo, _otiguid);
                                        }
                                        hsProcessed.Add(_otiguid);
                                        hsClusters.Add(guidGis);
                                        foreach (string s in ClusterElems)
                                        {
                                            hsClusters.Add(s);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return hsClusters;
        }
    }
}
