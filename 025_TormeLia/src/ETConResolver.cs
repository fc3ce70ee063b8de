/*
 * Rewrites a table of device-to-device connections so that pairs that need an intermediate bus are
 * routed through a dummy bus, reusing buses found in an existing project XML document where it
 * can. For each row, DBusReqd decides from the registered equipment classes whether a bus is
 * needed. InsertDummyBus then reuses or creates a DummyBuses row, and ModifyAndAddDummyBusCons
 * points the original row at the bus and queues a row from the bus to the original target.
 * AddNewConnections appends the queued rows after the scan. When ETConnect.ThirdPartyName is
 * "SPEL", IDs are translated through static GUID maps shared by all instances. PublishConnections
 * writes the tables and their schema to a file.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace TormeLia
{

	// XmlInputDoc is the DOM containing all the connections etc that need to be checked whether they can be
	//   replaced with a simple cable
	// XmlFromPS is the DOM of the existing xml file in the project directory

	public class ETConResolver {

		/// <summary>
		/// Joined with m_DBCounter to form dummy bus IDs such as DBus_0 and DBus_1.
		/// </summary>
		protected const string m_DBUSPREFIX = "DBus_";			// prefix to be added before a Dummy bus
		protected const string m_SPFDRPREFIX = "PA_";			// prefix for a Sp. Feeder
		protected const string m_CTPREFIX = "CT_";
		/// <summary>
		/// Keys are device type names and values are EquipClass values. Only SetEquipClass fills
		/// it, and a name that was never registered resolves to EquipClass.Invalid.
		/// </summary>
		private Hashtable m_htEquipClasses;			// Hashtable of ETAP Device types with EquipClasses
		/// <summary>
		/// Static, so one setting holds for every instance. While it is false in SPEL mode,
		/// DummyBusExists translates both device IDs through RetrieveMatchingSPELID before
		/// searching the project document.
		/// </summary>
		private static bool m_IsFirstTimeDataTransferSPEL = false;
		private DataSet m_dsConnections;			// Will contain tbFromToList, tbDummyBuses, tbSPFeeders
		private DataTable m_dtFromToList;			// Table with connection details with col names as defined enum FromToCols
		private DataTable m_dtDummyBuses;			// Added as a convenience, also referenced by m_dsConnections
		private DataTable m_dtSPFeeders;			// Added as a convenience, also referenced by m_dsConnections
		/// <summary>
		/// Each item is an object[] in FromToList column order. New rows are queued here because
		/// adding rows to m_dtFromToList while UpdateConnections enumerates its Rows would
		/// invalidate the enumeration.
		/// </summary>
		protected ArrayList m_NewCons;				// Will contain column items array list, for one new row in m_dtFromToList to be added by ModifyAndAddDummyBusCons
		/// <summary>
		/// Only ever grows for the life of the instance, so an ID handed out earlier in a run is
		/// never issued again.
		/// </summary>
		protected uint m_DBCounter;				// Used to set the dummy ID as 'DBus_<seqnum>'
		protected uint m_SPFCounter;			// used to get a unique number for Sp. Feeder Name, to be added as 'PA_<seqnum>'

		protected XmlDocument m_XmlInputDoc;			// Xml documnet created from a plugin 
		protected XmlDocument m_XmlFromPS;				// Xml doc containing the network in the project directory
		/// <summary>
		/// One row per SP feeder ID with up to two connected IDs, filled by
		/// CreateExistingSPFeeders.
		/// </summary>
		protected DataTable m_dtExistingSPFs;			// A very small table storing the From and To of existing SpFeders in the project

		/// <summary>
		/// Name of the XML attribute that holds a device GUID. While it is empty, the GUID
		/// fallbacks in DummyBusExists and ModifyAndAddDummyBusCons are skipped and
		/// IsDummyBusInXmlFromPS always returns false.
		/// </summary>
		protected string m_GUIDFldName;

		/// <summary>
		/// Static map from a SPEL GUID to the ID that device has in the project document; it is the
		/// second step of RetrieveMatchingSPELID.
		/// </summary>
		private static Hashtable m_ExistingIDsByGUIDSPEL;
		/// <summary>
		/// Static map from a newly supplied ID to its SPEL GUID. DummyBusExists also uses its keys
		/// to drop neighbours that are new IDs.
		/// </summary>
		private static Hashtable m_NewGUIDSPELByID;


		public ETConResolver() {

			m_htEquipClasses = new Hashtable();
			m_dsConnections = new DataSet("Connections");
			// The data set must exist before these calls, because each Create method adds its
			// table to it.
			CreateFromToList();
			CreateDummyBuses();

			m_NewCons = new ArrayList();
			m_DBCounter = 0;
			m_SPFCounter = 0;

			m_XmlInputDoc = null;
			m_XmlFromPS = null;
			m_GUIDFldName = "";
			
		}

		private void CreateFromToList() {

			// Column order must stay From, FromType, To, ToType, FromPhase, ToPhase, FromGUID,
			// ToGUID. AddNewConnections assigns queued rows by ItemArray position, and
			// FindAllPDCons reads r[0] to r[3] by index.
			m_dtFromToList = new DataTable("FromToList");
			DataColumn col = new DataColumn(FromToCols.From.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.FromType.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.To.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.ToType.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.FromPhase.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.ToPhase.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.FromGUID.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);
			col = new DataColumn(FromToCols.ToGUID.ToString(), Type.GetType("System.String"));
			m_dtFromToList.Columns.Add(col);

			// Accepting here leaves the new tables with no pending changes before any rows arrive.
			m_dtFromToList.AcceptChanges();

			m_dsConnections.Tables.Add(m_dtFromToList);
			m_dsConnections.AcceptChanges();

		}

		private void CreateDummyBuses() {

			// ID, Comment, kV, Phase, From, To

			m_dtDummyBuses = new DataTable("DummyBuses");
			// UID holds the GUID of the device end the bus stands in for, or the bus ID itself
			// when there is no such GUID.
			DataColumn col = new DataColumn("UID", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("ID", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("Comment", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("kV", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("Phase", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("From", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			col = new DataColumn("To", Type.GetType("System.String"));
			m_dtDummyBuses.Columns.Add(col);

			m_dtDummyBuses.AcceptChanges();

			m_dsConnections.Tables.Add(m_dtDummyBuses);
			m_dsConnections.AcceptChanges();

		}

		private void CreateSPFeeders() {

			// ID, Comment, From, To
			ETSPFEEDER spf = new ETSPFEEDER();
			// Same layout as DummyBuses but without kV or Phase.
			m_dtSPFeeders = new DataTable("SPFeeders");
			DataColumn col = new DataColumn("UID", Type.GetType("System.String"));
			m_dtSPFeeders.Columns.Add(col);

			col = new DataColumn("ID", Type.GetType("System.String"));
			m_dtSPFeeders.Columns.Add(col);

			col = new DataColumn("Comment", Type.GetType("System.String"));
			m_dtSPFeeders.Columns.Add(col);

			col = new DataColumn("From", Type.GetType("System.String"));
			m_dtSPFeeders.Columns.Add(col);

			col = new DataColumn("To", Type.GetType("System.String"));
			m_dtSPFeeders.Columns.Add(col);

			m_dtSPFeeders.AcceptChanges();

			m_dsConnections.Tables.Add(m_dtSPFeeders);
			m_dsConnections.AcceptChanges();

		}

		private void CreateExistingSPFeeders() {

			// The table is created even on the early returns below, but in that case it has no
			// columns.
			m_dtExistingSPFs = new DataTable("ExistingSPFs");
			if (m_XmlFromPS == null) {
				return;
			}

			string ETAPElemType;

			// The element name is the enum name with "norritix" removed: SPFEEDER.
			ETAPElemType = TELTERIX.E_Num.norritixSPFEEDER.ToString().Replace("norritix", "");
			string CompareStr;
			string fromID;
			string toID;

			// Matches every connection in which either end is an SPFEEDER element.
			CompareStr = string.Format("//CONNECT[@FromElement='{0}' or @ToElement='{0}']", ETAPElemType);

			XmlNodeList spefNodes = m_XmlFromPS.SelectNodes(CompareStr);
			if (spefNodes.Count == 0) {
				return;
			}
			XmlNode sxNode;
			DataRow[] routDr;
			DataRow ridr;

			DataColumn col = new DataColumn("ID", Type.GetType("System.String"));
			m_dtExistingSPFs.Columns.Add(col);

			col = new DataColumn("From", Type.GetType("System.String"));
			m_dtExistingSPFs.Columns.Add(col);

			col = new DataColumn("To", Type.GetType("System.String"));
			m_dtExistingSPFs.Columns.Add(col);

			m_dtExistingSPFs.AcceptChanges();

			for (int i = 0; i < spefNodes.Count; i++) {
				sxNode = spefNodes[i];

				// Normalises the pair so that fromID is always the feeder's own ID and toID is the
				// device at the other end.
				if (sxNode.Attributes["FromElement"].Value.ToString() == ETAPElemType) {
					fromID = sxNode.Attributes["FromID"].Value.ToString();
					toID = sxNode.Attributes["ToID"].Value.ToString();
				} else {
					fromID = sxNode.Attributes["ToID"].Value.ToString();
					toID = sxNode.Attributes["FromID"].Value.ToString();
				}

				// Keeps a single row per feeder ID and updates it if one already exists.
				CompareStr = string.Format("ID = '{0}'", fromID);
				routDr = m_dtExistingSPFs.Select(CompareStr);
				if (routDr.Length == 0) {
						ridr = m_dtExistingSPFs.NewRow();
					} else {
						ridr = routDr[0];
					}
					ridr.BeginEdit();
					ridr["ID"] = fromID;
					// The first connection fills From and any later one overwrites To, so with
					// three connections To holds the last one found.
					if (ridr["From"] == System.DBNull.Value) {
							ridr["From"] = toID;
						} else {
							ridr["To"] = toID;
						}

						ridr.EndEdit();
						// Only rows that were just created are added; an existing row was edited
						// in place.
						if (routDr.Length == 0) {
							m_dtExistingSPFs.Rows.Add(ridr);
						}

						ridr.AcceptChanges();
					}

				}

				/// <summary>
				/// Splits a comma list, trims each entry and skips empty ones, so "Bus,
				/// Cable,,Load" registers three names. Hashtable.Add throws ArgumentException if a
				/// name is already registered, including one from an earlier call.
				/// </summary>
				public void SetEquipClass(EquipClass eclass, string EquipList) {

					string[] tmpList = EquipList.Split(',');

					foreach (string DevType in tmpList) {
						if (DevType.Trim().Length > 0) {
							m_htEquipClasses.Add(DevType.Trim(), eclass);
						}
					}

				}

				/// <summary>
				/// Collapses Source, Branch and Load into Other, so the connection logic only sees
				/// Other, PD, Invalid or the remaining classes. SPFdrReqd uses
				/// GetDetailedEquipClass when it needs the distinction.
				/// </summary>
				public EquipClass GetEquipClass(string EquipName) {
					EquipClass EqClass = GetDetailedEquipClass(EquipName);
					if (EqClass == EquipClass.Source || EqClass == EquipClass.Branch || EqClass == EquipClass.Load) {
						return EquipClass.Other;
					} else {
						return EqClass;
					}
				}

				private EquipClass GetDetailedEquipClass(string EquipName) {
					// The Hashtable indexer returns null for a missing key, and that null is
					// turned into Invalid.
					object DevClass = m_htEquipClasses[EquipName];
					if (DevClass == null) {
						return EquipClass.Invalid;
					} else {
						return (EquipClass)DevClass;
					}

				}

				public DataTable FromToList {
					get { return m_dtFromToList; }
					set { m_dtFromToList = value; }
				}

				public DataTable DummyBuses {
					get { return m_dtDummyBuses; }
				}

				public DataTable SPFeeders {
					get { return m_dtSPFeeders; }
				}



				public XmlDocument XmlInputDoc {
					get { return m_XmlInputDoc; }
					set { m_XmlInputDoc = value; }
				}

				public XmlDocument XmlFromPS {
					get { return m_XmlFromPS; }
					set { m_XmlFromPS = value; }
				}

				public string GUIDFldName {
					get { return m_GUIDFldName; }
					set { m_GUIDFldName = value; }
				}

				public static Hashtable ExistingIDsByGUIDSPEL {
					get { return m_ExistingIDsByGUIDSPEL; }
					set { m_ExistingIDsByGUIDSPEL = value; }
				}

				public static Hashtable NewGUIDSPELByID {
					get { return m_NewGUIDSPELByID; }
					set { m_NewGUIDSPELByID = value; }
				}

				public static bool IsFirstTimeDataTransferSPEL {
					get { return m_IsFirstTimeDataTransferSPEL; }
					set { m_IsFirstTimeDataTransferSPEL = value; }
				}


				///  <summary>
				///  Inserts dummy buses into m_dtFromToList where a connection requires one
				///  and adds the resulting new connections.
				///</summary>
				public void UpdateConnections() {

					// DBusReqd may already rewire a row and queue a new one through
					// ModifyAndAddDummyBusCons in SPEL mode, so both paths feed m_NewCons.
					foreach (DataRow rcon in m_dtFromToList.Rows) {
						if (DBusReqd(rcon)) {
							InsertDummyBus(rcon);
						}
					}

					// Appends every queued bus-to-target row only after the loop, when the table
					// is no longer being enumerated.
					AddNewConnections();

					m_NewCons.Clear();

					AddNewConnections();
				}

				private void AddNewConnections() {

					DataRow r;

					m_NewCons.TrimToSize();

					foreach (object[] dRow in m_NewCons) {

						r = m_dtFromToList.NewRow();
						r.BeginEdit();
						// Relies on the queued array matching the column order fixed in
						// CreateFromToList.
						r.ItemArray = dRow;
						r.EndEdit();

						m_dtFromToList.Rows.Add(r);
						r.AcceptChanges();

					}

					// Leaves the table with no pending changes, as every other edit in this class
					// does.
					m_dtFromToList.AcceptChanges();

				}


				/// <summary>
				/// Returns true when a new dummy bus is needed between fromID and toID. Returns
				/// false when the two devices already share a BUS in the project document; if a
				/// dummy bus is found there, the row is rewired to it.
				/// </summary>
				private bool AddDummyBusExistConnectTheseTwo(string fromID, string toID, DataRow rcon) {

					// A static map on ETConnect that records each reused bus with the pair of IDs
					// it joined. The first pair recorded for a bus is kept.
					if (ETConnect.busToConnections == null) {
						ETConnect.busToConnections = new System.Collections.Generic.Dictionary<string, string[]>();
					}

					//in the xml file check if a connect element exists with the above two IDs: 
					//1) if no, return true and add the dummy bus; 
					//2) if yes, then get all the "connected to" elements 
					//   a) if one is BUS create a hash with that as the key and the from and to fromiD and toID 

					string strSearch = string.Format("//CONNECT[(@FromID='{0}' or  @ToID='{0}')]", fromID);
					string strSearch1 = string.Format("//CONNECT[(@FromID='{0}' or @ToID='{0}')]", toID);

					// Without a project document nothing can be reused, so a new bus is always
					// requested.
					if (m_XmlFromPS == null) {
						return true;
					}

					XmlNodeList nodes = m_XmlFromPS.SelectNodes(strSearch);
					XmlNodeList nodes1 = m_XmlFromPS.SelectNodes(strSearch1);
					// If either end has no connections in the project file, there is nothing to
					// reuse, so a dummy bus is needed, as it is without a project file.
					if (nodes.Count == 0) {
						return true;
					}

					System.Collections.Generic.HashSet<string> idList = new System.Collections.Generic.HashSet<string>();

					if (nodes1.Count == 0) {
						return true;
					}

					// Collects the IDs of buses directly connected to fromID in the project
					// document.
					foreach (XmlNode node in nodes) {
						if (node.Attributes["ToElement"].Value == "BUS") {
							idList.Add(node.Attributes["ToID"].Value);
						} else if (node.Attributes["FromElement"].Value == "BUS") {
							idList.Add(node.Attributes["FromID"].Value);
						}

					}

					System.Collections.Generic.HashSet<string> idList1 = new System.Collections.Generic.HashSet<string>();

					foreach (XmlNode node1 in nodes1) {
						if (node1.Attributes["ToElement"].Value == "BUS") {
							// toID reaches a bus that fromID also reaches, so the pair is already
							// joined through a shared bus.
							if (idList.Contains(node1.Attributes["ToID"].Value)) {
								string busID;
								if (DummyBusExists(fromID, toID, "", "", out busID)) {
									// The found bus ID serves as both ID and UID, so the row's
									// ToGUID becomes the bus ID.
									ModifyAndAddDummyBusCons(rcon, busID, busID);
									string[] buses = { fromID, toID };
									if (!ETConnect.busToConnections.ContainsKey(busID)) {
										ETConnect.busToConnections.Add(busID, buses);
									}
									// Both branches return false, telling DBusReqd not to insert a
									// new bus, whether or not the row was rewired here.
									return false;
								} else {
									return false;
								}
							} else {
								idList.Add(node1.Attributes["ToID"].Value);
							}
						} else if (node1.Attributes["FromElement"].Value == "BUS") {
							if (idList.Contains(node1.Attributes["FromID"].Value)) {
								string busID;
								if (DummyBusExists(fromID, toID, "", "", out busID)) {
									ModifyAndAddDummyBusCons(rcon, busID, busID);
									string[] buses = { fromID, toID };
									if (!ETConnect.busToConnections.ContainsKey(busID)) {
										ETConnect.busToConnections.Add(busID, buses);
									}
									return false;
								} else {
									return false;
								}
							} else {
								idList1.Add(node1.Attributes["FromID"].Value);
							}
						}

					}

					// No shared bus was found, so a new dummy bus is requested.
					return true;
				}



				/// <summary>
				/// Returns true when the connection row must be split by a dummy bus. Unknown types
				/// and equal non-Other classes never need one.
				/// </summary>
				private bool DBusReqd(DataRow rcon) {

					string FromType = rcon["FromType"].ToString();
					string ToType = rcon["ToType"].ToString();

					EquipClass feClass;
					EquipClass teClass;

					feClass = GetEquipClass(rcon["FromType"].ToString());
					teClass = GetEquipClass(rcon["ToType"].ToString());

					// Stops at once if either class equals the enum's default (zero) value.
					if (feClass == default(EquipClass)) {
						return false;
					}
					if (teClass == default(EquipClass)) {
						return false;
					}

					if (ToType == "VariableFrequencyDrive" && feClass == EquipClass.Other) {
						return false;
					}

					if (feClass == teClass) {
						if (feClass == EquipClass.Other) {
							//Connection between two devices with class=other. These are SPEL cables that need to be checked
							//if all connections can be replaced with a simple connector. Add Dummy Bus and return true at start
							//assuming that it cannot be replaced with a simple connector.
							if (ETConnect.ThirdPartyName == "SPEL") {
								// In SPEL mode the decision comes from the project document.
								// AddDummyBusExistConnectTheseTwo may rewire the row itself and
								// return false.
								bool matchFound = AddDummyBusExistConnectTheseTwo(rcon[FromToCols.From.ToString()].ToString(),
																				   rcon[FromToCols.To.ToString()].ToString(),
																				   rcon);
								return matchFound;
							}

							return true;
						} else {
							return false;
						}
					} else if (feClass == EquipClass.Other && teClass == EquipClass.PD) {

						// FindAllPDCons takes the PD end first and the Other end second, so the
						// arguments are swapped for each direction.
						return FindAllPDCons(rcon["To"].ToString(), rcon["From"].ToString());
					} else if (teClass == EquipClass.Other && feClass == EquipClass.PD) {
						return FindAllPDCons(rcon["From"].ToString(), rcon["To"].ToString());
					}

					return false;
				}

				/// <summary>
				/// Walks from a PD away from Other_UID along a chain of PDs until it reaches a
				/// non-PD device. Returns true only if that last device's class is neither Invalid
				/// nor the enum default. A dead end, a PD with no connections, or a loop back to a
				/// visited PD yields false.
				/// </summary>
				private bool FindAllPDCons(string PD_UID, string Other_UID) {

					string exp;
					string tgt;
					string tgtDev;
					DataRow[] rs;
					EquipClass ec = EquipClass.PD;

					System.Collections.Generic.HashSet<string> visited = new System.Collections.Generic.HashSet<string>();
					while (ec == EquipClass.PD) {
						// HashSet.Add returns false for an ID already seen, which ends a cyclic
						// chain of PDs.
						if (!visited.Add(PD_UID)) {
							ec = EquipClass.Invalid;
							break;
						}
						bool stepped = false;
						exp = string.Format("From = '{0}' Or To = '{0}'", PD_UID);
						rs = m_dtFromToList.Select(exp);
						bool MoreThan2Result = false;
						if (rs.Length > 2) {
							MoreThan2Result = true;
						}

						foreach (DataRow r in rs) {
							// Skips the connection back to the device the walk came from. If that
							// is the PD's only connection, the chain is a dead end.
							if (r[0].ToString() == Other_UID || r[2].ToString() == Other_UID) {
								if (rs.Length == 1) {
									ec = EquipClass.Invalid;
								}
								continue;
							} else {
								// Column indexes are 0 From, 1 FromType, 2 To, 3 ToType. The far
								// end's type is ToType when this PD is the From end and FromType
								// otherwise.
								if (r[0].ToString() == PD_UID) {
									ec = GetEquipClass(r[3].ToString());
									tgt = "To"; tgtDev = "From";
								} else {
									ec = GetEquipClass(r[1].ToString());
									tgt = "From"; tgtDev = "To";
								}

								// Steps to the next PD and makes the current PD the device to
								// skip. Example: A(Other)-P1-P2-M moves from P1 to P2 with
								// Other_UID=P1, then classifies M.
								if (ec == EquipClass.PD) {
									PD_UID = r[tgt].ToString();
									Other_UID = r[tgtDev].ToString();
									stepped = true;
									break;
								}
							}
						}
						// No onward PD and no other class was found, as when the PD has no
						// connections, so the walk fails.
						if (!stepped && ec == EquipClass.PD) {
							ec = EquipClass.Invalid;
						}
					}
					if (ec == default(EquipClass)) {
						return false;
					} else if (ec == EquipClass.Invalid) {
						return false;
					} else {
						return true;
					}

				}

				/// <summary>
				/// Rewires the row to a dummy bus. Reuse order is: a bus found through
				/// DummyBusExists in the project document, then a bus created earlier in this run
				/// with the same UID, and only then a new bus.
				/// </summary>
				private void InsertDummyBus(DataRow rcon) {

					DataRow rdb;

					string theOtherGUID = "";

					// An empty device ID means the device is known only by its GUID, and that GUID
					// becomes the bus UID used for matching.
					if (rcon["From"].ToString() == "") {
						theOtherGUID = rcon["FromGUID"].ToString();
					} else if (rcon["To"].ToString() == "") {
						theOtherGUID = rcon["ToGUID"].ToString();
					}

					string busId = "";
					if (DummyBusExists(rcon["From"].ToString(), rcon["To"].ToString(), rcon["FromGUID"].ToString(), rcon["ToGUID"].ToString(), out busId)) {
						ModifyAndAddDummyBusCons(rcon, busId, theOtherGUID);
						return;
					}
					// With an empty theOtherGUID this filter matches nothing, because new buses
					// then take their ID as UID.
					if (m_dtDummyBuses.Rows.Count > 0) {
						string strFilter = string.Format("UID = '{0}'", theOtherGUID);
						DataRow[] rs = m_dtDummyBuses.Select(strFilter);
						if (rs.Length > 0) {
							ModifyAndAddDummyBusCons(rcon, rs[0]["ID"].ToString(), theOtherGUID);
							return;
						}
					}
					rdb = m_dtDummyBuses.NewRow();

					rdb.BeginEdit();

					string tstStr;
					bool found;
					string srchStr;
					XmlNode xn;
					//have to find out the correct number to add to DBus otherwise it will try to add already existing name and skip adding any others.
					while (m_XmlFromPS != null) {
						tstStr = m_DBUSPREFIX + m_DBCounter.ToString();
						found = false;
						srchStr = string.Format("//*[@ID = '{0}']", tstStr);
						xn = m_XmlFromPS.SelectSingleNode(srchStr);
						if (xn != null) {
							found = true;
						}

						if (!found) {
							break;
						}
						m_DBCounter++;
						if (m_DBCounter >= uint.MaxValue) {
							break; //Probably never reach this
						}
					}

					// Uses the free number and then increments it, so after DBus_2 the counter is
					// 3 and the next search starts there.
					rdb["ID"] = m_DBUSPREFIX + m_DBCounter++;
					if (theOtherGUID == "") {
						rdb["UID"] = rdb["ID"].ToString();
					} else {
						rdb["UID"] = theOtherGUID;
					}
					rdb["From"] = rcon["From"];
					rdb["To"] = rcon["To"];
					// For a row M1 to C3 this gives "M1_To_C3".
					rdb["Comment"] = rcon["From"].ToString() + "_To_" + rcon["To"].ToString();
					rdb["Phase"] = rcon["FromPhase"];

					// Notes in the bus comment when the device found by theOtherGUID sits directly
					// under a JunctionBox element in the input document (the match ignores case)
					// and the GUID attribute is GUID_SPEL.
					if (ETConnect.ThirdPartyName == "SPEL") {
						string xPathQry;
						xPathQry = string.Format("//Container//IObject[@UID='{0}']", theOtherGUID);
						XmlNode foundNode = m_XmlInputDoc.SelectSingleNode(xPathQry);
						if (foundNode != null) {
							bool JBox = string.Compare(foundNode.ParentNode.Name, "JunctionBox", true) == 0;
							if (JBox && this.m_GUIDFldName == "GUID_SPEL") {
								rdb["Comment"] = rdb["Comment"] + "\n\nSPEL Equipment Type = Junction Box";
							}
						}
					}

					rdb.EndEdit();

					m_dtDummyBuses.Rows.Add(rdb);
					rdb.AcceptChanges();

					// Passes the stored UID so the row's ToGUID and the queued row's FromGUID both
					// carry it.
					ModifyAndAddDummyBusCons(rcon, rdb["ID"].ToString(), rdb["UID"].ToString());

				}

				///  <summary>
				///  This function first finds connections with the same FromDev and/or ToDev. If
				///  another device is found connected to one of them and that other device is another
				///  common device in both 'From' and 'To', a Dummy Bus instance already exists, this
				///  instance needs to be used and so returned in "ComDevID"
				///</summary>
				public bool DummyBusExists(string FromDev, string ToDev, string FromGUID, string ToGUID, out string ComDevID) {

					ComDevID = string.Empty;
					if (m_XmlFromPS == null) {
						return false;
					}
					// IDs in the incoming data differ from project IDs here and are mapped new ID
					// → SPEL GUID → project ID. A missing link gives an empty string, which
					// matches no CONNECT node.
					if (ETConnect.ThirdPartyName == "SPEL" && IsFirstTimeDataTransferSPEL == false) {
						FromDev = RetrieveMatchingSPELID(FromDev);
					}
					string sExp = string.Format("//CONNECT[@FromID='{0}' or @ToID='{0}']", FromDev);
					XmlNodeList xnl = m_XmlFromPS.SelectNodes(sExp);

					XmlNodeList xnl1;
					XmlNode xn, xn1;
					// One slot per connection. In SPEL mode a neighbour that is itself a new ID is
					// skipped, and its slot stays null.
					string[] farrDevs = new string[xnl.Count];

					// If the ID has no connections, finds the project element whose GUID attribute
					// equals FromGUID and searches again with that element's ID.
					if (xnl.Count == 0 && m_GUIDFldName != null && m_GUIDFldName.Length > 0 && FromGUID != null && FromGUID.Length > 0) {
						string tmpStrGUID = FromGUID;
						if (tmpStrGUID.Length > 0) {
							sExp = string.Format("//*[@{0}='{1}']", m_GUIDFldName, tmpStrGUID);
							XmlNode n = m_XmlFromPS.SelectSingleNode(sExp);
							if (n != null && n.Attributes["ID"] != null) {
								string SubstID = n.Attributes["ID"].Value;
								sExp = string.Format("//CONNECT[@FromID='{0}' or @ToID='{0}']", SubstID);
								xnl = null;
								farrDevs = null;
								xnl = m_XmlFromPS.SelectNodes(sExp);
								farrDevs = new string[xnl.Count];
								if (xnl.Count > 0) {
									// FromDev is replaced only when the substitute has
									// connections, because the loop below compares against it to
									// find the far end.
									FromDev = SubstID;
								}
							}
						}
					}
					for (int i = 0; i < xnl.Count; i++) {
						xn = xnl[i];
						if (ETConnect.ThirdPartyName == "SPEL") {
							if (xn.Attributes["FromID"].Value == FromDev.ToString() && !NewGUIDSPELByID.ContainsKey(xn.Attributes["ToID"].Value)) {
								farrDevs[i] = xn.Attributes["ToID"].Value;
							} else if (!NewGUIDSPELByID.ContainsKey(xn.Attributes["FromID"].Value)) {
								farrDevs[i] = xn.Attributes["FromID"].Value;
							}
						} else {
							if (xn.Attributes["FromID"].Value == FromDev.ToString()) {
								farrDevs[i] = xn.Attributes["ToID"].Value;
							} else {
								farrDevs[i] = xn.Attributes["FromID"].Value;
							}
						}
					}
					//farrDevs now holds all devices connected to FromDev

					if (ETConnect.ThirdPartyName == "SPEL" && IsFirstTimeDataTransferSPEL == false) {
						ToDev = RetrieveMatchingSPELID(ToDev);
					}
					sExp = string.Format("//CONNECT[@FromID='{0}' or @ToID='{0}']", ToDev);
					xnl1 = m_XmlFromPS.SelectNodes(sExp);
					string[] tarrDevs = new string[xnl1.Count];

					if (xnl1.Count == 0 && m_GUIDFldName != null && m_GUIDFldName.Length > 0 && ToGUID != null && ToGUID.Length > 0) {
						string tmpStrGUID = ToGUID;
						if (tmpStrGUID.Length > 0) {
							sExp = string.Format("//*[@{0}='{1}']", m_GUIDFldName, tmpStrGUID);
							XmlNode n = m_XmlFromPS.SelectSingleNode(sExp);
							if (n != null && n.Attributes["ID"] != null) {
								string SubstID = n.Attributes["ID"].Value;
								sExp = string.Format("//CONNECT[@FromID='{0}' or @ToID='{0}']", SubstID);
								xnl1 = null;
								tarrDevs = null;
								xnl1 = m_XmlFromPS.SelectNodes(sExp);
								tarrDevs = new string[xnl1.Count];
								if (xnl1.Count > 0) {
									ToDev = SubstID;
								}
							}
						}
					}
					for (int i = 0; i < xnl1.Count; i++) {
						xn1 = xnl1[i];
						// The far end of each connection is whichever of FromID and ToID is not
						// ToDev.
						if (xn1.Attributes["FromID"].Value == ToDev.ToString()) {
							tarrDevs[i] = xn1.Attributes["ToID"].Value;
						} else {
							tarrDevs[i] = xn1.Attributes["FromID"].Value;
						}
					}
					//tarrDevs now holds all devices connected to ToDev

					bool ComDevFound = false;
					ComDevID = string.Empty;
					// Prefers a neighbour common to both ends that is a BUS in the project
					// document.
					for (int i = 0; i < farrDevs.Length; i++) {
						if (Array.IndexOf(tarrDevs, farrDevs[i]) >= 0) {
							if (IsDummyBusInXmlFromPS(farrDevs[i])) {
								ComDevFound = true;
								ComDevID = farrDevs[i];
								break;
							}
						}
					}

					if (!ComDevFound) {
						for (int i = 0; i < tarrDevs.Length; i++) {
							if (Array.IndexOf(farrDevs, tarrDevs[i]) >= 0) {
								if (IsDummyBusInXmlFromPS(tarrDevs[i])) {
									ComDevFound = true;
									ComDevID = tarrDevs[i];
									break;
								}
							}
						}
					}

					//Cater for one connection only devices
					if (!ComDevFound) {
						// Otherwise accepts any BUS next to either end, first on the From side and
						// then on the To side. This covers a device whose only connection is to
						// that bus.
						foreach (string devID in farrDevs) {
							if (IsDummyBusInXmlFromPS(devID)) {
								ComDevFound = true;
								ComDevID = devID;
								break;
							}

						}
					}

					//Cater for one connection only devices
					if (!ComDevFound) {
						foreach (string devID in tarrDevs) {
							if (IsDummyBusInXmlFromPS(devID)) {
								ComDevFound = true;
								ComDevID = devID;
								break;
							}

						}
					}

					return ComDevFound;
				}


				/// <summary>
				/// Overload without GUIDs, so the GUID fallbacks above never run.
				/// </summary>
				public bool DummyBusExists(string FromDev, string ToDev, out string ComDevID) {
					return DummyBusExists(FromDev, ToDev, (string)null, (string)null, out ComDevID);
				}

				private bool IsDummyBusInXmlFromPS(string devID) {

					if (m_XmlFromPS == null) {
						return false;
					}
					if (m_GUIDFldName == null || m_GUIDFldName.Length == 0) {
						return false;
					}

					try {
						string sExp = string.Empty;
						// The second query below also finds any BUS with this ID, so in effect the
						// method checks whether a BUS element with that ID exists.
						sExp = string.Format("//BUS[@{0}='{1}' and @ID='{1}']", m_GUIDFldName, devID);
						XmlNode xn = m_XmlFromPS.SelectSingleNode(sExp);
						if (xn != null) {
							return true;
						}
						sExp = string.Format("//BUS[@ID='{0}']", devID);
						xn = m_XmlFromPS.SelectSingleNode(sExp);
						if (xn != null) {
							return true;
						}
						return false;
					} catch (Exception) {
						return false;
					}
				}

				/// <summary>
				/// Splits rcon in two. rcon becomes From → dummy bus, with ToType "DummyBus" and
				/// the From phase on both ends. A queued row continues from the bus to the original
				/// target.
				/// </summary>
				private void ModifyAndAddDummyBusCons(DataRow rcon, string DBusID, string DBusUID) {
					rcon.BeginEdit();

					string origTo = rcon["To"].ToString();
					// rcon takes the given bus ID before the GUID lookup below, so only the queued
					// row sees a substituted project ID.
					rcon["To"] = DBusID;
					string origToType = rcon["ToType"].ToString();
					rcon["ToType"] = "DummyBus";
					string origToPhase = rcon["ToPhase"].ToString();
					rcon["ToPhase"] = rcon["FromPhase"];
					// When a project element carries DBusUID as its GUID, that element's ID is
					// used as the bus ID of the queued row.
					if (m_XmlFromPS != null && m_GUIDFldName != null && m_GUIDFldName.Length > 0) {
						string sExp = string.Format("//*[@{0}='{1}']", m_GUIDFldName, DBusUID);
						XmlNode n = m_XmlFromPS.SelectSingleNode(sExp);
						if (n != null && n.Attributes["ID"] != null) {
							DBusID = n.Attributes["ID"].Value;
						}
					}
					string origToGUID = rcon["ToGUID"].ToString();
					rcon["ToGUID"] = DBusUID;

					rcon.EndEdit();
					rcon.AcceptChanges();

					// Example: A→B through DBus_2 queues {DBus_2, "DummyBus", B, B's type, A's
					// phase, B's phase, bus UID, B's GUID}.
					object[] NewValueList = { DBusID, "DummyBus", origTo, origToType, rcon["FromPhase"], origToPhase, DBusUID, origToGUID };

					m_NewCons.Add(NewValueList);
				}

				/// <summary>
				/// Both lookups must succeed; otherwise the result is empty. The static maps must
				/// be assigned before this runs.
				/// </summary>
				private static string RetrieveMatchingSPELID(string ID) {
					if (NewGUIDSPELByID[ID] == null) {
						return string.Empty;
					}
					string GUIDSPEL = NewGUIDSPELByID[ID].ToString();
					if (ExistingIDsByGUIDSPEL[GUIDSPEL] == null) {
						return string.Empty;
					}
					return ExistingIDsByGUIDSPEL[GUIDSPEL].ToString();
				}

				/// <summary>
				/// True when exactly one end is PhaseABCG and the device at the other end is Branch
				/// or PD by its detailed class.
				/// </summary>
				private bool SPFdrReqd(DataRow rcon) {

					string FromPh = rcon[FromToCols.FromPhase.ToString()].ToString();
					string ToPh = rcon[FromToCols.ToPhase.ToString()].ToString();
					if (FromPh == TELTERIX.PhaseName.PhaseABCG.ToString() && ToPh != TELTERIX.PhaseName.PhaseABCG.ToString()) {
						// Uses the detailed class, because GetEquipClass would fold Branch into
						// Other.
						EquipClass ec = GetDetailedEquipClass(rcon["ToType"].ToString());
						//Bus and Cable to Load should be OK, but Bus to Bus should use SPFeeder
						//Transformer to MotorGen should be OK BUT not Xfmr to Xfmr. should be PA. Will need DBus
						if (ec == EquipClass.Branch || ec == EquipClass.PD) {
							return true;
						} else {
							return false;
						}
					} else if (ToPh == TELTERIX.PhaseName.PhaseABCG.ToString() && FromPh != TELTERIX.PhaseName.PhaseABCG.ToString()) {
						EquipClass ec = GetDetailedEquipClass(rcon["FromType"].ToString());
						if (ec == EquipClass.Branch || ec == EquipClass.PD) {
							return true;
						} else {
							return false;
						}

					} else {
						return false;
					}

				}

				/// <summary>
				/// Returns nine strings: up to three triples of (neighbour ID, type, phase), one
				/// per connection, padded with empty strings. Example: two connections give six
				/// values and three empty slots.
				/// </summary>
				public string[] GetDeviceConnections(string UID) {

					string exp = string.Format("From = '{0}' Or To = '{0}'", UID);
					// Doubles quotes so the ID stays a valid DataTable.Select string literal.
					if (UID.Contains("'")) {
						string UID2 = UID.Replace("'", "''");
						exp = string.Format("From = '{0}' Or To = '{0}'", UID2);
					}
					DataRow[] rs = m_dtFromToList.Select(exp);
					string[] retUIDs = new string[9] { string.Empty,
															string.Empty,
															string.Empty,
															string.Empty,
															string.Empty,
															string.Empty,
															string.Empty,
															string.Empty,
															string.Empty };
					int idx = 0;

					//Device can have only 3 connections
					if (rs.Length > 3) {
						return retUIDs;
					}
					foreach (DataRow r in rs) {
						// Compares against the original unescaped UID, because row values are
						// stored without escaping.
						if (r["From"].ToString() == UID) {
							retUIDs[idx++] = r["To"].ToString();
							retUIDs[idx++] = r["ToType"].ToString();
							retUIDs[idx++] = r["ToPhase"].ToString();
						} else {
							retUIDs[idx++] = r["From"].ToString();
							retUIDs[idx++] = r["FromType"].ToString();
							retUIDs[idx++] = r["FromPhase"].ToString();
						}
					}

					return retUIDs;
				}

				/// <summary>
				/// Chooses a phase for a junction from the sorted phases of its neighbours. A
				/// 9-character phase name is taken at once; otherwise the longest name wins, the
				/// later one on a tie. With no connections the result is empty.
				/// </summary>
				public string GetJunctionConnections(string UID) {

					string exp;
					string JancPh = "";

					int BBigger = 1;
					int lngLowPhaseCnt = 0;

					// Quotes are doubled for the Select filter, while the comparisons below use
					// the raw UID.
					exp = string.Format("From = '{0}' Or To = '{0}'", UID == null ? UID : UID.Replace("'", "''"));
					DataRow[] rs = m_dtFromToList.Select(exp);
					ArrayList phases = new ArrayList();
					foreach (DataRow r in rs) {
						if (r["From"].ToString() == UID) {
							phases.Add(r["ToPhase"].ToString());
						}
						if (r["To"].ToString() == UID) {
							phases.Add(r["FromPhase"].ToString());
						}
					}
					// Example: sorted {"PhaseA","PhaseAB"} picks "PhaseAB" on the first pass,
					// because 7 > 6. On the second pass B is past the end and counts as length 0,
					// so "PhaseAB" stays. A single phase returns itself.
					phases.Sort();
					foreach (object p in phases) {
						string varThis = (string)p;
						int APhaseLen = phases[lngLowPhaseCnt].ToString().Length;
						int BPhaseLen;
						if (BBigger < phases.Count) {
							BPhaseLen = phases[BBigger].ToString().Length;
						} else {
							BPhaseLen = 0;
						}

						if (APhaseLen == 9) {
							JancPh = phases[lngLowPhaseCnt].ToString();
							break;
						} else if (BPhaseLen == 9) {
							JancPh = phases[BBigger].ToString();
							break;
						} else if (APhaseLen > BPhaseLen) {
							JancPh = phases[lngLowPhaseCnt].ToString();
							BBigger = BBigger + 1;
						} else if (BPhaseLen > APhaseLen) {
							JancPh = phases[BBigger].ToString();
							lngLowPhaseCnt = BBigger;
							BBigger = BBigger + 1;
						} else {
							if (BPhaseLen == APhaseLen) {
								JancPh = phases[BBigger].ToString();
							}
							lngLowPhaseCnt = BBigger;
							BBigger = BBigger + 1;
							if (BBigger >= phases.Count) {
								break;
							}
						}


					}
					return JancPh;
				}

				/// <summary>
				/// Writes every table in the Connections data set with an inline schema, so the
				/// file can be read back with its column types.
				/// </summary>
				public void PublishConnections(string FilePathAndName) {
					m_dsConnections.WriteXml(FilePathAndName, XmlWriteMode.WriteSchema);
				}



			}
		}
