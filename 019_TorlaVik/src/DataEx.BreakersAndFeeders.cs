/*
 * Builds NORRITIX exchange rows from GIS data for low- and high-voltage breakers, dummy buses,
 * single-phase feeders and utility grids, and holds the unit, voltage, status and phase
 * conversions those builders use. Each builder fills a TormeLia object, reads its PDERowExchange
 * string and appends an ETConnect entry to m_ConList describing how the element links to its
 * neighbours. The breaker methods return their row, while the dummy-bus, feeder and grid loops
 * hand theirs to SetActions. The breaker methods also insert a phase adapter where a device
 * carries fewer phases than its source bus. Shared state includes m_ItemNum, which each loop sets
 * to the current element's ID and restores afterwards, and the phase tables m_htEquipPhaseList and
 * m_htETAPIDPhaseList, which AddSPFeeders later reads back.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices ;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS  ;
using ESRI.ArcGIS.Carto ;
using TELTERIX ;
using TormeLia ;
using System.Windows.Forms;

namespace TorlaVik{
	/// <summary>
	/// DataExchange is the class which contains the methods that perform the exchange
	/// from GIS to NORRITIX.
	/// </summary>
	public partial class DataEx
	{
		#region "Protected Functions"

		/// <summary>
		/// Selects the nominal-voltage lookup by device subtype. Breakers and fault interrupters
		/// use the OCPD table, and any subtype whose name contains "Recloser" or "Sectionalizer"
		/// uses that table. Any other subtype has no table. The entry found is an array, and its
		/// element at index 1 is returned as text; an unknown key or subtype yields an empty
		/// string.
		/// </summary>
		private string GetDPDNominalVoltage(string esriVal, TELTERIX.AF_DPDSubTypeCD subT)
		{
			Array arNV;
			if (subT == TELTERIX.AF_DPDSubTypeCD.Circuit_Breaker || 
				subT == TELTERIX.AF_DPDSubTypeCD.Fault_Interrupter)
					 arNV = (Array) m_ldOCPDNominalVoltage [esriVal.Trim()];
			else if (subT.ToString().IndexOf("Recloser") >= 0) 
					arNV = (Array) m_ldRecloserNominalVoltage [esriVal.Trim()];
			else if (subT.ToString().IndexOf("Sectionalizer") >= 0) 
					arNV = (Array) m_ldSectionalizerNominalVoltage [esriVal.Trim()];
			else arNV = null;
	
			if(arNV == null) return "";
			return Convert.ToString (arNV.GetValue(1));   

		}

		/// <summary>
		/// Updates NORRITIX LVCB PDE Table
		/// </summary>
		/// <param name="NORRITIXFields">The NORRITIX fields to be updated with</param>
		/// <param name="FieldVals">The array of values to be used to update the NORRITIX fields</param>
		/// <param name="FClassID">Feature class id to be used for determining the one line name</param>
		/// <returns></returns>
        private string UpdateDPD_LVCB(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            // Maps one low-voltage breaker's GIS values onto an ETLVCB, resolves its connections
            // and phases, and returns its exchange row. A mapping failure returns an empty string
            // after logging, so the caller receives no row for that item.
            string retMessage = "";
            TormeLia.ETLVCB ObjA = new TormeLia.ETLVCB();


            string[] conIDs;

            string fromPh = "";


			ObjA.CreateNameAndValArrays();
			ObjA.ValidateProps = true;
			ObjA.MappedFields = NORRITIXFields;
			// MapData returns the first column it could not map. Any non-empty result stops here,
			// before IDs, phases or connections are recorded.
			retMessage = ObjA.MapData (NORRITIXFields, FieldVals);
			if (retMessage.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", retMessage);
				return "";
			}


            ObjA.UserField7 = "ArcGIS";
            ObjA.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];



            // Description arrives holding the numeric subtype code and is replaced by the matching
            // AF_DPDSubTypeCD name; a non-numeric value makes int.Parse throw.
            ObjA.Description = System.Convert.ToString((TELTERIX.AF_DPDSubTypeCD)int.Parse(ObjA.Description));
            ObjA.GUID_GIS = m_ItemNum;
   
			// IID takes a fresh number from m_GU.UniqueNum and ExtRef repeats it, while ID stays
			// the GIS item number, so the connection entry below carries both.
			ObjA.IID = System.Convert .ToString(m_GU.UniqueNum);
			ObjA.ExtRef = ObjA.IID;
            ObjA.ID = m_ItemNum;
            ObjA.ElectricalStandard = System.Convert.ToString(0);
            ObjA.ansiCurrent = RemoveAmpUnits(ObjA.ansiCurrent);
            ObjA.ansiInterrupting = RemovekAUnits(ObjA.ansiInterrupting);

            ObjA.ansiVoltage = GetDevOpkV(ObjA.ansiVoltage, "LVCB", ObjA.ID);
            // In the returned array, index 0 is the from element, index 1 is compared with
            // "DummyBus" below, and index 3 is the to element.
            conIDs = m_conres.GetDeviceConnections(ObjA.ID);
            ObjA.FromElement = conIDs[0];
            ObjA.ToElement = conIDs[3];
            string Phase = m_htEquipPhaseList[ObjA.ID].ToString();
            // An empty phase is treated as three-phase, flagged in m_IsphaseNull and logged with
            // message 26, so later steps work on a "Phase_..." name.
            if (Phase == string.Empty | Phase == "")
            {
                Phase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", ObjA.OneLineDWG + " " + m_ItemNum, string.Format("{0}", Phase));
            }

            // Phase2 is the numeric bit code of the phase, e.g. "Phase_AB" becomes "6", and
            // CreatePhaseAdapter receives it alongside the name.
            string Phase2 = GetPhasePerExactPhase(Phase);

            // The to element is given this breaker's phase in m_htETAPIDPhaseList when it has no
            // entry yet. Hashtable.Add throws on an existing key, which is why each update in this
            // method removes the key before adding it again.
            if (!m_htETAPIDPhaseList.Contains(conIDs[3]))
            {
                m_htETAPIDPhaseList.Add(conIDs[3], Phase);
            }
            else if (!m_htEquipPhaseList.ContainsValue(Phase))
            {
                m_htEquipPhaseList.Remove(conIDs[3]);
                m_htEquipPhaseList.Add(conIDs[3], Phase);
            }

            // Ensures the breaker itself has an entry in m_htEquipPhaseList. An existing entry is
            // rewritten with Phase when no entry holds that value or some entry is empty.
            if (!m_htEquipPhaseList.ContainsKey(ObjA.ID))
            {
                m_htEquipPhaseList.Add(ObjA.ID, Phase);
            }
            else if (!m_htEquipPhaseList.ContainsValue(Phase) || m_htEquipPhaseList.ContainsValue(string.Empty))
            {
                m_htEquipPhaseList.Remove(ObjA.ID);
                m_htEquipPhaseList.Add(ObjA.ID, Phase);
            }

            // A phase adapter is only considered when the from side is a dummy bus or a listed
            // bus, because only then does GetFromPhase supply an upstream phase.
            if (conIDs[1] == "DummyBus" || m_arBusList.Contains(conIDs[0]))
            {

                fromPh = GetFromPhase(conIDs[0]);
                // With no upstream phase, fromPh equals Phase, so the adapter test below fails and
                // no adapter is made.
                if (fromPh == string.Empty || fromPh == "")
                {
                    fromPh = Phase;
                }

                string s1, s2;
                string a, b;
                int x1, x2;
                // Substring(6) drops the six-character "Phase_" prefix, e.g. "Phase_AB" gives "AB"
                // and "Phase_ABC" gives "ABC".
                s1 = Phase.Substring(6);
                s2 = fromPh.Substring(6);
                x1 = s1.Length;
                x2 = s2.Length;

                // Two-phase pairs are split into single letters because the upstream string may
                // not hold them next to each other: "ABC".Contains("AC") is false, but "ABC"
                // contains both "A" and "C". Other values, such as "A" or "AB", are tested as a
                // whole string.
                if (s1 == "CA" || s1 == "AC")
                {
                    a = "A";
                    b = "C";
                }
                else if (s1 == "CB")
                {
                    a = "B";
                    b = "C";
                }
                else if (s1 == "BA")
                {
                    a = "A";
                    b = "B";
                }
                else
                {
                    a = b = s1;
                }


                // An adapter is inserted when the breaker has fewer phases than its source and
                // each of its phases is present there. Example: Phase "Phase_A" under fromPh
                // "Phase_ABC" gives s1 "A" and s2 "ABC"; 1 < 3 and "ABC" contains "A", so adapter
                // "PA_" + ID is created and the breaker's from side is redirected to it.
                if (Phase != fromPh && x1 < x2 && s2.Contains(a) && s2.Contains(b))
                {

                    string ph_id = "";
                    ph_id = "PA_" + ObjA.ID;

                    CreatePhaseAdapter(ObjA.ID, ph_id, conIDs[0], Phase2, Phase);
                    // Only conIDs[0] changes, so ObjA.FromElement keeps the original bus while the
                    // connection entry built below starts at the adapter.
                    conIDs[0] = ph_id;
                }

            }



            // Status becomes Open or Closed, or an empty string after a log entry when the value
            // is not recognised.
            ObjA.PdeStatus = GetPdeStatus(ObjA.PdeStatus);

            // Log Reverse PDE Messages.
            if (ObjA.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, ObjA.ID, "InternalMessages", ObjA.MsgList);
            }
            // The breaker's own entry in m_htETAPIDPhaseList is overwritten with the current
            // phase, whereas the to element's entry above is kept if present.
            if (!m_htETAPIDPhaseList.Contains(ObjA.ID))
            {
                m_htETAPIDPhaseList.Add(ObjA.ID, Phase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(ObjA.ID);
                m_htETAPIDPhaseList.Add(ObjA.ID, Phase);
            }

            // The connection runs from conIDs[0], which may now be the adapter, to conIDs[3], with
            // both IDs passed through m_GU.CXML.
            ETConnect conn = new ETConnect();
            conn.MyID = ObjA.ID;
            conn.MyExtRef = ObjA.IID;
            conn.MyIID = ObjA.IID;
            conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.iLVCB);
            conn.FromID = m_GU.CXML(conIDs[0]);
            conn.To1ID = m_GU.CXML(conIDs[3]);
            m_ConList.Add(conn);
            // A from and to that resolve to the same ID are logged with message 25, but the entry
            // stays in m_ConList.
            if (conn.FromID == conn.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, ObjA.ID, "FromID", conn.FromID);
            }

            return ObjA.PDERowExchange;
        }

		/// <summary>
		/// Updates NORRITIX HVCB PDE Table
		/// </summary>
		/// <param name="NORRITIXFields">The NORRITIX fields to be updated with</param>
		/// <param name="FieldVals">The array of values to be used to update the NORRITIX fields</param>
		/// <param name="FClassID">Feature class id to be used for determining the one line name</param>
		/// <returns></returns>
		private string UpdateDPD_HVCB (ArrayList NORRITIXFields, ArrayList FieldVals,string FClassID)
		{
			// Does the same work as UpdateDPD_LVCB for a high-voltage breaker, differing only in
			// how the subtype, ratings and maximum kV are converted.
			string retMessage="";
			TormeLia.ETHVCB ObjA =new TormeLia.ETHVCB();


            string[] conIDs;

            string fromPh = "";


			ObjA.CreateNameAndValArrays ();
			ObjA.ValidateProps = true;
			ObjA.MappedFields = NORRITIXFields;	
			retMessage = ObjA.MapData (NORRITIXFields, FieldVals);
			if (retMessage.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", retMessage);
				return "";
			}
			ObjA.UserField7 ="ArcGIS";
			ObjA.OneLineDWG = (string) m_htFClassNameAndIDs [FClassID];
			ObjA.GUID_GIS =m_ItemNum;
			// The subtype code is clamped to 1..11 before the cast to AF_DPDSubTypeCD, e.g. 0
			// becomes 1 and 15 becomes 11, so out-of-range codes never reach the enum cast.
			int fltHVCBsubT = (int) m_GU.CXmlLong(ObjA.Description);
			if (fltHVCBsubT < 1) fltHVCBsubT =1; else if (fltHVCBsubT > 11) fltHVCBsubT =11;
			ObjA.Description = System.Convert .ToString((AF_DPDSubTypeCD) fltHVCBsubT);
			ObjA.IID = System.Convert .ToString(m_GU.UniqueNum);
			ObjA.ExtRef = ObjA .IID  ;
			ObjA.ID = m_ItemNum;
			ObjA.ElectricalStandard = System.Convert.ToString(0);
			// Rated and Interrupting have their A and kA units stripped; text that still cannot be
			// parsed becomes empty.
			ObjA.Rated = RemoveAmpUnits(ObjA.Rated);
			ObjA.Interrupting = RemovekAUnits(ObjA.Interrupting);
			// Unlike the low-voltage path, the voltage goes through GetDPDMaxkV, which depends on
			// m_CheckVoltageCode.
			ObjA.MaxkV = GetDPDMaxkV(ObjA.MaxkV, "HVCB");
			

			conIDs = m_conres.GetDeviceConnections(ObjA.ID);
			ObjA.FromElement = conIDs[0];
			ObjA.ToElement = conIDs[3];

            // The phase handling, adapter test and connection steps from here on match
            // UpdateDPD_LVCB line for line, so keep both methods in step when changing either.
            string Phase = m_htEquipPhaseList[ObjA.ID].ToString();
            if (Phase == string.Empty | Phase == "")
            {
                Phase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", ObjA.OneLineDWG + " " + m_ItemNum, string.Format("{0}", Phase));
            }

            string Phase2 = GetPhasePerExactPhase(Phase);

            if (!m_htETAPIDPhaseList.Contains(conIDs[3]))
            {
                m_htETAPIDPhaseList.Add(conIDs[3], Phase);
            }
            else if (!m_htEquipPhaseList.ContainsValue(Phase))
            {
                m_htEquipPhaseList.Remove(conIDs[3]);
                m_htEquipPhaseList.Add(conIDs[3], Phase);
            }


            if (!m_htEquipPhaseList.ContainsKey(ObjA.ID))
            {
                m_htEquipPhaseList.Add(ObjA.ID, Phase);
            }
            else if (!m_htEquipPhaseList.ContainsValue(Phase) || m_htEquipPhaseList.ContainsValue(string.Empty))
            {
                m_htEquipPhaseList.Remove(ObjA.ID);
                m_htEquipPhaseList.Add(ObjA.ID, Phase);
            }

            if (conIDs[1] == "DummyBus" || m_arBusList.Contains(conIDs[0]))
            {

                fromPh = GetFromPhase(conIDs[0]);
                if (fromPh == string.Empty || fromPh == "")
                {
                    fromPh = Phase;
                }

                string s1, s2;
                string a, b;
                int x1, x2;
                s1 = Phase.Substring(6);
                s2 = fromPh.Substring(6);
                x1 = s1.Length;
                x2 = s2.Length;

                if (s1 == "CA" || s1 == "AC")
                {
                    a = "A";
                    b = "C";
                }
                else if (s1 == "CB")
                {
                    a = "B";
                    b = "C";
                }
                else if (s1 == "BA")
                {
                    a = "A";
                    b = "B";
                }
                else
                {
                    a = b = s1;
                }


                if (Phase != fromPh && x1 < x2 && s2.Contains(a) && s2.Contains(b))
                {

                    string ph_id = "";
                    ph_id = "PA_" + ObjA.ID;

                    CreatePhaseAdapter(ObjA.ID, ph_id, conIDs[0], Phase2, Phase);
                    conIDs[0] = ph_id;
                }

            }



			ObjA.PdeStatus = GetPdeStatus(ObjA.PdeStatus);
			
			// Log Reverse PDE Messages.
			if(ObjA.MsgList.Length > 0) 
			{
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, ObjA.ID, "InternalMessages", ObjA.MsgList);
			}
            if (!m_htETAPIDPhaseList.Contains(ObjA.ID))
            {
                m_htETAPIDPhaseList.Add(ObjA.ID, Phase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(ObjA.ID);
                m_htETAPIDPhaseList.Add(ObjA.ID, Phase);
            }

			ETConnect conn = new ETConnect();
			conn.MyID = ObjA.ID;
			conn.MyExtRef = ObjA.IID;
			conn.MyIID = ObjA.IID;
			conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.iHVCB);
			conn.FromID = m_GU.CXML(conIDs[0]);
			conn.To1ID = m_GU.CXML(conIDs[3]);
			m_ConList.Add(conn);
			if(conn.FromID == conn.To1ID) 
			{
				m_XmlLog.AddItemNode(m_3PMsgs[25].Name, ObjA.ID, "FromID", conn.FromID);
			}
            return ObjA.PDERowExchange;
		}
		/// <summary>
		/// When m_CheckVoltageCode is set, esriVal is treated as a code and replaced by index 1 of
		/// its m_ldDPDMaxOperatingVoltage entry, or by an empty string when the code is unknown.
		/// Otherwise the value passes through unchanged. GetkV applies the flag the other way
		/// round.
		/// </summary>
		private string GetDPDMaxkV(string esriVal, string element)
		{
			if (m_CheckVoltageCode) 
			{
				Array arMV=(Array)m_ldDPDMaxOperatingVoltage[esriVal.Trim()];
				if(arMV==null) return "";
				return Convert .ToString(arMV.GetValue(1));
			}
			return esriVal;
		}
		/// <summary>
		/// Puts NORRITIX dummy buses into the Reverse PDE table.
		/// </summary>
		private void AddDummyBuses()
		{
			// Log entries from here on are tagged with the DUMMY_BUS type.
			m_XmlLog.Type3P_ID = "DUMMY_BUS";

			TormeLia.ETBUS myDummyBus;
			
			Array arKVFBus;

			string EID="";
            string SQLStmt;
			DataRow[] MyRows ;
			string [] tempArr;
        
            double kV_val;
			// Each row of m_dtDBuses gives one bus: column 0 is its ID, column 2 its comment and
			// column 3 a fallback nominal kV.
			foreach (DataRow drDummy in m_dtDBuses.Rows)
			{
				myDummyBus = new ETBUS();
                myDummyBus.UserField7 = "ArcGIS";
                myDummyBus.IID = Convert.ToString(m_GU.UniqueNum);
                myDummyBus.ExtRef = myDummyBus.IID;

				// m_ItemNum is saved and set to the bus ID so that helpers which log with
				// m_ItemNum report this bus; it is restored at the end of the iteration.
				EID = m_ItemNum  ;

                m_ItemNum=myDummyBus.ID = drDummy [0].ToString ();
                myDummyBus.ReferenceDWG= m_ItemNum;
                myDummyBus.GUID_GIS = m_ItemNum;
				// Determine the correct Phase for DummyBus from the dtBranchIDPhaseToDBus Datatable
				// based on an SQL query...
				SQLStmt = string.Format("DBus = '{0}'", myDummyBus.ID.Replace("'", "''"));
				// The filter escapes single quotes by doubling them, which is the DataTable.Select
				// rule for string literals.
				MyRows = m_dtBranchIDPhaseToDBus.Select(SQLStmt);
				tempArr = new string[] {string.Empty, string.Empty, string.Empty};
				int ind;
				// Each matching row overwrites tempArr, so the last match wins; with no match, all
				// three entries stay empty.
				foreach(DataRow dr in MyRows)
				{
					ind = 0;
					tempArr[ind++] = dr ["DBus"].ToString();
					tempArr[ind++] = dr ["Phase"].ToString();
					tempArr[ind++] = dr ["ID"].ToString();
				}
                // s22 keeps the phase name for m_htETAPIDPhaseList. s2 becomes the bit code, which
                // GetPhase turns into a "0"/"1" flag, or into "" when the code has no designation
                // entry.
                string s2 =tempArr[1];
                string s22 = s2;
                s2 = GetPhasePerExactPhase(s2);
                myDummyBus.Phase = GetPhase(s2);
				if(m_htETAPIDPhaseList.Contains (myDummyBus.ID))
				{
					// If already added remove and add.
					m_htETAPIDPhaseList.Remove (myDummyBus.ID);
                    m_htETAPIDPhaseList.Add(myDummyBus.ID, s22);
				}
				else
				{
                    m_htETAPIDPhaseList.Add(myDummyBus.ID, s22);
                }
				// m_htJunctionPhaseAndkV is keyed by bus ID and holds the kV text at index 0.
				arKVFBus =(Array)m_htJunctionPhaseAndkV[m_ItemNum];
               if (arKVFBus!=null)
                {
                    // Single-phase buses get the line-to-neutral value, e.g. 12.47 divided by √3
                    // gives about 7.2. Multi-phase buses keep the value as it is.
                    if ( s22 == "Phase_A" || s22 =="Phase_B" ||s22=="Phase_C")
                    {
                        kV_val = Convert.ToDouble((String)arKVFBus.GetValue(0));
                        kV_val = kV_val / System.Math.Sqrt(3);
                        myDummyBus.NominalkV = Convert.ToString(kV_val);
                    }
                    else
                        myDummyBus.NominalkV = (string)arKVFBus.GetValue(0); 
                }
                else
                {
                    // Without a junction entry, the kV comes from column 3 of the dummy-bus row.
                    myDummyBus.NominalkV = drDummy[3].ToString();
                }

				myDummyBus.CommentText = drDummy [2].ToString ();
                string pdeExchange_DummyBus = myDummyBus.PDERowExchange;

                // Dummy buses are always queued with an Add action, whereas grids obtain their
                // action list from DetermineAction.
                ModList[] myModList = new ModList[1];
                myModList[0].TypeOfAction = ActionType.Add;
                SetActions (myModList , "DUMMY_BUS", m_GU.DevName (TELTERIX.E_Num.iDummyBus ), pdeExchange_DummyBus );

				if(myDummyBus.MsgList.Length > 0) 
				{
					m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myDummyBus.ID, "InternalMessages", myDummyBus.MsgList);
				}

				// Add to Connect array
				ETConnect conn = new ETConnect();
				conn .MyID =myDummyBus.ID ;
				conn .MyExtRef =myDummyBus.IID ;
				conn .MyIID =myDummyBus.IID ;
				// The bus's connection entry has no FromID or To1ID; other elements point at it
				// through their own FromID.
				conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.iDummyBus);
				m_ConList .Add (conn);
				conn =null;

				myDummyBus = null;
				m_ItemNum = EID ;
			}
		}
		/// <summary>
		/// Adds the NORRITIX Single Phase Feeders (SPFeeders) to the Reverse PDE Table
		/// </summary>
		private void AddSPFeeders()
		{
			DataTable dt;
			
			TormeLia.ETSPFEEDER SinglePhaseFeeder = new TormeLia.ETSPFEEDER();

			// Log entries from here on carry the single-phase feeder's XML tag.
			m_XmlLog.Type3P_ID = m_GU.DevXMLTag(TELTERIX.E_Num.iSPFEEDER);

			// Rows of m_conres.SPFeeders supply the feeder ID in column 0 and its description in
			// column 2. Column 3 holds the three-phase bus, and column 4 holds the ID whose
			// recorded phase sets the feeder's connection.
			dt = m_conres.SPFeeders;
            string EID;
            string phase;
            string id;



			foreach (DataRow drSPF in	dt.Rows)
			{
				
				SinglePhaseFeeder = new TormeLia.ETSPFEEDER();
				SinglePhaseFeeder.IID = System.Convert .ToString(m_GU.UniqueNum);
				SinglePhaseFeeder.ExtRef = System.Convert .ToString(SinglePhaseFeeder.IID);
           
                // m_ItemNum is swapped to the feeder ID for the iteration and restored at its end,
                // as in AddDummyBuses.
                EID = m_ItemNum;
                m_ItemNum = SinglePhaseFeeder.ID = drSPF[0].ToString();

                SinglePhaseFeeder.Description = drSPF[2].ToString();

                SinglePhaseFeeder.ThreePhaseBus = drSPF[3].ToString();
                id = drSPF[4].ToString();
                // The phase is read from m_htETAPIDPhaseList, which the breaker and dummy-bus
                // methods fill. It is only found when that entry already exists; otherwise
                // PhaseConnection is left unset.
                if (m_htETAPIDPhaseList[id] != null)
                {
                    phase = m_htETAPIDPhaseList[id].ToString();
                    SinglePhaseFeeder.PhaseConnection = GetSPFToPhase(phase);
                }

                string myExchangeString = SinglePhaseFeeder.PDERowExchange;
                
                ModList[] myModList = new ModList[1];                
                myModList[0].TypeOfAction = ActionType.Add;
                // Feeders are always queued with an Add action.
                SetActions(myModList, m_GU.DevXMLTag(TELTERIX.E_Num.iSPFEEDER), m_GU.DevName(TELTERIX.E_Num.iSPFEEDER), myExchangeString);
                

				if(SinglePhaseFeeder.MsgList.Length > 0) 
				{
					m_XmlLog.AddItemNode(m_3PMsgs[6].Name, SinglePhaseFeeder.ID, "InternalMessages", SinglePhaseFeeder.MsgList);
				}

				// Add to Connect array
				ETConnect conn = new ETConnect();
				conn .MyID =SinglePhaseFeeder.ID ;
				conn .MyExtRef =SinglePhaseFeeder.IID ;
				conn .MyIID =SinglePhaseFeeder.IID ;
				conn.MyTag =m_GU.DevXMLTag(TELTERIX.E_Num.iSPFEEDER);
				// The feeder's connection starts at its three-phase bus and has no To1ID.
				conn.FromID = m_GU.CXML(SinglePhaseFeeder.ThreePhaseBus);
				m_ConList.Add (conn);
				conn =null;

				SinglePhaseFeeder = null;
				m_ItemNum = EID ;
				
			}

		}

		/// <summary>
		/// Returns the PhaseName index whose name equals val, checking values 0 to 6; e.g. the name
		/// of (PhaseName)6 yields "6". Any other text gives an empty string.
		/// </summary>
		private string GetSPFToPhase(string val)
		{
			
			for(int i =0;i < 7;i++)
			{
				if(((TELTERIX.PhaseName)i).ToString() == val)
					return i.ToString();
			}
			return string .Empty;
		}


        /// <summary>
        /// Creates a utility grid for each qualifying row of the table named m_TABLES[1], attaches
        /// it to the bus that row identifies, and queues it through DetermineAction and SetActions.
        /// </summary>
        private void AddPowerGrids()
        {

            //As Grid depends on the Terminal & Bus, 
            //Grid must be exported after Dummy Equipments & Buses
            m_XmlLog.Type3P_ID = m_GU.DevXMLTag(TELTERIX.E_Num.iGrid);
            IFeatureWorkspace pFeatWs = null;
            IGeoFeatureLayer pFeatLayer = null;
            ITable pTable;
            ICursor pCursor;
            IRow pRow;
            TormeLia.ETUTIL myUTIL;

            string Fdr_Tag;
            string Bus;

            float dblKV;
            string pdeExchange_UTIL;
            ModList[] myModList;
            //At this time exports power grids objects only for distributional system.
            string gridName;
			string mergedBus;
            string EID;

            // The workspace comes from the first layer in m_LAYERS[2] that is found in
            // m_htFeatureMap; only the layer's workspace is used, not its features.
            if (m_LAYERS[2] != null && m_LAYERS[2].Count > 0)
            {
                for (int i = 0; i < m_LAYERS[2].Count; i++)
                {
                    if (m_htFeatureMap.Contains(m_LAYERS[2][i]))
                    {
                        pFeatLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[2][i]];
                    }
                    if (pFeatLayer != null)
                        break;
                }
            }
           

            // If none matched, lists 0 to 17 of m_LAYERS are scanned in order for any mapped
            // layer. With none at all, the method returns without creating grids.
            if (pFeatLayer == null)
            {
                for (int i = 0; i < 18; i++)
                {
                    if (m_LAYERS[i] != null && m_LAYERS[i].Count > 0)
                    {
                        for (int j = 0; j < m_LAYERS[i].Count; j++)
                        {
                            if (m_htFeatureMap.Contains(m_LAYERS[i][j]))
                            {
                                pFeatLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[i][j]];
                                if (pFeatLayer != null)
                                    break;
                            }
                        }
                    }
                    if (pFeatLayer != null)
                        break;
                }
              
            }


            if (pFeatLayer == null)
                return;

            pFeatWs = (IFeatureWorkspace)((IDataset)pFeatLayer.FeatureClass).Workspace;

            // A table that cannot be opened ends the method silently, with no log entry.
            try
            {
                pTable = pFeatWs.OpenTable(m_TABLES[1]);

            }
            catch
            {
                pTable = null;
                return;
            }


            // The whole table is scanned once for each layer in m_LAYERS[1] that has a
            // feature-class ID. That ID is part of the lookup key, so one row can yield a grid for
            // more than one layer.
            if (m_LAYERS[1] != null && m_LAYERS[1].Count > 0)
            {
                for (int i = 0; i < m_LAYERS[1].Count; i++)
                {
                    string vid = GetFeatureClassID(m_LAYERS[1][i]);
                    if (vid == string.Empty)
                        continue;
                    // A recycling cursor reuses the row object, so values are read from pRow
                    // before NextRow is called again.
                    pCursor = pTable.Search(null, true);
                    pRow = pCursor.NextRow();
                    string strVXcode;
                    float kvValue;
                    while (pRow != null)
                    {
                        gridName = string.Empty;
                        strVXcode = m_GU.stringReader(pRow.get_Value(5));
                        kvValue = m_GU.singleReader(pRow.get_Value(26));
                        // A row is kept only when field 5 reads "1" and field 26 is non-zero.
                        // Every skip advances the cursor first; without that, the loop would not
                        // end.
                        if (strVXcode != System.Convert.ToString(1))
                        {
                            pRow = pCursor.NextRow();
                            continue;
                        }
                        if (kvValue == 0)
                        {
                            pRow = pCursor.NextRow();
                            continue;
                        }
                        // Field 26 is divided by 1000, e.g. 25000 becomes 25, and the result is
                        // used as both short-circuit kA figures below.
                        kvValue = kvValue / 1000;

                        // The key joins field 29 with the feature-class ID, e.g. "1234_7", and
                        // m_htUniqueOIDEquipIDList maps it to the bus ID; rows without a mapped
                        // bus are skipped.
                        gridName = string.Format("{0}_{1}", pRow.get_Value(29), vid);
                        if (m_htUniqueOIDEquipIDList[gridName] == null)
                        {
                            pRow = pCursor.NextRow();
                            continue;
                        }
                        Bus = m_htUniqueOIDEquipIDList[gridName].ToString();
                        // The grid connects to the merged bus bar when one exists, but its ID is
                        // built from the unmerged bus.
                        mergedBus = GetMergedBusBar(Bus);
                        if (mergedBus == string.Empty)
                        {
                            mergedBus = Bus;
                        }

                        myUTIL = new TormeLia.ETUTIL();
                        myUTIL.UserField7 = "ArcGIS";
                        myUTIL.IID = System.Convert.ToString(m_GU.UniqueNum);
                        myUTIL.ExtRef = myUTIL.IID;
                        EID = m_ItemNum;
                        // The grid ID is formed from "Grid_" and the bus ID, so two rows on the
                        // same bus give the same ID. In that case the phase entry on
                        // m_htETAPIDPhaseList below is recorded only once.
                        m_ItemNum = myUTIL.ID = String.Format("{0}{1}", "Grid_", Bus);
                        Fdr_Tag = string.Format("DPD OID = {0}", pRow.get_Value(30));
                        myUTIL.FDRTag = Fdr_Tag;
                        myUTIL.Bus = mergedBus ;
                        // Without the flag, GetkV returns "0" when no voltage mapping exists; that
                        // passes the length check and gives dblKV 0. Only an empty result, such as
                        // an empty field while m_CheckVoltageCode is set, logs message 20.
                        myUTIL.KV = GetkV(m_GU.stringReader(pRow.get_Value(7)), "Utility", myUTIL.ID);
                        if (myUTIL.KV.Length > 0)
                        {
                            dblKV = float.Parse(myUTIL.KV);
                        }
                        else
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[20].Name, myUTIL.ID, string.Empty, string.Empty);

                            dblKV = 0;
                        }

                        myUTIL.kAsc3p = kvValue.ToString();

                        myUTIL.kAsc1p = kvValue.ToString();
                        // ThreePhase is √3 × kV × kA, the three-phase short-circuit MVA: 13.8 kV
                        // and 25 kA give about 597.6. The single-phase value copies it, and both
                        // X/R ratios are fixed at 40.
                        myUTIL.ThreePhase = System.Convert.ToString(System.Math.Sqrt(3) * dblKV * kvValue);
                        myUTIL.OnePhase = myUTIL.ThreePhase; ;
                        myUTIL.ThreePhaseXoverR = myUTIL.OnePhaseXoverR = "40";
                        myUTIL.ReferenceDWG = m_ItemNum;
                        // The grid's phase entry uses the name of PhaseName value 6 and is added
                        // only once; a later grid with the same ID keeps the first entry.
                        if (!m_htETAPIDPhaseList.Contains(m_ItemNum))
                            m_htETAPIDPhaseList.Add(m_ItemNum, ((PhaseName)6).ToString());
                        
                        pdeExchange_UTIL = myUTIL.PDERowExchange;
                        // Unlike dummy buses and feeders, grids get their action list from
                        // DetermineAction applied to the exchange row.
                        myModList = DetermineAction(pdeExchange_UTIL);
                        SetActions(myModList, m_GU.DevXMLTag(TELTERIX.E_Num.iGrid), m_GU.DevName(TELTERIX.E_Num.iGrid), pdeExchange_UTIL);

                        if (myUTIL.MsgList.Length > 0)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myUTIL.ID, "InternalMessages", myUTIL.MsgList);
                        }
                        ETConnect conn = new ETConnect();
                        conn.MyID = myUTIL.ID;
                        conn.MyExtRef = (System.Convert.ToString(myUTIL.IID));
                        conn.MyIID = (System.Convert.ToString(myUTIL.IID));
                        conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.iGrid);
                        // The connection points from the merged bus, the same value stored in
                        // myUTIL.Bus.
                        conn.FromID = m_GU.CXML(myUTIL.Bus);
                        m_ConList.Add(conn);
                        conn = null;

                        myUTIL = null;
                        m_ItemNum = EID;
                        pRow = pCursor.NextRow();
                    }
                }
                  

            }

        }

        #endregion

        #region "Private Functions"

		/// <summary>
		/// "0" and "1" are read as Open and Closed. Otherwise the text is searched
		/// case-insensitively with OPEN checked first, so "Normally Closed" gives Closed and a
		/// value containing both words gives Open. Anything else logs message 21 under m_ItemNum
		/// and returns an empty string.
		/// </summary>
		private string GetPdeStatus(string esriVal)
		{
			if (esriVal.Trim() == "0") return PdeStatusOptions.Open.ToString();
			if (esriVal.Trim() == "1") return PdeStatusOptions.Closed.ToString();

			if (esriVal.ToUpper().IndexOf("OPEN") > -1) return PdeStatusOptions.Open.ToString();
			if (esriVal.ToUpper().IndexOf("CLOSE") > -1) return PdeStatusOptions.Closed.ToString();
				
			m_XmlLog.AddItemNode(m_3PMsgs[21].Name, m_ItemNum, "Status", esriVal);
			return string.Empty;
		}

		/// <summary>
		/// Units are removed longest first: "600 Amps" becomes "600AMPS" and then "600", because
		/// stripping "A" first would leave "MPS" and fail to parse. Text that still does not parse
		/// returns an empty string; otherwise the number is re-emitted through float.ToString.
		/// </summary>
		private string RemoveAmpUnits(string esriVal)
		{
			try{
				esriVal = esriVal.ToUpper().Replace(" ","");
				esriVal = esriVal.Replace("AMPS","");
				esriVal = esriVal.Replace("AMP","");
				esriVal = esriVal.Replace("A","");
								  
				float i = float.Parse(esriVal);
				return i.ToString();
			}
			catch(Exception exc){exc.ToString() ;}
			return string.Empty;
		}
		
		/// <summary>
		/// Works the same way for kA: "25 kA" becomes "25KA" and then "25". "KAMPS" and "KAMP" are
		/// removed first for the same reason.
		/// </summary>
		private string RemovekAUnits(string esriVal)
		{
			try{
				esriVal = esriVal.ToUpper().Replace(" ","");
				esriVal = esriVal.Replace("KAMPS","");
				esriVal = esriVal.Replace("KAMP","");
				esriVal = esriVal.Replace("KA","");
												
				float i = float.Parse(esriVal.Trim());
				return i.ToString();
			}
			catch(Exception exc){exc.ToString(); }
			return string.Empty;
		}
		
		/// <summary>
		/// With m_CheckVoltageCode set, the value is returned unchanged; otherwise it is mapped
		/// through GetActualVoltage. This is the reverse of GetDPDMaxkV, which maps only when the
		/// flag is set.
		/// </summary>
		private string GetkV(string esriVal, string Element, string ID)
		{
			if (m_CheckVoltageCode)
                return (esriVal);

			string myVoltage =GetActualVoltage(esriVal, Element, ID );

			if(myVoltage==null)
				return "";
			else
				return myVoltage;
		}
		/// <summary>
		/// Gets the NORRITIX readable voltage.
		/// </summary>
		/// <param name="esriVal">The ArcGIS voltage</param>
		/// <param name="Element">The element that is being exported</param>
		/// <param name="ID">The ID for that element</param>
		/// <returns></returns>
		private string GetActualVoltage (string esriVal, string Element, string ID)
		{
			// "0" doubles as the not-found marker, so an unmatched code, or a mapping whose value
			// is itself "0", is logged with message 28 and returned as "0".
			string myVoltage="0";
			// Every row is checked with no early exit, so the last row matching both Subtype and
			// VoltageCode wins.
			foreach (DataRow drVolt in  m_dsPD.Tables [m_sVoltageMap].Rows)
			{
				if(drVolt["Subtype"].ToString ()== Element && drVolt["VoltageCode"].ToString() ==esriVal)
				{
					myVoltage =drVolt["NORRITIXEditorValue"].ToString() ;
				}
			}
			
			if (myVoltage == "0")
			{
				m_XmlLog.AddItemNode(m_3PMsgs[28].Name,"NoVoltageMappingForExistingVoltageCode", Element + ": " + ID, string.Format("{0}",esriVal));
			}
			
			return myVoltage;
		}

		/// <summary>
		/// Gets the NORRITIX readable phase number based on the ArcGIS Phase.
		/// </summary>
		/// <param name="esriVal">The ArcGIS Phase</param>
		/// <returns>The NORRITIX recognized phase.</returns>
		private string GetPhase(string esriVal)
		{
			// The result is a flag, not a phase: "" for a value missing from m_ldPhaseDesignation,
			// "0" when its designation at index 1 is empty, and "1" otherwise.
			Array arPh;
			arPh = (Array)m_ldPhaseDesignation[esriVal.Trim()];
			if(arPh == null) return "";

			//NORRITIX does not have the option of None, so we should output 3-phase in this case.
			if(Convert.ToString(arPh.GetValue(1)) == string.Empty) return Convert.ToString(0);
			return Convert.ToString(1);
		}
		/// <summary>
		/// Gets the exact NORRITIX readable phase number based on the ArcGIS Phase.
		/// Used to determine the correct phases for Dummy bus's
		/// together with the m_dtBranchIDPhaseToDBus datatable.
		/// </summary>
		/// <param name="esriVal">The ArcGIS Phase</param>
		/// <returns>The NORRITIX recognized phase.</returns>
		private string GetExactPhase (string esriVal)
		{
			// The designation at index 1 is turned into a PhaseName name. An empty designation
			// gives the name of value 6, and non-numeric text makes int.Parse throw.
			Array arPh;
			arPh = (Array)m_ldPhaseDesignation[esriVal.Trim()];
			if(arPh == null) return string.Empty;
			//NORRITIX does not have the option of None, so we should output 3-phase in this case.
			string s = System.Convert.ToString(arPh.GetValue(1));
			if(s == string.Empty)
				return ((PhaseName)6).ToString();
			else
			   return  ((PhaseName) int.Parse(s )).ToString();
		}
		/// <summary>
		/// Gets the NORRITIX From Phase from the PROJECT dataset based on the specified id 
		/// It sometimes occured that the input ID(from bus) was not found in the PROJECT dataset,
		/// so only in this case was used the m_conres object function GetJunctionConnections
		/// </summary>
		/// <param name="fromBus">The Id to check for </param>
		/// <returns>The from phase</returns>
		private string GetFromPhase(string fromBus)
		{
			string fromPhase;
			
			DataRow[] MyRows ;
			string [] tempArr;
			string SQLStmt;

			// IDs beginning "DBus_" are first looked up in m_dtBranchIDPhaseToDBus, with the last
			// match winning as in AddDummyBuses. An empty phase there, and any other ID, falls
			// back to m_conres.GetJunctionConnections.
			if(fromBus.StartsWith("DBus_"))
			{
				SQLStmt = string.Format("DBus = '{0}'", fromBus.Replace("'", "''"));
				MyRows = m_dtBranchIDPhaseToDBus.Select(SQLStmt);
				tempArr = new string[] {string.Empty, string.Empty, string.Empty};
				int ind;
				foreach(DataRow dr in MyRows)
				{
					ind = 0;
					tempArr[ind++] = dr ["DBus"].ToString();
					tempArr[ind++] = dr ["Phase"].ToString();
					tempArr[ind++] = dr ["ID"].ToString();
				}
			if (tempArr[1] != string.Empty)
			{
				fromPhase = tempArr[1];
			}
			else
			{
				fromPhase = m_conres.GetJunctionConnections(fromBus);
			}
			}
			else
				fromPhase = m_conres.GetJunctionConnections(fromBus);

			return fromPhase;

		}
		/// <summary>
		/// Get PhasePerExactPhase 
		/// </summary>
		/// <param name="exactPhase">The Phase exact</param>
		/// <returns>The Phase </returns>
		private string GetPhasePerExactPhase(string exactPhase)
		{
			// The codes form a bit mask with A = 4, B = 2 and C = 1, so multi-phase codes are
			// sums: AB = 6, AC = 5, BC = 3 and ABC = 7. Once a test matches, the value is a digit
			// and no later test can match; unrecognised input is returned unchanged.
			if(exactPhase == "Phase_ABC") exactPhase = "7";
			if(exactPhase == "Phase_AB" || exactPhase == "Phase_BA" ) exactPhase = "6";
			if(exactPhase == "Phase_AC" || exactPhase == "Phase_CA" ) exactPhase = "5";
			if(exactPhase == "Phase_BC" || exactPhase == "Phase_CB" ) exactPhase = "3";
			if(exactPhase == "Phase_A") exactPhase = "4";
			if(exactPhase == "Phase_B") exactPhase = "2";
			if(exactPhase == "Phase_C") exactPhase = "1";
			return exactPhase;
		}
		/// <summary>
		/// Get Correct Phase from string "A,B,C,AB,AC,BC,ABC" to any string "1,2,3,4,5,6,7"
		/// </summary>
		/// <param name="esriVal">The string values "A,B,C,AB,AC,BC,ABC"</param>
		/// <returns>The string values "1,2,3,4,5,6,7"</returns>
		private string DetermineCorrectPhase(string esriVal)
		{
			// After GetCorrectPhase, the letters are converted to the same bit-mask codes as
			// GetPhasePerExactPhase, e.g. "CA" gives "5"; other values pass through unchanged.
			esriVal = GetCorrectPhase(esriVal);
			if (esriVal == "A")
			{
				esriVal = "4";
			}
			else if (esriVal == "B")
			{
				esriVal = "2";
			}
			else if (esriVal == "C")
			{
				esriVal = "1";
			}
			else if (esriVal == "AB" || esriVal == "BA")
			{
				esriVal = "6";
			}
			else if (esriVal == "AC" || esriVal == "CA")
			{
				esriVal = "5";
			}
			else if (esriVal == "BC" || esriVal == "CB")
			{
				esriVal = "3";
			}
			else if (esriVal == "ABC")
			{
				esriVal = "7";
			}
			return esriVal;

		}
		/// <summary>
		/// Get Phase PhaseAdapter
		/// </summary>
		/// <param name="Phase">The Phase </param>
		/// <returns>The Phase</returns>
		private string DeterminePhaseForPhaseAdapter(string Phase)
		{
			// Turns a bit-mask code into a sequential index: 4, 2, 1, 6, 3 and 5 become 0 to 5 in
			// that order, e.g. "6" (AB) gives "3". "7" and any other value are returned unchanged.
			if (Phase == "4")
			{
				Phase = "0";
			}
			else if (Phase == "2")
			{
				Phase = "1";
			}
			else if (Phase == "1")
			{
				Phase = "2";
			}
			else if (Phase == "6")
			{
				Phase = "3";
			}
			else if (Phase == "3")
			{
				Phase = "4";
			}
			else if (Phase == "5")
			{
				Phase = "5";
			}
			return Phase;
		}
		#endregion

	}

}
