/*
 * Turns one GIS feature record into a device row for the one-line model, with one builder for each
 * device kind: a two-winding transformer object for the regulator, a single-switch object for
 * switches and the MNF and DPD records, and a fuse object for fuses. Each builder maps the field
 * values, fills the identity fields, resolves the upstream and downstream connections, works out
 * the phase, inserts a phase adapter where the phases narrow, records the phase in the shared
 * tables and appends an ETConnect row to m_ConList. The switch, fuse and DPD builders read
 * m_htEquipPhaseList for their own ID, so an entry for that ID must already be there. The
 * regulator builder writes such entries for its own ID and for its to-bus. An empty string
 * returned from any builder means the field mapping failed and no row was produced.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using TELTERIX;
using TormeLia;

namespace PrideNo
{
    public partial class DataEx
    {
        #region Methods
        /// <summary>
        /// Map data read from the GIS into ETAP to update
        /// ETAP's variable regulator.
        /// </summary>
        /// <param name="ETAPFields"></param>
        /// <param name="FieldVals"></param>
        /// <returns></returns>
        private string UpdateVReg(ArrayList ETAPFields,
                                    ArrayList FieldVals, string FClassID)
        {
            // strCon starts as "delta", but the out parameter of GetXFORMCon further down always
            // overwrites it before it is used.
            string strBadFld = "";
            string strCon = "delta", strVectorGrp = "";
            ETXFORM2W myXFORM = new ETXFORM2W();

            // The name and value arrays are set up before MapData fills them from the parallel
            // ETAPFields and FieldVals lists.
            myXFORM.CreateNameAndValArrays();
            myXFORM.ValidateProps = true;
            myXFORM.MappedFields = ETAPFields;

            //Now map data from the file fields to the PDEs.
            strBadFld = myXFORM.MapData(ETAPFields, FieldVals);

            //Did we fail to match up all the fields?
            if (strBadFld.Length > 0)
            {
                // Message 1 logs the first column MapData could not match, and the empty return
                // tells the caller that no row exists for this item.
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum,
                    "FirstNotMappedColumn", strBadFld);
                return "";
            }
            //IF we got thru the above, then the PDEs have been
            //loaded with good data and we can copy it to the DB.
            myXFORM.UserField7 = "ArcGIS";
            // FClassID picks the feature class's one-line drawing name; a key that is not in
            // m_htFClassNameAndIDs leaves OneLineDWG null.
            myXFORM.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            myXFORM.GUID_GIS = m_ItemNum;
            // IID and ExtRef share a number taken from m_GU.UniqueNum, while ID keeps the GIS item
            // number so that the connection lookup below can find the device.
            myXFORM.IID = Convert.ToString(m_GU.UniqueNum);
            myXFORM.ExtRef = myXFORM.IID;
            myXFORM.ID = m_ItemNum;

            // Index 0 of the returned array is the upstream bus, index 3 the downstream bus, and
            // index 1 is compared with "DummyBus" to decide whether to check for a phase adapter.
            String[] strConnectsTo = m_conres.GetDeviceConnections(myXFORM.ID);
            myXFORM.FromBus = strConnectsTo[0];
            myXFORM.ToBus = strConnectsTo[3];
            myXFORM.SecondaryRegBusID = myXFORM.ToBus;

            // The upstream bus's phase is read before the record's own phase so that it can stand
            // in when the record has none.
            string strFromPhase = GetFromPhase(strConnectsTo[0]);
            string strPhase = myXFORM.Phase;
            if ((strPhase == string.Empty || strPhase == "") && strFromPhase != string.Empty && strFromPhase != "")
            {
                // The record carries no phase, so the upstream phase is used in its place;
                // m_IsphaseNull is set and message 27 logs the substitution.
                strPhase = GetPhasePerExactPhase(strFromPhase);
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", myXFORM.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strFromPhase));
            }

            // The phase is normalized first and then turned into the "Phase_..." form that all the
            // later comparisons and tables use.
            strPhase = DetermineCorrectPhase(strPhase);
            string strExactPhase = GetExactPhase(strPhase);
            if (strExactPhase == string.Empty || strExactPhase == string.Empty)
            {
                // With no exact phase, the device is treated as three-phase "Phase_ABC"; message
                // 26 records the default.
                strExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", myXFORM.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strExactPhase));
            }
            myXFORM.Phase = GetPhase(strPhase);
            // The exact phase is stored under the downstream bus ID as well as under the device
            // ID, so devices handled later can look up the phase by either key. Removing before
            // re-adding replaces an existing entry instead of adding a second one.
            if (!m_htEquipPhaseList.Contains(strConnectsTo[3]))
            {
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(strConnectsTo[3]);
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            if (!m_htEquipPhaseList.ContainsKey(myXFORM.ID))
            {
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(myXFORM.ID);
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            //Checking whether the exact connecting bus of equipment is DummyBus or DBus, if so create
            //phase adapter
            if (strConnectsTo[1] == "DummyBus" || m_arBusList.Contains(strConnectsTo[0]))
            {
                // When the upstream bus has no phase, it is given the device's own phase, so the
                // test below finds no difference and no adapter is made.
                if (strFromPhase == string.Empty || strFromPhase == "")
                    strFromPhase = strExactPhase;
                // Substring(6) strips the six-character "Phase_" prefix, so "Phase_ABC" becomes
                // "ABC"; a value shorter than six characters would throw.
                string strConnectingPhasePrefix = strExactPhase.Substring(6);
                string strFromPhasePrefix = strFromPhase.Substring(6);

                int strConnectingPhaseLen = strConnectingPhasePrefix.Length;
                int strFromPhaseLen = strFromPhasePrefix.Length;

                string strPhase1;
                string strPhase2;

                // Two-letter phase pairs are split into the two single phases the upstream side
                // must supply. Any other prefix, such as "A" or "ABC", is used whole as both
                // parts.
                if (strConnectingPhasePrefix == "CA" || strConnectingPhasePrefix == "AC")
                {
                    strPhase1 = "A";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "CB")
                {
                    strPhase1 = "B";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "BA")
                {
                    strPhase1 = "A";
                    strPhase2 = "B";
                }
                else
                {
                    strPhase1 = strPhase2 = strConnectingPhasePrefix;
                }

                // An adapter is needed only when the phases differ, the device uses fewer phases
                // than its upstream bus, and the upstream bus holds both needed phases. Example:
                // device "Phase_CA" on a "Phase_ABC" bus gives "CA" (length 2) against "ABC"
                // (length 3). Phases A and C are both present, so the adapter "PA_" + ID is
                // created.
                if ((strExactPhase != strFromPhase) && (strConnectingPhaseLen < strFromPhaseLen) && (strFromPhasePrefix.Contains(strPhase1)) && (strFromPhasePrefix.Contains(strPhase2)))
                {
                    string strConnectionID = "";
                    strConnectionID = "PA_" + myXFORM.ID;
                    CreatePhaseAdapter(myXFORM.ID, strConnectionID, strConnectsTo[0], strPhase, strExactPhase);
                    // Only the local connection array is redirected to the adapter, so the
                    // ETConnect row below links the adapter to the device. FromBus keeps the
                    // original bus.
                    strConnectsTo[0] = strConnectionID;
                }
            }

            string strPrimVolt = string.Empty;

            // The from-bus kV is taken from m_htETAPIDkVList only when the bus ID is non-empty and
            // present there; otherwise it stays empty.
            if (myXFORM.FromBus.Length > 0 &&
                m_htETAPIDkVList.Contains(myXFORM.FromBus))
                strPrimVolt = m_htETAPIDkVList[myXFORM.FromBus].ToString();

            // The two values are compared as strings, so "12.47" and "12.470" count as a mismatch
            // and are logged with message 16.
            if (strPrimVolt != myXFORM.PrimkV)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[16].Name, m_ItemNum, "PrimkV_FromBuskV", string.Format("{0}_{1}", myXFORM.PrimkV, strPrimVolt));
            }
            double kVConn1 = Convert.ToDouble(GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID));
            double kVConn2 = Convert.ToDouble(GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID));
            double nX;

            if (strPrimVolt == "" || strPrimVolt == string.Empty ||
                strPrimVolt == null)
                strPrimVolt = "0";

            nX = Convert.ToDouble(strPrimVolt);
            /*Convert to delta value*/
            if (GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID) == "0")
                kVConn1 = Convert.ToDouble(strPrimVolt);
            else
                kVConn1 = Convert.ToDouble(GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID));

            if (GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID) == "0")
                kVConn2 = Convert.ToDouble(strPrimVolt);
            else
                kVConn2 = Convert.ToDouble(GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID));

            // A single-phase regulator may need line-to-neutral kV. If the device kV is below the
            // bus kV, the ratio decides: about √3 (1.72 to 1.74) means it is already
            // line-to-neutral and is kept. Example: bus 12.47, device 7.2, ratio 1.732, kept. Any
            // other ratio divides by √3: device 4.0 on 12.47 gives 4.0/1.732 = 2.309.
            if (strExactPhase == "Phase_A" || strExactPhase == "Phase_B" || strExactPhase == "Phase_C")
            {
                if (kVConn1 < nX)
                {
                    double testkV = nX / kVConn1;
                    if (1.72 < testkV && testkV < 1.74)
                    {
                        myXFORM.PrimkV = GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID);
                        // PrimkV was reassigned on the line above, so SeckV is derived from the
                        // updated primary value.
                        myXFORM.SeckV = GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID);
                    }
                    else
                    {
                        double dkVConn1 = kVConn1 / (Math.Sqrt(3));
                        myXFORM.PrimkV = Convert.ToString(dkVConn1);

                        double dkVConn2 = kVConn2 / (Math.Sqrt(3));
                        myXFORM.SeckV = Convert.ToString(dkVConn2);
                    }
                }
                else
                {
                    myXFORM.PrimkV = GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID);
                    myXFORM.SeckV = GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID);
                }
            }
            else
            {
                // For two- and three-phase devices, PrimkV takes the device operating kV. If that
                // is "0", both windings fall back to the from-bus kV, and message 29 records that
                // value or says both are zero. SeckV is set here only in that fallback case.
                if ((myXFORM.PrimkV = GetDevOpkV(myXFORM.PrimkV, "XFMR", myXFORM.ID)) == "0")
                {
                    string strInfo = "";
                    if ((myXFORM.PrimkV = strPrimVolt) == "0")
                        strInfo = "Both 'From kV' and 'To kV' are zero";
                    else
                        strInfo = strPrimVolt;
                    myXFORM.SeckV = myXFORM.PrimkV;
                    m_XmlLog.AddItemNode(m_3PMsgs[29].Name, "FromkVUsedInstead",
                        myXFORM.OneLineDWG + ": " + myXFORM.ID, string.Format("{0}", strInfo));
                }
            }
            // A downstream bus whose ID starts with "DBus_" or is listed in m_arBusList records
            // this device and its phase through InsertIDPhaseToDBus.
            if (strConnectsTo[3].StartsWith("DBus_") || m_arBusList.Contains(strConnectsTo[3]))
            {
                InsertIDPhaseToDBus(myXFORM.ID, strExactPhase, strConnectsTo[3]);
            }
            float fVal;
            // A blank AnsiMVA counts as 0; a non-numeric value would make float.Parse throw.
            if (myXFORM.AnsiMVA.Trim().Length > 0)
                fVal = float.Parse(myXFORM.AnsiMVA);
            else
                fVal = 0;
            // Ratings under 1000 MVA set the button to 1 and larger ones to 0; for example, 500
            // gives "1".
            if (fVal < 1000)
                myXFORM.MVAButton = Convert.ToString(1);
            else
                myXFORM.MVAButton = Convert.ToString(0);

            // The maximum MVA is set equal to the mapped rating.
            myXFORM.AnsiMaxMVA = myXFORM.AnsiMVA;

            // An empty or zero winding kV is logged with message 15, but the row is still
            // produced.
            if (myXFORM.PrimkV == string.Empty || myXFORM.SeckV == string.Empty ||
                myXFORM.PrimkV == "0" || myXFORM.SeckV == "0")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[15].Name, m_ItemNum,
                    "PrimkV_SeckV", string.Format("{0}_{1}", myXFORM.PrimkV,
                    myXFORM.SeckV));
            }
            // Fixed impedance values are applied to every regulator, and the zero-sequence values
            // copy the positive-sequence ones.
            myXFORM.AnsiPosZ = "0.1";
            myXFORM.AnsiPosXR = "50";

            myXFORM.SecCheckBox = Convert.ToString(1);

            myXFORM.AnsiZeroZ = myXFORM.AnsiPosZ;
            myXFORM.AnsiZeroXoverR = myXFORM.AnsiPosXR;
            // GetXFORMCon returns the primary connection button and, through its out parameters,
            // the grounding type and the vector group; the vector group is added as a comment.
            myXFORM.PrimConnectionButton = GetXFORMCon(true, myXFORM.PrimConnectionButton,
                out strCon, out strVectorGrp, true);
            myXFORM.PrimGroundingType = strCon;
            myXFORM.AddComment(strVectorGrp);

            myXFORM.SecConnectionButton = Convert.ToString(0);
            myXFORM.SecGroundingType = Convert.ToString(1);
            // m_htETAPIDPhaseList keeps the latest exact phase for each device ID, and it is
            // replaced on repeat processing.
            if (!m_htETAPIDPhaseList.Contains(myXFORM.ID))
            {
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(myXFORM.ID);
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            // Any messages gathered on the device object during mapping are logged with message 6.
            if (myXFORM.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum,
                    "InternalMessages", myXFORM.MsgList);
            }

            // The connection row ties the device's XML tag and IDs to the CXML-converted upstream
            // and downstream IDs; it is added to m_ConList whether or not the ends differ.
            ETConnect rowCon = new ETConnect();
            rowCon.MyID = myXFORM.ID;
            rowCon.MyExtRef = myXFORM.IID;
            rowCon.MyIID = myXFORM.IID;

            rowCon.MyTag = m_GU.DevXMLTag(E_Num.norritixXFORM2W);
            rowCon.FromID = m_GU.CXML(strConnectsTo[0]);
            rowCon.To1ID = m_GU.CXML(strConnectsTo[3]);

            m_ConList.Add(rowCon);
            // When both ends resolve to the same ID, the device would connect to itself, so
            // message 25 logs it.
            if (rowCon.FromID == rowCon.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, myXFORM.ID, "FromID", rowCon.FromID);//Fromlog
            }

            // The mapped and adjusted device data is returned in row-exchange form for the caller
            // to store.
            return myXFORM.PDERowExchange;
        }
        /// <summary>
        /// Builds a single-switch row with no phase handling: it maps the fields, sets the identity
        /// and operating voltage, links the connections and converts the status through
        /// GetPdeStatus.
        /// </summary>
        private string UpdateMNF(ArrayList ETAPFields,
                                   ArrayList FieldVals, string FClassID)
        {
            string strBadFld = "";
            ETSINGLESWITCH myXFORM = new ETSINGLESWITCH();

            myXFORM.CreateNameAndValArrays();
            myXFORM.ValidateProps = true;
            myXFORM.MappedFields = ETAPFields;

            //Now map data from the file fields to the PDEs.
            strBadFld = myXFORM.MapData(ETAPFields, FieldVals);

            //Did we fail to match up all the fields?
            if (strBadFld.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum,
                    "FirstNotMappedColumn", strBadFld);
                return "";
            }
            //IF we got thru the above, then the PDEs have been
            //loaded with good data and we can copy it to the DB.
            myXFORM.UserField7 = "ArcGIS";
            myXFORM.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            myXFORM.GUID_GIS = m_ItemNum;
            myXFORM.IID = Convert.ToString(m_GU.UniqueNum);
            myXFORM.ExtRef = myXFORM.IID;
            myXFORM.ID = m_ItemNum;
            // The mapped voltage is replaced by the device operating kV under the "SWITCH" type.
            myXFORM.Voltage = GetDevOpkV(myXFORM.Voltage, "SWITCH", myXFORM.ID);
            string[] strConnectsTo = m_conres.GetDeviceConnections(myXFORM.ID);
            myXFORM.FromElement = strConnectsTo[0];
            myXFORM.ToElement = strConnectsTo[3];
            // The mapped status value is converted by GetPdeStatus before the row is returned.
            myXFORM.PdeStatus = GetPdeStatus(myXFORM.PdeStatus);
            if (myXFORM.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myXFORM.ID,
                    "InternalMessages", myXFORM.MsgList);
            }

            ETConnect rowCon = new ETConnect();
            rowCon.MyID = myXFORM.ID;
            rowCon.MyExtRef = myXFORM.IID;
            rowCon.MyIID = myXFORM.IID;

            // The MNF record is tagged as a single switch, the same tag that UpdateSwitch and
            // UpdateDPD use.
            rowCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH);
            rowCon.FromID = m_GU.CXML(strConnectsTo[0]);
            rowCon.To1ID = m_GU.CXML(strConnectsTo[3]);
            m_ConList.Add(rowCon);
            if (rowCon.FromID == rowCon.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, myXFORM.ID, "FromID", rowCon.FromID);//Fromlog
            }

            return myXFORM.PDERowExchange;
        }
        
        /// <summary>
        /// Map data read from the GIS into ETAP to update
        /// ETAP's switch.
        /// </summary>
        /// <param name="ETAPFields"></param>
        /// <param name="FieldVals"></param>
        /// <returns></returns>
        private string UpdateSwitch(ArrayList ETAPFields,
                                    ArrayList FieldVals, string FClassID)
        {
            string strBadFld = "";
            ETSINGLESWITCH myXFORM = new ETSINGLESWITCH();

            myXFORM.CreateNameAndValArrays();
            myXFORM.ValidateProps = true;
            myXFORM.MappedFields = ETAPFields;

            //Now map data from the file fields to the PDEs.
            strBadFld = myXFORM.MapData(ETAPFields, FieldVals);

            //Did we fail to match up all the fields?
            if (strBadFld.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum,
                    "FirstNotMappedColumn", strBadFld);
                return "";
            }
            //IF we got thru the above, then the PDEs have been
            //loaded with good data and we can copy it to the DB.
            myXFORM.UserField7 = "ArcGIS";
            // Identity fields follow the same pattern as the regulator: IID and ExtRef take a new
            // number and ID keeps the GIS item number.
            myXFORM.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            myXFORM.GUID_GIS = m_ItemNum;
            myXFORM.IID = Convert.ToString(m_GU.UniqueNum);
            myXFORM.ExtRef = myXFORM.IID;
            myXFORM.ID = m_ItemNum;
            myXFORM.Voltage = GetDevOpkV(myXFORM.Voltage, "SWITCH", myXFORM.ID);
            //Determine the "upstream" and "downstream" buses.

            string[] strConnectsTo = m_conres.GetDeviceConnections(myXFORM.ID);
            myXFORM.FromElement = strConnectsTo[0];
            myXFORM.ToElement = strConnectsTo[3];
            // The phase for this switch must already be in m_htEquipPhaseList under its ID; a
            // missing key gives null, and ToString would throw.
            string strExactPhase = m_htEquipPhaseList[myXFORM.ID].ToString();
            if (strExactPhase == string.Empty || strExactPhase == string.Empty)
            {
                strExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", myXFORM.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strExactPhase));
            }
            // GetPhasePerExactPhase turns the exact phase back into the connecting-phase form that
            // CreatePhaseAdapter is given below.
            string strConnectingPhase = GetPhasePerExactPhase(strExactPhase);
            // The switch passes its phase on to its downstream bus and also refreshes its own
            // entry, both as replacements.
            if (!m_htEquipPhaseList.Contains(strConnectsTo[3]))
            {
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(strConnectsTo[3]);
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            if (!m_htEquipPhaseList.ContainsKey(myXFORM.ID))
            {
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(myXFORM.ID);
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            //Checking whether the exact connecting bus of equipment is DummyBus or DBus, if so create
            //phase adapter
            if (strConnectsTo[1] == "DummyBus" || m_arBusList.Contains(strConnectsTo[0]))
            {
                // Unlike the regulator, the switch looks up the upstream phase only when an
                // adapter might be needed.
                string strFromPhase = GetFromPhase(strConnectsTo[0]);
                if (strFromPhase == string.Empty || strFromPhase == "")
                    strFromPhase = strExactPhase;
                string strConnectingPhasePrefix = strExactPhase.Substring(6);
                string strFromPhasePrefix = strFromPhase.Substring(6);

                int strConnectingPhaseLen = strConnectingPhasePrefix.Length;
                int strFromPhaseLen = strFromPhasePrefix.Length;
                string strPhase1;
                string strPhase2;

                if (strConnectingPhasePrefix == "CA" || strConnectingPhasePrefix == "AC")
                {
                    strPhase1 = "A";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "CB")
                {
                    strPhase1 = "B";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "BA")
                {
                    strPhase1 = "A";
                    strPhase2 = "B";
                }
                else
                {
                    strPhase1 = strPhase2 = strConnectingPhasePrefix;
                }

                // Same adapter test as the regulator; for example, "Phase_B" under "Phase_ABC"
                // gives "B" (length 1) inside "ABC" (length 3), so the adapter "PA_" + ID is
                // created.
                if ((strExactPhase != strFromPhase) && (strConnectingPhaseLen < strFromPhaseLen) && (strFromPhasePrefix.Contains(strPhase1)) && (strFromPhasePrefix.Contains(strPhase2)))
                {
                    string strConnectionID = "";
                    strConnectionID = "PA_" + myXFORM.ID;
                    CreatePhaseAdapter(myXFORM.ID, strConnectionID, strConnectsTo[0], strConnectingPhase, strExactPhase);
                    // Redirecting index 0 makes the connection row start at the adapter, while
                    // FromElement keeps the original upstream element.
                    strConnectsTo[0] = strConnectionID;
                }
            }
            myXFORM.PdeStatus = GetPdeStatus(myXFORM.PdeStatus);
            if (!m_htETAPIDPhaseList.Contains(myXFORM.ID))
            {
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(myXFORM.ID);
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            if (myXFORM.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myXFORM.ID,
                    "InternalMessages", myXFORM.MsgList);
            }

            ETConnect rowCon = new ETConnect();
            rowCon.MyID = myXFORM.ID;
            rowCon.MyExtRef = myXFORM.IID;
            rowCon.MyIID = myXFORM.IID;

            rowCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH);
            rowCon.FromID = m_GU.CXML(strConnectsTo[0]);
            rowCon.To1ID = m_GU.CXML(strConnectsTo[3]);
            // The self-connection check comes before the row is added here, but the row is added
            // either way.
            if (rowCon.FromID == rowCon.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, myXFORM.ID, "FromID", rowCon.FromID);//Fromlog
            }
            m_ConList.Add(rowCon);

            return myXFORM.PDERowExchange;
        }
        /// <summary>
        /// Get the Switch Nominal Voltage
        /// </summary>
        /// <param name="esriVal"></param>
        /// <returns></returns>
        private string GetSwitchNomkV(string esriVal)
        {
            // The trimmed GIS value is the key; the matching entry is read as an array whose
            // second element is the nominal kV text.
            Array strActualValue = (Array)m_ldSwitchNominalVoltage[esriVal.Trim()];
            // An unknown GIS value yields an empty string instead of a voltage.
            if (strActualValue == null)
                return "";

            return Convert.ToString(strActualValue.GetValue(1));
        }


        /// <summary>
        /// Map data read from the GIS into ETAP to update
        /// ETAP's OCPDevice.
        /// </summary>
        /// <param name="ETAPFields"></param>
        /// <param name="FieldVals"></param>
        /// <returns></returns>
        private string UpdateFuse(ArrayList ETAPFields,
                                    ArrayList FieldVals, string FClassID)
        {
            string strBadFld = "";
            ETFUSE myXFORM = new ETFUSE();

            myXFORM.CreateNameAndValArrays();
            myXFORM.ValidateProps = true;
            myXFORM.MappedFields = ETAPFields;

            //Now map data from the file fields to the PDEs.
            strBadFld = myXFORM.MapData(ETAPFields, FieldVals);

            //Did we fail to match up all the fields?
            if (strBadFld.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum,
                    "FirstNotMappedColumn", strBadFld);
                return "";
            }
            //IF we got thru the above, then the PDEs have been
            //loaded with good data and we can copy it to the DB.
            myXFORM.UserField7 = "ArcGIS";
            myXFORM.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            myXFORM.GUID_GIS = m_ItemNum;
            myXFORM.IID = Convert.ToString(m_GU.UniqueNum);
            myXFORM.ExtRef = myXFORM.IID;
            myXFORM.ID = m_ItemNum;
            // The fuse's maximum kV is replaced by the device operating kV under the "FUSE" type.
            myXFORM.MaxkV = GetDevOpkV(myXFORM.MaxkV, "FUSE", myXFORM.ID);
            //Determine the "upstream" and "downstream" buses.


            string[] strConnectsTo = m_conres.GetDeviceConnections(myXFORM.ID);
            myXFORM.FromElement = strConnectsTo[0];
            myXFORM.ToElement = strConnectsTo[3];
            // As with switches, an entry for this fuse ID must already exist in
            // m_htEquipPhaseList.
            string strExactPhase = m_htEquipPhaseList[myXFORM.ID].ToString();
            if (strExactPhase == string.Empty || strExactPhase == string.Empty)
            {
                strExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", myXFORM.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strExactPhase));
            }
            string strConnectingPhase = GetPhasePerExactPhase(strExactPhase);
            // The fuse's exact phase replaces any entry for its downstream bus and for itself.
            if (!m_htEquipPhaseList.Contains(strConnectsTo[3]))
            {
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(strConnectsTo[3]);
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            if (!m_htEquipPhaseList.ContainsKey(myXFORM.ID))
            {
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(myXFORM.ID);
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            //Checking whether the exact connecting bus of equipment is DummyBus or DBus, if so create
            //phase adapter
            if (strConnectsTo[1] == "DummyBus" || m_arBusList.Contains(strConnectsTo[0]))
            {
                string strFromPhase = GetFromPhase(strConnectsTo[0]);
                if (strFromPhase == string.Empty || strFromPhase == "")
                    strFromPhase = strExactPhase;

                string strConnectingPhasePrefix = strExactPhase.Substring(6);
                string strFromPhasePrefix = strFromPhase.Substring(6);

                int strConnectingPhaseLen = strConnectingPhasePrefix.Length;
                int strFromPhaseLen = strFromPhasePrefix.Length;
                string strPhase1;
                string strPhase2;

                if (strConnectingPhasePrefix == "CA" || strConnectingPhasePrefix == "AC")
                {
                    strPhase1 = "A";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "CB")
                {
                    strPhase1 = "B";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "BA")
                {
                    strPhase1 = "A";
                    strPhase2 = "B";
                }
                else
                {
                    strPhase1 = strPhase2 = strConnectingPhasePrefix;
                }

                if ((strExactPhase != strFromPhase) && (strConnectingPhaseLen < strFromPhaseLen) && (strFromPhasePrefix.Contains(strPhase1)) && (strFromPhasePrefix.Contains(strPhase2)))
                {
                    string strConnectionID = "";
                    strConnectionID = "PA_" + myXFORM.ID;
                    // The connecting phase from GetPhasePerExactPhase and the exact phase both go
                    // to the adapter, and the connection row is redirected to it.
                    CreatePhaseAdapter(myXFORM.ID, strConnectionID, strConnectsTo[0], strConnectingPhase, strExactPhase);
                    strConnectsTo[0] = strConnectionID;
                }
            }
            if (!m_htETAPIDPhaseList.Contains(myXFORM.ID))
            {
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(myXFORM.ID);
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            // The status is converted after the phase tables are updated; the order does not
            // affect either value.
            myXFORM.PdeStatus = GetPdeStatus(myXFORM.PdeStatus);
            if (myXFORM.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myXFORM.ID,
                    "InternalMessages", myXFORM.MsgList);
            }

            ETConnect rowCon = new ETConnect();
            rowCon.MyID = myXFORM.ID;
            rowCon.MyExtRef = myXFORM.IID;
            rowCon.MyIID = myXFORM.IID;

            // The fuse row uses the fuse XML tag so the connection list can tell it apart from
            // switches.
            rowCon.MyTag = m_GU.DevXMLTag(E_Num.norritixFUSE);
            rowCon.FromID = m_GU.CXML(strConnectsTo[0]);
            rowCon.To1ID = m_GU.CXML(strConnectsTo[3]);
            m_ConList.Add(rowCon);
            if (rowCon.FromID == rowCon.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, myXFORM.ID, "FromID", rowCon.FromID);//Fromlog
            }

            return myXFORM.PDERowExchange;
        }
        /// <summary>
        /// Get the Fuse Nominal Voltage
        /// </summary>
        /// <param name="esriVal"></param>
        /// <returns></returns>
        private string GetFuseNomkV(string esriVal, string element)
        {
            // When m_CheckVoltageCode is false, the GIS value is a code looked up in
            // m_ldOCPDNominalVoltage; otherwise it is returned unchanged as the voltage.
            if (m_CheckVoltageCode == false)
            {
                Array strActualValue = (Array)m_ldOCPDNominalVoltage[esriVal.Trim()];
                // A code not found in the table gives an empty string.
                if (strActualValue == null)
                    return "";

                return Convert.ToString(strActualValue.GetValue(1));
            }

            else
            {
                return esriVal;
            }
        }

        /// <summary>
        /// Builds a single-switch row for a DPD record. It differs from UpdateSwitch in turning the
        /// equipment description into a subtype name and in replacing phase entries only under the
        /// conditions below.
        /// </summary>
        private string UpdateDPD(ArrayList ETAPFields,
                                   ArrayList FieldVals, string FClassID)
        {
            string strBadFld = "";
            ETSINGLESWITCH myXFORM = new ETSINGLESWITCH();

            myXFORM.CreateNameAndValArrays();
            myXFORM.ValidateProps = true;
            myXFORM.MappedFields = ETAPFields;

            //Now map data from the file fields to the PDEs.
            strBadFld = myXFORM.MapData(ETAPFields, FieldVals);

            //Did we fail to match up all the fields?
            if (strBadFld.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum,
                    "FirstNotMappedColumn", strBadFld);
                return "";
            }
            //IF we got thru the above, then the PDEs have been
            //loaded with good data and we can copy it to the DB.
            myXFORM.UserField7 = "ArcGIS";
            myXFORM.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            // The mapped description must be an integer; it is cast to AF_DPDSubTypeCD and stored
            // as the name of that member. A number with no matching member is stored as the
            // number, and non-numeric text makes int.Parse throw.
            myXFORM.EquipDesc = Convert.ToString((AF_DPDSubTypeCD)int.Parse(myXFORM.EquipDesc));
            myXFORM.GUID_GIS = m_ItemNum;
            myXFORM.IID = Convert.ToString(m_GU.UniqueNum);
            myXFORM.ExtRef = myXFORM.IID;
            myXFORM.ID = m_ItemNum;
            myXFORM.Voltage = GetDevOpkV(myXFORM.Voltage, "SWITCH", myXFORM.ID);
            //Determine the "upstream" and "downstream" buses.

            string[] strConnectsTo = m_conres.GetDeviceConnections(myXFORM.ID);
            myXFORM.FromElement = strConnectsTo[0];
            myXFORM.ToElement = strConnectsTo[3];
            string strExactPhase = m_htEquipPhaseList[myXFORM.ID].ToString();
            if (strExactPhase == string.Empty || strExactPhase == string.Empty)
            {
                strExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", myXFORM.OneLineDWG + " " + m_ItemNum, string.Format("{0}", strExactPhase));

            }
            string strConnectingPhase = GetPhasePerExactPhase(strExactPhase);
            if (!m_htEquipPhaseList.Contains(strConnectsTo[3]))
            {
                m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
            }
            else
            {
                // An existing downstream-bus entry is replaced only when no entry anywhere in the
                // table already holds this exact phase, because ContainsValue searches every key,
                // not just this bus.
                if (!m_htEquipPhaseList.ContainsValue(strExactPhase))
                {
                    m_htEquipPhaseList.Remove(strConnectsTo[3]);
                    m_htEquipPhaseList.Add(strConnectsTo[3], strExactPhase);
                }
            }
            if (!m_htEquipPhaseList.ContainsKey(myXFORM.ID))
            {
                m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                // The device's own entry is replaced when its phase appears under no key, or when
                // any key in the table holds an empty phase.
                if (!m_htEquipPhaseList.ContainsValue(strExactPhase) || m_htEquipPhaseList.ContainsValue(string.Empty))
                {
                    m_htEquipPhaseList.Remove(myXFORM.ID);
                    m_htEquipPhaseList.Add(myXFORM.ID, strExactPhase);
                }
            }
            //Checking whether the exact connecting bus of equipment is DummyBus or DBus, if so create
            //phase adapter
            if (strConnectsTo[1] == "DummyBus" || m_arBusList.Contains(strConnectsTo[0]))
            {
                string strFromPhase = GetFromPhase(strConnectsTo[0]);
                if (strFromPhase == string.Empty || strFromPhase == "")
                    strFromPhase = strExactPhase;
                string strConnectingPhasePrefix = strExactPhase.Substring(6);
                string strFromPhasePrefix = strFromPhase.Substring(6);

                int strConnectingPhaseLen = strConnectingPhasePrefix.Length;
                int strFromPhaseLen = strFromPhasePrefix.Length;
                string strPhase1;
                string strPhase2;

                if (strConnectingPhasePrefix == "CA" || strConnectingPhasePrefix == "AC")
                {
                    strPhase1 = "A";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "CB")
                {
                    strPhase1 = "B";
                    strPhase2 = "C";
                }
                else if (strConnectingPhasePrefix == "BA")
                {
                    strPhase1 = "A";
                    strPhase2 = "B";
                }
                else
                {
                    strPhase1 = strPhase2 = strConnectingPhasePrefix;
                }

                if ((strExactPhase != strFromPhase) && (strConnectingPhaseLen < strFromPhaseLen) && (strFromPhasePrefix.Contains(strPhase1)) && (strFromPhasePrefix.Contains(strPhase2)))
                {
                    string strConnectionID = "";
                    strConnectionID = "PA_" + myXFORM.ID;
                    CreatePhaseAdapter(myXFORM.ID, strConnectionID, strConnectsTo[0], strConnectingPhase, strExactPhase);
                    strConnectsTo[0] = strConnectionID;
                }
            }
            // The status is converted and any internal messages are logged before the phase is
            // stored in m_htETAPIDPhaseList.
            myXFORM.PdeStatus = GetPdeStatus(myXFORM.PdeStatus);
            if (myXFORM.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, myXFORM.ID,
                    "InternalMessages", myXFORM.MsgList);
            }
            if (!m_htETAPIDPhaseList.Contains(myXFORM.ID))
            {
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(myXFORM.ID);
                m_htETAPIDPhaseList.Add(myXFORM.ID, strExactPhase);
            }
            ETConnect rowCon = new ETConnect();
            rowCon.MyID = myXFORM.ID;
            rowCon.MyExtRef = myXFORM.IID;
            rowCon.MyIID = myXFORM.IID;

            rowCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH);
            // After any adapter insertion, the upstream end is the adapter's ID, and CXML converts
            // both ends before they are stored.
            rowCon.FromID = m_GU.CXML(strConnectsTo[0]);
            rowCon.To1ID = m_GU.CXML(strConnectsTo[3]);
            m_ConList.Add(rowCon);
            if (rowCon.FromID == rowCon.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, myXFORM.ID, "FromID", rowCon.FromID);//Fromlog
            }

            // An empty return means the mapping failed; otherwise the row-exchange text of the DPD
            // switch is returned.
            return myXFORM.PDERowExchange;
        }
        #endregion
    }
}
