/*
 * Turns GIS protective-device records into exchange rows and connection records, and adds dummy
 * buses, single-phase feeders and utility grid sources. The breaker update methods map field
 * values onto a device object, normalise units and voltages, read the device's from and to
 * elements from m_conres, and reconcile phases in m_htEquipPhaseList and m_htETAPIDPhaseList.
 * Where a device has fewer phases than its source bus, they insert a phase adapter bus. Each
 * device adds an ETConnect to m_ConList. The Add methods write rows through SetActions, and each
 * one swaps m_ItemNum for the current item's ID, restoring it after every row. AddSPFeeders sets a
 * feeder's phase connection only from entries already present in m_htETAPIDPhaseList.
 */
using System;
using System.Collections;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using TormeLia;
using IxveFen;
using TELTERIX;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace PrideNo
{
    public partial class DataEx
	{
		/// <summary>
		/// Picks a lookup table by subtype: circuit breakers and fault interrupters use the OCPD
		/// table, and subtypes whose name contains "Recloser" or "Sectionalizer" use their own
		/// tables. The trimmed value is the key, and element 1 of the stored array is returned. Any
		/// other subtype, or a lookup that yields null, gives an empty string.
		/// </summary>
		private string GetDPDNominalVoltage(string esriVal, AF_DPDSubTypeCD subT)
		{
			Array aData;

			if (subT == AF_DPDSubTypeCD.Circuit_Breaker || subT == AF_DPDSubTypeCD.Fault_Interrupter)
			{
				aData = (Array)m_ldOCPDNominalVoltage[esriVal.Trim()];
			}
			else if (subT.ToString().IndexOf("Recloser") >= 0)
			{
				aData = (Array)m_ldRecloserNominalVoltage[esriVal.Trim()];
			}
			else if (subT.ToString().IndexOf("Sectionalizer") >= 0)
			{
				aData = (Array)m_ldSectionalizerNominalVoltage[esriVal.Trim()];
			}
			else
			{
				aData = null;
			}

			if (aData == null)
			{
				return "";
			}

			return Convert.ToString(aData.GetValue(1));
		}

		/// <summary>
		/// Builds one low-voltage breaker row and its connection record. It returns an empty string
		/// when mapping reports a column it could not map, and otherwise returns the device's
		/// PDERowExchange. Phase entries for both the breaker and its to element are written as a
		/// side effect.
		/// </summary>
		private string UpdateDPD_LVCB(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			string sRow = "";
			ETLVCB LVCB = new ETLVCB();
			string[] strConnections;
			string EqPhase = "";
			string strFromPhase = "";

			LVCB.CreateNameAndValArrays();
			LVCB.ValidateProps = true;
			LVCB.MappedFields = NORRITIXFields;
			// MapData returns the first column it could not map. A non-empty result is logged and
			// aborts the device before any shared table is touched.
			sRow = LVCB.MapData(NORRITIXFields, FieldVals);
			if (sRow.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sRow);
				return "";
			}
			LVCB.UserField7 = "ArcGIS";
			LVCB.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];

			// After mapping, Description holds the numeric subtype code and is replaced by the
			// enum name. int.Parse throws on non-numeric text, and a code with no enum member
			// turns back into its digits.
			LVCB.Description = Convert.ToString((AF_DPDSubTypeCD)int.Parse(LVCB.Description));

			LVCB.GUID_GIS = m_ItemNum;
			// IID comes from the unique counter and ExtRef mirrors it, while ID is the GIS item
			// number used as the key in all phase tables.
			LVCB.IID = Convert.ToString(m_GU.UniqueNum);
			LVCB.ExtRef = LVCB.IID;
			LVCB.ID = m_ItemNum;
			LVCB.ElectricalStandard = Convert.ToString(0);

			LVCB.ansiCurrent = RemoveAmpUnits(LVCB.ansiCurrent);
			LVCB.ansiInterrupting = RemovekAUnits(LVCB.ansiInterrupting);
			LVCB.ansiVoltage = GetDevOpkV(LVCB.ansiVoltage, "LVCB", LVCB.ID);

			// Slot 0 is the from element, slot 3 the to element, and slot 1 is tested for
			// "DummyBus" below.
			strConnections = m_conres.GetDeviceConnections(LVCB.ID);

			LVCB.FromElement = strConnections[0];
			LVCB.ToElement = strConnections[3];

			// Expects an entry for this ID to exist already; an empty value is treated as no phase
			// designation.
			EqPhase = m_htEquipPhaseList[LVCB.ID].ToString();

			// Missing phase defaults to three-phase, raises m_IsphaseNull and is logged so the
			// assumption is visible.
			if (EqPhase == string.Empty || EqPhase == "")
			{
				EqPhase = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", LVCB.OneLineDWG + " " + m_ItemNum, string.Format("{0}", EqPhase));
			}

			string SingleEqPhase = "", DoubleEqPhase = "";
			string strActualPhase = GetPhasePerExactPhase(EqPhase);

			// ContainsValue searches every entry, not just this key. An existing to-element entry
			// is replaced only when no device anywhere holds EqPhase. For example, if any other
			// device already has "Phase_ABC", a differing entry here is kept.
			if (!m_htEquipPhaseList.Contains(strConnections[3]))
			{
				m_htEquipPhaseList.Add(strConnections[3], EqPhase);
			}
			else if (!m_htEquipPhaseList.ContainsValue(EqPhase))
			{
				m_htEquipPhaseList.Remove(strConnections[3]);
				m_htEquipPhaseList.Add(strConnections[3], EqPhase);
			}

			// Same rule for the breaker itself. It is also overwritten whenever any entry in the
			// table holds an empty phase.
			if (!m_htEquipPhaseList.ContainsKey(LVCB.ID))
			{
				m_htEquipPhaseList.Add(LVCB.ID, EqPhase);
			}
			else if (!m_htEquipPhaseList.ContainsValue(EqPhase) || m_htEquipPhaseList.ContainsValue(string.Empty))
			{
				m_htEquipPhaseList.Remove(LVCB.ID);
				m_htEquipPhaseList.Add(LVCB.ID, EqPhase);
			}

			// The adapter check runs only when the source side is a dummy bus or a known bus.
			if (strConnections[1] == "DummyBus" || m_arBusList.Contains(strConnections[0]))
			{
				strFromPhase = GetFromPhase(strConnections[0]);
				if (strFromPhase == string.Empty || strFromPhase == "")
				{
					strFromPhase = EqPhase;
				}

				// Substring(6) drops the six-character "Phase_" prefix, so "Phase_AB" becomes
				// "AB". The fallback above keeps strFromPhase non-empty.
				string ToPhase = EqPhase.Substring(6);
				string FromPhase = strFromPhase.Substring(6);
				int ToVal = ToPhase.Length;
				int FromVal = FromPhase.Length;

				// Two-letter phases are split into their two letters in A/B/C order. Any other
				// value is used whole for both, so "A" gives "A"/"A" and "ABC" gives "ABC"/"ABC".
				if (ToPhase == "CA" || ToPhase == "AC")
				{
					SingleEqPhase = "A";
					DoubleEqPhase = "C";
				}
				else if (ToPhase == "CB")
				{
					SingleEqPhase = "B";
					DoubleEqPhase = "C";
				}
				else if (ToPhase == "BA")
				{
					SingleEqPhase = "A";
					DoubleEqPhase = "B";
				}
				else
				{
					SingleEqPhase = DoubleEqPhase = ToPhase;
				}

				// An adapter is needed when the device carries fewer phases than its source and
				// the source holds all of them. Phase_A fed from Phase_ABC gives 1 < 3 with "ABC"
				// containing "A", so bus "PA_<ID>" is inserted. Phase_CA fed from Phase_BC has no
				// "A", so no adapter is made. LVCB.FromElement keeps the original bus; only the
				// connection record uses the adapter.
				if (EqPhase != strFromPhase && ToVal < FromVal && FromPhase.Contains(SingleEqPhase) && FromPhase.Contains(DoubleEqPhase))
				{
					string NewBusID = "";
					NewBusID = string.Format("{0}_{1}", "PA", LVCB.ID);
					CreatePhaseAdapter(LVCB.ID, NewBusID, strConnections[0], strActualPhase, EqPhase);
					strConnections[0] = NewBusID;
				}
			}

			LVCB.PdeStatus = GetPdeStatus(LVCB.PdeStatus);

			if (LVCB.MsgList.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, LVCB.ID, "InternalMessages", LVCB.MsgList);
			}

			// Always leaves ID mapped to the final EqPhase, replacing any earlier value.
			if (!m_htETAPIDPhaseList.Contains(LVCB.ID))
			{
				m_htETAPIDPhaseList.Add(LVCB.ID, EqPhase);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(LVCB.ID);
				m_htETAPIDPhaseList.Add(LVCB.ID, EqPhase);
			}

			ETConnect oCon = new ETConnect();
			oCon.MyID = LVCB.ID;
			oCon.MyExtRef = LVCB.IID;
			oCon.MyIID = LVCB.IID;
			oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixLVCB);
			oCon.FromID = m_GU.CXML(strConnections[0]);
			oCon.To1ID = m_GU.CXML(strConnections[3]);
			m_ConList.Add(oCon);
			// A device whose from and to resolve to the same element is logged, but it is still
			// kept in m_ConList.
			if (oCon.FromID == oCon.To1ID)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[25].Name, LVCB.ID, "FromID", oCon.FromID);
			}
			return LVCB.PDERowExchange;
		}

		/// <summary>
		/// Follows the same flow as UpdateDPD_LVCB, including phase reconciliation, adapter
		/// insertion and connection. It differs in the subtype handling, in the rating fields
		/// (Rated, Interrupting) and in deriving MaxkV through GetDPDMaxkV.
		/// </summary>
		private string UpdateDPD_HVCB(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			string sRow = "";
			ETHVCB HVCB = new ETHVCB();
			string[] strConnections;
			string EqPhase = "";
			string strFromPhase = "";

			HVCB.CreateNameAndValArrays();
			HVCB.ValidateProps = true;
			HVCB.MappedFields = NORRITIXFields;
			sRow = HVCB.MapData(NORRITIXFields, FieldVals);
			if (sRow.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sRow);
				return "";
			}
			HVCB.UserField7 = "ArcGIS";
			HVCB.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];

			HVCB.GUID_GIS = m_ItemNum;
			// Subtype is clamped to 1..11 before the enum conversion, so "15" becomes 11 and "0"
			// becomes 1; no parse exception can occur here as in the LVCB path.
			int iSub = (int)m_GU.CXmlLong(HVCB.Description);
			if (iSub < 1)
			{
				iSub = 1;
			}
			else if (iSub > 11)
			{
				iSub = 11;
			}
			HVCB.Description = Convert.ToString((AF_DPDSubTypeCD)iSub);
			HVCB.IID = Convert.ToString(m_GU.UniqueNum);
			HVCB.ExtRef = HVCB.IID;
			HVCB.ID = m_ItemNum;
			HVCB.ElectricalStandard = Convert.ToString(0);

			HVCB.Rated = RemoveAmpUnits(HVCB.Rated);
			HVCB.Interrupting = RemovekAUnits(HVCB.Interrupting);
			HVCB.MaxkV = GetDPDMaxkV(HVCB.MaxkV, "HVCB");

			strConnections = m_conres.GetDeviceConnections(HVCB.ID);

			HVCB.FromElement = strConnections[0];
			HVCB.ToElement = strConnections[3];

			EqPhase = m_htEquipPhaseList[HVCB.ID].ToString();

			if (EqPhase == string.Empty || EqPhase == "")
			{
				EqPhase = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", HVCB.OneLineDWG + " " + m_ItemNum, string.Format("{0}", EqPhase));
			}

			string SingleEqPhase = "", DoubleEqPhase = "";
			string strActualPhase = GetPhasePerExactPhase(EqPhase);

			if (!m_htEquipPhaseList.Contains(strConnections[3]))
			{
				m_htEquipPhaseList.Add(strConnections[3], EqPhase);
			}
			else if (!m_htEquipPhaseList.ContainsValue(EqPhase))
			{
				m_htEquipPhaseList.Remove(strConnections[3]);
				m_htEquipPhaseList.Add(strConnections[3], EqPhase);
			}

			if (!m_htEquipPhaseList.ContainsKey(HVCB.ID))
			{
				m_htEquipPhaseList.Add(HVCB.ID, EqPhase);
			}
			else if (!m_htEquipPhaseList.ContainsValue(EqPhase) || m_htEquipPhaseList.ContainsValue(string.Empty))
			{
				m_htEquipPhaseList.Remove(HVCB.ID);
				m_htEquipPhaseList.Add(HVCB.ID, EqPhase);
			}

			if (strConnections[1] == "DummyBus" || m_arBusList.Contains(strConnections[0]))
			{
				strFromPhase = GetFromPhase(strConnections[0]);
				if (strFromPhase == string.Empty || strFromPhase == "")
				{
					strFromPhase = EqPhase;
				}

				string ToPhase = EqPhase.Substring(6);
				string FromPhase = strFromPhase.Substring(6);
				int ToVal = ToPhase.Length;
				int FromVal = FromPhase.Length;

				if (ToPhase == "CA" || ToPhase == "AC")
				{
					SingleEqPhase = "A";
					DoubleEqPhase = "C";
				}
				else if (ToPhase == "CB")
				{
					SingleEqPhase = "B";
					DoubleEqPhase = "C";
				}
				else if (ToPhase == "BA")
				{
					SingleEqPhase = "A";
					DoubleEqPhase = "B";
				}
				else
				{
					SingleEqPhase = DoubleEqPhase = ToPhase;
				}

				if (EqPhase != strFromPhase && ToVal < FromVal && FromPhase.Contains(SingleEqPhase) && FromPhase.Contains(DoubleEqPhase))
				{
					string NewBusID = "";
					NewBusID = string.Format("{0}_{1}", "PA", HVCB.ID);
					CreatePhaseAdapter(HVCB.ID, NewBusID, strConnections[0], strActualPhase, EqPhase);
					strConnections[0] = NewBusID;
				}
			}

			HVCB.PdeStatus = GetPdeStatus(HVCB.PdeStatus);

			if (HVCB.MsgList.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, HVCB.ID, "InternalMessages", HVCB.MsgList);
			}

			if (!m_htETAPIDPhaseList.Contains(HVCB.ID))
			{
				m_htETAPIDPhaseList.Add(HVCB.ID, EqPhase);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(HVCB.ID);
				m_htETAPIDPhaseList.Add(HVCB.ID, EqPhase);
			}

			ETConnect oCon = new ETConnect();
			oCon.MyID = HVCB.ID;
			oCon.MyExtRef = HVCB.IID;
			oCon.MyIID = HVCB.IID;
			oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixHVCB);
			oCon.FromID = m_GU.CXML(strConnections[0]);
			oCon.To1ID = m_GU.CXML(strConnections[3]);
			m_ConList.Add(oCon);
			if (oCon.FromID == oCon.To1ID)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[25].Name, HVCB.ID, "FromID", oCon.FromID);
			}
			return HVCB.PDERowExchange;
		}

		/// <summary>
		/// When voltage codes are checked, the trimmed value is looked up and element 1 returned,
		/// or an empty string when the lookup yields null. Otherwise the input comes back as given,
		/// untrimmed.
		/// </summary>
		private string GetDPDMaxkV(string esriVal, string element)
		{
			if(m_CheckVoltageCode)
			{
				Array aData = (Array)m_ldDPDMaxOperatingVoltage[esriVal.Trim()];

				if (aData == null)
				{
					return "";
				}

				return Convert.ToString(aData.GetValue(1));
			}
			else
			{
				return esriVal;
			}
		}

		/// <summary>
		/// Creates one bus per row of m_dtDBuses, using column 0 as the ID, column 2 as the comment
		/// and column 3 as the fallback nominal kV.
		/// </summary>
		private void AddDummyBuses()
		{
			m_XmlLog.Type3P_ID = "DUMMY_BUS";
			ETBUS oBus;
			foreach (DataRow drfields in m_dtDBuses.Rows)
			{
				Array aData;
				oBus = new ETBUS();
				oBus.UserField7 = "ArcGIS";
				oBus.IID = Convert.ToString(m_GU.UniqueNum);
				oBus.ExtRef = oBus.IID;
				// m_ItemNum is set to the bus ID so the lookup keyed by m_ItemNum below sees this
				// bus; it is restored at the end of the row.
				string saveVal = m_ItemNum;
				m_ItemNum = oBus.ID = drfields[0].ToString();
				oBus.ReferenceDWG = m_ItemNum;
				oBus.GUID_GIS = m_ItemNum;
				string selectStatement = string.Format("DBus = '{0}'", oBus.ID);
				DataRow[] drMelnetorRows = m_dtBranchIDPhaseToDBus.Select(selectStatement);

				string[] lineArray = { string.Empty, string.Empty, string.Empty };
				int i = 0;

				int numsel = drMelnetorRows.Length;
				// Each matching row overwrites lineArray, so the last match wins. With no match
				// the phase stays an empty string.
				foreach (DataRow singleRow in drMelnetorRows)
				{
					i = 0;
					lineArray[i++] = singleRow["DBus"].ToString();
					lineArray[i++] = singleRow["Phase"].ToString();
					lineArray[i++] = singleRow["ID"].ToString();
				}

				string EqPhase = lineArray[1];
				string strActualPhase = GetPhasePerExactPhase(EqPhase);
				oBus.Phase = GetPhase(strActualPhase);

				if (m_htETAPIDPhaseList.Contains(oBus.ID))
				{
					m_htETAPIDPhaseList.Remove(oBus.ID);
					m_htETAPIDPhaseList.Add(oBus.ID, EqPhase);
				}
				else
				{
					m_htETAPIDPhaseList.Add(oBus.ID, EqPhase);
				}

				// With a junction entry, single-phase buses get line-to-neutral kV: 12.47 / √3 ≈
				// 7.2. Multi-phase buses take element 0 as is.
				aData = (Array)m_htJunctionPhaseAndkV[m_ItemNum];

				if (aData != null)
				{
						if (EqPhase == "Phase_A" || EqPhase == "Phase_B" || EqPhase == "Phase_C")
						{
							double dblvolt = (Convert.ToDouble((string)aData.GetValue(0)));
							dblvolt = dblvolt / Math.Sqrt(3);
							oBus.NominalkV = Convert.ToString(dblvolt);
						}
						else
						{
							oBus.NominalkV = (string)aData.GetValue(0);
						}
				}
				else
				{
					oBus.NominalkV = drfields[3].ToString();
				}

				oBus.CommentText = drfields[2].ToString();
				string saveRow = oBus.PDERowExchange;
				// Dummy buses are always written as additions; the grid sources below instead ask
				// DetermineAction.
				ModList[] aModList = new ModList[1];
				aModList[0].TypeOfAction = ActionType.Add;
				SetActions(aModList, "DUMMY_BUS",
					m_GU.DevName(E_Num.norritixBUS),
					saveRow);

				if (oBus.MsgList.Length > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[6].Name, oBus.ID, "InternalMessages", oBus.MsgList);
				}
				ETConnect oCon = new ETConnect();
				oCon.MyID = oBus.ID;
				oCon.MyExtRef = oBus.IID;
				oCon.MyIID = oBus.IID;
				oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);
				// A bus connection record carries only its own identity, with no from or to
				// element.
				m_ConList.Add(oCon);
				oCon = null;
				oBus = null;
				m_ItemNum = saveVal;

			}
		}

		/// <summary>
		/// Creates one single-phase feeder per row of m_conres.SPFeeders. Column 0 is the ID, 2 the
		/// description, 3 the three-phase bus (also the connection's from element) and 4 the key
		/// whose phase sets the connection.
		/// </summary>
		private void AddSPFeeders()
		{
			DataTable dtSPFeeders;
			ETSPFEEDER oSPFeeder = new ETSPFEEDER();
			m_XmlLog.Type3P_ID = m_GU.DevXMLTag(E_Num.norritixSPFEEDER);
			dtSPFeeders = m_conres.SPFeeders;
			foreach (DataRow dr in dtSPFeeders.Rows)
			{
				oSPFeeder = new ETSPFEEDER();
				oSPFeeder.IID = Convert.ToString(m_GU.UniqueNum);
				oSPFeeder.ExtRef = oSPFeeder.IID;
				string saveVal = m_ItemNum;
				m_ItemNum = oSPFeeder.ID = dr[0].ToString();
				oSPFeeder.Description = dr[2].ToString();
				oSPFeeder.ThreePhaseBus = dr[3].ToString();

				// When column 4 has no phase entry, PhaseConnection is left unset.
				if (m_htETAPIDPhaseList[dr[4].ToString()] != null)
				{
					string connPhase = m_htETAPIDPhaseList[dr[4].ToString()].ToString();
					oSPFeeder.PhaseConnection = GetSPFToPhase(connPhase);
				}
				string saveRow = oSPFeeder.PDERowExchange;

				ModList[] aModList = new ModList[1];
				aModList[0].TypeOfAction = ActionType.Add;
				SetActions(aModList, m_GU.DevXMLTag(E_Num.norritixSPFEEDER),
					m_GU.DevName(E_Num.norritixSPFEEDER), saveRow);

				if (oSPFeeder.MsgList.Length > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[6].Name, oSPFeeder.ID, "InternalMessages", oSPFeeder.MsgList);
				}

				ETConnect oCon = new ETConnect();
				oCon.MyID = oSPFeeder.ID;
				oCon.MyExtRef = oSPFeeder.IID;
				oCon.MyIID = oSPFeeder.IID;
				oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSPFEEDER);
				oCon.FromID = m_GU.CXML(oSPFeeder.ThreePhaseBus);
				m_ConList.Add(oCon);
				oCon = null;
				oSPFeeder = null;
				m_ItemNum = saveVal;
			}
		}

		/// <summary>
		/// Returns the position (0 to 6) of the PhaseName member whose name equals val, as text,
		/// and an empty string when none of those seven match.
		/// </summary>
		private string GetSPFToPhase(string val)
		{
			for (int i = 0; i < 7; i++)
			{
				if (((PhaseName)i).ToString() == val)
				{
					return i.ToString();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Finds a feature layer only to reach its workspace, opens the utility table there, and
		/// creates one grid source per qualifying row. Utility network layers are tried first, then
		/// layers with indexes below FiT.Junction's hash code. Without a layer, or if the table
		/// fails to open, nothing is added.
		/// </summary>
		private void AddPowerGrids()
		{
			m_XmlLog.Type3P_ID = m_GU.DevXMLTag(E_Num.norritixUTIL);
			IFeatureWorkspace pFWorkspace;
			IGeoFeatureLayer pGeoFeatureLayer = null;

			if (m_LAYERS[(int)FiT.UtilityNetWork] != null && m_LAYERS[(int)FiT.UtilityNetWork].Count > 0)
			{
				for (int i = 0; i < m_LAYERS[(int)FiT.UtilityNetWork].Count; i++)
				{
					if (m_htFeatureMap.ContainsKey(m_LAYERS[(int)FiT.UtilityNetWork][i]))
					{
						pGeoFeatureLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[(int)FiT.UtilityNetWork][i]];
					}
					if (pGeoFeatureLayer != null)
					{
						break;
					}
				}
			}

			if (pGeoFeatureLayer == null)
			{
				for (int i = 0; i < FiT.Junction.GetHashCode(); i++)
				{
					if (m_LAYERS[i] != null && m_LAYERS[i].Count > 0)
					{
						for (int j = 0; j < m_LAYERS[i].Count; j++)
						{
							if (m_htFeatureMap.ContainsKey(m_LAYERS[i][j]))
							{
								pGeoFeatureLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[i][j]];
								if (pGeoFeatureLayer != null)
								{
									break;
								}
							}
						}
					}
					if (pGeoFeatureLayer != null)
					{
						break;
					}
				}
			}
			if (pGeoFeatureLayer == null)
			{
				return;
			}

			pFWorkspace = (IFeatureWorkspace)((IDataset)pGeoFeatureLayer.FeatureClass).Workspace;
			ITable pTblSrc;
			try
			{
				pTblSrc = pFWorkspace.OpenTable(m_TABLES[(int)FiTT.UtilityNet]);
			}
			catch
			{
				pTblSrc = null;
				return;
			}

			// The full table is scanned once per utility network layer. Each layer's class ID
			// forms part of the match key, so a row yields a source only for the layer that owns
			// it.
			if (m_LAYERS[(int)FiT.UtilityNetWork] != null && m_LAYERS[(int)FiT.UtilityNetWork].Count > 0)
			{
				for (int i = 0; i < m_LAYERS[(int)FiT.UtilityNetWork].Count; i++)
				{
					string sourceclassid = GetFeatureClassID(m_LAYERS[(int)FiT.UtilityNetWork][i]);
					if (string.Compare(sourceclassid, string.Empty) == 0)
					{
						continue;
					}
					ICursor pCSrc;
					IRow pRowSrc;
					pCSrc = pTblSrc.Search(null, true);
					pRowSrc = pCSrc.NextRow();

					while (pRowSrc != null)
					{
						// Columns are read by position: 5 status, 26 available fault, 7 voltage,
						// 29 key part, 30 OID for the tag. Rows without status "1" or with zero
						// fault are skipped.
						string strStatus = m_GU.stringReader(pRowSrc.get_Value(5));
						Single kAvailFault = m_GU.singleReader(pRowSrc.get_Value(26));
						if (strStatus != Convert.ToString(1))
						{
							pRowSrc = pCSrc.NextRow();
							continue;
						}
						else if (kAvailFault == 0.0)
						{
							pRowSrc = pCSrc.NextRow();
							continue;
						}
						// Divides by 1000, so 25000 becomes 25.
						kAvailFault = kAvailFault / 1000;
						string strkey = string.Format("{0}_{1}", pRowSrc.get_Value(29), sourceclassid);
						if (!m_htUniqueOIDEquipIDList.TryGetValue(strkey, out var index))
						{
							pRowSrc = pCSrc.NextRow();
							continue;
						}

						string bus = m_htUniqueOIDEquipIDList[strkey].ToString();
						// The source connects to the merged bus bar when one exists, while its ID
						// keeps the unmerged bus name.
						string strMergedBusBar = GetMergedBusBar(bus);

						string strBusBar;
						if (strMergedBusBar == string.Empty)
						{
							strBusBar = bus;
						}
						else
						{
							strBusBar = strMergedBusBar;
						}

						ETUTIL oUtil;
						string saveVal;
						oUtil = new ETUTIL();
						oUtil.UserField7 = "ArcGIS";
						oUtil.IID = Convert.ToString(m_GU.UniqueNum);
						oUtil.ExtRef = oUtil.IID;
						saveVal = m_ItemNum;
						m_ItemNum = oUtil.ID = string.Format("{0}{1}", "Grid_", bus);
						oUtil.FDRTag = string.Format("DPD OID = {0}", pRowSrc.get_Value(30));
						oUtil.Bus = strBusBar;
						oUtil.KV = GetkV(m_GU.stringReader(pRowSrc.get_Value(7)), "Utility", oUtil.ID);
						float fKV;
						// An empty kV is logged and treated as 0, which also makes ThreePhase 0.
						// float.Parse throws on non-numeric text.
						if (oUtil.KV.Length > 0)
						{
							fKV = float.Parse(oUtil.KV);
						}
						else
						{
							m_XmlLog.AddItemNode(m_3PMsgs[20].Name, oUtil.ID, string.Empty, string.Empty);
							fKV = 0.0f;
						}
						oUtil.kAsc3p = kAvailFault.ToString();
						oUtil.kAsc1p = kAvailFault.ToString();
						// Short-circuit MVA as √3 × kV × kA: 13.8 kV and 25 kA give about 597.6.
						// The one-phase value copies it, and X/R is fixed at 40 for both.
						oUtil.ThreePhase = Convert.ToString(Math.Sqrt(3) * fKV * (kAvailFault));
						oUtil.OnePhase = oUtil.ThreePhase;
						oUtil.ThreePhaseXoverR = oUtil.OnePhaseXoverR = "40";
						oUtil.ReferenceDWG = m_ItemNum;
						// Two source rows that resolve to the same bus give the same "Grid_" ID,
						// so the second one overwrites the existing entry here.
						m_htETAPIDPhaseList[m_ItemNum] = E_PhaseShellcolumn.Unknown.ToString();
                    
						string saveRow = oUtil.PDERowExchange;

						ModList[] aModList = DetermineAction(saveRow);

						SetActions(aModList, m_GU.DevXMLTag(E_Num.norritixUTIL),
							m_GU.DevName(E_Num.norritixUTIL), saveRow);

						if (oUtil.MsgList.Length > 0)
						{
							m_XmlLog.AddItemNode(m_3PMsgs[6].Name, oUtil.ID, "InternalMessages", oUtil.MsgList);
						}

						ETConnect oCon = new ETConnect();
						oCon.MyID = oUtil.ID;
						oCon.MyExtRef = oUtil.IID;
						oCon.MyIID = oUtil.IID;
						oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixUTIL);
						oCon.FromID = m_GU.CXML(oUtil.Bus);
						m_ConList.Add(oCon);
						oCon = null;
						oUtil = null;
						m_ItemNum = saveVal;
						// Every path through the loop advances the cursor, including each skip
						// above.
						pRowSrc = pCSrc.NextRow();
					}
				}
			}
		}


		/// <summary>
		/// Maps one distribution breaker into the reused m_DBreaker field, disposing the previous
		/// object first, and returns its row. FID receives the feeder ID. Voltage, status, amp
		/// ratings, type, pole and phase are defaulted or normalised.
		/// </summary>
		private string UpdateDistBreaker(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr,ref string type)
		{
			int lsubtype;
			string[] tempPDAmps = new string[2];
			m_DBreaker.Dispose();
			m_DBreaker = new ETDISTBREAKER();
			double d_volts;
			string BreakerPhase = string.Empty;
			m_DBreaker.CreateNameAndValArrays();
			m_DBreaker.MapData(norritixFields, mappedVal);

			// OID falls back to UID only when the mapped fields lack one.
			if (!norritixFields.Contains("OID"))
			{
				m_DBreaker.OID = UID;
			}

			if (htsubtype != null)
			{
				if (m_DBreaker.SubType != "")
				{
					// The cast to int makes the key a boxed int; a boxed short would not equal int
					// keys in the Hashtable. A null subtype table clears SubType.
					lsubtype = Convert.ToInt16(m_DBreaker.SubType);
					m_DBreaker.SubType = (string)htsubtype[(int)lsubtype];
				}
			}
			else
			{
				m_DBreaker.SubType = null;
			}

			m_DBreaker.ID = string.Format("Breaker_{0}", UID);
			m_DBreaker.ReferenceDWG = UID;
			m_DBreaker.RatedKV = GetkV(m_DBreaker.RatedKV,
				m_DBreaker.SubType, UID);

			// DetermineLayer may update d_volts by reference; that value is used only when the
			// rated kV came back as "0".
			d_volts = Convert.ToDouble(m_DBreaker.RatedKV);
			DetermineLayer(UID, "LVCB", ref d_volts, ref type, ref BreakerPhase);

			if (m_DBreaker.RatedKV == "0")
			{
				m_DBreaker.RatedKV = (System.Convert.ToString(d_volts));
			}

			FID = m_DBreaker.FeederID;

			string strStatusA;
            string strStatusB;
            string strStatusC;
            strStatusA = m_DBreaker.StatusA;
            strStatusB = m_DBreaker.StatusB;
            strStatusC = m_DBreaker.StatusC;

            string strstat;
			// The three per-phase statuses collapse into BrkStatus and are then cleared so they
			// stay out of the row.
			strstat = GetProtectiveDeviceStatus(strStatusA, strStatusB, strStatusC);
			m_DBreaker.BrkStatus = strstat;
			m_DBreaker.StatusA = m_DBreaker.StatusB = m_DBreaker.StatusC = null;

			if (m_DBreaker.Standard == string.Empty)
			{
				m_DBreaker.Standard = "ANSI";
			}

			// Slot 0 of the stored amps is continuous and slot 1 interrupting. Each use below is
			// guarded by ContainsKey, since the lookup is null for unknown UIDs.
			tempPDAmps = (string[])m_htPDAmps[UID];
			if (m_DBreaker.Standard == "ANSI")
			{
				if (m_DBreaker.InterrAmp == "" || m_DBreaker.InterrAmp == string.Empty)
				{
					if (m_htPDAmps.ContainsKey(UID))
					{
						m_DBreaker.InterrAmp = tempPDAmps[1];
					}
				}
			}

			// Non-ANSI breakers fill both Breaking and Making from slot 1 unless it is "NONE".
			if (m_DBreaker.Standard != "ANSI")
			{
				if ((m_DBreaker.Breaking == "" || m_DBreaker.Breaking == string.Empty)
					&& (m_htPDAmps.ContainsKey(UID) && tempPDAmps[1] != "NONE"))
				{
					m_DBreaker.Breaking = tempPDAmps[1];
					m_DBreaker.Making = m_DBreaker.Breaking;
				}
			}

			if (m_DBreaker.ContAmp == "" || m_DBreaker.ContAmp == string.Empty)
			{
				if (m_htPDAmps.ContainsKey(UID))
				{
					m_DBreaker.ContAmp = tempPDAmps[0];
					m_DBreaker.Size = m_DBreaker.ContAmp;
				}
			}

			// Blank type becomes "0" and blank pole becomes "3".
			if (m_DBreaker.Type == "")
			{
				m_DBreaker.Type = Convert.ToString(0);
			}

			if (m_DBreaker.Pole == "")
			{
				m_DBreaker.Pole = "3";
			}

			string phase;

			phase = m_DBreaker.TD_Phase;
			phase = GetActualPhase(phase);
			m_DBreaker.TD_Phase = phase;

			return m_DBreaker.PDERowExchange;
		}

	}
}
