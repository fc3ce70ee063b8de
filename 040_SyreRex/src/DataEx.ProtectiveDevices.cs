namespace SyreRex
{
    #region Using

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using TELTERIX;
    using TormeLia;

    #endregion Using

    public partial class DataEx
    {
        #region Private Methods
        /// <summary>
		/// Update Impedance Element Data (SmartPlant Piping to ETAP Impedance)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateImpedance(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETIMPEDANCE Impedance = new ETIMPEDANCE();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                Impedance.CreateNameAndValArrays();
                // Validation is turned on before mapping, so bad values are collected in MsgList
                // and logged further down instead of stopping the row.
                Impedance.ValidateProps = true;
                // The device keeps the caller's column list, and MapData pairs its names with
                // FieldVals by position, so both lists must have the same order and length.
                Impedance.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = Impedance.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    // On the first unmapped column, the row is logged and abandoned before an ID
                    // is drawn or a connection is added, and MapSuccess stays false.
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                Impedance.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                Impedance.ID = m_htUniqueOIDEquipIDList[Impedance.GUID_SPEL].ToString();
                // Each call draws a new unique number, which serves as both the internal ID and
                // the external reference of the device and its connection.
                Impedance.IID = Convert.ToString(m_GU.UniqueNum);
                Impedance.ExtRef = Impedance.IID;

                // Unit transformation
                Impedance.Phase = GetPhase(Impedance.Phase);

                // The base voltage is passed through GetkV, so a change to that
                // converter changes the KVbase reaching the distribution bus below.
                Impedance.KVbase = GetkV(Impedance.KVbase);

                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = Impedance.ID;
                Con.MyExtRef = Impedance.IID;
                Con.MyIID = Impedance.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixIMPEDANCE);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(Impedance.ID);

                // The result is indexed by the From/To positions, so the lookup must return an
                // array that reaches both indexes.
                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                // Update the distribution node
                if (Con.FromID.StartsWith(m_DBUSPREFIX))
                {
                    // Phase and KVbase have already been converted, so the bus receives converted
                    // values.
                    UpdateDBuskVAndPhase(Con.FromID, Impedance.KVbase, Impedance.Phase);
                }

                Impedance.FromBus = Con.FromID;
                Impedance.ToBus = Con.To1ID;
                
                Impedance.RPos = GetOhm(Impedance.RPos);
                Impedance.XPos = GetOhm(Impedance.XPos);
                string strOut;
                // strOut is not used; only the converted length string is kept.
                Impedance.YPos = GetLength(Impedance.YPos, out strOut);

                float fltR, fltX, fltL;
                // An empty or unparsable R, X or length turns into a number here, and a zero
                // length gives R = X = 0 after scaling.
                fltR = m_GU.CXmlSingle(Impedance.RPos);
                fltX = m_GU.CXmlSingle(Impedance.XPos);
                fltL = m_GU.CXmlSingle(Impedance.YPos);

                // The mapped R and X are treated as per-1000-length-unit values and scaled by the
                // converted length, e.g. R = 0.2 with length 500 gives (0.2 / 1000) * 500 = 0.1.
                // The length is read before YPos is overwritten, so these lines must stay in this
                // order.
                fltR = (fltR / 1000f) * fltL;
                fltX = (fltX / 1000f) * fltL;
                Impedance.RPos = m_GU.CXmlString(fltR);
                Impedance.XPos = m_GU.CXmlString(fltX);
                // YPos is cleared once its length has been folded into R and X, so the stored
                // impedance carries no separate length.
                Impedance.YPos = m_GU.CXmlString(0);
                // Zero-sequence values copy the scaled positive-sequence values, so the
                // zero-sequence assignments must come after the scaling above.
                Impedance.RZero = Impedance.RPos;
                Impedance.XZero = Impedance.XPos;
                Impedance.UnitSystem = "1";
                // Logging messages and finishing data exchange
                if (Impedance.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", Impedance.MsgList);
                }

                // The connection is registered only after all conversions have succeeded, so an
                // exception above leaves no half-built connection behind.
                AddCon(Con);
                Con = null;

                MapSuccess = true;
                // The returned row string is what gets exported; an empty string means nothing was
                // transferred.
                return Impedance.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user in a dialog and the row is treated as not
                // transferred; the exchange goes on with later rows.
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateImpedance: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update LV Circuit Breaker Data (Generic Breaker to ETAP Low Voltage Circuit Breaker)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateLVCircuitBreaker(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETLVCB LVCB = new ETLVCB();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                LVCB.CreateNameAndValArrays();
                LVCB.ValidateProps = true;
                LVCB.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = LVCB.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                LVCB.ansiVoltage = GetkV(LVCB.ansiVoltage);
                // A breaker rated above 1 kV on either the ANSI or the IEC voltage is skipped with
                // an empty result and no log entry, and MapSuccess stays false. An empty voltage
                // passes the check.
                if (LVCB.ansiVoltage.Length > 0)
                {
                    double dbkV = m_GU.CXmlDouble(LVCB.ansiVoltage);
                    // The limit is strict: exactly 1 kV still counts as low voltage. This mirrors
                    // the HV breaker and recloser checks, which reject values at or below 1 kV.
                    if (dbkV > 1)
                    {
                        return "";
                    }
                }
                LVCB.iecVoltage = GetkV(LVCB.iecVoltage);
                if (LVCB.iecVoltage.Length > 0)
                {
                    double dbkV = m_GU.CXmlDouble(LVCB.iecVoltage);
                    if (dbkV > 1)
                    {
                        return "";
                    }
                }

                // Set valid non mapped properties
                LVCB.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                LVCB.ID = m_htUniqueOIDEquipIDList[LVCB.GUID_SPEL].ToString();
                LVCB.IID = Convert.ToString(m_GU.UniqueNum);
                LVCB.ExtRef = LVCB.IID;
                
                LVCB.ansiCurrent = GetAmp(LVCB.ansiCurrent);
                // The interrupting rating goes through the ampere conversion first and then into
                // kA, so the source value is expected in a current unit that GetAmp understands.
                LVCB.ansiInterrupting = GetkA(GetAmp(LVCB.ansiInterrupting));
                
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = LVCB.ID;
                Con.MyExtRef = LVCB.IID;
                Con.MyIID = LVCB.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixLVCB);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(LVCB.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                LVCB.FromElement = Con.FromID;
                LVCB.ToElement = Con.To1ID;
                // Logging messages and finishing data exchange
                if (LVCB.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", LVCB.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return LVCB.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateLVCircuitBreaker: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update HV Circuit Breaker Data (Generic Breaker to ETAP HV Circuit Breaker)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
		private string UpdateHVCircuitBreaker(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETHVCB HVCB = new ETHVCB();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                HVCB.CreateNameAndValArrays();
                HVCB.ValidateProps = true;
                HVCB.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = HVCB.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                HVCB.MaxkV = GetkV(HVCB.MaxkV);
                if (HVCB.MaxkV.Length > 0)
                {
                    double dbkV = m_GU.CXmlDouble(HVCB.MaxkV);
                    // This is the counterpart of the low-voltage breaker check: at or below 1 kV
                    // the record is skipped without logging, so the two breaker types never both
                    // take a record that has a rating. A record with no MaxkV is accepted by both.
                    if (dbkV <= 1)
                    {
                        return "";
                    }
                }

                // Set valid non mapped properties
                HVCB.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                HVCB.ID = m_htUniqueOIDEquipIDList[HVCB.GUID_SPEL].ToString();
                HVCB.IID = Convert.ToString(m_GU.UniqueNum);
                HVCB.ExtRef = HVCB.IID;
                
                HVCB.Contin = GetAmp(HVCB.Contin);
                // Same two-step conversion: normalise to amperes, then express in kA.
                HVCB.Interrupting = GetkA(GetAmp(HVCB.Interrupting));
                
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = HVCB.ID;
                Con.MyExtRef = HVCB.IID;
                Con.MyIID = HVCB.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixHVCB);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(HVCB.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                HVCB.FromElement = Con.FromID;
                HVCB.ToElement = Con.To1ID;
                
                // Logging messages and finishing data exchange
                if (HVCB.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", HVCB.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return HVCB.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateHVCircuitBreakerr: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Recloser Data (Generic Protective Device to ETAP Recloser)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateRecloser(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETRECLOSER Recloser = new ETRECLOSER();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                Recloser.CreateNameAndValArrays();
                Recloser.ValidateProps = true;
                Recloser.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = Recloser.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }
                
                Recloser.BasekV = GetkV(Recloser.BasekV);
                if (Recloser.BasekV.Length > 0)
                {
                    double dbkV = m_GU.CXmlDouble(Recloser.BasekV);
                    // A recloser at or below 1 kV is dropped silently in the same way. A blank
                    // BasekV still passes.
                    if (dbkV <= 1)
                    {
                        return "";
                    }
                }
                // Set valid non mapped properties
                Recloser.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                Recloser.ID = m_htUniqueOIDEquipIDList[Recloser.GUID_SPEL].ToString();
                Recloser.IID = Convert.ToString(m_GU.UniqueNum);
                Recloser.ExtRef = Recloser.IID;
                
                Recloser.Contin = GetAmp(Recloser.Contin);
                Recloser.ansiInterrupting = GetkA(GetAmp(Recloser.ansiInterrupting));
                
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = Recloser.ID;
                Con.MyExtRef = Recloser.IID;
                Con.MyIID = Recloser.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixRECLOSER);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(Recloser.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                Recloser.FromElement = Con.FromID;
                Recloser.ToElement = Con.To1ID;
                // Logging messages and finishing data exchange
                if (Recloser.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", Recloser.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return Recloser.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateRecloser: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Contactor Data (Generic Contactor to ETAP Contactor)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateContactor(string Table3P, ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETCONTACTOR Contactor = new ETCONTACTOR();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                Contactor.CreateNameAndValArrays();
                Contactor.ValidateProps = true;
                Contactor.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = Contactor.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                Contactor.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                Contactor.ID = m_htUniqueOIDEquipIDList[Contactor.GUID_SPEL].ToString();
                Contactor.IID = Convert.ToString(m_GU.UniqueNum);
                Contactor.ExtRef = Contactor.IID;

                Contactor.ContinCurrent = GetAmp(Contactor.ContinCurrent);
                Contactor.Voltage = GetkV(Contactor.Voltage);
                // Table3P is matched against the enum names. Any other table leaves ContactorType
                // as mapped from the row.
                if (Table3P == ElementType.Contactor.ToString())
                {
                    Contactor.ContactorType = "0"; //Contactor

                }
                else if (Table3P == ElementType.Starter.ToString())
                {
                    Contactor.ContactorType = "1"; // Starter
                }

                
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = Contactor.ID;
                Con.MyExtRef = Contactor.IID;
                Con.MyIID = Contactor.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixCONTACTOR);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(Contactor.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                Contactor.FromElement= Con.FromID;
                Contactor.ToElement = Con.To1ID;
                // Logging messages and finishing data exchange
                if (Contactor.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", Contactor.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return Contactor.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateContactor: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Disconnect Switch Data (Manually Opreated Circuit Switch to ETAP Disconnect Switch)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateDisconnectSwitch(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETSINGLESWITCH Switch = new ETSINGLESWITCH();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                Switch.CreateNameAndValArrays();
                Switch.ValidateProps = true;
                Switch.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = Switch.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                Switch.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                Switch.ID = m_htUniqueOIDEquipIDList[Switch.GUID_SPEL].ToString();
                Switch.IID = Convert.ToString(m_GU.UniqueNum);
                Switch.ExtRef = Switch.IID;
                
                Switch.ContinCurrent = GetAmp(Switch.ContinCurrent);
                // Unit transformation
                Switch.Voltage = GetkV(Switch.Voltage);
                
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = Switch.ID;
                Con.MyExtRef = Switch.IID;
                Con.MyIID = Switch.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(Switch.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                Switch.FromElement = Con.FromID;
                Switch.ToElement = Con.To1ID;
                
                // Logging messages and finishing data exchange
                if (Switch.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", Switch.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return Switch.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateDisconnectSwitch: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Fuse Data (Generic Protective Device to ETAP Fuse)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateFuse(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETFUSE Fuse = new ETFUSE();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                Fuse.CreateNameAndValArrays();
                Fuse.ValidateProps = true;
                Fuse.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = Fuse.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                Fuse.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                Fuse.ID = m_htUniqueOIDEquipIDList[Fuse.GUID_SPEL].ToString();
                Fuse.IID = Convert.ToString(m_GU.UniqueNum);
                Fuse.ExtRef = Fuse.IID;

                Fuse.Continuous = GetAmp(Fuse.Continuous);
                Fuse.Voltage = GetkV(Fuse.Voltage);
                Fuse.Interrupting = GetkA(GetAmp(Fuse.Interrupting));
                // MaxkV is tied to the rated voltage, so it is set only after Voltage has been
                // converted to kV.
                Fuse.MaxkV = Fuse.Voltage;
                // Standard = "0" if ETAP project standard = 0 ( 0 - ANSI; 1 - IEC)
                // Standard = "1" if ETAP project standard = 1
                if (Fuse.Standard.Trim().Length == 0)
                {
                    if (m_GU.NORRITIXProjectStandard == NortaNo.ElectricalStandards.ANSI)
                    {
                        Fuse.Standard = Convert.ToByte(NortaNo.ElectricalStandards.ANSI).ToString();
                    }
                    else
                    {
                        Fuse.Standard = Convert.ToByte(NortaNo.ElectricalStandards.IEC).ToString();
                    }
                }

                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = Fuse.ID;
                Con.MyExtRef = Fuse.IID;
                Con.MyIID = Fuse.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixFUSE);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(Fuse.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                Fuse.FromElement = Con.FromID;
                Fuse.ToElement = Con.To1ID;
                // Logging messages and finishing data exchange
                if (Fuse.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", Fuse.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return Fuse.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateFuse: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Overload Relay Data (Generic Protective Device1 to ETAP Overload Relay)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateOverloadRelay(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETOVERLOADHEATER OverloadRelay = new ETOVERLOADHEATER();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                OverloadRelay.CreateNameAndValArrays();
                OverloadRelay.ValidateProps = true;
                OverloadRelay.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = OverloadRelay.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                OverloadRelay.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                OverloadRelay.ID = m_htUniqueOIDEquipIDList[OverloadRelay.GUID_SPEL].ToString();
                OverloadRelay.IID = Convert.ToString(m_GU.UniqueNum);
                OverloadRelay.ExtRef = OverloadRelay.IID;
                // Round-tripping through a float normalises LocX to the numeric string format, so
                // an empty or non-numeric value probably comes out as a number.
                OverloadRelay.LocX = m_GU.CXmlString(m_GU.CXmlSingle(OverloadRelay.LocX));
                //Overload Relay
                OverloadRelay.OverloadType = "0";
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = OverloadRelay.ID;
                Con.MyExtRef = OverloadRelay.IID;
                Con.MyIID = OverloadRelay.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixOVERLOADHEATER);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(OverloadRelay.ID);

                // Unlike the other devices, overload devices do not copy From/To onto the device
                // itself; the endpoints live only on the connection record.
                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                
                // Logging messages and finishing data exchange
                if (OverloadRelay.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", OverloadRelay.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return OverloadRelay.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateOverloadRelayr: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
		/// Update Overload Heater Data (Generic Protective Device2 to ETAP Overload Heater)
		/// </summary>
		/// <param name="ETAPFields">A List containing column names</param>
		/// <param name="FieldVals">A list containing field values from the row</param>
		/// <param name="MapSuccess">This method sets a value indicating the mapping result</param>
		/// <returns>string of values of the data that has been copied</returns>
        private string UpdateOverloadHeater(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strItem4MapRes = "";
            string[] ConAVals;
            ETOVERLOADHEATER OverloadHeater = new ETOVERLOADHEATER();
            try
            {
                MapSuccess = false;

                // Create name and value arrays and set the device properties
                // The order in the ArrayList2 will correspond to the order in the ArrayList1 regardless the user can specify
                OverloadHeater.CreateNameAndValArrays();
                OverloadHeater.ValidateProps = true;
                OverloadHeater.MappedFields = (ArrayList)ETAPFields;
                strItem4MapRes = OverloadHeater.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);

                // Check first not mapped column
                if (strItem4MapRes.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", strItem4MapRes);
                    return "";
                }

                // Set valid non mapped properties
                OverloadHeater.UserField7 = "SmartPlant";

                // Device OID should correspond to the EquipmentID stored in hashtable m_htUniqueOIDEquipIDList in the function m_GLU.Dm_htUniqueOIDEquipIDList
                OverloadHeater.ID = m_htUniqueOIDEquipIDList[OverloadHeater.GUID_SPEL].ToString();
                OverloadHeater.IID = Convert.ToString(m_GU.UniqueNum);
                OverloadHeater.ExtRef = OverloadHeater.IID;
                OverloadHeater.LocX = m_GU.CXmlString(m_GU.CXmlSingle(OverloadHeater.LocX));
                //Overload Heater 
                OverloadHeater.OverloadType = "1";
                // Create Connections
                ETConnect Con = new ETConnect();
                Con.MyID = OverloadHeater.ID;
                Con.MyExtRef = OverloadHeater.IID;
                Con.MyIID = OverloadHeater.IID;
                Con.MyTag = m_GU.DevXMLTag(E_Num.norritixOVERLOADHEATER);

                // Get the upstream and downstream connection for the device
                ConAVals = m_conres.GetDeviceConnections(OverloadHeater.ID);

                Con.FromID = m_GU.CXML(ConAVals[eConD.nFrom]);
                Con.To1ID = m_GU.CXML(ConAVals[eConD.nTo1]);
                
                // Logging messages and finishing data exchange
                if (OverloadHeater.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", OverloadHeater.MsgList);
                }

                AddCon(Con);
                Con = null;

                MapSuccess = true;
                return OverloadHeater.PDERowExchange;
            }
            catch (Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message), string.Format("{0}: UpdateOverloadHeater: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        #endregion
    }
}
