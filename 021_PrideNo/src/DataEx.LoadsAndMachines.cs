/*
 * Turns geodatabase features into PDE exchange rows for NORRITIX devices. GetPDERow and
 * GetDistPDERow pick an Update method from the feature's layer or element type, and GetFeaturekV
 * picks a kV lookup category the same way. Each Update method creates a device object, fills it
 * with MapData, sets its identity fields, resolves phase and kV, and returns its PDERowExchange
 * string. UpdateLumpedLoad (the FClassID overload) and UpdateGenerator also read connections from
 * m_conres, record phases in m_htETAPIDPhaseList and append ETConnect records to m_ConList. Both
 * read the current feature's ID from m_ItemNum, so it must be set before they are called.
 */
using System;
using System.Collections;
using System.Data;

using TormeLia;
using TELTERIX;

using ESRI.ArcGIS.Geodatabase;

using ESRI.ArcGIS.Geometry;

namespace PrideNo
{
    public partial class DataEx
    {
		#region Row Dispatch Methods
		#region private string GetFeaturekV(string FeatureType, string esriVal, string subtype, string ItemNum)
		/// <summary>
		/// This method returns the kV of a feature based on its layer type
		/// </summary>
		/// <param name="FeatureType">Layer type of the feature</param>
		/// <param name="esriVal">kV value of geodatabase</param>
		/// <param name="subtype">Subtype of the feature</param>
		/// <param name="ItemNum">Item number of the feature</param>
		/// <returns>Correct kV</returns>
		private string GetFeaturekV(string FeatureType, string esriVal, string subtype, string ItemNum)
		{
			// The layer tests run in order and the first match wins. Only BUSBAR goes to GetkV;
			// every other layer goes to GetOpkV with a category string. Several layers share a
			// category, such as POHC and SOHC both using "LINE". A type that matches no layer gets
			// an empty string.
			if (IsOfLayer(FeatureType, LayerNames.BUSBAR))
				return GetkV(esriVal, "BUS", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.POHC))
				return GetOpkV(esriVal, "LINE", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.PUGC))
				return GetOpkV(esriVal, "CABLE", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.OPENPT))
				return GetOpkV(esriVal, "BUS", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.SOHC))
				return GetOpkV(esriVal, "LINE", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.SUGC))
				return GetOpkV(esriVal, "CABLE", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.SWITCH))
				return GetOpkV(esriVal, "SWITCH", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.FUSE))
				return GetOpkV(esriVal, "FUSE", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.DPD))
				return GetOpkV(esriVal, "SWITCH", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.DPD_HVCB))
				return GetOpkV(esriVal, "HVCB", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.DPD_LVCB))
				return GetOpkV(esriVal, "LVCB", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.VREG))
				return GetOpkV(esriVal, "XFMR", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.MNF))
				return GetOpkV(esriVal, "SWITCH", ItemNum);
			if (IsOfLayer(FeatureType, LayerNames.XFORM))
				return GetOpkV(esriVal, "XFMR", ItemNum);
			return string.Empty;
		}
		#endregion private string GetFeaturekV(string FeatureType, string esriVal, string subtype, string ItemNum)

		#region private string GetPDERow(string TypeNORRITIX, ArrayList NORRITIXFields, ArrayList FieldVals, string Type3P, string FClassID)
		/// <summary>
		/// This method returns the PDE row of a device depending on its layer type or element type
		/// </summary>
		/// <param name="TypeNORRITIX">Element type</param>
		/// <param name="NORRITIXFields">Mapped NORRITIX fields</param>
		/// <param name="FieldVals">Mapped field values</param>
		/// <param name="Type3P">Layer type</param>
		/// <param name="FClassID">Layer ID</param>
		/// <returns>PDE row of the input device</returns>
		private string GetPDERow(string TypeNORRITIX, ArrayList NORRITIXFields, ArrayList FieldVals, string Type3P, string FClassID)
		{
			// The layer type is tested first. The element type is consulted only when no layer
			// test matches, so a feature whose layer matches is handled by that layer's updater
			// whatever its element type.
			if (IsOfLayer(Type3P, LayerNames.BUSBAR))
				return UpdateBusBar(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.EDNJ))
				return UpdateEDNJ(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.POHC))
				return UpdatePOHC(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.PUGC))
				return UpdatePUGC(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.XFORM))
				return UpdateXFORM(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.VREG))
				return UpdateVReg(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.SWITCH))
				return UpdateSwitch(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.FUSE))
				return UpdateFuse(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.DPD))
				return UpdateDPD(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.DPD_LVCB))
				return UpdateDPD_LVCB(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.DPD_HVCB))
				return UpdateDPD_HVCB(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.GENERATOR))
				return UpdateGenerator(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.OPENPT))
				return UpdateOpenPt(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.MNF))
				return UpdateMNF(NORRITIXFields, FieldVals, FClassID);
			if (IsOfLayer(Type3P, LayerNames.LUMPEDLOAD))
				return UpdateLumpedLoad(NORRITIXFields, FieldVals, FClassID);

			// Both sides are upper-cased, so the comparison ignores case. For example, an element
			// type "fuse" and a DevName of "Fuse" both become "FUSE" and match.
			string norritixType = TypeNORRITIX.ToUpper();
			if (norritixType == m_GU.DevName(E_Num.norritixDISTOPENPOINT).ToUpper())
				return UpdateOpenPt(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixXLINE).ToUpper())
				return UpdatePOHC(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixCABLE).ToUpper())
				return UpdatePUGC(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixXFORM2W).ToUpper())
				return UpdateXFORM(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixSINGLESWITCH).ToUpper())
				return UpdateSwitch(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixFUSE).ToUpper())
				return UpdateFuse(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixLVCB).ToUpper())
				return UpdateDPD_LVCB(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixHVCB).ToUpper())
				return UpdateDPD_HVCB(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.norritixSYNGEN).ToUpper())
				return UpdateGenerator(NORRITIXFields, FieldVals, FClassID);
			if (norritixType == m_GU.DevName(E_Num.enumLDF).ToUpper())
				return UpdateLumpedLoad(NORRITIXFields, FieldVals, FClassID);

			// Any element type not listed above falls back to a generic ETCommonProps, built from
			// the XML tag that m_GU.DevXMLTag returns for the type.
			ETCommonProps device = new ETCommonProps(m_GU.DevXMLTag(TypeNORRITIX), m_ArcGisDistribution);
			device.MappedFields = NORRITIXFields;
			string mappedColumn = device.MapData(NORRITIXFields, FieldVals);
			// A non-empty result from MapData means a column could not be mapped. In that case no
			// row is produced and the caller gets an empty string.
			if (mappedColumn.Length > 0)
			{
				return "";
			}
			device.UserField7 = "ArcGIS";
			// The layer type and today's date are joined with a single space.
			device.PdeDumpster = string.Concat(Type3P, " ", DateTime.Today);
			// GUID_GIS comes from the m_ItemNum field, not from a parameter. The caller must
			// therefore set m_ItemNum to the current feature before calling.
			device.GUID_GIS = m_ItemNum;
			return device.PDERowExchange;
		}
		#endregion private string GetPDERow(string TypeNORRITIX, ArrayList NORRITIXFields, ArrayList FieldVals, string Type3P, string FClassID)

		#region private string GetDistPDERow(...
		/// <summary>
		/// This method returns the PDE row of a distribution element
		/// </summary>
		/// <param name="NORRITIXElement">Element type</param>
		/// <param name="mappedValues">Mapped values</param>
		/// <param name="etapmapped">Mapped NORRITIX fields</param>
		/// <param name="subtype">Subtype </param>
		/// <param name="UID">UID of the element</param>
		/// <param name="FID">FID of the element</param>
		/// <param name="feat">Feature of the element</param>
		/// <param name="lyr">Layer </param>
		/// <param name="elmType">type of the element</param>
		/// <returns>PDERow of the element</returns>
		private string GetDistPDERow(string NORRITIXElement, ArrayList mappedValues, ArrayList etapmapped, Hashtable subtype, string UID, ref string FID, IFeature feat, ref string lyr, ref string elmType)
		{
			// The element name is upper-cased, and each candidate name from m_GU.DevName is
			// upper-cased too. Distribution names are fetched with the second argument true, and
			// the others without it. The first match wins, and an unmatched name gives an empty
			// string. Only the cable and line updaters receive the feature itself.
			string element = NORRITIXElement.ToUpper();
			if (element == m_GU.DevName(E_Num.norritixDISTBREAKER, true).ToUpper())
				return UpdateDistBreaker(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTCABLE, true).ToUpper())
				return UpdateDistCable(mappedValues, etapmapped, subtype, UID, ref FID, feat, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTCUT, true).ToUpper())
				return UpdateDistCut(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTDISTRIBUTEDLOAD, true).ToUpper())
				return UpdateDistDistributedLoad(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTEDGE, true).ToUpper())
				return UpdateDistEdge(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTFUSE, true).ToUpper())
				return UpdateDistFuse(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTIMPEDANCE, true).ToUpper())
				return UpdateDistImpedance(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTJUMPER, true).ToUpper())
				return UpdateDistJumper(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTJUNCTION, true).ToUpper())
				return UpdateDistJunction(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTLINE, true).ToUpper())
				return UpdateDistLine(mappedValues, etapmapped, subtype, UID, ref FID, feat, ref lyr, ref elmType);
			// This literal and "STREETLIGHT" below are compared directly, and they match any
			// casing because element is upper-cased. The last argument to UpdateDistSPLoad selects
			// the variant: 1 for shunt capacitor, 0 for spot load and 3 for streetlight.
			if (element == "SHUNT CAPACITOR")
				return UpdateDistSPLoad(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType, 1);
			if (element == m_GU.DevName(E_Num.norritixDISTSPOTLOAD, true).ToUpper())
				return UpdateDistSPLoad(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType, 0);
			if (element == m_GU.DevName(E_Num.norritixDISTSWITCH, true).ToUpper())
				return UpdateDistSwitch(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTXFMR, true).ToUpper())
				return UpdateDistXfmr(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixHVCB).ToUpper())
				return UpdateHVCB(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixINDMOTOR).ToUpper())
				return UpdateIndMotor(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixSYNMOTOR).ToUpper())
				return UpdateSynMotor(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.enumLDF).ToUpper())
				return UpdateLumpedLoad(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixSINGLESWITCH).ToUpper())
				return UpdateSTSwitch(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			// UpdateDistSubstation serves both substations and substation buses, told apart by its
			// last argument: 0 for a substation and 1 for a bus.
			if (element == m_GU.DevName(E_Num.norritixDISTSUBSTATION, true).ToUpper())
				return UpdateDistSubstation(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType, 0);
			if (element == m_GU.DevName(E_Num.enumDistSubstationBus, true).ToUpper())
				return UpdateDistSubstation(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType, 1);
			if (element == m_GU.DevName(E_Num.norritixBUSDUCT).ToUpper())
				return UpdateBusDuct(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == "STREETLIGHT")
				return UpdateDistSPLoad(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType, 3);
			if (element == m_GU.DevName(E_Num.norritixDISTOPENPOINT, true).ToUpper())
				return UpdateOpenPoint(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixDISTSPLICE, true).ToUpper())
				return UpdateSplice(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			if (element == m_GU.DevName(E_Num.norritixXFORM2W).ToUpper())
				return Update2WXfmr(mappedValues, etapmapped, subtype, UID, ref FID, ref lyr, ref elmType);
			return "";
		}
		#endregion private string GetDistPDERow(...

		#region private Hashtable FindSubTypes(string table, IFeature feat)
		/// <summary>
		/// This method returns the subtypes of the feature class of the feature
		/// </summary>
		/// <param name="table">Table name</param>
		/// <param name="feat">Feature</param>
		/// <returns>Subtype codes and names</returns>
		private Hashtable FindSubTypes(string table, IFeature feat)
		{
			// The feature's class is cast to IFeatureClass and then to ISubtypes, which ArcObjects
			// feature classes implement.
			IFeatureClass featureClass = (IFeatureClass)feat.Class;
			ISubtypes subtypes = (ISubtypes)featureClass;
			Hashtable htSubtypes = new Hashtable();
			// When the class has no subtypes, the returned table is empty rather than null.
			if (subtypes.HasSubtype)
			{
				int code;
				IEnumSubtype enumSubtype = subtypes.Subtypes;
				// IEnumSubtype.Next returns each subtype name and puts its code in the out
				// parameter. It returns null after the last subtype, which ends the loop. The
				// table maps integer codes to names.
				string name = enumSubtype.Next(out code);
				while (name != null)
				{
					htSubtypes.Add(code, name);
					name = enumSubtype.Next(out code);
				}
			}
			return htSubtypes;
		}
		#endregion private Hashtable FindSubTypes(string table, IFeature feat)
		#endregion Row Dispatch Methods

		#region Shunt Load Methods

		#region private string UpdateLumpedLoad(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		/// <summary>
		/// This method updates the OLV with the lumped load data
		/// </summary>
		/// <param name="NORRITIXFields">Mapped NORRITIX fields</param>
		/// <param name="FieldVals">Mapped Lumped Load field values</param>
		/// <param name="FClassID">Layer ID</param>
		/// <returns>PDE row of the input device</returns>
		private string UpdateLumpedLoad(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			string mappedColumn = "";

			ETLUMPEDLOAD LumpedLoad = new ETLUMPEDLOAD();

			// The name and value arrays are created before MapData fills them. ValidateProps is
			// turned on so that mapping checks property values.
			LumpedLoad.CreateNameAndValArrays();
			LumpedLoad.ValidateProps = true;
			LumpedLoad.MappedFields = NORRITIXFields;
			mappedColumn = LumpedLoad.MapData(NORRITIXFields, FieldVals);
			if (mappedColumn.Length > 0)
			{
				// The first column that could not be mapped is logged under message 1, keyed by
				// the item number. No row or connection is produced for this load.
				m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", mappedColumn);
				return "";
			}
			LumpedLoad.UserField7 = "ArcGIS";
			// OneLineDWG is the feature class name looked up by layer ID. An ID missing from the
			// table gives null here.
			LumpedLoad.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
			LumpedLoad.GUID_GIS = m_ItemNum;
			// IID is a fresh number from m_GU.UniqueNum. ExtRef gets the same value, and the ID is
			// the GIS item number.
			LumpedLoad.IID = Convert.ToString(m_GU.UniqueNum);
			LumpedLoad.ExtRef = LumpedLoad.IID;
			LumpedLoad.ID = m_ItemNum;
			// The power factor is stored as a percentage. For example, a mapped PF of 0.85 becomes
			// 85.
			LumpedLoad.PF = m_GU.CXmlString((m_GU.CXmlDouble(LumpedLoad.PF) * 100));

			string[] connections;
			string phase = "";

			// The raw phase is normalized by DetermineCorrectPhase. GetExactPhase then gives the
			// label used in the phase tables, such as "Phase_A" or "Phase_ABC", which the code
			// below compares against. GetPhase gives the value written back to the device.
			string os = LumpedLoad.Phase;
			string fromDevicePhase = DetermineCorrectPhase(os);
				
			phase = GetExactPhase(fromDevicePhase);
			LumpedLoad.Phase = GetPhase(fromDevicePhase);

			// connections[0] is the upstream bus ID, used as the load's Bus. Its phase must
			// already be in m_htEquipPhaseList for the lookup below.
			connections = m_conres.GetDeviceConnections(LumpedLoad.ID);
			LumpedLoad.Bus = connections[0];
			// A first sighting adds the load's phase. On a repeat, the entry is replaced only when
			// no value anywhere in the table equals this phase, or when any value in the table is
			// empty. This test scans the whole table, not just this load's entry.
			if (m_htEquipPhaseList.ContainsKey(LumpedLoad.ID) == false)
				m_htEquipPhaseList.Add(LumpedLoad.ID, phase);
			else
			{
				if (m_htEquipPhaseList.ContainsValue(phase) == false || m_htEquipPhaseList.ContainsValue(string.Empty))
				{
					m_htEquipPhaseList.Remove(LumpedLoad.ID);
					m_htEquipPhaseList.Add(LumpedLoad.ID, phase);
				}
			}
			string phaseAdapterInsert, equipID;
			// A single-phase or two-phase load fed from a three-phase bus gets a phase adapter
			// between them. For example, load "L12" on Phase_B under a Phase_ABC bus creates
			// adapter "PA_L12", and the load's Bus becomes "PA_L12".
			if (m_htEquipPhaseList[connections[0]].ToString() == "Phase_ABC" && phase != "Phase_ABC")
			{
				phaseAdapterInsert = "";
				equipID = "";
				equipID = "PA_" + LumpedLoad.ID;
				CreatePhaseAdapter(LumpedLoad.ID, equipID, connections[0], LumpedLoad.Phase, phase);
				// From here on connections[0] names the phase adapter, and LumpedLoad.Bus and the
				// connection record below point at the adapter.
				connections[0] = equipID;
				LumpedLoad.Bus = connections[0];
			}

			// A missing kV is left as it is. For a single-phase load, the line-to-line kV is
			// converted to line-to-neutral by dividing by √3, so 12.47 becomes about 7.2.
			// Two-phase and three-phase loads keep their value.
			if (LumpedLoad.KV != string.Empty && LumpedLoad.KV != "")
			{
				if (phase == "Phase_A" || phase == "Phase_B" || phase == "Phase_C")
				{
					double kv = Convert.ToDouble(LumpedLoad.KV);
					kv = kv / Math.Sqrt(3);
					LumpedLoad.KV = Convert.ToString(kv);
				}
			}
				
			// Messages the device gathered while mapping and validating are logged under message
			// 6, keyed by the device ID.
			if (LumpedLoad.MsgList.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, LumpedLoad.ID, "InternalMessages", LumpedLoad.MsgList);
			}
			// The table keeps the last phase seen for each ID. A repeat replaces the entry instead
			// of raising the duplicate-key error that Hashtable.Add would throw.
			if (m_htETAPIDPhaseList.Contains(LumpedLoad.ID) == false)
				m_htETAPIDPhaseList.Add(LumpedLoad.ID, phase);
			else
			{
				m_htETAPIDPhaseList.Remove(LumpedLoad.ID);
				m_htETAPIDPhaseList.Add(LumpedLoad.ID, phase);
			}
			// The connection record ties the load's IID to its bus, or to the phase adapter when
			// one was inserted, and is queued in m_ConList.
			ETConnect ThisConnect = new ETConnect();
			ThisConnect.MyID = LumpedLoad.ID;
			ThisConnect.MyExtRef = LumpedLoad.IID;
			ThisConnect.MyIID = LumpedLoad.IID;
			ThisConnect.MyTag = m_GU.DevXMLTag(E_Num.enumLDF);
			ThisConnect.FromID = LumpedLoad.Bus;
			m_ConList.Add(ThisConnect);

			return LumpedLoad.PDERowExchange;
		}
		#endregion private string UpdateLumpedLoad(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		#endregion Shunt Load Methods

		#region Feature Methods 
		#region private string UpdateGenerator(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		/// <summary>
		/// This method updates the OLV with the generator data from geodatabase
		/// </summary>
		/// <param name="NORRITIXFields">Mapped NORRITIX fields</param>
		/// <param name="FieldVals">Mapped Generator Fields values</param>
		/// <param name="FClassID">Layer ID</param>
		/// <returns>PDE row of the input device</returns>
		private string UpdateGenerator(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		{
			string mappedColumn = "";

			ETSYNGEN SynGen = new ETSYNGEN();

			string[] connections;
			// Generators are always treated as three-phase, and this phase is the one recorded
			// below.
			string phase = "Phase_ABC";
			SynGen.CreateNameAndValArrays();
			SynGen.ValidateProps = true;
			SynGen.MappedFields = NORRITIXFields;
			mappedColumn = SynGen.MapData(NORRITIXFields, FieldVals);
			// Unlike the lumped load, a failed mapping here returns an empty row without logging
			// the column.
			if (mappedColumn.Length > 0)
			{
				return "";
			}
			SynGen.UserField7 = "ArcGIS";
			SynGen.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
			SynGen.GUID_GIS = m_ItemNum;
			SynGen.IID = Convert.ToString(m_GU.UniqueNum);
			SynGen.ExtRef = SynGen.IID;
			SynGen.ID = m_ItemNum;
			// The generator type is stored as the integer value of E_GENTYPE.SYNCHRO, written as a
			// string.
			SynGen.TypeOfGenerator = Convert.ToString((int)E_GENTYPE.SYNCHRO);
			SynGen.KV = GetGenkV(SynGen.KV, "GEN");
			connections = m_conres.GetDeviceConnections(SynGen.ID);
			SynGen.Bus = connections[0];
			// connections[1] is compared with four literal names. When it equals one of them, the
			// generator's ID and phase are recorded against the bus named in connections[0].
			if (connections[1] == "DummyBus" || connections[1] == "BusBar" || 
				connections[1] == "elect_distribution_Net_Junctions" || connections[1] == "OpenPoint")
			{
				InsertIDPhaseToDBus(SynGen.ID, phase, connections[0]);
			}

			if (SynGen.MsgList.Length > 0)
			{
				m_XmlLog.AddItemNode(m_3PMsgs[6].Name, SynGen.ID, "InternalMessages", SynGen.MsgList);
			}
			// The generator's phase is always recorded in m_htETAPIDPhaseList.
			if (m_htETAPIDPhaseList.Contains(SynGen.ID) == false)
				m_htETAPIDPhaseList.Add(SynGen.ID, phase);
			else
			{
				m_htETAPIDPhaseList.Remove(SynGen.ID);
				m_htETAPIDPhaseList.Add(SynGen.ID, phase);
			}
			// The connection record ties the generator's IID to its bus, and is queued in
			// m_ConList for later connection output.
			ETConnect ThisConnect = new ETConnect();
			ThisConnect.MyID = SynGen.ID;
			ThisConnect.MyExtRef = SynGen.IID;
			ThisConnect.MyIID = SynGen.IID;
			ThisConnect.MyTag = m_GU.DevXMLTag(E_Num.norritixSYNGEN);
			ThisConnect.FromID = SynGen.Bus;
			m_ConList.Add(ThisConnect);
			return SynGen.PDERowExchange;
		}
		#endregion private string UpdateGenerator(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
		#endregion

		#region OLV Methods for Distribution

		#region Generator Methods
		#region private string GetGenkV(string esriVal, string element)
		/// <summary>
		/// This method returns the correct kV that is to be added to the OLV
		/// </summary>
		/// <param name="esriVal">kV value of geodatabase</param>
		/// <param name="element">Generator type</param>
		/// <returns>Correct kV</returns>
		private string GetGenkV(string esriVal, string element)
		{
			// When m_CheckVoltageCode is false, the trimmed value is a key into
			// m_ldGeneratorNominalVoltage. Each entry is an array, and the kV returned is its
			// element at index 1. A missing key gives an empty string.
			if (!m_CheckVoltageCode)
			{
				System.Array ar = (System.Array)m_ldGeneratorNominalVoltage[esriVal.Trim()];
				if (ar == null)
					return "";
				return Convert.ToString(ar.GetValue(1));
			}

			// When voltage codes are checked, the geodatabase value is passed through unchanged.
			return esriVal;
		}
		#endregion private string GetGenkV(string esriVal, string element)
		#endregion Generator Methods							

		#region Load Methods
		#region private string UpdateIndMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		/// <summary>
		/// This method updates the OLV with the induction motor data from geodatabase
		/// </summary>
		/// <param name="mappedVal">Mapped values</param>
		/// <param name="norritixFields">Mapped NORRITIX fields</param>
		/// <param name="htsubtype">Subtype </param>
		/// <param name="UID">UID of the induction motor</param>
		/// <param name="FID">FID of the induction motor</param>
		/// <param name="lyr">Layer </param>
		/// <param name="type">type of the element</param>
		/// <returns>PDE row of the input device</returns>
		private string UpdateIndMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		{
			string mappedColumn = string.Empty;
			double voltage;
			string catg = string.Empty;
			// The member motor object is disposed and replaced on every call, so no values carry
			// over from the previous feature. The field must already hold an object before the
			// first call.
			m_OLVIndmotor.Dispose();
			m_OLVIndmotor = new ETINDMOTOR();
			m_OLVIndmotor.CreateNameAndValArrays();
			m_OLVIndmotor.MapData(norritixFields, mappedVal);
			// The UID fills OID only when the mapped fields did not supply one.
			if (!norritixFields.Contains("OID"))
			{
				m_OLVIndmotor.OID = UID;
			}
			m_OLVIndmotor.ID = UID;
			// The feeder ID read by MapData is handed back to the caller through FID.
			FID = m_OLVIndmotor.FeederID;
			m_OLVIndmotor.ID = string.Format("IndMtr_{0}", UID);
			m_OLVIndmotor.ID = UID;
			m_OLVIndmotor.ReferenceDWG = UID;
			m_OLVIndmotor.RatedKV = GetkV(m_OLVIndmotor.RatedKV, m_OLVIndmotor.SubType, UID);

			voltage = Convert.ToDouble(m_OLVIndmotor.RatedKV);
			// DetermineLayer receives the voltage, the caller's element type and a category by
			// ref, so it can change the caller's type.
			DetermineLayer(UID, "LOAD", ref voltage, ref type, ref catg);
			string os = m_OLVIndmotor.Phase;
			// The phase is normalized the same way as for the lumped load, and the device's Phase
			// is replaced with GetPhase's form.
			string genPhase = DetermineCorrectPhase(os);

			string phase = GetExactPhase(genPhase);
			m_OLVIndmotor.Phase = GetPhase(genPhase);
			// The device's own CommentText is added to it as a comment before the row is built.
			m_OLVIndmotor.AddComment(m_OLVIndmotor.CommentText);

			return m_OLVIndmotor.PDERowExchange;
		}
		#endregion private string UpdateIndMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)

		#region private string UpdateSynMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		/// <summary>
		/// This method updates the OLV with the synchronous motor data from geodatabase
		/// </summary>
		/// <param name="mappedVal">Mapped values</param>
		/// <param name="norritixFields">Mapped NORRITIX fields</param>
		/// <param name="htsubtype">Subtype </param>
		/// <param name="UID">UID of the synchronous motor</param>
		/// <param name="FID">FID of the synchronous motor</param>
		/// <param name="lyr">Layer </param>
		/// <param name="type">type of the element</param>
		/// <returns>PDE row of the input device</returns>
		private string UpdateSynMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		{
			string mappedColumn = string.Empty;
			double voltage;
			string catg = string.Empty;
			// The same steps as the induction motor apply: dispose and recreate the member object,
			// map, fill OID when absent, return FeederID through FID, and resolve kV, layer and
			// phase.
			m_OLVSynMotor.Dispose();
			m_OLVSynMotor = new ETSYNMOTOR();
			m_OLVSynMotor.CreateNameAndValArrays();
			m_OLVSynMotor.MapData(norritixFields, mappedVal);
			if (!norritixFields.Contains("OID"))
			{
				m_OLVSynMotor.OID = UID;
			}
			m_OLVSynMotor.ID = UID;
			FID = m_OLVSynMotor.FeederID;
			m_OLVSynMotor.ID = string.Format("IndMtr_{0}", UID);
			m_OLVSynMotor.ID = UID;
			m_OLVSynMotor.ReferenceDWG = UID;
			m_OLVSynMotor.RatedKV = GetkV(m_OLVSynMotor.RatedKV, m_OLVSynMotor.SubType, UID);

			voltage = Convert.ToDouble(m_OLVSynMotor.RatedKV);
			DetermineLayer(UID, "LOAD", ref voltage, ref type, ref catg);
			string os = m_OLVSynMotor.Phase;
			string genPhase = DetermineCorrectPhase(os);

			string phase = GetExactPhase(genPhase);
			m_OLVSynMotor.Phase = GetPhase(genPhase);
			m_OLVSynMotor.AddComment(m_OLVSynMotor.CommentText);

			return m_OLVSynMotor.PDERowExchange;
		}
		#endregion private string UpdateSynMotor(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)

		#region private string UpdateLumpedLoad(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		/// <summary>
		/// This method updates the OLV with the lumped load data from geodatabase
		/// </summary>
		/// <param name="mappedVal">Mapped values</param>
		/// <param name="norritixFields">Mapped NORRITIX fields</param>
		/// <param name="htsubtype">Subtype </param>
		/// <param name="UID">UID of the Lumped load</param>
		/// <param name="FID">FID of the Lumped load</param>
		/// <param name="lyr">Layer </param>
		/// <param name="type">type of the element</param>
		/// <returns>PDERow of the lumped load</returns>
		private string UpdateLumpedLoad(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		{
			string mappedColumn = string.Empty;
			double voltage;
			string catg = string.Empty;

			// This distribution overload reuses m_OLVLoad, disposing and recreating it on every
			// call. Unlike the other lumped load overload, it records no phase and queues no
			// connection.
			m_OLVLoad.Dispose();
			m_OLVLoad = new ETLUMPEDLOAD(); 
			m_OLVLoad.CreateNameAndValArrays();

			m_OLVLoad.MapData(norritixFields, mappedVal);
			if (!norritixFields.Contains("OID"))
			{
				m_OLVLoad.OID = UID;
			}
			m_OLVLoad.ID = UID;
			FID = m_OLVLoad.FeederID;
			m_OLVLoad.ID = string.Format("Lump_{0}", UID);
			m_OLVLoad.ID = UID;
			m_OLVLoad.ReferenceDWG = UID;
			// GetkV resolves the rated kV with the load's subtype as the category. The result is
			// then parsed for DetermineLayer, which may update the caller's element type.
			m_OLVLoad.RatedKV = GetkV(m_OLVLoad.RatedKV, m_OLVLoad.SubType, UID);

			voltage = Convert.ToDouble(m_OLVLoad.RatedKV);
			DetermineLayer(UID, "LOAD", ref voltage, ref type, ref catg);
			string os = m_OLVLoad.Phase;
			string genPhase = DetermineCorrectPhase(os);

			string phase = GetExactPhase(genPhase);
			m_OLVLoad.Phase = GetPhase(genPhase);
			m_OLVLoad.AddComment(m_OLVLoad.CommentText);

			return m_OLVLoad.PDERowExchange;
		}
		#endregion private string UpdateLumpedLoad(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
		#endregion Load Methods

		#endregion OLV Methods for Distribution
    }
}
