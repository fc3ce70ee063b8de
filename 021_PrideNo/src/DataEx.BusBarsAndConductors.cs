/*
 * Turns GIS feature records for open points, bus bars, junctions, overhead lines and underground
 * cables into exchange rows for the device model, and loads the cable and line impedance tables
 * those rows draw on. Each Update method maps the field names and values into a TormeLia device
 * object and stops with a logged message if a column does not map. It then fills identity fields
 * from the current item number, works out phase and nominal kV, and records the phase in shared
 * hashtables. Finally it queues an ETConnect record in m_ConList and returns the device's
 * PDERowExchange string. Line and cable methods also look up conductor library data and may insert
 * a phase adapter between a source bus and the device. m_ItemNum must hold the current item before
 * any Update method is called, because identity, logging and lookups all key on it.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using MongoDB.Bson;
using MongoDB.Driver;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Message = TELTERIX.Msg;
using TormeLia;
 
namespace PrideNo
{
	public partial class DataEx
	{
		//UPDATE OPEN POINTS
		private string UpdateOpenPt(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			// Builds the exchange row for an open point as a bus-type device and returns it. It
			// returns an empty string, with no phase entry and no connection record, when field
			// mapping fails.
			string strMapperFeedback = ""; 
			TormeLia.ETBUS DevData = new TormeLia.ETBUS();
			string strTemp = string.Empty;
			// The name/value arrays are prepared and validation switched on before MapData
			// receives the field names and values.
			DevData.CreateNameAndValArrays();
			DevData.ValidateProps = true;
			DevData.MappedFields = NORRITIXFields;
			//Mapping the fields
			strMapperFeedback = DevData.MapData(NORRITIXFields,FieldVals);
			// Non-empty feedback names the first column that could not be mapped. The item is
			// logged under message 1 and skipped by returning an empty string.
			if(strMapperFeedback.Length>0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMapperFeedback);
				return "";
			}	
			DevData.UserField7 =  "ArcGIS";
			// The one-line drawing is the feature class name looked up by FClassID. A Hashtable
			// indexer yields null for a missing key, so an unknown class leaves this field null.
			DevData.OneLineDWG = (string) m_htFClassNameAndIDs[FClassID];
			DevData.GUID_GIS = m_ItemNum;
			// IID comes from m_GU.UniqueNum and ExtRef mirrors it, while ID is the GIS item
			// number. Later lookups in this method all key on ID.
			DevData.IID = Convert.ToString(m_GU.UniqueNum);
			DevData.ExtRef = DevData.IID;
			DevData.ID = m_ItemNum;
			// Open points take their kV from GetOpkV, whereas bus bars and junctions use GetkV.
			DevData.NominalkV = GetOpkV(DevData.NominalkV,"BUS",DevData.ID);
			// The phase is read from the junction's connections. An empty result falls back to
			// Phase_ABC, sets m_IsphaseNull and logs message 26 with the drawing name and item
			// number.
			strTemp = m_conres.GetJunctionConnections(DevData.ID);
			string strExactPhase = "";
			if(strTemp == string.Empty | strTemp == "")
			{
				strTemp = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strTemp));
			}
			// The raw connection phase is normalised in three steps before being stored on the
			// device. strTemp itself stays in its raw "Phase_…" form for the tests and the phase
			// list below.
			strExactPhase = GetPhasePerExactPhase(strTemp);
			strExactPhase = DetermineCorrectPhase(strExactPhase);
			DevData.Phase = GetPhase(strExactPhase);
			if(DevData.NominalkV != string.Empty && DevData.NominalkV  != "")
			{
				// Single-phase buses get a line-to-neutral voltage: a kV of 12.47 becomes 12.47 /
				// √3 ≈ 7.2. Two- and three-phase values such as Phase_AB keep the mapped kV
				// unchanged.
				if(strTemp == "Phase_A" | strTemp == "Phase_B" | strTemp == "Phase_C")
				{
					double dblNomkv = Convert.ToDouble(DevData.NominalkV);
					dblNomkv = dblNomkv/Math.Sqrt(3);
					DevData.NominalkV = Convert.ToString(dblNomkv);
				}
			}
			// A missing or zero kV is only logged under message 12; the row is still produced.
			if(DevData.NominalkV == string.Empty | DevData.NominalkV == "0")
			{
				m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, string.Empty, string.Empty);
			}
			// Validation messages gathered inside the device object are copied to the log as
			// message 6.
			if(DevData.MsgList.Length > 0)	
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", DevData.MsgList);
			}	
			//Updating the hashtable with GUID and Phase information
			if(!m_htETAPIDPhaseList.Contains(DevData.ID))
			{
				// The raw phase string, not the converted device phase, is what other devices
				// later read from this list.
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			else
			{
				// Remove-then-add replaces any earlier entry, so the list holds the phase from the
				// latest call for this ID.
				m_htETAPIDPhaseList.Remove(DevData.ID);
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			//Creating a Instance of ETConnect class which stores the connection information of the device
			TormeLia.ETConnect objConnect = new TormeLia.ETConnect();
			// As a node device, the connection record carries only its own identifiers and no
			// from/to endpoints.
			objConnect.MyID = DevData.ID;
			objConnect.MyExtRef = DevData.IID;
			objConnect.MyIID = DevData.IID;
			objConnect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixDISTOPENPOINT);
			m_ConList.Add(objConnect);
			return DevData.PDERowExchange;
		}

		//Update Busbar
		private string UpdateBusBar(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			// Same flow as an open point, except that merged bus bars are handled first and kV
			// comes from GetkV.
			string strMapperFeedback = "";
			string strTemp = "";
			string strMergedBusBars;
			TormeLia.ETBUS DevData = new TormeLia.ETBUS();

			// A true result means this bus bar's OID sits inside another bus bar's merged list, so
			// no row is produced. A false result may still return the list of bus bars merged into
			// this one.
			if (this.IsMergedBusBar(out strMergedBusBars))
			{
				return string.Empty;
			}

			// The merged list is logged as message 19 here and later attached to the row as a
			// comment.
			if (strMergedBusBars.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[19].Name, m_ItemNum, "List of BusBars not created", strMergedBusBars);
			}

			DevData.CreateNameAndValArrays();
			DevData.ValidateProps = true;
			DevData.MappedFields = NORRITIXFields;
			//Mapping the fields
			strMapperFeedback = DevData.MapData(NORRITIXFields,FieldVals);
			if(strMapperFeedback.Length>0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMapperFeedback);
				return "";
			}	
			DevData.UserField7 =  "ArcGIS";
			DevData.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
			DevData.GUID_GIS = m_ItemNum;
			DevData.IID = Convert.ToString(m_GU.UniqueNum);
			DevData.ExtRef = DevData.IID;
			DevData.ID = m_ItemNum;
			DevData.NominalkV = GetkV(DevData.NominalkV,"BUS",DevData.ID);
			strTemp = m_conres.GetJunctionConnections(DevData.ID);
			string strExactPhase = "";
			if(strTemp == string.Empty | strTemp == "")
			{
				strTemp = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strTemp));
			}
			strExactPhase = GetPhasePerExactPhase(strTemp);
			strExactPhase = DetermineCorrectPhase(strExactPhase);
			DevData.Phase = GetPhase(strExactPhase);
			if(DevData.NominalkV != string.Empty && DevData.NominalkV  != "")
			{
				if(strTemp == "Phase_A" | strTemp == "Phase_B" | strTemp == "Phase_C")
				{
					double dblNomkv = Convert.ToDouble(DevData.NominalkV);
					dblNomkv = dblNomkv/Math.Sqrt(3);
					DevData.NominalkV = Convert.ToString(dblNomkv);
				}
			}
			DevData.AddComment(strMergedBusBars);
			if(DevData.NominalkV == string.Empty | DevData.NominalkV == "0")
			{
				m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, string.Empty, string.Empty);
			}
			if(DevData.MsgList.Length > 0)	
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", DevData.MsgList);
			}
			//Updating the hashtable with GUID and Phase information
			if(!m_htETAPIDPhaseList.Contains(DevData.ID))
			{
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(DevData.ID);
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			//Creating a Instance of ETConnect class which stores the connection information of the device
			TormeLia.ETConnect objConnect = new TormeLia.ETConnect();
			objConnect.MyID = DevData.ID;
			objConnect.MyExtRef = DevData.IID;
			objConnect.MyIID = DevData.IID;
			// Bus bars use the same XML tag as open points and junctions.
			objConnect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixDISTOPENPOINT);
			m_ConList.Add(objConnect);
			return DevData.PDERowExchange;
		}

		private bool IsMergedBusBar(out string MergedBBList)
		{
			// m_htMergedBusBars maps an OID to a pipe-separated list of OIDs. Take { "10":
			// "10|11|12" }: item 10 matches the key, gets "OIDs of Merged BusBars = 10, 11, 12"
			// and returns false. Item 11 is found at index 1 of a value and returns true.
			string strID = GetFeatureOID(m_ItemNum);
			MergedBBList = string.Empty;
			// Without a merge table nothing counts as merged, and the out list stays empty.
			if (m_htMergedBusBars == null)	return false;
			if (m_htMergedBusBars.ContainsKey(strID))
			{
				MergedBBList = string.Format("OIDs of Merged BusBars = {0}", m_htMergedBusBars[strID]);
				MergedBBList = MergedBBList.Replace("|", ", ");
				return false;
			}
			foreach (DictionaryEntry de in m_htMergedBusBars)
			{
				string str = de.Value.ToString();
				string[] splitKey = str.Split('|');
				// Only positions after the first are counted. An OID that appears solely as the
				// first element of a list returns false.
				if (System.Array.IndexOf(splitKey, strID) >0)
					return true;
			}
			return false;
		}
		//Update Junction
		private string UpdateEDNJ(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			// Produces a bus-type row for a junction. Junctions already listed in
			// m_htBusBarJunctions are skipped, and kV prefers the cached junction value.
			string strMapperFeedback = "";
			string strTemp = "";
			System.Array v1;
				
			TormeLia.ETBUS DevData = new TormeLia.ETBUS(); 
			DevData.CreateNameAndValArrays();
			DevData.ValidateProps = true;
			DevData.MappedFields = NORRITIXFields;
			//Mapping the fields
			strMapperFeedback = DevData.MapData(NORRITIXFields,FieldVals);
			if(strMapperFeedback.Length>0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMapperFeedback);
				return "";
			}	
			DevData.UserField7 =  "ArcGIS";
			DevData.OneLineDWG = (string) m_htFClassNameAndIDs[FClassID];
			//For primary transformers, there is no device ID hence added a identifier
			DevData.ReferenceDWG = DevData.ID.Replace(string.Format("_{0}",FClassID), "");
			DevData.GUID_GIS = m_ItemNum;
			DevData.IID = Convert.ToString(m_GU.UniqueNum);
			DevData.ExtRef = DevData.IID;
			DevData.ID = m_ItemNum;
			// A junction keyed in m_htBusBarJunctions returns an empty string before any phase,
			// log or connection bookkeeping happens.
			if(m_htBusBarJunctions!= null)
			{
				if(m_htBusBarJunctions[DevData.ID] != null)
				{
					DevData = null;
					return "";
				}
			}
			strTemp = m_conres.GetJunctionConnections(DevData.ID);
			string strExactPhase = "";
			if(strTemp == string.Empty | strTemp == "")
			{
				strTemp = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strTemp));
			}
			strExactPhase = GetPhasePerExactPhase(strTemp);
			strExactPhase = DetermineCorrectPhase(strExactPhase);
			DevData.Phase = GetPhase(strExactPhase);
			// A cached array for this junction supplies kV from element 0. Without one, kV falls
			// back to GetkV.
			v1 = (System.Array) m_htJunctionPhaseAndkV[DevData.ID];
			if( v1!=null)
			{
				DevData.NominalkV = (string) v1.GetValue(0);					
			}
			else
			{
				DevData.NominalkV = GetkV(DevData.NominalkV,"BUS",DevData.ID);
			}
			if(DevData.NominalkV != string.Empty && DevData.NominalkV  != "")
			{
				if(strTemp == "Phase_A" | strTemp == "Phase_B" | strTemp == "Phase_C")
				{
					double dblNomkv = Convert.ToDouble(DevData.NominalkV);
					dblNomkv = dblNomkv/Math.Sqrt(3);
					DevData.NominalkV = Convert.ToString(dblNomkv);
				}
			}
			if(DevData.NominalkV == string.Empty | DevData.NominalkV == "0")
			{
				m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, string.Empty, string.Empty);
			}
			if(DevData.MsgList.Length > 0)	
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", DevData.MsgList);
			}
			//Updating the hashtable with GUID and Phase information
			if(!m_htETAPIDPhaseList.Contains(DevData.ID))
			{
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(DevData.ID);
				m_htETAPIDPhaseList.Add(DevData.ID, strTemp);
			}
			//Creating a Instance of ETConnect class which stores the connection information of the device
			TormeLia.ETConnect objConnect = new TormeLia.ETConnect();
			objConnect.MyID = DevData.ID;
			objConnect.MyExtRef = DevData.IID;
			objConnect.MyIID = DevData.IID;
			objConnect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixDISTOPENPOINT);
			m_ConList.Add(objConnect);
			return DevData.PDERowExchange;
		}


		//UPDATE A TWO WINDING POTHEAD CABLE
		//Update Two Winding Pothead cables
		private string UpdatePOHC(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{   
			//Mapper errors
			string strMapperFeedback = "";
			// Produces an overhead line row. It sets the spacing configuration and library
			// impedances, resolves the from/to buses and phase, and may place a phase adapter on
			// the from side.
			TormeLia.ETXLINE DevData = new TormeLia.ETXLINE();
			string strR, strX, strY;
			float floLength;
            string[] strConnectionValues;
			AFConInfo CIInfo;
			string strInPhase1 = "";

			DevData.CreateNameAndValArrays();
			DevData.ValidateProps = true;
			DevData.MappedFields = NORRITIXFields;
			//Mapping the fields
			strMapperFeedback = DevData.MapData(NORRITIXFields,FieldVals);
			if(strMapperFeedback.Length>0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMapperFeedback);
				return "";
			}	
			DevData.UserField7 = "ArcGIS";
			DevData.OneLineDWG = (string) m_htFClassNameAndIDs[FClassID];
			DevData.GUID_GIS = m_ItemNum;
			DevData.IID = Convert.ToString(m_GU.UniqueNum);
			DevData.ExtRef = DevData.IID;
			DevData.ID = m_ItemNum;
			string strConfigType, strConfigTypeDes;
            // The lookup runs first so its description is available even when ConfigType is one of
            // the literal names below. Those literal names override the looked-up code.
            strConfigType = GetConfigType(DevData.ConfigType, out strConfigTypeDes);
			// For horizontal and vertical layouts DBC equals DAB and DCA is twice DAB, so DAB 3
			// gives DBC 3 and DCA 6. An empty DAB leaves DCA as mapped.
			if(DevData.ConfigType=="Horizontal" || DevData.ConfigType == "HORIZONTAL")
			{
				DevData.ConfigType = "0";
				DevData.DBC = DevData.DAB;
				if(DevData.DAB != "")
				{
					float floTemp = (Convert.ToSingle(DevData.DAB)*2);
					DevData.DCA = Convert.ToString(floTemp);
				}
			}
			else if(DevData.ConfigType == "Vertical" || DevData.ConfigType == "VERTICAL")
			{
				DevData.ConfigType = "1";
				DevData.DBC = DevData.DAB;
				if(DevData.DAB != "")
				{
					float floTemp = (Convert.ToSingle(DevData.DAB)*2);
					DevData.DCA  = Convert.ToString(floTemp);
				}
			}
			else if(DevData.ConfigType == "Triangular" || DevData.ConfigType == "TRIANGULAR")
			{
				DevData.ConfigType = "2";
				DevData.DBC = DevData.DAB;
				DevData.DCA = DevData.DAB;
			}
			else
			{
				// Any other value takes the code from m_ldConductorConfiguration, which is empty
				// when the value is not in that table.
				DevData.ConfigType = strConfigType;
			}
			DevData.LengthUnit = Convert.ToString(0); // 0 is NORRITIX value for 'ft'
			DevData.GroundWireType = GetMaterial(DevData.GroundWireType);
			DevData.CalcButton = "1";
			// For an AER feeder tag, the description is replaced by the one looked up for "UG";
			// the returned code is discarded.
			if(DevData.FDRTag.Trim() == AF_ConductorType.AER.ToString())
			{   // get conductor config type based on FT
				GetConfigType("UG", out strConfigTypeDes);
			}
			// Library data is found through the reference drawing, with false selecting the
			// overhead path. A result starting with "MatchNotFound|" carries the query text, which
			// is logged as message 11.
			CIInfo = GetConductorInfo(ConInfoFields.PriOHConductorObjectID,DevData.ReferenceDWG,false);
            strConfigTypeDes = GetCabHeaderOrImp(CIInfo, out strR, out strX, out strY, false, strConfigTypeDes);
			if(strConfigTypeDes.StartsWith("MatchNotFound"))
			{
				m_XmlLog.AddItemNode(m_3PMsgs[11].Name, m_ItemNum, "QueryToSelectDefaultImp", strConfigTypeDes.Replace("MatchNotFound|",""));
			}
			// The same R value fills positive, negative and zero sequence and the second set; X
			// and Y are copied the same way.
			DevData.RPos = DevData.RNeg = DevData.RZero = strR;
			DevData.RPos2 = DevData.RNeg2 = DevData.RZero2 = strR;
			DevData.XPos = DevData.XNeg = DevData.XZero = strX;
			DevData.YPos = DevData.YNeg = DevData.YZero = strY;
			DevData.CondPerPhase = CIInfo.NumOfConPerPhase;
            // Int32.Parse needs CondPerPhase to be numeric. More than one conductor per phase sets
            // LineSeparation to "3".
            if (Int32.Parse(DevData.CondPerPhase) > 1)
            {
                DevData.LineSeparation = "3";
            }
			DevData.PerLength	= "1000";		//For XLine, the impedances(R,X,Y fields) should be in ohm/1000 ft
			DevData.PerLengthUnit	= "0";	//For XLine, the impedances(R,X,Y fields) should be in ohm/1000 ft
			// get conn info 
			strConnectionValues = m_conres.GetDeviceConnections(DevData.ID);	
			DevData.FromBus = strConnectionValues[0]; 
			DevData.ToBus = strConnectionValues[3];
            string strfromPhase = GetFromPhase(strConnectionValues[0]);
			string strPhase = DevData.Phase;
			// Because | binds tighter than &&, the upstream phase is used only when the mapped
			// phase is empty and the from bus's phase is not. That case is logged as message 27.
			if(strPhase == string.Empty | strPhase == "" && strfromPhase != string.Empty && strfromPhase != "")
			{
				strPhase = GetPhasePerExactPhase(strfromPhase);
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strfromPhase));
			}
			strPhase = DetermineCorrectPhase(strPhase);
			strInPhase1 = GetExactPhase(strPhase);
			// If no exact phase can be derived, Phase_ABC is assumed and logged as message 26.
			if(strInPhase1 == string.Empty | strInPhase1 == "")
			{
				strInPhase1 = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strInPhase1));
			}
			DevData.Phase = GetPhase(strPhase);
			// Both the to bus and the line itself are recorded with the line's phase, each
			// replacing any earlier entry.
			if(!m_htEquipPhaseList.Contains(strConnectionValues[3]))
			{
				m_htEquipPhaseList.Add(strConnectionValues[3], strInPhase1);
			}
			else
			{
				m_htEquipPhaseList.Remove(strConnectionValues[3]);
				m_htEquipPhaseList.Add(strConnectionValues[3], strInPhase1);
			}
			//Before adding an adapter, the hashtable containing the IDs and its phase is updated.
			if(!m_htEquipPhaseList.ContainsKey(DevData.ID))
			{
				m_htEquipPhaseList.Add(DevData.ID, strInPhase1);
			}
			else
			{
				m_htEquipPhaseList.Remove(DevData.ID);
				m_htEquipPhaseList.Add(DevData.ID, strInPhase1);
			}
			//If either of the FromNodes is a Source Node, Phase Adapter will be created
			//Phase Adapter is created only if there is a mismatch of phase!!!!
			if (strConnectionValues[1] == "DummyBus" || m_arBusList.Contains(strConnectionValues[0]))
			{
				//This is necessary because the source node will not have any data mapped to it
				//as it is not from GIS
				if (strfromPhase == string.Empty || strfromPhase == "")
				{
					// A source bus that has no phase of its own is treated as matching the line,
					// so no adapter results.
					strfromPhase = strInPhase1;
				}
				//Phase_A and Phase_AB are equal as a string and not equal as a phase
				//Hence, phase adapter is created.
				//This is not affected for Phase_A and Phase_CA
				//========================================================================================
				string strF = strInPhase1.Substring(6);
				string strT = strfromPhase.Substring(6);
				int fLen = strF.Length;
				int tLen = strT.Length;
				string f1, f2;
				// f1 and f2 are the letters the line needs from its source. For a line on Phase_CA
				// fed from Phase_ABC, strF "CA" gives A and C, and 2 < 3 with both letters in
				// "ABC" creates adapter "PA_<ID>".
				if (strF == "CA" || strF == "AC")
				{
					f1 = "A";
					f2 = "C";
				}
				else if (strF == "CB")
				{
					f1 = "B";
					f2 = "C";
				}
				else if (strF == "BA")
				{
					f1 = "A";
					f2 = "B";
				}
				else
				{
					f1 = f2 = strF;
				}
				if (strInPhase1 != strfromPhase)
				{
					if(fLen<tLen)
					{
						if(strT.Contains(f1) && strT.Contains(f2))
						{
							string strAdapter = "";
							strAdapter = "PA_" + DevData.ID;
							CreatePhaseAdapter(DevData.ID, strAdapter, DevData.FromBus, strPhase, strInPhase1);
							// Only the connection endpoint moves to the adapter; DevData.FromBus
							// keeps the original bus ID set earlier.
							strConnectionValues[0] = strAdapter;
						}
					}
				}
			}
			//After everything is completed the IDs and its Phases are added to the hashtable,
			//other unnecessary IDs are removed from the hashtable
			if(strConnectionValues[3].StartsWith("DBus_") || m_arBusList.Contains(strConnectionValues[3]))
			{
				InsertIDPhaseToDBus(DevData.ID, strInPhase1, strConnectionValues[3]);
			}
			if(DevData.MsgList.Length > 0)	
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", DevData.MsgList);
			}
			// adjust length if it is less than required minimum
			if(DevData.Length.Trim().Length>0)
			{
				floLength = float.Parse(DevData.Length);
				if(floLength < m_MinAllowableCabLineLength)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "Length", DevData.Length);
					DevData.AddComment(string.Format("MeasuredOrShapeLength = {0}", floLength));
					DevData.Length = Convert.ToString(m_MinAllowableCabLineLength);
				}
			}
			//Updating the hashtable with GUID and Phase information
			if(!m_htETAPIDPhaseList.Contains(DevData.ID))
			{
				m_htETAPIDPhaseList.Add(DevData.ID, strInPhase1);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(DevData.ID);
				m_htETAPIDPhaseList.Add(DevData.ID, strInPhase1);
			}

			//Creating a Instance of ETConnect class which stores the connection information of the device
			TormeLia.ETConnect objConnect = new TormeLia.ETConnect();
			objConnect.MyID = DevData.ID;
			objConnect.MyExtRef = DevData.IID;
			objConnect.MyIID = DevData.IID;
			objConnect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixXLINE);
			// Endpoints pass through m_GU.CXML, and FromID reflects the adapter when one was
			// inserted.
			objConnect.FromID = m_GU.CXML(strConnectionValues[0]);
			objConnect.To1ID = m_GU.CXML(strConnectionValues[3]);
			m_ConList.Add(objConnect);
			return DevData.PDERowExchange;
		}

		private string GetConfigType(string esriVal, out string esriDes)
		{
			// A null value is treated as empty. The trimmed value keys m_ldConductorConfiguration,
			// whose arrays hold the description at index 0 and the device code at index 1.
			if(esriVal == null) 
			{
				esriVal = String.Empty;
			}
			System.Array v1;
            v1 = (System.Array)m_ldConductorConfiguration[esriVal.Trim()];
			// An unknown key returns an empty code and description without logging. A known key
			// with an empty code logs message 7 with its description.
			if(v1 == null)
			{
				esriDes = string.Empty;
				return "";
			}
			else
			{
                esriDes = Convert.ToString(v1.GetValue(0));
			}
			string strFinal = Convert.ToString(v1.GetValue(1));
			if(strFinal == string.Empty)
			{
                m_XmlLog.AddItemNode(m_3PMsgs[7].Name, m_ItemNum, "ConductorConfig", Convert.ToString(v1.GetValue(0)));
			}
			return strFinal;
		}
		private string GetMaterial(string esriVal)
		{
			// Looks up the trimmed value in m_ldNeutralMaterial with the same array layout. An
			// unknown key returns "" silently, while an empty code logs message 8.
			System.Array v1;
			v1 = (System.Array)m_ldNeutralMaterial[esriVal.Trim()];
			if(v1 == null)
			{
				return "";
			}
			string strFinal =  Convert.ToString(v1.GetValue(1));
			if(strFinal == string.Empty)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[8].Name, m_ItemNum, "NeutralMaterial", Convert.ToString(v1.GetValue(0)));
			}
			return strFinal;
		}

		//UPdate underground cable
		private string UpdatePUGC(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			// Produces an underground cable row. It fills the library header, positive and zero
			// sequence impedances, size and count from the conductor library, then handles
			// connections, phase and adapters exactly as the overhead line does.
			string strMapperFeedback = "";
			TormeLia.ETCABLE DevData = new TormeLia.ETCABLE();
			string strR, strX, strY;
			string strCabHeader;
            string[] strConnectionValues;
			AFConInfo CIInfo;
			float floDistance;
			string strInPhase1 = "";

			DevData.CreateNameAndValArrays();
			DevData.ValidateProps = true;
			DevData.MappedFields = NORRITIXFields;
			//Mapping the fields
			strMapperFeedback = DevData.MapData(NORRITIXFields,FieldVals);
			if(strMapperFeedback.Length>0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMapperFeedback);
				return "";
			}	
			DevData.UserField7 = "ArcGIS";
			DevData.OneLineDWG = (string) m_htFClassNameAndIDs[FClassID];
			DevData.GUID_GIS = m_ItemNum;
			DevData.IID = Convert.ToString(m_GU.UniqueNum);
			DevData.ExtRef = DevData.IID;
			DevData.ID = m_ItemNum;
			// get library attributes of cable
			CIInfo = GetConductorInfo(ConInfoFields.PriUGConductorObjectID,DevData.ReferenceDWG,true);
			// true selects the cable path, which returns a library header. A "MatchNotFound|"
			// result is logged as message 11; otherwise it becomes CA_Row.
			strCabHeader = GetCabHeaderOrImp(CIInfo, out strR, out strX, out strY, true, string.Empty);
			if(strCabHeader.StartsWith("MatchNotFound"))
			{
				m_XmlLog.AddItemNode(m_3PMsgs[11].Name, m_ItemNum, "QueryToSelectDefaultImp", strCabHeader.Replace("MatchNotFound|",""));
			}
			else
			{
				DevData.CA_Row = strCabHeader;
			}
			// The library flags are set only when the CA row has content beyond pipes and spaces.
			// A value such as "| |" reduces to "" and leaves them unset.
			if(DevData.GetCA_RowVal().Replace("|","").Replace(" ","").Length > 0)
			{
				DevData.CableAccess = DevData.GetCA_RowVal();
				DevData.CableLibFlag = Convert.ToString(1);
				DevData.LibDataAccessed = Convert.ToString(1);
			}
			// Cables carry only positive and zero sequence values, not the negative and second-set
			// values used for overhead lines.
			DevData.RPosValue = DevData.RZeroValue = strR;
			DevData.XPosValue = DevData.XZeroValue = strX;
			DevData.YPosValue = DevData.YZeroValue = strY;
			DevData.CabSize = CIInfo.ConSize;						// e.g. 500.0
			DevData.PhaseValue = CIInfo.NumOfConPerPhase;	//e.g. No of cables per Conductor
			// get conn info 
			strConnectionValues = m_conres.GetDeviceConnections(DevData.ID);	
			DevData.FromBus = strConnectionValues[0]; 
			DevData.ToBus = strConnectionValues[3];
			string strfromPhase = GetFromPhase(strConnectionValues[0]);
			string strPhase = DevData.Phase;
			if(strPhase == string.Empty | strPhase == "" && strfromPhase != string.Empty && strfromPhase != "")
			{
				strPhase = GetPhasePerExactPhase(strfromPhase);
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strfromPhase));
			}
			strPhase = DetermineCorrectPhase(strPhase);
			strInPhase1 = GetExactPhase(strPhase);
			if(strInPhase1 == string.Empty | strInPhase1 == "")
			{
				strInPhase1 = "Phase_ABC";
				m_IsphaseNull = true;
				m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", DevData.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strInPhase1));
			}
			DevData.Phase = GetPhase(strPhase);
			if(!m_htEquipPhaseList.Contains(strConnectionValues[3]))
			{
				m_htEquipPhaseList.Add(strConnectionValues[3], strInPhase1);
			}
			else
			{
				m_htEquipPhaseList.Remove(strConnectionValues[3]);
				m_htEquipPhaseList.Add(strConnectionValues[3], strInPhase1);
			}
			//Before adding an adapter, the hashtable containing the IDs and its phase is updated.
			if(!m_htEquipPhaseList.ContainsKey(DevData.ID))
			{
				m_htEquipPhaseList.Add(DevData.ID, strInPhase1);
			}
			else
			{
				m_htEquipPhaseList.Remove(DevData.ID);
				m_htEquipPhaseList.Add(DevData.ID, strInPhase1);
			}
			//If either of the FromNodes is a Source Node, Phase Adapter will be created
			//Phase Adapter is created only if there is a mismatch of phase!!!!
			if (strConnectionValues[1] == "DummyBus" || m_arBusList.Contains(strConnectionValues[0]))
			{
				//This is necessary because the source node will not have any data mapped to it
				//as it is not from GIS
				if (strfromPhase == string.Empty || strfromPhase == "")
				{
					strfromPhase = strInPhase1;
				}
				//Phase_A and Phase_AB are equal as a string and not equal as a phase
				//Hence, phase adapter is created.
				//This is not affected for Phase_A and Phase_CA
				//========================================================================================
				string strF = strInPhase1.Substring(6);
				string strT = strfromPhase.Substring(6);
				int fLen = strF.Length;
				int tLen = strT.Length;
				string f1, f2;
				if (strF == "CA" || strF == "AC")
				{
					f1 = "A";
					f2 = "C";
				}
				else if (strF == "CB")
				{
					f1 = "B";
					f2 = "C";
				}
				else if (strF == "BA")
				{
					f1 = "A";
					f2 = "B";
				}
				else
				{
					f1 = f2 = strF;
				}
				if (strInPhase1 != strfromPhase)
				{
					if(fLen<tLen)
					{
						if(strT.Contains(f1) && strT.Contains(f2))
						{
							string strAdapter = "";
							strAdapter = "PA_" + DevData.ID;
							CreatePhaseAdapter(DevData.ID, strAdapter, DevData.FromBus, strPhase, strInPhase1);
							strConnectionValues[0] = strAdapter;
						}
					}
				}
			}
			//After everything is completed the IDs and its Phases are added to the hashtable,
			//other unnecessary IDs are removed from the hashtable
			if(strConnectionValues[3].StartsWith("DBus_") || m_arBusList.Contains(strConnectionValues[3]))
			{
				InsertIDPhaseToDBus(DevData.ID, strInPhase1, strConnectionValues[3]);
			}
			if(DevData.MsgList.Length > 0)	
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", DevData.MsgList);
			}
			// adjust length if it is less than required minimum
			if(DevData.LengthValue.Trim().Length>0)
			{
				floDistance = float.Parse(DevData.LengthValue);
				if(floDistance < m_MinAllowableCabLineLength)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "Length", DevData.LengthValue);
					DevData.AddComment(string.Format("MeasuredOrShapeLength = {0}", floDistance));
					DevData.LengthValue = Convert.ToString(m_MinAllowableCabLineLength);
				}
			}
			//Updating the hashtable with GUID and Phase information
			if(!m_htETAPIDPhaseList.Contains(DevData.ID))
			{
				m_htETAPIDPhaseList.Add(DevData.ID, strInPhase1);
			}
			else
			{
				m_htETAPIDPhaseList.Remove(DevData.ID);
				m_htETAPIDPhaseList.Add(DevData.ID, strInPhase1);
			}

			//Creating a Instance of ETConnect class which stores the connection information of the device
			TormeLia.ETConnect objConnect = new TormeLia.ETConnect();
			objConnect.MyID = DevData.ID;
			objConnect.MyExtRef = DevData.IID;
			objConnect.MyIID = DevData.IID;
			string iTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCABLE);
			objConnect.MyTag = iTag;
			objConnect.FromID = m_GU.CXML(strConnectionValues[0]);
			objConnect.To1ID = m_GU.CXML(strConnectionValues[3]);
			m_ConList.Add(objConnect);
			return DevData.PDERowExchange;
		}

		private void SetConductorImpedanceDataSet()
		{
			try
			{
				// Opens the Jet OLE DB template database and reads the whole CableImp and LineImp
				// tables into one DataSet. They are kept as m_dtCableImp and m_dtLineImp for the
				// impedance lookups.
				string strProvider = "";
				System.Data.OleDb.OleDbConnection aceConnect = null;
				strProvider = "Provider= microsoft.Jet.OLEDB.4.0;" + 
					"Data Source=" + m_TemplateDBName;
				aceConnect = new System.Data.OleDb.OleDbConnection();
				aceConnect.ConnectionString = strProvider;
				aceConnect.Open();
		
				System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand();
				objCommand.Connection = aceConnect;
				objCommand.CommandType = CommandType.TableDirect;
		
				System.Data.DataSet objDataSet = new System.Data.DataSet();
				m_dtCableImp = new System.Data.DataTable();
				objCommand.CommandText = "CableImp";

				System.Data.OleDb.OleDbDataAdapter objDataAdapter = new System.Data.OleDb.OleDbDataAdapter(objCommand);
				objDataAdapter.Fill(objDataSet,"CableImp");
				m_dtCableImp = objDataSet.Tables["CableImp"];
				m_dtLineImp = new System.Data.DataTable();
				objCommand.CommandText = "LineImp";
				// The command is reused with the new table name. A fresh adapter fills LineImp
				// into the same DataSet alongside CableImp.
				objDataAdapter = new System.Data.OleDb.OleDbDataAdapter(objCommand);
				objDataAdapter.Fill(objDataSet,"LineImp");
				m_dtLineImp = objDataSet.Tables["LineImp"];
				aceConnect.Close();
			}
			catch(Exception Ex)
			{
				// Any failure is shown in a message box and swallowed, so the impedance tables may
				// be empty or unset afterwards.
				MessageBox.Show(Ex.Message, "NORRITIX Data Exchange");
			}
		}
	}
}
