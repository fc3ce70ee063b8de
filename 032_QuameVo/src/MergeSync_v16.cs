/*
 * Turns CONNECT XML nodes into ConnectionsList entries, filters and de-duplicates them into
 * m_listConnectionsUpdatedToPS, and writes that list under PDE/CONNECTIONS before saving to
 * m_ToPSXmlPathAndName. SaveUpdatedConnections is the common funnel: DeleteConnection and
 * ResolveRemainingConnections build CONNECT nodes marked Delete and pass them in, and it remaps
 * IIDs, reads wire points, pairs grounding elements and decides whether to queue. The writers only
 * read the queued list, so connections must be collected before WriteConnectionsToUpdatedXML runs.
 * UpdateExistingToXML separately stamps PdeAction on element nodes from MasterListByOtiGuid, and
 * CreateMissingParentNodeInXMLSection adds a bare element under a chosen section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

using TELTERIX;

namespace QuameVo
{
	public partial class MergeSync
	{
		/// <summary>
		/// Deletes the connection.
		/// </summary>
		/// <param name="norritixNode">The norritix node.</param>
		private void DeleteConnection(DictionaryEntry norritixNode)
		{
			// If we are getting output from single component then no need to delete the connection.
			if (!m_partialExport)
			{
				// Runs only for full exports, and only for a node whose Value is a key in
				// m_UserFromXMLParentData.
				if (m_UserFromXMLParentData.ContainsKey(norritixNode.Value))
				{
					// Matches either end of a connection to the node's key; only the first match
					// is used below.
					var existingConnection = m_listConnectionsToPS.FindAll(et => et.ToID == norritixNode.Key.ToString()
						                                                     || et.FromID == norritixNode.Key.ToString());
					if (existingConnection.Count == 0)
						return;

					XMLData existingFromDataNode;

					// Looks up the opposite endpoint in m_listFromPS; if it is not there, no
					// Delete is emitted for this connection.
					if (existingConnection[0].FromID != norritixNode.Key.ToString())
					{
						existingFromDataNode = m_listFromPS.Find(x => x.ElementID == existingConnection[0].FromID);
						if (existingFromDataNode == null)
							return;
					}
					else
					{
						existingFromDataNode = m_listFromPS.Find(x => x.ElementID == existingConnection[0].ToID);
						if (existingFromDataNode == null)
							return;
					}

					if (existingConnection.Count > 0)
					{
						// Attributes are copied from the connection's freshly built XmlConnect
						// onto a separate element, so PdeAction=Delete can be added there without
						// touching the connection object.
						XmlNode xmlConnectEl = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);

						existingConnection[0].XmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
						existingConnection[0].ReturnXmlNode(xmldocMergeSync);

						foreach (XmlAttribute xmlAtt in existingConnection[0].XmlConnect.Attributes)
						{
							string atttributename = xmlAtt.Name.ToString();
							XmlAttribute xmlAttNew = xmldocMergeSync.CreateAttribute(atttributename);
							xmlAttNew.Value = xmlAtt.Value;
							xmlConnectEl.Attributes.Append(xmlAttNew);
						}

						// SaveUpdatedConnections reads PdeAction and the other connection
						// attributes by name, so this attribute must be present before the call.
						XmlAttribute xmlAttPdeAction = xmldocMergeSync.CreateAttribute("PdeAction");
						xmlAttPdeAction.Value = "Delete";
						xmlConnectEl.Attributes.Append(xmlAttPdeAction);

						SaveUpdatedConnections(xmlConnectEl);
					}
				}
			}
		}

		/// <summary>
		/// When either end has a phase change, the connection is deleted and re-added with Points
		/// cleared, so it is drawn without its old routing. Then each connection touching
		/// phaseChangeOtiGuid whose own ends changed phase gets the same treatment. Returns whether
		/// anything was done.
		/// </summary>
		private bool CheckForPhaseChange(ConnectionsList et, string phaseChangeOtiGuid)
		{
			if (ElementsWithPhaseChange.Contains(et.FromOtiGuid) || ElementsWithPhaseChange.Contains(et.ToOtiGuid))
			{
				/*
				 * 1. Find connections to this bus
				 * 2. Delete the connections
				 * 3. Re-create the connections
				 * */

				DeleteConnectionFromPS(et);
                et.Points = null;
				AddANewConnectionToOutputXML(et);
				List<ConnectionsList> busConnections = m_listConnectionsToPS.FindAll(et1 => et1.ToOtiGuid == phaseChangeOtiGuid || et1.FromOtiGuid == phaseChangeOtiGuid);
				if (busConnections.Count > 0)
				{
					foreach (ConnectionsList temp in busConnections)
					{
						string isExist = temp.ConnectionsExistByOtiGUIDNoPin(et);
						// Any non-blank result passes, "NONEXISTENT" included; only null, empty or
						// whitespace results skip the connection.
						if (!string.IsNullOrWhiteSpace(isExist) || isExist == "NONEXISTENT")
						{
							if (ElementsWithPhaseChange.Contains(temp.FromOtiGuid) || ElementsWithPhaseChange.Contains(temp.ToOtiGuid))
							{
								DeleteConnectionFromPS(temp);
                                temp.Points = null;
								AddANewConnectionToOutputXML(temp);
							}
						}
					}
				}
				return true;
			}
			else
				return false;
		}

		///<summary>
		///Process each connection to be sent in Xml to the PSmodel. 
		/// </summary>
		/// <param name="connection">The connection.</param>
		private void SaveUpdatedConnections(XmlNode connection)
		{
			// A missing attribute makes the indexer return null and .Value throw here, outside any
			// try, so all ten attributes are required.
			var cl = new ConnectionsList
			         	{
			         		FromElement = connection.Attributes["FromElement"].Value,
			         		FromID = connection.Attributes["FromID"].Value,
			         		FromIID = connection.Attributes["FromIID"].Value,
			         		FromExtRef = connection.Attributes["FromExtRef"].Value,
			         		FromPin = connection.Attributes["FromPin"].Value,
			         		ToElement = connection.Attributes["ToElement"].Value,
			         		ToID = connection.Attributes["ToID"].Value,
			         		ToIID = connection.Attributes["ToIID"].Value,
			         		ToPin = connection.Attributes["ToPin"].Value,
			         		PdeAction = connection.Attributes["PdeAction"].Value
			         	};

            bool bSkipConn = false;

			// Only Delete entries have their IIDs remapped through htFromToIIDs; Add and Modify
			// keep the IIDs as given. Example: Delete with ToIID "A" and a mapping A→B is queued
			// with ToIID "B".
			if(htFromToIIDs.ContainsKey(cl.ToIID))
			{
				if (cl.PdeAction == "Delete")
				{
					cl.ToIID = htFromToIIDs[cl.ToIID];
				}
			}

            if(htFromToIIDs.ContainsKey(cl.FromIID))
			{
				if (cl.PdeAction == "Delete")
				{
					cl.FromIID = htFromToIIDs[cl.FromIID];
				}
			}

			try
			{
				// Connections with a CONTINUATION end are never flagged. A non-Delete connection
				// touching a deleted element is flagged but still goes through the proxy and
				// grounding steps below; only the final queueing honours bSkipConn.
				if (cl.FromElement != "CONTINUATION" && cl.ToElement != "CONTINUATION")
				{
                    if (htDeletedElements.ContainsKey(cl.FromIID) || htDeletedElements.ContainsKey(cl.ToIID))
                    {
                        if (cl.PdeAction != "Delete") bSkipConn = true;                        
                    }                    
				}
			}
            catch (Exception) 
            {

            }

            // Now that we have filtered out the connections for Deleted/Copied elements lets go create the poins info for the wires
            //Let us check if the connection has XMLNodes which define the connection points
            try
            {
                // Points are read only for non-Delete connections with child nodes. Each child of
                // the first child is one point with X, Y, X_D2D and Y_D2D. A missing attribute
                // lands in the catch and leaves the list partly filled.
                if (cl.PdeAction != "Delete" && connection.ChildNodes.Count > 0)
                {
                    // Drive-to-motor links (VFDRIVE with INDMOTOR or SYNMOTOR, either direction)
                    // get no point list.
                    if (!(((cl.FromElement == "VFDRIVE") && (cl.ToElement == "INDMOTOR")) ||
                      ((cl.ToElement == "VFDRIVE") && (cl.FromElement == "INDMOTOR")) ||
                      ((cl.FromElement == "VFDRIVE") && (cl.ToElement == "SYNMOTOR")) ||
                      ((cl.ToElement == "VFDRIVE") && (cl.FromElement == "SYNMOTOR"))))
                    {
                        cl.Points = new List<PointsPolyLine>();

                        foreach (XmlNode childNode in connection.ChildNodes[0].ChildNodes)
                        {
                            PointsPolyLine pPLine = new PointsPolyLine();

                            pPLine.X = childNode.Attributes["X"].Value;
                            pPLine.Y = childNode.Attributes["Y"].Value;
                            pPLine.XD2D = childNode.Attributes["X_D2D"].Value;
                            pPLine.YD2D = childNode.Attributes["Y_D2D"].Value;

                            cl.Points.Add(pPLine);                                  
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

			// Proxies are recorded even when the connection itself is skipped.
			if (cl.FromElement == "PROXY")
				hsProxiesUsedInConnections.Add(cl.FromIID);
			if (cl.ToElement == "PROXY")
				hsProxiesUsedInConnections.Add(cl.ToIID);

			#region Added for Grounding
			// For an Add with a CXFORM end, the locals are oriented so ctIID, elementType and
			// elementPin describe the other end, and connectingToIID names the CXFORM. If both
			// ends are CXFORM, the From end is treated as the CXFORM.
			if (cl.PdeAction == "Add" && (cl.ToElement == "CXFORM" || cl.FromElement == "CXFORM"))
			{
				string ctIID = cl.FromIID;
				string elementType = cl.FromElement;
				string connectingToIID = cl.ToIID;
				string elementPin = cl.FromPin;
				if (cl.FromElement == "CXFORM")
				{
					ctIID = cl.ToIID;
					elementType = cl.ToElement;
					connectingToIID = cl.FromIID;
					elementPin = cl.ToPin;
				}


				if (s_Grd_Elements.Contains(elementType))
				{
					Grounding grdng = new Grounding();
					grdng.ElementType = elementType;
					grdng.Pin = elementPin;
					grdng.IID = ctIID;
					//If the element which connected to the grounding does not exist then the connection will not be detected.

					if (m_GroundingElementsTo.Count == 0)
					{
						if (hsCTGroundingSet.ContainsKey(connectingToIID))
						{
							ConnectionsList cList = new ConnectionsList();
							cList.FromElement = grdng.ElementType;
							cList.FromPin = grdng.Pin;
							cList.FromIID = grdng.IID;
							cList.FromID = "";
							cList.ToIID = hsCTGroundingSet[connectingToIID].IID;
							cList.ToElement = hsCTGroundingSet[connectingToIID].ElementType;
							cList.ToPin = hsCTGroundingSet[connectingToIID].Pin;
							cList.ToID = "";
							cList.PdeAction = "Delete";
							DeleteConnectionFromPS(cList);
							hsCTGroundingSet.Remove(connectingToIID);
						}
						else
							hsCTGroundingSet.Add(connectingToIID, grdng);
					}
					else if (m_GroundingElementsTo.Count > 0 && !m_GroundingElementsTo.ContainsKey(ctIID))
					{
						//Remove from DB
						if (hsCTGroundingSet.ContainsKey(connectingToIID))
						{
							ConnectionsList cList = new ConnectionsList();
							cList.FromElement = grdng.ElementType;
							cList.FromPin = grdng.Pin;
							cList.FromIID = grdng.IID;
							cList.FromID = "";
							cList.ToIID = hsCTGroundingSet[connectingToIID].IID;
							cList.ToElement = hsCTGroundingSet[connectingToIID].ElementType;
							cList.ToPin = hsCTGroundingSet[connectingToIID].Pin;
							cList.ToID = "";
							cList.PdeAction = "Delete";
							DeleteConnectionFromPS(cList);
							hsCTGroundingSet.Remove(connectingToIID);
						}
						else
							hsCTGroundingSet.Add(connectingToIID, grdng);
					}
				}
			}
			#endregion

			// A Modify is queued only when neither an Add with the same ends and pins nor any
			// entry with the same OtiGuids is already queued.
			if (cl.PdeAction == "Modify")
			{
				// list can have (Add, IID, IID) (Delete, oIID, oIID) (Modify, oIID, NIID) (Modify, oIID, oIID})
				
				if (!IsFirstConnectionInSecondForModify(cl, m_listConnectionsUpdatedToPS, ref cl))
                {
                    if (!bSkipConn) m_listConnectionsUpdatedToPS.Add(cl);
                }
			}
			else
			{
				// list can have (Add, IID, IID) (Delete, IID, IID)
				if (!IsFirstConnectionInSecondWithAction(cl, m_listConnectionsUpdatedToPS, ref cl))
                    if (!bSkipConn) m_listConnectionsUpdatedToPS.Add(cl);
			}
		}

		/// <summary>
		/// Writes the connections to updated XML.
		/// </summary>
		/// <param name="xmlForMerge">The XML for merge.</param>
		private void WriteConnectionsToUpdatedXML(XmlDocument xmlForMerge)
		{
			// Maps progress to the 31–34 band, one step per queued connection.
			m_Progress.SetRange(31, 34, m_listConnectionsUpdatedToPS.Count);
			if (m_listConnectionsUpdatedToPS.Count > 0)
			{
				// Nothing is written or saved when the list is empty. An existing CONNECTIONS node
				// is re-appended, which moves it to the end of PDE.
				XmlNode newPDE = xmlForMerge.SelectSingleNode("//PDE");
				XmlNode connections = xmlForMerge.SelectSingleNode("//PDE//CONNECTIONS");
				if (connections == null)
				{
					connections = xmlForMerge.CreateNode(XmlNodeType.Element, "CONNECTIONS", null);
				}

				foreach (ConnectionsList cl in m_listConnectionsUpdatedToPS)
				{
					m_Progress.Increment();
					// Each entry gets a fresh CONNECT element, and the node returned by
					// ReturnXmlNode is what gets appended.
					cl.XmlConnect = xmlForMerge.CreateNode(XmlNodeType.Element, "CONNECT", null);
					connections.AppendChild(cl.ReturnXmlNode(xmlForMerge));
				}
				newPDE.AppendChild(connections);
				xmlForMerge.Save(m_ToPSXmlPathAndName);
			}
		}
		
		/// <summary>
		/// Writes the connections to XML.
		/// </summary>
		/// <param name="strConnections">The connections.</param>
		/// <param name="xmlForMerge">XML for merge.</param>
		private void WriteConnectionsToXML(string strConnections, XmlDocument xmlForMerge)
		{
			// strConnections is a run of CONNECT elements, wrapped in a root so it parses;
			// malformed text throws from LoadXml. The null resolver stops external resources from
			// being fetched.
			XmlDocument xmldocConnections = new XmlDocument();
			xmldocConnections.XmlResolver = null;
			xmldocConnections.LoadXml(string.Format("<CONNECTIONS>{0}</CONNECTIONS>", strConnections));

			XmlNode newPDE = xmlForMerge.SelectSingleNode("//PDE");
			XmlNode connections = xmlForMerge.SelectSingleNode("//PDE//CONNECTIONS");
			if (connections == null)
			{
				connections = xmlForMerge.CreateNode(XmlNodeType.Element, "CONNECTIONS", null);
			}

			// "//CONNECT" also finds CONNECT elements nested at any depth in the fragment.
			string connectionsPath = string.Format("//CONNECT");
			XmlNodeList newCons = xmldocConnections.SelectNodes(connectionsPath);

			foreach (XmlNode connection in newCons)
			{
				XmlNode newConnectNode = xmlForMerge.CreateNode(XmlNodeType.Element, "CONNECT", null);
				foreach (XmlAttribute refAtt in connection.Attributes)
				{
					var newAtt = xmlForMerge.CreateAttribute(refAtt.Name);
					newAtt.Value = refAtt.Value;
					newConnectNode.Attributes.Append(newAtt);
				}

				// Connections without an action are written with PdeAction=None; the
				// ConnectionsList built below does not carry PdeAction.
				if (connection.Attributes["PdeAction"] == null)
				{
					XmlAttribute attrib = xmlForMerge.CreateAttribute("PdeAction");
					attrib.Value = "None";
					newConnectNode.Attributes.Append(attrib);
				}

				var cl = new ConnectionsList
							{
								FromElement = newConnectNode.Attributes["FromElement"].Value,
								FromID = newConnectNode.Attributes["FromID"].Value,
								FromIID = newConnectNode.Attributes["FromIID"].Value,
								FromExtRef = newConnectNode.Attributes["FromExtRef"].Value,
								FromPin = newConnectNode.Attributes["FromPin"].Value,
								ToElement = newConnectNode.Attributes["ToElement"].Value,
								ToID = newConnectNode.Attributes["ToID"].Value,
								ToIID = newConnectNode.Attributes["ToIID"].Value,
								ToPin = newConnectNode.Attributes["ToPin"].Value,
							};
				
				// Every parsed connection is queued without de-duplication, so later
				// SaveUpdatedConnections calls match against these entries.
				m_listConnectionsUpdatedToPS.Add(cl);
				connections.AppendChild(newConnectNode);
			}
			newPDE.AppendChild(connections);
			xmlForMerge.Save(m_ToPSXmlPathAndName);
		}

		/// <summary>
		/// An empty list means no match. The first pass looks for an Add with identical ends and
		/// pins by temporarily setting first.PdeAction to "Add". A match there leaves first marked
		/// Add; otherwise the action is reset to Modify and any entry with the same OtiGuids
		/// matches, pins ignored.
		/// </summary>
		private bool IsFirstConnectionInSecondForModify(ConnectionsList first, List<ConnectionsList> second, ref ConnectionsList con)
		{
			if (second.Count == 0)
				return false;
			
			first.PdeAction = "Add";
			if (IsFirstConnectionInSecondWithAction(first, second, ref con))
				return true;

			first.PdeAction = "Modify";
			var en = second.FindAll(x => (x.ToOtiGuid == first.ToOtiGuid) && (x.FromOtiGuid == first.FromOtiGuid));
			if (en.Count > 0)
			{
				con = en[0];
				return true;
			}

			return false;
		}

		private bool IsFirstConnectionInSecondWithAction(ConnectionsList first, List<ConnectionsList> second, ref ConnectionsList con)
		{
			if (second.Count == 0)
				return false;
			
			// Matching is by OtiGuid, pin and action; IIDs and element types do not take part.
			var en = second.FindAll(x => (x.ToOtiGuid == first.ToOtiGuid) &&
				(x.ToPin == first.ToPin) && (x.FromOtiGuid == first.FromOtiGuid) &&
				(x.FromPin == first.FromPin) && (x.PdeAction == first.PdeAction));

			if (en.Count > 0)
			{
				con = en[0];
				return true;
			}

			return false;
		}

		private bool IsFirstConnectionInSecond(ConnectionsList first, List<ConnectionsList> second, ref ConnectionsList con)
		{
            List<ConnectionsList> en;

            // Bus connections are matched in either direction unless the import is avevaImport or
            // SPELImport. Example: From X pin 1 → To BUS pin 2 matches an entry From BUS pin 2 →
            // To X pin 1.
            if ((m_SyncCtrl.avevaImport == false) && (SPELImport == false) &&
                ((first.ToElement == "BUS") || (first.FromElement == "BUS") || (first.ToElement == "DCBUS") || (first.FromElement == "DCBUS")))
            {
                en = second.FindAll(x => ((x.ToOtiGuid == first.ToOtiGuid) &&
                      (x.ToPin == first.ToPin) && (x.FromOtiGuid == first.FromOtiGuid) &&
                      (x.FromPin == first.FromPin)) || ((x.ToOtiGuid == first.FromOtiGuid) &&
                      (x.ToPin == first.FromPin) && (x.FromOtiGuid == first.ToOtiGuid) &&
                      (x.FromPin == first.ToPin)));
            }
            else
            {
                en = second.FindAll(x => ((x.ToOtiGuid == first.ToOtiGuid) &&
				    (x.ToPin == first.ToPin) && (x.FromOtiGuid == first.FromOtiGuid) &&
				    (x.FromPin == first.FromPin)));
            }

			if (en.Count > 0)
			{
				con = en[0];
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resolves the remaining connections.
		/// </summary>
		/// <param name="FromXml">From XML.</param>
		/// <param name="listToPS">The list to PS.</param>
		/// <param name="m_hExistingNodes">The m_h existing nodes.</param>
		private void ResolveRemainingConnections(XmlDocument FromXml, List<MergedResults> listToPS, Hashtable m_hExistingNodes)
		{
			// For each existing connection, needToDeleteConn becoming true means the connection is
			// accounted for and nothing is emitted. Only connections left false whose To element
			// is gone get a Delete. Progress uses the 25–30 band.
			m_Progress.SetRange(25, 30, m_listConnectionsToPS.Count);
			if (m_listConnectionsToPS.Count > 0)
			{
				foreach (ConnectionsList e in m_listConnectionsToPS)
				{
					m_Progress.Increment();
					ConnectionsList el = new ConnectionsList();
					ConnectionsList eu = new ConnectionsList();
					bool needToDeleteConn = false;

					//Check for new connections
					if (m_listConnectionsUpdatedToPS.Count > 0) 
					{
						// The updated list is checked first, then m_listConnectionsFromPS; when
						// the updated list is empty, only the From list is checked.
						needToDeleteConn = IsFirstConnectionInSecond(e, m_listConnectionsUpdatedToPS, ref el);
						if (!needToDeleteConn)
							needToDeleteConn = IsFirstConnectionInSecond(e, m_listConnectionsFromPS, ref eu);
					}
						
						//Skip re-computing for previous connections plus the new ones.
					else if (m_listConnectionsFromPS.Count > 0)
					{
						if (!needToDeleteConn)
							needToDeleteConn = IsFirstConnectionInSecond(e, m_listConnectionsFromPS, ref eu);
					}

					// Delete the connections which belong in the list but not in the selection.

					if (!needToDeleteConn)
					{
						// Connections with an empty OtiGuid on either end are skipped entirely.
						if (e.FromOtiGuid == "" || e.ToOtiGuid == "")
							continue;

						var attList = ElementAttributeList.FindAll(X => (X.ElementID == e.ToOtiGuid));
						// The connection is kept when its To end appears in listToPS with both
						// OtiId and IID matching; otherwise the From end is tried the same way.
						var masterList = listToPS.FindAll(x => x.OtiId.Value == e.ToOtiGuid);
						masterList = masterList.FindAll(x => x.IID == e.ToID);
						if (masterList.Count > 0)
							needToDeleteConn = true;
						else
						{
							attList = ElementAttributeList.FindAll(X => (X.ElementID == e.FromOtiGuid));
							masterList = listToPS.FindAll(x => x.OtiId.Value == e.FromOtiGuid);
							masterList = masterList.FindAll(x => x.IID == e.FromID);
							if (masterList.Count > 0)
								needToDeleteConn = true;
						}
					}

					if (!needToDeleteConn)
					{
						// A Delete is issued only when ToID is not in m_hExistingNodes and the To
						// end is not a proxy, NOTABUS or grounding type; the From end is not
						// checked for existence.
						if (!m_hExistingNodes.ContainsKey(e.ToID) && 
							e.ToElement != "PROXY" && 
							e.ToElement != "NOTABUS" &&
							!s_Grd_Elements.Contains(e.ToElement))
						{
							// Sets Delete on the list entry itself, so the same object now carries
							// the Delete action.
							e.PdeAction = "Delete";
							string elType = e.ToElement;
							string elID = e.ToID;
							string elIID = e.ToIID;
							string refRes;

							// m_hRefHash ensures each element ID adds one reference command to
							// m_RefCmds, however many connections share it.
							if (!m_hRefHash.Contains(elID))
							{
								m_RefCmds.Append(m_GU.GetRefNode(elType, elID, elIID, out refRes));
								m_hRefHash.Add(elID, refRes);
							}	

							e.XmlConnect = FromXml.CreateNode(XmlNodeType.Element, "CONNECT", null);
							e.ReturnXmlNode(FromXml);

							elType = e.FromElement;
							elID = e.FromID;
							elIID = e.FromIID;
							if (!m_hRefHash.Contains(elID))
							{
								m_RefCmds.Append(m_GU.GetRefNode(elType, elID, elIID, out refRes));
								m_hRefHash.Add(elID, refRes);
							}	

							// The CONNECT built from e goes through the same IID remap and
							// de-duplication as every other update.
							SaveUpdatedConnections(e.XmlConnect);
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates the existing to XML.
		/// </summary>
		/// <param name="xmlDoc">The XML doc.</param>
		/// <param name="listToPS">The list to PS.</param>
		/// <param name="dataToPS">The data to PS.</param>
		/// <param name="CompMap">The comp map.</param>
		/// <param name="ToProjectID">To project ID.</param>
		/// <param name="elementNodes">The element nodes.</param>
		private void UpdateExistingToXML(
			XmlDocument xmlDoc, 
			List<MergedResults> listToPS, 
			DataSet dataToPS, 
			Dictionary<string, string> CompMap, 
			string ToProjectID,  
			XmlNodeList elementNodes)
		{
			// Any exception ends the walk silently. Changes already made stay in xmlDoc, but they
			// reach the file only if a Save ran.
			try
			{
				// The counter is local, so each recursion level counts its own siblings.
				int iCurrNodeCount = 0;

				for (int i = 0; i < elementNodes.Count; i++)
				{
					string oldOtiId = string.Empty;
					// TCC nodes are skipped along with their whole subtree and are not counted.
					if (elementNodes[i].Name == "TCC")
					{
						continue;
					}

					iCurrNodeCount++;

					// Children are processed before the node itself.
					if (elementNodes[i].HasChildNodes)
					{
						XmlNodeList children = elementNodes[i].ChildNodes;
						UpdateExistingToXML(xmlDoc, listToPS, dataToPS, CompMap, ToProjectID, children);
					}

					if (elementNodes[i].Attributes["OtiGUID"] == null)
					{
						continue;
					}

					string otiId = elementNodes[i].Attributes["OtiGUID"].Value;

					// htOtiGUIDsAlias maps the node's current OtiGUID to an older one, which is
					// tried when the current one is not in the master list.
					if (htOtiGUIDsAlias.ContainsKey(otiId)) oldOtiId = htOtiGUIDsAlias[otiId];

					if (MasterListByOtiGuid.ContainsKey(otiId))
					{
						var masterRef = new
						                {
						                	elemType = MasterListByOtiGuid[otiId].ElementType
						                };
						// AttributeIndex maps an attribute name to its position in the master
						// Values array; the first entry for the element type is used.
						List<ElementAttributes> attList = ElementAttributeList.FindAll(X => (X.ElementType == masterRef.elemType));

						int actionIndex = attList[0].AttributeIndex["PdeAction"];
						string action = string.Empty;

						action = MasterListByOtiGuid[otiId].Values[actionIndex];

						if ((action == "Modify") || (action == "Delete") || (action == "Add"))
						{
							XmlAttribute actionAtt = xmlDoc.CreateAttribute("PdeAction");
							actionAtt.Value = action;

							XmlNode currMergeNode = elementNodes[i];
							currMergeNode.Attributes.Append(actionAtt);

							// On nodes other than ELEMENT, every attribute except PdeAction is
							// overwritten from the master values. Each attribute name must exist
							// in AttributeIndex, or the walk ends in the catch.
							foreach (XmlAttribute att in currMergeNode.Attributes)
							{
								if (currMergeNode.Name != "ELEMENT" && att.Name != "PdeAction")
									currMergeNode.Attributes[att.Name].Value =
										MasterListByOtiGuid[otiId].Values[attList[0].AttributeIndex[att.Name]];
							}
						}
						else if (action == "None")
						{
							// Nodes under DUMPSTERS get no None marker; actions other than the
							// four listed add nothing.
							if (elementNodes[i].ParentNode.Name != "DUMPSTERS")
							{
								XmlAttribute actionAtt = xmlDoc.CreateAttribute("PdeAction");
								actionAtt.Value = "None";
								elementNodes[i].Attributes.Append(actionAtt);
							}
						}
					}
					else if (MasterListByOtiGuid.ContainsKey(oldOtiId))
					{
						//OtiGUID of the element in TPC found. Update the XML's OtiGUID with TPC OtiGUID and update other fields per the action

						var masterRef = new
						                {
						                	elemType = MasterListByOtiGuid[oldOtiId].ElementType
						                };
						List<ElementAttributes> attList = ElementAttributeList.FindAll(X => (X.ElementType == masterRef.elemType));

						int actionIndex = attList[0].AttributeIndex["PdeAction"];
						string action = string.Empty;

						action = MasterListByOtiGuid[oldOtiId].Values[actionIndex];

						if ((action == "Modify") || (action == "Delete") || (action == "Add"))
						{
							XmlAttribute actionAtt = xmlDoc.CreateAttribute("PdeAction");
							actionAtt.Value = action;

							XmlNode currMergeNode = elementNodes[i];
							currMergeNode.Attributes.Append(actionAtt);

							// The master copy carries the old OtiGUID, so OtiGUID is set back to
							// the node's current value after the copy; the order of these two
							// steps matters.
							foreach (XmlAttribute att in currMergeNode.Attributes)
							{
								if (currMergeNode.Name != "ELEMENT")
								{
									if (att.Name != "PdeAction")
										currMergeNode.Attributes[att.Name].Value =
											MasterListByOtiGuid[oldOtiId].Values[attList[0].AttributeIndex[att.Name]];

									if (att.Name == "OtiGUID")
										currMergeNode.Attributes[att.Name].Value = otiId;
								}
							}
						}
						else if (action == "None")
						{
							if (elementNodes[i].ParentNode.Name != "DUMPSTERS")
							{
								XmlAttribute actionAtt = xmlDoc.CreateAttribute("PdeAction");
								actionAtt.Value = "None";
								elementNodes[i].Attributes.Append(actionAtt);
							}
						}
					}
					else
					{
						//Action is not specified so mark is as None
						if (elementNodes[i].Attributes["PdeAction"] == null)
						{
							XmlAttribute actionAtt = xmlDoc.CreateAttribute("PdeAction");
							actionAtt.Value = "None";
							elementNodes[i].Attributes.Append(actionAtt);
						}
					}

					// Every 501 counted nodes at this level, the file is saved and the counter
					// reset. Example: 1,200 siblings trigger saves after the 501st and 1,002nd,
					// plus the final save below.
					if (iCurrNodeCount > 500)
					{
						xmlDoc.PreserveWhitespace = true;
						xmlDoc.Save(m_ToPSXmlPathAndName);
						iCurrNodeCount = 0;
						System.GC.Collect();
					}
				}

				// Every recursive call also saves when its level finishes.
				xmlDoc.PreserveWhitespace = true;
				xmlDoc.Save(m_ToPSXmlPathAndName);
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Creates a missing parent node in xml section and appends the node to the xml.
        /// </summary>
        /// <param name="xmlDoc">The doc</param>
        /// <param name="section">The section of the xml where the element has to be been added</param>
        /// <param name="nodeName">The element to added</param>
        /// <param name="otiGuid">The oti guid</param>
        private void CreateMissingParentNodeInXMLSection(ref XmlDocument xmlDoc, ZalmeDorSection section, string nodeName, string otiGuid)
		{
			// Builds an element named nodeName using the CXNETWORK attribute list, but only
			// PdeAction (None) and OtiGUID are actually set.
			XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, nodeName, null);

			XmlAttributeCollection att = node.Attributes;

			// Relies on at least one CXNETWORK entry in ElementAttributeList.
			List<ElementAttributes> attList = ElementAttributeList.FindAll(f => f.ElementType == "CXNETWORK");

			foreach (var rCurrentRef in attList[0].AttributeIndex)
			{
				XmlAttribute attribute = xmlDoc.CreateAttribute(rCurrentRef.Key);

				if (rCurrentRef.Key == "PdeAction")
				{
					attribute.Value = "None";
					att.Append(attribute);
				}
				else if (rCurrentRef.Key == "OtiGUID")
				{
					attribute.Value = otiGuid;
					att.Append(attribute);
				}
			}

			// att is node.Attributes itself. Appending an attribute whose name already exists
			// replaces the old one, so the count stays fixed and the loop ends. An empty value is
			// not re-appended, leaving the original in place.
			int aindex = 0;
			while (aindex < att.Count)
			{
				XmlAttribute attribute = xmlDoc.CreateAttribute(att[aindex].Name);

				if (attribute.Name == "PdeAction")
					attribute.Value = "None";
				else
				{
					attribute.Value = att[aindex].Value;
				}

				if (!string.IsNullOrEmpty(attribute.Value))
					node.Attributes.Append(attribute);

				aindex++;
			}

			XmlNode parentNode = null;
			// Any section other than DIRECTED or DUMPSTER goes under LAYOUT. If that parent is
			// missing, the node is created but never attached, and nothing here saves the
			// document.
			switch (section)
			{
				case ZalmeDorSection.DIRECTED:
					parentNode = xmlDoc.SelectSingleNode("//PDE//DIRECTED");
					break;
				case ZalmeDorSection.DUMPSTER:
					parentNode = xmlDoc.SelectSingleNode("//PDE//DUMPSTERS");
					break;
				default:
					parentNode = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
					break;
			}

			if (parentNode != null)
			{
				parentNode.AppendChild(node);
			}
		}
	}
}
