/*
 * Turns one GIS conductor record into an output row, for overhead lines (UpdatePOHC) or
 * underground cables (UpdatePUGC). Each Update method maps the incoming fields onto a fresh
 * ETXLINE or ETCABLE and fills in identifiers. It resolves configuration and impedance through
 * lookup dictionaries and through the CableImp/LineImp tables that SetConductorImpedanceDataSet
 * loads from the template Jet database, so that loader has to run first. It works out the phase
 * from the record or from the upstream device, records it in the shared phase hashtables, and may
 * insert a phase adapter. Finally it raises short lengths to the minimum and appends a connection
 * record to m_ConList. Mapping and lookup problems are written to m_XmlLog rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using TELTERIX;
using IxveFen;
using TormeLia;

namespace TorlaVik
{
    public partial class DataEx
    {

        /// <summary>
        /// Builds an ETXLINE from parallel field-name and value lists. It returns the object's
        /// PDERowExchange, or an empty string when mapping fails. As a side effect it updates
        /// m_htEquipPhaseList, m_htETAPIDPhaseList and m_ConList, and it may call
        /// CreatePhaseAdapter.
        /// </summary>
        private string UpdatePOHC(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string MapData_Result;
            string CabHeaderSpecific, PosR, PosX, PosY, ExactPhase;
            ETXLINE oXLine = new ETXLINE();
            string[] arResGetDeviceConnections;
            AFConInfo ci;
            float lineLength;
            string fromExactPhase = "";
            oXLine.CreateNameAndValArrays();
            oXLine.ValidateProps = true;
            oXLine.MappedFields = NORRITIXFields;
            // MapData returns the first column it could not map, so a non-empty result logs that
            // column and abandons the record.
            MapData_Result = oXLine.MapData(NORRITIXFields, FieldVals);
            if (MapData_Result.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapData_Result);
                return "";
            }
            oXLine.UserField7 = "ArcGIS";
            oXLine.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            oXLine.GUID_GIS = m_ItemNum;
            // IID and ExtRef come from a fresh unique number, while ID and GUID_GIS both use the
            // current item number.
            oXLine.IID = System.Convert.ToString(m_GU.UniqueNum);
            oXLine.ExtRef = oXLine.IID;
            oXLine.ID = m_ItemNum;

            string configTypeFromHeader;
            // The lookup uses the mapped GIS value before the branches below overwrite
            // oXLine.ConfigType. The out value is the description column that later selects a
            // LineImp row.
            string ConfigType = GetConfigType(oXLine.ConfigType, out configTypeFromHeader);

            // Only the exact spellings shown are recognised. Horizontal and vertical lines copy
            // DAB into DBC and double it for DCA, so a DAB of "0.5" gives DCA "1". Triangular
            // lines use DAB for all three spacings. Any other value falls back to the dictionary
            // result.
            if (oXLine.ConfigType == "Horizontal" || oXLine.ConfigType == "HORIZONTAL")
            {
                oXLine.ConfigType = "0";
                oXLine.DBC = oXLine.DAB;
                // An empty DAB is skipped because Convert.ToSingle cannot parse an empty string.
                if (oXLine.DAB != "")
                {
                    float dcaConvert;
                    dcaConvert = System.Convert.ToSingle(oXLine.DAB) * 2;
                    oXLine.DCA = System.Convert.ToString(dcaConvert);
                }
            }
            else if (oXLine.ConfigType == "Vertical" || oXLine.ConfigType == "VERTICAL")
            {
                oXLine.ConfigType = "1";
                oXLine.DBC = oXLine.DAB;
                if (oXLine.DAB != "")
                {
                    float dcaConvert;
                    dcaConvert = System.Convert.ToSingle(oXLine.DAB) * 2;
                    oXLine.DCA = System.Convert.ToString(dcaConvert);
                }
            }
            else if (oXLine.ConfigType == "Triangular" || oXLine.ConfigType == "TRIANGULAR")
            {
                oXLine.ConfigType = "2";
                oXLine.DBC = oXLine.DAB;
                oXLine.DCA = oXLine.DAB;
            }
            else
            {
                oXLine.ConfigType = ConfigType;
            }
            oXLine.LengthUnit = System.Convert.ToString(0);
            oXLine.GroundWireType = GetMaterial(oXLine.GroundWireType);
            oXLine.CalcButton = "1";
            // When the feeder tag equals the AER enum name, the header is looked up again with the
            // key "UG". This replaces configTypeFromHeader and so changes the LineImp filter used
            // just below.
            if (oXLine.FDRTag.Trim() == AF_ConductorType.AER.ToString()) //'To account for no header specified in line import file
            {
                ConfigType = GetConfigType("UG", out configTypeFromHeader);
            }

            ci = GetConductorInfo(ConInfoFields.PriOHConductorObjectID, oXLine.ReferenceDWG, false);
            // When no LineImp row matches, PosR, PosX and PosY come back empty, and the returned
            // string carries the failed filter after a "MatchNotFound|" prefix.
            CabHeaderSpecific = GetCabHeaderOrImp(ci, out PosR, out PosX, out PosY, false, configTypeFromHeader);
            if (CabHeaderSpecific.StartsWith("MatchNotFound"))
                m_XmlLog.AddItemNode(m_3PMsgs[11].Name, m_ItemNum, "QueryToSelectDefaultImp", CabHeaderSpecific.Replace("MatchNotFound|", ""));

            // Chained assignment gives every positive, negative and zero sequence field the same
            // looked-up value, including the empty string when there was no match.
            oXLine.RPos = oXLine.RNeg = oXLine.RZero = oXLine.RPos2 = oXLine.RNeg2 = oXLine.RZero2 = PosR;
            oXLine.XPos = oXLine.XNeg = oXLine.XZero = PosX;
            oXLine.YPos = oXLine.YNeg = oXLine.YZero = PosY;
            oXLine.CondPerPhase = ci.NumOfConPerPhase;
            // CondPerPhase must hold an integer string here, or int.Parse throws.
            if (int.Parse(oXLine.CondPerPhase) > 1)
                oXLine.LineSeparation = "3";
            oXLine.PerLength = "1000";
            oXLine.PerLengthUnit = "0";

            // Index 0 of the result is the from-bus and index 3 the to-bus. Index 1 is tested
            // against "DummyBus" further down.
            arResGetDeviceConnections = m_conres.GetDeviceConnections(oXLine.ID);

            oXLine.FromBus = arResGetDeviceConnections[0];
            oXLine.ToBus = arResGetDeviceConnections[3];
       
            fromExactPhase = GetFromPhase(arResGetDeviceConnections[0]);
            string StatusDesignation = oXLine.Phase;
            // With no mapped phase, the phase is inherited from the upstream device's exact phase,
            // and the substitution is logged under the PhaseNotMapped message.
            if (StatusDesignation == string.Empty | StatusDesignation == "")
            {
            //Added logic for phase as discussed in design mtg 2/7/07 - begin - Phase will be determined by from phase
            //Also Bus phase determination logic added
                if(fromExactPhase!=string.Empty & fromExactPhase!="")
                {
                    StatusDesignation=GetPhasePerExactPhase(fromExactPhase);
                    m_IsphaseNull = true;
                    m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", oXLine.OneLineDWG + " " + m_ItemNum, string.Format("{0}", fromExactPhase));
                }
            }
            StatusDesignation = DetermineCorrectPhase(StatusDesignation);
            ExactPhase = GetExactPhase(StatusDesignation);
            // If no exact phase can be derived, the element is treated as three-phase "Phase_ABC".
            // This also guarantees the Substring(6) calls below have at least six characters to
            // skip.
            if (ExactPhase == string.Empty | ExactPhase == "")
            {
                ExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", oXLine.OneLineDWG + " " + m_ItemNum, string.Format("{0}", ExactPhase));
            }
            oXLine.Phase = GetPhase(StatusDesignation);

            #region BusPhaseDeterminationLogic
            {
                { 
                    // Remove-then-Add overwrites an existing entry, so both the to-bus and this
                    // element end up with the newest exact phase.
                    if (!m_htEquipPhaseList.Contains(arResGetDeviceConnections[3]))
                        m_htEquipPhaseList.Add(arResGetDeviceConnections[3], ExactPhase);
                    else
                    {
                        m_htEquipPhaseList.Remove(arResGetDeviceConnections[3]);
                        m_htEquipPhaseList.Add(arResGetDeviceConnections[3], ExactPhase);
                    }
                    if (!m_htEquipPhaseList.ContainsKey(oXLine.ID))
                        m_htEquipPhaseList.Add(oXLine.ID, ExactPhase);
                    else
                    {
                        m_htEquipPhaseList.Remove(oXLine.ID);
                        m_htEquipPhaseList.Add(oXLine.ID, ExactPhase);
                    }
                }
            }
            #endregion

            #region BusPhaseContinuationlogic
            {
                { 
                    // Runs only when the connection reports "DummyBus" or the from-bus is a known
                    // bus. It compares this element's phase with the upstream one to decide
                    // whether a phase adapter is needed.
                    if (arResGetDeviceConnections[1] == "DummyBus" || m_arBusList.Contains(arResGetDeviceConnections[0]))
                    {
                        //Check for Phase Match .. and Phase Adapter Creation
                        //fromExactPhase contains from device phase = D/S
                        //ExactPhase contains to device phase
                        if (fromExactPhase == string.Empty || fromExactPhase == "")
                        {
                            fromExactPhase = ExactPhase;
                        }
                        // Substring(6) strips the six-character prefix, so "Phase_CA" becomes
                        // "CA". Here fromPh holds this element's letters and toPh the upstream
                        // device's letters.
                        string fromPh = ExactPhase.Substring(6);
                        string toPh = fromExactPhase.Substring(6);
                        int fromLength = fromPh.Length;
                        int toLength = toPh.Length;
                        string bus1Phase;
                        string bus2Phase;
                        string s;
                        
                        // The two-letter orders CA/AC, CB and BA are split into two single
                        // letters. Every other value, such as "B" or "AB", is checked below as a
                        // whole substring.
                        if (fromPh == "CA" || fromPh == "AC")
                        {
                            bus1Phase = "A";
                            bus2Phase = "C";
                        }
                        else if (fromPh == "CB")
                        {
                            bus1Phase = "B";
                            bus2Phase = "C";
                        }
                        else if (fromPh == "BA")
                        {
                            bus1Phase = "A";
                            bus2Phase = "B";
                        }
                        else
                        {
                            bus1Phase = bus2Phase = fromPh;
                        }
                        // For example, "Phase_CA" fed from "Phase_ABC" gives fromPh "CA" and toPh
                        // "ABC". Two letters are fewer than three and both A and C appear, so an
                        // adapter is created. Equal phases, or an element with as many letters as
                        // its source, get no adapter.
                        if (ExactPhase != fromExactPhase && fromLength < toLength && toPh.Contains(bus1Phase) && toPh.Contains(bus2Phase))
                        {
                            s = "";
                            s = "PA_" + oXLine.ID;
                            CreatePhaseAdapter(oXLine.ID, s, oXLine.FromBus, StatusDesignation, ExactPhase);
                            // The connection's from-side is redirected to the adapter, so the
                            // ETConnect built later links this element to "PA_" + ID instead of to
                            // the original bus.
                            arResGetDeviceConnections[0] = s;
                        }
                    }
                }
        #endregion
                // This check runs whether or not the continuation block ran, and registers the
                // element's phase with any "DBus_" or listed to-bus.
                if (arResGetDeviceConnections[3].StartsWith("DBus_") || m_arBusList.Contains(arResGetDeviceConnections[3]))
                    InsertIDPhaseToDBus(oXLine.ID, ExactPhase, arResGetDeviceConnections[3]);
            }
            
            if (oXLine.MsgList.Length > 0)
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", oXLine.MsgList);

            // A blank length is left alone. A non-blank one must parse as a float. If it is
            // shorter than m_MinAllowableCabLineLength it is logged, the measured value is kept as
            // a comment, and the length is raised to the minimum.
            if (oXLine.Length.Trim().Length > 0)
            {
                lineLength = float.Parse(oXLine.Length);
                if (lineLength < m_MinAllowableCabLineLength)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "Length", oXLine.Length);
                    oXLine.AddComment(string.Format("MeasuredOrShapeLength = {0}", lineLength));
                    oXLine.Length = System.Convert.ToString(m_MinAllowableCabLineLength);
                }
            }

            // Replaces any earlier entry so the table always holds this element's latest exact
            // phase.
            if (!m_htETAPIDPhaseList.Contains(oXLine.ID))
            {
                m_htETAPIDPhaseList.Add(oXLine.ID, ExactPhase);   //This is needed to grab phase and kv records for switches in subdivisions
            }
            else
            {
                m_htETAPIDPhaseList.Remove(oXLine.ID);
                m_htETAPIDPhaseList.Add(oXLine.ID, ExactPhase);
            }

            ETConnect cnt = new ETConnect();
            cnt.MyID = oXLine.ID;
            cnt.MyExtRef = oXLine.IID;
            cnt.MyIID = oXLine.IID;
            cnt.MyTag = m_GU.DevXMLTag(E_Num._149);
            // FromID uses index 0 as it stands now, which is the adapter name when one was created
            // above.
            cnt.FromID = m_GU.CXML(arResGetDeviceConnections[0]);
            cnt.To1ID = m_GU.CXML(arResGetDeviceConnections[3]);
            m_ConList.Add(cnt);

            return oXLine.PDERowExchange;
        }

        /// <summary>
        /// Looks up a trimmed GIS configuration value in m_ldConductorConfiguration. Element 0 of
        /// the stored array is returned through esriDes and element 1 is the return value. An
        /// unknown key gives two empty strings without logging, while a known key with an empty
        /// element 1 is logged as unmapped.
        /// </summary>
        private string GetConfigType(string esriVal, out string esriDes)
        {
            // A null value is looked up as the empty key instead of failing on Trim.
            if (esriVal == null)//Added to handle any other cases
                esriVal = string.Empty;
            Array arWELVEREL = (Array)m_ldConductorConfiguration[esriVal.Trim()];
            if (arWELVEREL == null)
            {
                esriDes = string.Empty;
                return "";
            }
            esriDes = System.Convert.ToString(arWELVEREL.GetValue(0));
            string ETAPval = System.Convert.ToString(arWELVEREL.GetValue(1));
            if (ETAPval == string.Empty)
                m_XmlLog.AddItemNode(m_3PMsgs[7].Name, m_ItemNum, "ConductorConfig", System.Convert.ToString(arWELVEREL.GetValue(0)));
            return ETAPval;
        }

        /// <summary>
        /// Translates a neutral or ground-wire material through m_ldNeutralMaterial. An unknown key
        /// returns "" silently. A known key with an empty element 1 logs element 0 as unmapped and
        /// returns "".
        /// </summary>
        private string GetMaterial(string esriVal)
        {
            Array arWELVEREL = (Array)m_ldNeutralMaterial[esriVal.Trim()];
            if (arWELVEREL == null)
                return "";

            string ETAPval = System.Convert.ToString(arWELVEREL.GetValue(1));
            if (ETAPval == string.Empty)
                m_XmlLog.AddItemNode(m_3PMsgs[8].Name, m_ItemNum, "NeutralMaterial", System.Convert.ToString(arWELVEREL.GetValue(0)));
            return ETAPval;
        }

        /// <summary>
        /// Cable counterpart of UpdatePOHC, and follows the same mapping, phase, adapter, length
        /// and connection steps. It differs in skipping configuration handling, querying CableImp
        /// with no configuration filter, and storing the matched cable header as the CA row.
        /// </summary>
        private string UpdatePUGC(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string MapData_Result;
            string CabHeaderSpecific, PosR, PosX, PosY, ExactPhase;
            ETCABLE oCable = new ETCABLE();
            string[] arResGetDeviceConnections;
            AFConInfo ci;
            float cableLength;
            string fromExactPhase = "";
            oCable.CreateNameAndValArrays();
            oCable.ValidateProps = true;
            oCable.MappedFields = NORRITIXFields;
            MapData_Result = oCable.MapData(NORRITIXFields, FieldVals);
            if (MapData_Result.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapData_Result); 
                return "";
            }
            oCable.UserField7 = "ArcGIS";
            oCable.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            oCable.GUID_GIS = m_ItemNum;
            oCable.IID = System.Convert.ToString(m_GU.UniqueNum);
            oCable.ExtRef = oCable.IID;
            oCable.ID = m_ItemNum;

            ci = GetConductorInfo(ConInfoFields.PriUGConductorObjectID, oCable.ReferenceDWG, true);
            // Passing true selects the CableImp filter, and a successful result is the row's
            // CableHeader value rather than an empty string.
            CabHeaderSpecific = GetCabHeaderOrImp(ci, out PosR, out PosX, out PosY, true, string.Empty);
            if (CabHeaderSpecific.StartsWith("MatchNotFound"))
                m_XmlLog.AddItemNode(m_3PMsgs[11].Name, m_ItemNum, "QueryToSelectDefaultImp", CabHeaderSpecific.Replace("MatchNotFound|", ""));
            else
                oCable.CA_Row=CabHeaderSpecific;

            // The CA row counts as present only if something other than pipes and spaces remains.
            // In that case it is copied to CableAccess and both library flags are set to 1.
            if (oCable.GetCA_RowVal().Replace("|", "").Replace(" ", "").Length > 0)
            {
                oCable.CableAccess = oCable.GetCA_RowVal();
                oCable.CableLibFlag = System.Convert.ToString(1); //Use Typical Cable
                oCable.LibDataAccessed = System.Convert.ToString(1);
            }

            oCable.RPosValue = oCable.RZeroValue = PosR;
            oCable.XPosValue = oCable.XZeroValue = PosX;
            oCable.YPosValue = oCable.YZeroValue = PosY;
            // Cable size and conductors per phase come straight from the conductor info, not from
            // the mapped fields.
            oCable.CabSize = ci.ConSize;
            oCable.PhaseValue = ci.NumOfConPerPhase;
            arResGetDeviceConnections = m_conres.GetDeviceConnections(oCable.ID);

            oCable.FromBus = arResGetDeviceConnections[0];
            oCable.ToBus = arResGetDeviceConnections[3];

            fromExactPhase = GetFromPhase(arResGetDeviceConnections[0]);
            string StatusDesignation = oCable.Phase;
            if (StatusDesignation == string.Empty | StatusDesignation == "")
            {
            //Added logic for phase as discussed in design mtg 2/7/07 - begin - Phase will be determined by from phase
            //Also Bus phase determination logic added
                if(fromExactPhase!=string.Empty & fromExactPhase!="")
                {
                    StatusDesignation=GetPhasePerExactPhase(fromExactPhase);
                    m_IsphaseNull = true;
                    m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", oCable.OneLineDWG + " " + m_ItemNum, string.Format("{0}", fromExactPhase));
                }
            }
            StatusDesignation = DetermineCorrectPhase(StatusDesignation);
            ExactPhase = GetExactPhase(StatusDesignation);
            if(ExactPhase == string.Empty | ExactPhase == "")
            {
                ExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", oCable.OneLineDWG + " " + m_ItemNum, string.Format("{0}", ExactPhase));
            }
            oCable.Phase = GetPhase(StatusDesignation);

                  #region BusPhaseDeterminationLogic
            {
                { 
                    if (!m_htEquipPhaseList.Contains(arResGetDeviceConnections[3]))
                        m_htEquipPhaseList.Add(arResGetDeviceConnections[3], ExactPhase);
                    else
                    {
                        m_htEquipPhaseList.Remove(arResGetDeviceConnections[3]);
                        m_htEquipPhaseList.Add(arResGetDeviceConnections[3], ExactPhase);
                    }
                    if (!m_htEquipPhaseList.ContainsKey(oCable.ID))
                        m_htEquipPhaseList.Add(oCable.ID, ExactPhase);
                    else
                    {
                        m_htEquipPhaseList.Remove(oCable.ID);
                        m_htEquipPhaseList.Add(oCable.ID, ExactPhase);
                    }
                }
            }
            #endregion

            #region BusPhaseContinuationlogic
            {
                { 
                    // Same adapter test as in UpdatePOHC: fromPh is this cable's letters after the
                    // six-character prefix and toPh the upstream device's letters.
                    if (arResGetDeviceConnections[1] == "DummyBus" || m_arBusList.Contains(arResGetDeviceConnections[0]))
                    {
                        //Check for Phase Match .. and Phase Adapter Creation
                        //fromExactPhase contains from device phase = D/S
                        //ExactPhase contains to device phase
                        if (fromExactPhase == string.Empty || fromExactPhase == "")
                        {
                            fromExactPhase = ExactPhase;
                        }
                        string fromPh = ExactPhase.Substring(6);
                        string toPh = fromExactPhase.Substring(6);
                        int fromLength = fromPh.Length;
                        int toLength = toPh.Length;
                        string bus1Phase;
                        string bus2Phase;
                        string s;
                        if (fromPh == "CA" || fromPh == "AC")
                        {
                            bus1Phase = "A";
                            bus2Phase = "C";
                        }
                        else if (fromPh == "CB")
                        {
                            bus1Phase = "B";
                            bus2Phase = "C";
                        }
                        else if (fromPh == "BA")
                        {
                            bus1Phase = "A";
                            bus2Phase = "B";
                        }
                        else
                        {
                            bus1Phase = bus2Phase = fromPh;
                        }
                        // A cable with fewer phase letters than its source gets a phase adapter
                        // when the source contains each of its letters. For example, "Phase_B" fed
                        // from "Phase_AB" gets one.
                        if (ExactPhase != fromExactPhase && fromLength < toLength && toPh.Contains(bus1Phase) && toPh.Contains(bus2Phase))
                        {
                        s = ""; 
                        s = "PA_" + oCable.ID;
                        CreatePhaseAdapter(oCable.ID, s, oCable.FromBus, StatusDesignation, ExactPhase);
                        arResGetDeviceConnections[0] = s;
                        }
                    }
                }
        #endregion
                // Runs regardless of the continuation block, registering the cable's phase with a
                // "DBus_" or listed to-bus.
                if (arResGetDeviceConnections[3].StartsWith("DBus_") || m_arBusList.Contains(arResGetDeviceConnections[3]))
                    InsertIDPhaseToDBus(oCable.ID, ExactPhase, arResGetDeviceConnections[3]);
            }

            if (oCable.MsgList.Length > 0)
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", oCable.MsgList);

            // The length is clamped to m_MinAllowableCabLineLength in the same way as for lines,
            // with the measured value saved as a comment.
            if (oCable.LengthValue.Trim().Length > 0 )
            {
                cableLength = float.Parse(oCable.LengthValue);
                if (cableLength < m_MinAllowableCabLineLength)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "Length", oCable.LengthValue);
                    oCable.AddComment(string.Format("MeasuredOrShapeLength = {0}", cableLength));
                    oCable.LengthValue = System.Convert.ToString(m_MinAllowableCabLineLength);
                }
            }

            if (!m_htETAPIDPhaseList.Contains(oCable.ID))
            {
                m_htETAPIDPhaseList.Add(oCable.ID, ExactPhase);   //This is needed to grab phase and kv records for switches in subdivisions
            }
            else
            {
                m_htETAPIDPhaseList.Remove(oCable.ID);
                m_htETAPIDPhaseList.Add(oCable.ID, ExactPhase);
            }

            ETConnect cnt = new ETConnect();
            cnt.MyID = oCable.ID;
            cnt.MyExtRef = oCable.IID;
            cnt.MyIID = oCable.IID;
            // The cable tag differs from the line tag; the rest of the connection record is built
            // the same way.
            cnt.MyTag = m_GU.DevXMLTag(E_Num._104);
            cnt.FromID = m_GU.CXML(arResGetDeviceConnections[0]);
            cnt.To1ID = m_GU.CXML(arResGetDeviceConnections[3]);
            m_ConList.Add(cnt);
            return oCable.PDERowExchange;
        }

        /// <summary>
        /// Reads the whole CableImp and LineImp tables from the template database into m_dtCableImp
        /// and m_dtLineImp. GetCabHeaderOrImp selects from these tables, so this must run before
        /// any Update call.
        /// </summary>
        private void SetConductorImpedanceDataSet()
        {
            try
            {
                OleDbConnection myConnection;
                OleDbCommand myCommand;
                OleDbDataAdapter da;
                string myConnectionString = "Provider= microsoft.Jet.OLEDB.4.0;Data Source=" + m_TemplateDBName;
                myConnection = new OleDbConnection();
                myConnection.ConnectionString = myConnectionString;
                myConnection.Open();

                myCommand = new OleDbCommand();
                myCommand.Connection = myConnection;
                // TableDirect makes the command text a table name, so each fill loads every row
                // and column of that table.
                myCommand.CommandType = CommandType.TableDirect;
                DataSet ds = new DataSet();
                m_dtCableImp = new DataTable();
                myCommand.CommandText = "CableImp";
                da = new OleDbDataAdapter(myCommand);
                da.Fill(ds, "CableImp");
                m_dtCableImp = ds.Tables["CableImp"];

                m_dtLineImp = new DataTable();
                myCommand.CommandText = "LineImp";
                da = new OleDbDataAdapter(myCommand);
                da.Fill(ds, "LineImp");
                m_dtLineImp = ds.Tables["LineImp"];
                myConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NORRITIX Data Exchange");
            }
        }

        /// <summary>
        /// Finds the first impedance row matching the conductor attributes and returns its R, X and
        /// Y through the out parameters. For cables the return value is the row's CableHeader; for
        /// lines it is empty. With no match it returns "MatchNotFound|" followed by the filter,
        /// leaving all three outputs empty, and callers detect this by the prefix.
        /// </summary>
        private string GetCabHeaderOrImp(AFConInfo ci, out string PosR, out string PosX, out string PosY, bool IsCable, string config)
        {
            PosR = PosX = PosY = string.Empty;
            string CableHeader;
            string Filter;
            DataRow[] rows;
            if (IsCable)
            {
                Filter = "InsulationType = '{0}' And Material = '{1}' And InsulationkV = '{2}' And Size = '{3}' And NumOfConPerPhase = '{4}'";
                // Each value is escaped before being placed inside single quotes, so a quote in an
                // attribute cannot break the filter. All five columns must match exactly.
                Filter = string.Format(Filter, EscapeFilterValue(ci.InsType), EscapeFilterValue(ci.ConMaterial), EscapeFilterValue(ci.InsVoltage), EscapeFilterValue(ci.ConSize), EscapeFilterValue(ci.NumOfConPerPhase));
                rows = m_dtCableImp.Select(Filter);
                if (rows.Length == 0)
                    return string.Format("MatchNotFound|{0}", Filter);
                CableHeader = m_GU.stringReader(rows[0]["CableHeader"]);
            }
            else
            {
                    // Lines are matched on the configuration description from GetConfigType
                    // instead of insulation type, and on the kV column rather than InsulationkV.
                    Filter= "Config = '{0}' And Material = '{1}' And kV = '{2}' And Size = '{3}' And NumOfConPerPhase = '{4}'";
                    Filter = string.Format(Filter, EscapeFilterValue(config), EscapeFilterValue(ci.ConMaterial), EscapeFilterValue(ci.InsVoltage), EscapeFilterValue(ci.ConSize), EscapeFilterValue(ci.NumOfConPerPhase));
                    rows = m_dtLineImp.Select(Filter);
                    if (rows.Length == 0)
                        return string.Format("MatchNotFound|{0}", Filter);
                    CableHeader = string.Empty;
            }
            // When several rows match, only the first is used.
            PosR = m_GU.stringReader(rows[0]["PosR"]);
            PosX = m_GU.stringReader(rows[0]["PosX"]);
            PosY = m_GU.stringReader(rows[0]["PosY"]);
            return CableHeader;

        }


        /// <summary>
        /// Same lookup pattern as GetMaterial, but against m_ldConductorMaterialUGOH, and an empty
        /// element 1 is logged under "ConductorMaterial".
        /// </summary>
        private string GetConMaterial(string esriVal)
        {
            Array arWELVEREL = (Array)m_ldConductorMaterialUGOH[esriVal.Trim()];
            if (arWELVEREL == null)
                return "";

            string ETAPval = System.Convert.ToString(arWELVEREL.GetValue(1));
            if (ETAPval == string.Empty)
                m_XmlLog.AddItemNode(m_3PMsgs[8].Name, m_ItemNum, "ConductorMaterial", System.Convert.ToString(arWELVEREL.GetValue(0)));
            return ETAPval;
        }
    }
}
