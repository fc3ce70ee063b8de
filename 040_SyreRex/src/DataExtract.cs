/*
 * Turns one mapped device record, given as a field-name list and a value list, into an export row
 * string for induction motors, synchronous motors, MOV devices, two- and three-winding
 * transformers and reactors. Each Update method builds its device object and runs MapData,
 * stopping with an empty string when that reports an unmapped column. Otherwise it assigns ID, IID
 * and ExtRef, passes values through the Get conversion methods, builds an ETConnect from the
 * m_conres connections, pushes kV and phase to buses whose ID starts with m_DBUSPREFIX, registers
 * the connection with AddCon and returns PDERowExchange. MapSuccess is true only on that final
 * path, and any exception shows a message box and returns an empty string. All methods log through
 * m_XmlLog and m_3PMsgs keyed by m_ItemNum, and the induction motor path runs GetPoles before
 * GetSlip because slip needs the pole count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TELTERIX;
using TormeLia;

namespace SyreRex
{
    public partial class DataEx
    {
        #region Private members ... update

        /// <summary>
        /// Update an ETAP PD from XML definition in the network (and multi-version PD)
        /// </summary>
        private string UpdateIndMotor(ArrayList ETAPFields,
                                      ArrayList FieldVals,
                                      int type,
                                      out bool MapSuccess)
        {
            // Declared outside the try so the whole method can see it; whatever MapData returns
            // lands here, and any non-empty value ends the conversion before IDs or connections
            // are touched.
            string sData = ""; 			                    	// hold data from call to : portion

            try
            {
                string sHP_KW;
                
                // The out parameter is set first so every exit (the unmapped-column return
                // included) leaves it false unless the method reaches its final success step.
                MapSuccess = false;

                ETINDMOTOR IndMotor = new ETINDMOTOR();

                // The name and value arrays are created and validation switched on before MapData
                // runs, because MapData fills the device properties from ETAPFields and FieldVals
                // and returns the first column it could not place.
                IndMotor.CreateNameAndValArrays();
                IndMotor.ValidateProps = true;
                IndMotor.MappedFields = ETAPFields;
                sData = IndMotor.MapData(ETAPFields, FieldVals);

                // A non-empty first acceleration time overrides TsFullLoad; an empty one leaves
                // TsFullLoad exactly as MapData set it.
                if (IndMotor.AcclTime1 != "" )
                {
                    IndMotor.TsFullLoad = IndMotor.AcclTime1;
                }

                // A non-empty result names an unmapped column: it is logged under message 1 with
                // the item number and the method returns an empty row with MapSuccess still false,
                // so no connection is added for this item.
                if (sData.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);
                    return "";
                }

                // Every Update method writes the same fixed marker into UserField7. The ID on the
                // next line comes from m_htUniqueOIDEquipIDList keyed by GUID_SPEL; if that lookup
                // yields null, ToString throws and the catch block reports the item.
                IndMotor.UserField7 = "SmartPlant";

                // ID = GUID
                IndMotor.ID = m_htUniqueOIDEquipIDList[IndMotor.GUID_SPEL].ToString();
                // IID and ExtRef share one value, which is reused below for the connection's
                // MyExtRef and MyIID so the row and its connection match.
                IndMotor.IID = Convert.ToString(m_GU.UniqueNum);
                IndMotor.ExtRef = IndMotor.IID;

                // Fix up the data for setting voltage, percentages, etc.
                IndMotor.PdeStatus = GetStatus(IndMotor.PdeStatus);
                // The percent-style fields are converted before the current calculation below,
                // which treats PF100 and EFF100 as percentages.
                IndMotor.PercentLoad0 = GetPercent(IndMotor.PercentLoad0);
                IndMotor.PercentLoad2 = GetPercent(IndMotor.PercentLoad2);
                IndMotor.Phase = GetPhase(IndMotor.Phase);
                // KV is converted here because both the full-load current formula and the bus
                // update later read it.
                IndMotor.KV = GetkV(IndMotor.KV);
                IndMotor.ContDF = GetPercent(IndMotor.ContDF);
                IndMotor.InterDF = GetPercent(IndMotor.InterDF);
                IndMotor.SpareDF = GetPercent(IndMotor.SpareDF);
                IndMotor.PF100 = GetPercent(IndMotor.PF100);
                IndMotor.PF75 = GetPercent(IndMotor.PF75);
                IndMotor.PF50 = GetPercent(IndMotor.PF50);
                IndMotor.EFF100 = GetPercent(IndMotor.EFF100);
                IndMotor.EFF75 = GetPercent(IndMotor.EFF75);
                IndMotor.EFF50 = GetPercent(IndMotor.EFF50);
                IndMotor.PFlr = GetPercent(IndMotor.PFlr);
                IndMotor.LRC = GetPercent(IndMotor.LRC);
                // The out value becomes HP_KW, which the current calculation reads: "0" means the
                // rating is in horsepower and is converted to kW, and any other value means it is
                // already in kW.
                IndMotor.HP = GetHPOrkW(IndMotor.HP, out sHP_KW);
                IndMotor.HP_KW = sHP_KW;
                IndMotor.MVA = GetkVA(IndMotor.MVA);
                IndMotor.IFL = GetAmp(IndMotor.IFL); // (call GetAmps, pass change amp
                IndMotor.IFL.Trim();

                // Full-load current is only derived when it is blank or exactly "0"; any other
                // mapped value is kept. Setting "0" first means the row carries "0" instead of a
                // blank whenever the derivation below is skipped.
                if (IndMotor.IFL.Length == 0 || IndMotor.IFL == "0")
                {
                    IndMotor.IFL = "0";
                    double dHP;
                    double dKV;
                    // Both HP and KV must parse as numbers; if either fails, IFL stays "0".
                    bool bIsDouble_HP = Double.TryParse(IndMotor.HP, out dHP);
                    bool bIsDouble_KV = Double.TryParse(IndMotor.KV, out dKV);
                    if (bIsDouble_HP)
                    {
                        if (bIsDouble_KV)
                        {
                            // IFL was just set to "0", so IFLVal is 0 here and the test
                            // effectively requires HP and KV not to be the literal string "0".
                            double IFLVal = Convert.ToDouble(IndMotor.IFL);
                            if (IFLVal == 0 && IndMotor.HP != "0" && IndMotor.KV != "0")
                            {
                               // calcuate for three phase current and put it into I value
                               double RootSqrt = 1.7320508;
                               double dPF100, dEFF100, dMotorkWVal;
                               // The derivation needs both PF100 and EFF100 as numbers; otherwise
                               // IFL stays "0".
                               if (Double.TryParse(IndMotor.PF100, out dPF100)
                                    && Double.TryParse(IndMotor.EFF100, out dEFF100))
                               {                                    
                                    double KVVal = Convert.ToDouble(IndMotor.KV);

                                    // 0.7457 converts horsepower to kW, so a 100 hp rating with
                                    // HP_KW "0" becomes 74.57 kW.
                                    if (IndMotor.HP_KW == "0")
                                    {
                                        dMotorkWVal = Convert.ToDouble(IndMotor.HP) * 0.7457;                                        
                                    }
                                    else
                                    {
                                        dMotorkWVal = Convert.ToDouble(IndMotor.HP);
                                    }
                                     
                                    // Three-phase current I = P / (sqrt 3 × kV × PF × EFF).
                                    // Example: 74.57 kW, 4.16 kV, PF100 85, EFF100 95 gives 74.57
                                    // / (85 × 95 × 1.7320508 × 4.16) ≈ 0.0012816, and after the
                                    // 1E4 scaling that is about 12.82 A.
                                    double FactorResult = dMotorkWVal / (dPF100 * dEFF100 * RootSqrt * KVVal);

                                    // PF and efficiency are in percent; result in amps
                                    FactorResult = FactorResult * 1E4;

                                    // The value is stored at full double precision using the
                                    // current culture's formatting, without rounding.
                                    IndMotor.IFL = FactorResult.ToString();
                                }
                            }
                        }
                    }
                }
                
                // Convert from RPM to poles
                IndMotor.Poles = GetPoles(IndMotor.Poles);

                // Convert from RPM to Percent (needs poles)
                IndMotor.RatedSlip = GetSlip(IndMotor.RatedSlip, IndMotor.Poles);

                // Always use MVA
                IndMotor.MVAButton = Convert.ToString(1);
                // The line above always selects the MVA rating option. The synchronous motor path
                // sets TypicalDataFlag to 3 instead of 5.
                IndMotor.TypicalDataFlag = Convert.ToString(5);	// Default setting from ETAP

                // For type 1 with no HP after conversion, the rating is derived as MVA × PF100/100
                // × EFF100/100 and flagged with HP_KW "1". Example: 500, 90 and 95 give 427.5.
                // This runs after the current calculation, so IFL stays "0" in that case.
                if (type == 1)
                {
                    IndMotor.MotorType = "1";
                    if (IndMotor.HP == "")
                    {
                        float fPF100 = m_GU.CXmlSingle(IndMotor.PF100);
                        float fEFF100 = m_GU.CXmlSingle(IndMotor.EFF100);
                        float fMVA = m_GU.CXmlSingle(IndMotor.MVA);
                        float fHP = (fMVA * fPF100 / 100) * (fEFF100 / 100);
                        IndMotor.HP = m_GU.CXmlString(fHP);
                        IndMotor.HP_KW = "1";
                    }
                }

                // The connection record mirrors the row's ID and IID; MyTag identifies the device
                // kind for the connection list.
                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = IndMotor.ID;
                EtapCon.MyExtRef = IndMotor.IID;
                EtapCon.MyIID = IndMotor.IID;
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixINDMOTOR); // Connection is not used in ETAP .pd file

                string[] devConnectionArray;
                // Index 0 of the returned array is the from-side connection. A motor uses only
                // that element, while the transformers also read indexes 3 and 6. A shorter array
                // throws and ends in the catch block.
                devConnectionArray = m_conres.GetDeviceConnections(IndMotor.ID);
                // FromID holds the element after m_GU.CXML, while Bus takes the raw array element.
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);

                IndMotor.Bus = devConnectionArray[0];

                // Only buses whose ID starts with m_DBUSPREFIX get the motor's kV pushed to them;
                // motors pass phase "0", whereas transformers and reactors pass their own Phase.
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.FromID, IndMotor.KV, "0");
                }

                // The connection is registered only after any bus update, and only on the path
                // that goes on to succeed.
                AddCon(EtapCon);

                // Messages gathered by the device object during mapping and validation are logged
                // under message 12 against this item.
                if (IndMotor.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", IndMotor.MsgList);
                }

                EtapCon = null;
                // Success is flagged just before the mapped row text is returned; every earlier
                // exit leaves it false.
                MapSuccess = true;

                return IndMotor.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above lands here: the user sees a modal error naming
                // the method and item number, and the caller gets an empty row with MapSuccess
                // false, the same result as an unmapped column.
                MapSuccess = false;
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateIndMotor: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return String.Empty;
            }
        }

        /// <summary>
        /// GetPoles
        /// 
        /// Converts a speed in RPM to the number of poles; values below 100 are taken as poles already.
        /// 
        /// </summary>
        /// <param name="sRPM"> string, RPMs</param>
        /// <returns>string of the Poles for ETAP conversion from RPM</returns>
        protected string GetPoles(string sRPM)
        {
            // Blank or zero input yields the default "4", values under 100 pass through as a pole
            // count, and larger values are treated as synchronous speed and converted with P = 120
            // × f / N.
            try
            {

                double dRPM;
                double dEngineFrequency;
                // The project standard picks the supply frequency: 60 Hz for ANSI, 50 Hz for
                // anything else.
                if (m_GU.NORRITIXProjectStandard == NortaNo.ElectricalStandards.ANSI)
                {
                    dEngineFrequency = 60.0;
                }
                else
                {
                    dEngineFrequency = 50.0;
                }

                // A blank or whitespace-only string is treated as 0, which leads to the default of
                // 4 poles.
                if (sRPM.Trim().Length > 0 )
                {
                    dRPM = m_GU.CDouble(sRPM);
                }
                else
                {
                    dRPM = 0;
                }

                // Zero falls back to a 4-pole machine.
                if (dRPM == 0)
                {
                    return "4";
                }                
                //values less than 100 are interpreted as poles
                else if (dRPM < 100)
                {
                    // Any value below 100, negatives included, is returned unchanged as the pole
                    // count, so "6" stays "6".
                    return dRPM.ToString();
                }
                double dPoles;
                // Example at 60 Hz: 1780 rpm gives 7200 / 1780 ≈ 4.04, which rounds to 4; at 50
                // Hz, 980 rpm gives 6000 / 980 ≈ 6.12, which rounds to 6. Math.Round rounds halves
                // to even, so 1600 rpm at 60 Hz (4.5) gives 4.
                if (dRPM > 0)
                {
                    // P = 120 * f / N_s, where f is AC frequency in Hz, and N_s is synchronous speed in rpm
                    dPoles = Math.Round(120 * dEngineFrequency / dRPM);
                }
                else
                {
                    return "4";
                }

                // DI-CP-106620 Even number pole machines.
                if (Math.IEEERemainder(dPoles, 2) != 0)
                {
                    // An odd result is raised by one and logged with the item number and the
                    // original input. Example: 2400 rpm at 60 Hz gives 3 poles, which becomes 4.
                    dPoles = dPoles + 1;
                    m_swLog.WriteLine(GetMsg("MSG_OddPoles" + ";" +
                                    m_ItemNum + "," + sRPM));
                }

                // The pole count is returned as a whole number in string form.
                return Convert.ToString(dPoles);
            }
            catch (Exception ex)
            {
                // On failure the user is told and an empty string is returned; GetSlip then also
                // returns empty because its poles argument is blank.
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                    String.Format("{0}: GetPoles: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return String.Empty;
            }
        }

        /// <summary>
        /// Get slip 
        /// 
        /// Calculation: Slip = (RatedSpeed - AsynSpeed) * 100 / RatedSpeed, RatedSpeed = 120 * f / Poles (f = 60 Hz for ANSI, else 50 Hz)
        /// 
        /// </summary>
        /// <param name="AsynSpeed">Asyn Speed</param>
        /// <param name="sPoles">Poles</param>
        /// <returns>Slip in percent</returns>
        private string GetSlip(string AsynSpeed, string sPoles)
        {
            // Slip can only be computed from both a speed and a pole count; a blank in either
            // gives an empty result.
            if (AsynSpeed.Trim().Length == 0||sPoles.Trim().Length ==0)
                return string.Empty;
            try
            {
                // An "rpm" suffix is stripped in any letter case, so "1750 rpm" is read as 1750.
                double dblAsynSpeed = m_GU.CXmlDouble(AsynSpeed.ToUpper().Replace("RPM","").Trim());
                double dblPoles = m_GU.CXmlDouble(sPoles);
                // Zero speed or zero poles gives an empty result, which also keeps the division
                // below from using a zero pole count.
                if (dblAsynSpeed == 0 || dblPoles == 0)
                    return string.Empty;
                // Synchronous speed at the project frequency. Example: 4 poles at 60 Hz gives 7200
                // / 4 = 1800 rpm.
                double dblRatedSpeed = 120 * (m_GU.NORRITIXProjectStandard == NortaNo.ElectricalStandards.ANSI ? 60.0 : 50.0) / dblPoles;
                // Continuing the example, a 1750 rpm input gives (1800 − 1750) × 100 = 5000, and
                // 5000 / 1800 ≈ 2.778 percent after conversion with 3 decimals. A speed above
                // synchronous gives a negative slip.
                double dblTemp = (dblRatedSpeed - dblAsynSpeed) * 100;
                //round to 3 decimals
                double dblSlip = dblTemp / dblRatedSpeed;
                return m_GU.CXmlString(dblSlip, 3);
            }
            catch (Exception)
            {
                // Unlike the other methods, a failure here is silent and just yields an empty
                // slip.
                return string.Empty;
            }
        } // GetSlip


        /// <summary>
        /// Update an ETAP PD from XML definition in the network (and multi-version PD)
        /// </summary>
        private string UpdateSynMotor(ArrayList ETAPFields,
                                      ArrayList FieldVals,
                                      out bool MapSuccess)
        {
            string sData = ""; 			                    		// hold data from call to : portion
            // Declared outside the try, like sData, to receive the horsepower/kW flag from
            // GetHPOrkW.
            string sHP_KW;
            try
            {
                // Same mapping sequence as the induction motor: the arrays are created, validation
                // is enabled, and MapData's return decides whether to continue.
                MapSuccess = false;
                
                ETSYNMOTOR SynMotor = new ETSYNMOTOR();

                SynMotor.CreateNameAndValArrays();
                SynMotor.ValidateProps = true;
                SynMotor.MappedFields = ETAPFields;
                sData = SynMotor.MapData(ETAPFields, FieldVals);

                // A non-empty first acceleration time replaces TsFullLoad.
                if (SynMotor.AcclTime1 != "")
                {
                    SynMotor.TsFullLoad = SynMotor.AcclTime1;
                }

                // An unmapped column is logged under message 1 and the method returns an empty row
                // with MapSuccess false.
                if (sData.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);

                    return "";
                }

                // Same fixed UserField7 marker, with the ID looked up by GUID_SPEL on the
                // following lines.
                SynMotor.UserField7 = "SmartPlant";

                // ID = GUID
                SynMotor.ID = m_htUniqueOIDEquipIDList[SynMotor.GUID_SPEL].ToString();
                // IID doubles as ExtRef and is reused for the connection record below.
                SynMotor.IID = Convert.ToString(m_GU.UniqueNum);
                SynMotor.ExtRef = SynMotor.IID;

                // Fix up the data for setting voltage, percentages, etc.
                SynMotor.PdeStatus = GetStatus(SynMotor.PdeStatus);
                SynMotor.PercentLoad0 = GetPercent(SynMotor.PercentLoad0);
                SynMotor.PercentLoad2 = GetPercent(SynMotor.PercentLoad2);
                SynMotor.Phase = GetPhase(SynMotor.Phase);
                SynMotor.KV = GetkV(SynMotor.KV);
                SynMotor.ContDF = GetPercent(SynMotor.ContDF);
                SynMotor.InterDF = GetPercent(SynMotor.InterDF);
                SynMotor.SpareDF = GetPercent(SynMotor.SpareDF);
                SynMotor.PF100 = GetPercent(SynMotor.PF100);
                SynMotor.PF75 = GetPercent(SynMotor.PF75);
                SynMotor.PF50 = GetPercent(SynMotor.PF50);
                SynMotor.EFF100 = GetPercent(SynMotor.EFF100);
                SynMotor.EFF75 = GetPercent(SynMotor.EFF75);
                SynMotor.EFF50 = GetPercent(SynMotor.EFF50);
                SynMotor.PFlr = GetPercent(SynMotor.PFlr);
                SynMotor.LRC = GetPercent(SynMotor.LRC);
                // As in the induction motor path, HP_KW "0" means horsepower and any other value
                // means kW for the current calculation.
                SynMotor.HP = GetHPOrkW(SynMotor.HP, out sHP_KW);
                SynMotor.HP_KW = sHP_KW;
                SynMotor.MVA = GetkVA(SynMotor.MVA);
                SynMotor.IFL = GetAmp(SynMotor.IFL); // (call GetAmps, pass change amp}
                SynMotor.IFL.Trim();

                // A blank or "0" full-load current is derived from rating, kV, PF100 and EFF100;
                // any other value is kept.
                if (SynMotor.IFL.Length == 0 || SynMotor.IFL == "0")
                {
                    SynMotor.IFL = "0";
                    double dHP;
                    double dKV;
                    bool bIsDouble_HP = Double.TryParse(SynMotor.HP, out dHP);
                    bool bIsDouble_KV = Double.TryParse(SynMotor.KV, out dKV);
                    if (bIsDouble_HP)
                    {
                        if (bIsDouble_KV)
                        {
                            double IFLVal = Convert.ToDouble(SynMotor.IFL);
                            if (IFLVal == 0 && SynMotor.HP != "0" && SynMotor.KV != "0")
                            {
                               // calcuate for three phase current and put it into I value
                               double RootSqrt = 1.7320508;
                               double dPF100, dEFF100, dMotorkWVal;
                               if (Double.TryParse(SynMotor.PF100, out dPF100)
                                    && Double.TryParse(SynMotor.EFF100, out dEFF100))
                               {                                    
                                    double KVVal = Convert.ToDouble(SynMotor.KV);

                                    if (SynMotor.HP_KW == "0")
                                    {
                                        dMotorkWVal = Convert.ToDouble(SynMotor.HP) * 0.7457;                                        
                                    }
                                    else
                                    {
                                        dMotorkWVal = Convert.ToDouble(SynMotor.HP);
                                    }
                                     
                                    // Example: 500 kW (HP_KW "1"), 13.8 kV, PF100 100, EFF100 96
                                    // gives 500 / (100 × 96 × 1.7320508 × 13.8) ≈ 0.002179, which
                                    // the 1E4 scaling turns into about 21.79 A.
                                    double FactorResult = dMotorkWVal / (dPF100 * dEFF100 * RootSqrt * KVVal);

                                    // PF and efficiency are in percent; result in amps
                                    FactorResult = FactorResult * 1E4;
                                    SynMotor.IFL = FactorResult.ToString();
                                }
                            }
                        }
                    }
                }
                

                // The rated power factor is copied from the already converted full-load power
                // factor, so the two always match in the row.
                SynMotor.PFRated = SynMotor.PF100;

                // Always use MVA
                SynMotor.MVAButton = Convert.ToString(1);
                // The synchronous motor has no pole, slip or motor-type handling; its typical-data
                // flag is 3, where the induction motor uses 5.
                SynMotor.TypicalDataFlag = Convert.ToString(3);	// Default setting from ETAP

                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = SynMotor.ID;
                EtapCon.MyExtRef = SynMotor.IID;
                EtapCon.MyIID = SynMotor.IID;
                // The connection record uses the synchronous motor device tag but otherwise
                // follows the same pattern as the induction motor.
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSYNMOTOR); // Connection is not used in ETAP .pd file

                string[] devConnectionArray;
                // Only the from-side connection (index 0) is used for this single-terminal device.
                devConnectionArray = m_conres.GetDeviceConnections(SynMotor.ID);
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);

                SynMotor.Bus = devConnectionArray[0];
                // The motor's kV goes to a prefixed bus with phase "0".
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.FromID, SynMotor.KV, "0");
                }

                // The connection is added only once the row is complete.
                AddCon(EtapCon);

                if (SynMotor.MsgList.Length > 0)
                {
                    // Internal mapping messages are logged under message 12.
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", SynMotor.MsgList);
                }

                EtapCon = null;
                MapSuccess = true;

                // Success is flagged and the mapped row text is returned.
                return SynMotor.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Exceptions show a modal error for this item and return an empty row with
                // MapSuccess false.
                MapSuccess = false;
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateSynMotor: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return String.Empty;
            }
        }

        /// <summary>
        ///PU based on all versions Smartplant 2007/2008 will return per unit value, others return percentage value
        /// </summary>
        private double getPercentVal(double perUnitOrPercentVal)
        {
            // A magnitude of 1 or less is read as per unit and scaled to percent, so 0.85 becomes
            // 85 and 1 becomes 100; larger values such as 1.2 or 85 are returned unchanged.
            if (Math.Abs(perUnitOrPercentVal) <= 1)
            {
                return perUnitOrPercentVal * 100;
            }
            return perUnitOrPercentVal;
        }


        /// <summary>
        /// Converts an MOV record along the same path as the motors, with no acceleration time,
        /// status, demand factor, rating or full-load current derivation; only load percents,
        /// phase, kV, IFL, Eff and PF are converted.
        /// </summary>
        private string UpdateMOV(ArrayList ETAPFields,
                                  ArrayList FieldVals, 
                                  out bool MapSuccess)
        {
            string sData = ""; 			                    		// hold data from call to : portion
            try
            {
                MapSuccess = false;
                ETMOV MotorOV = new ETMOV();

                MotorOV.CreateNameAndValArrays();
                MotorOV.ValidateProps = true;
                MotorOV.MappedFields = ETAPFields;
                // MapData fills the device from the two lists; a non-empty return stops the
                // conversion below.
                sData = MotorOV.MapData(ETAPFields, FieldVals);

                if (sData.Length > 0)
                {
                    // The unmapped column is logged under message 1 and an empty row is returned.
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);

                    return "";
                }

                // Same fixed UserField7 marker, followed by the ID lookup by GUID_SPEL.
                MotorOV.UserField7 = "SmartPlant";

                // ID = GUID
                MotorOV.ID = m_htUniqueOIDEquipIDList[MotorOV.GUID_SPEL].ToString();
                // IID doubles as ExtRef and is reused for the connection record.
                MotorOV.IID = Convert.ToString(m_GU.UniqueNum);
                MotorOV.ExtRef = MotorOV.IID;

                // Fix up the data for setting voltage, percentages, etc.

                MotorOV.PercentLoad0 = GetPercent(MotorOV.PercentLoad0);
                // The load percentages come first, then phase and kV, which the bus update below
                // reads.
                MotorOV.PercentLoad2 = GetPercent(MotorOV.PercentLoad2);
                MotorOV.Phase = GetPhase(MotorOV.Phase);
                MotorOV.KV = GetkV(MotorOV.KV);
                // Full-load current is converted as given; unlike the motors, nothing is derived
                // when it is blank.
                MotorOV.IFL = GetAmp(MotorOV.IFL); // (call GetAmps, pass change amp
                MotorOV.Eff = GetPercent(MotorOV.Eff);
                MotorOV.PF = GetPercent(MotorOV.PF);

                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = MotorOV.ID;
                EtapCon.MyExtRef = MotorOV.IID;
                EtapCon.MyIID = MotorOV.IID;
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixMOV); // Connection is not used in ETAP .pd file

                string[] devConnectionArray;
                // Only the from-side element (index 0) is used.
                devConnectionArray = m_conres.GetDeviceConnections(MotorOV.ID);
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);

                MotorOV.Bus = devConnectionArray[0];
                // A prefixed bus receives this device's kV with phase "0".
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.FromID, MotorOV.KV, "0");
                } 

                // The connection is registered before messages are logged and success is flagged.
                AddCon(EtapCon);

                if (MotorOV.MsgList.Length > 0)
                {
                    // Internal messages go under message 12.
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", MotorOV.MsgList);
                }

                EtapCon = null;
                MapSuccess = true;

                // Success path: MapSuccess becomes true and the row text is returned.
                return MotorOV.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Any exception gives a modal error, MapSuccess false and an empty row.
                MapSuccess = false;
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateMOV: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return String.Empty;
            }
        }

        /// <summary>
        /// Update an ETAP PD from XML definition in the network (and multi-version PD)
        /// </summary>
        private string UpdateTwoWindingTransformer(ArrayList ETAPFields,
                                                    ArrayList FieldVals,
                                                    out bool  MapSuccess)
        {                        
            // Receives MapData's return; a non-empty value means a column could not be mapped.
            string sData = "";         // standard String variable, helps return record
            
            // Declared outside the try; it is filled later from m_conres, with indexes 0 and 3
            // used for the two windings.
            string[] devConnectionArray;
            try
            {
                MapSuccess = false;

                // Convert network to xml structure based on device enumeration devEnum                     
                ETXFORM2W ETAPTransformer = new ETXFORM2W();

                ETAPTransformer.CreateNameAndValArrays();
                ETAPTransformer.ValidateProps = true;

                // Validate and map attributes to corresponding ETAP properties   
                ETAPTransformer.MappedFields = ETAPFields;

                // Create a new PDERow of data to put in array.
                sData = ETAPTransformer.MapData(ETAPFields, FieldVals);
                // An unmapped column is logged under message 1 and ends the conversion with an
                // empty row.
                if (sData.Length > 0)
                {
                    //for field ComponentID Should always be non blank per ETAP
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);
                    return "";
                }

                // Same fixed UserField7 marker, followed by the GUID_SPEL lookup for the ID.
                ETAPTransformer.UserField7 = "SmartPlant";

                // ID = GUID
                ETAPTransformer.ID = m_htUniqueOIDEquipIDList[ETAPTransformer.GUID_SPEL].ToString();                
                // IID doubles as ExtRef and is reused for the connection record.
                ETAPTransformer.IID = Convert.ToString(m_GU.UniqueNum);
                ETAPTransformer.ExtRef = ETAPTransformer.IID;

                //Added conversion for Descartes input and ETAP Type. Default for this device is ETAP
                ETAPTransformer.Phase = GetPhase(ETAPTransformer.Phase);
                // Both winding connection settings go through the same conversion.
                ETAPTransformer.PrimConnectionButton = GetWdgConnection(ETAPTransformer.PrimConnectionButton);
                ETAPTransformer.SecConnectionButton = GetWdgConnection(ETAPTransformer.SecConnectionButton);

                // The converted ANSI rating is copied to Class1MVA, so both ratings are always
                // identical in the row.
                ETAPTransformer.AnsiMVA = GetkVA(ETAPTransformer.AnsiMVA);
                ETAPTransformer.Class1MVA = ETAPTransformer.AnsiMVA;
                ETAPTransformer.PrimkV = GetkV(ETAPTransformer.PrimkV);
                ETAPTransformer.SeckV = GetkV(ETAPTransformer.SeckV);

              
                // With no positive-sequence impedance given, the typical impedance is used. A
                // positive value is logged under message 23, otherwise under message 24 with the
                // impedance still blank. X/R is always replaced with the typical value in this
                // branch, even if one was mapped.
                if (ETAPTransformer.AnsiPosZ.Trim().Length == 0)
                {
                    double dblTypicalZ = ETAPTransformer.GetXFORM2W_TypicalZ();
                    if (dblTypicalZ > 0)
                    {
                        ETAPTransformer.AnsiPosZ = m_GU.CXmlString(dblTypicalZ);
                        //it is typical infomation,write to log file.
                        m_XmlLog.AddItemNode(m_3PMsgs[23].Name,
                                        m_ItemNum,
                                        "TypicalZ",
                                        ETAPTransformer.AnsiPosZ);
                    }					
					else
					{
						m_XmlLog.AddItemNode(m_3PMsgs[24].Name,
                                        m_ItemNum,
                                        "TypicalZ",
                                        ETAPTransformer.AnsiPosZ);
					}
                    ETAPTransformer.AnsiPosXR = m_GU.CXmlString(ETAPTransformer.GetXFORM2W_TypicalXOverR());
                }
                else
                {
                    // When an impedance is given, GetZAndXOverR converts it together with the
                    // mapped X/R and both results replace the originals.
                    string sAnsiPosZNew ="";
                    string sAnsiPosXRNew ="";
                    GetZAndXOverR(ETAPTransformer.AnsiPosZ, ETAPTransformer.AnsiPosXR, out sAnsiPosZNew, out sAnsiPosXRNew);
                    ETAPTransformer.AnsiPosZ = sAnsiPosZNew;
                    ETAPTransformer.AnsiPosXR = sAnsiPosXRNew;
                }
                // Zero-sequence impedance and X/R are set equal to the positive-sequence values,
                // whichever branch produced them.
                ETAPTransformer.AnsiZeroZ = ETAPTransformer.AnsiPosZ;
                ETAPTransformer.AnsiZeroXoverR = ETAPTransformer.AnsiPosXR;

                // The MVA rating option is always selected.
                ETAPTransformer.MVAButton = Convert.ToString(1);

                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = ETAPTransformer.ID;
                EtapCon.MyExtRef = ETAPTransformer.IID;
                EtapCon.MyIID = ETAPTransformer.IID;
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixXFORM2W); // Connection is not used in ETAP .pd file

                // Indexes 0 and 3 of the connection array give the primary and secondary sides; an
                // array with fewer than four elements throws into the catch block.
                devConnectionArray = m_conres.GetDeviceConnections(ETAPTransformer.ID);
                // based on the device, the xml element will have different attributes to UserFromID, UserToID...
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);
                EtapCon.To1ID = m_GU.CXML(devConnectionArray[3]); // For a 2 Winding at .pd file, To1ID is valid.

                // For a prefixed primary bus, ElementAndkV keeps a PrimAndSeckV entry per
                // transformer ID. An existing entry is read, updated with primkV, removed and
                // re-added; the secondary block below reads the same entry back, so one ID can end
                // up with both kV values.
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    //if primkv was blank or zero it should reset it to 0.
                    PrimAndSeckV elementToupdate = new PrimAndSeckV();
                    if (ElementAndkV.ContainsKey(ETAPTransformer.ID))
                    {
                        elementToupdate = ElementAndkV[ETAPTransformer.ID];
                        elementToupdate.primkV = ETAPTransformer.PrimkV;
                        ElementAndkV.Remove(ETAPTransformer.ID);
                        ElementAndkV.Add(ETAPTransformer.ID,elementToupdate) ;
                    }
                    else
                    {	
                        elementToupdate.primkV = ETAPTransformer.PrimkV;
                        ElementAndkV.Add(ETAPTransformer.ID, elementToupdate);
                    }
                    // The prefixed primary bus receives the primary kV and the transformer's
                    // phase.
                    UpdateDBuskVAndPhase(EtapCon.FromID, ETAPTransformer.PrimkV, ETAPTransformer.Phase);
                }

                // Same ElementAndkV update for the secondary side, setting seckV on the entry that
                // the primary block may already have stored.
                if (EtapCon.To1ID.StartsWith(m_DBUSPREFIX))
                {
                    //if secondkv was blank or zero it should reset it to 0.
                    PrimAndSeckV elementToupdate = new PrimAndSeckV();
                    if (ElementAndkV.ContainsKey(ETAPTransformer.ID))
                    {
                        elementToupdate = ElementAndkV[ETAPTransformer.ID];
                        elementToupdate.seckV = ETAPTransformer.SeckV;
                        ElementAndkV.Remove(ETAPTransformer.ID);
                        ElementAndkV.Add(ETAPTransformer.ID,elementToupdate);
                    }
                    else
                    {
                        elementToupdate.seckV = ETAPTransformer.SeckV;
                        ElementAndkV.Add(ETAPTransformer.ID, elementToupdate);
                    }
                    // The prefixed secondary bus receives the secondary kV and phase.
                    UpdateDBuskVAndPhase(EtapCon.To1ID, ETAPTransformer.SeckV, ETAPTransformer.Phase);
                }

                // Bus fields take the converted connection IDs, where the motors take the raw
                // array element.
                ETAPTransformer.FromBus = EtapCon.FromID;
                ETAPTransformer.ToBus = EtapCon.To1ID;
                if (ETAPTransformer.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", ETAPTransformer.MsgList);
                }

                // Unlike the motors, the connection is added after internal messages are logged.
                AddCon(EtapCon);
                EtapCon = null;
                MapSuccess = true;

                return ETAPTransformer.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Exceptions give a modal error, MapSuccess false and an empty row.
                MapSuccess = false;
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateTwoWindingTransformer: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return String.Empty;
            }
        }

        /// <summary>
        /// Update an ETAP PD from XML definition in the network (and multi-version PD)
        /// </summary>
        private string UpdateThreeWindingTransformer(ArrayList ETAPFields,
                                                    ArrayList FieldVals,
                                                    out bool MapSuccess)
        {            
            // Receives MapData's return; a non-empty value stops the conversion.
            string sData = "";         // standard String variable, helps return record

            // Declared outside the try; it is filled from m_conres, with indexes 0, 3 and 6 used
            // for the three windings.
            string[] devConnectionArray;
            try
            {
                MapSuccess = false;
                
                // Convert network to xml structure based on device enumeration devEnum         
                ETXFORM3W ETAPTransformer = new ETXFORM3W();

                ETAPTransformer.CreateNameAndValArrays();
                ETAPTransformer.ValidateProps = true;

                // Validate and map attributes to corresponding ETAP properties   
                ETAPTransformer.MappedFields = ETAPFields;

                // Create a new PDERow of data to put in array.
                sData = ETAPTransformer.MapData(ETAPFields, FieldVals);
                // An unmapped column is logged under message 1 and an empty row is returned.
                if (sData.Length > 0)
                {
                    //for field ComponentID Should always be non blank per ETAP
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);

                    return "";
                }

                // Same fixed UserField7 marker and GUID_SPEL lookup for the ID.
                ETAPTransformer.UserField7 = "SmartPlant";

                // ID = GUID
                ETAPTransformer.ID = m_htUniqueOIDEquipIDList[ETAPTransformer.GUID_SPEL].ToString();
                // IID doubles as ExtRef and is reused for the connection record.
                ETAPTransformer.IID = Convert.ToString(m_GU.UniqueNum);
                ETAPTransformer.ExtRef = ETAPTransformer.IID;

                //Added conversion for Descartes input and ETAP Type. Default for this device is ETAP
                ETAPTransformer.Phase = GetPhase(ETAPTransformer.Phase);
                // Each of the three winding connection settings is converted the same way.
                ETAPTransformer.PrimConnectionButton = GetWdgConnection(ETAPTransformer.PrimConnectionButton);
                ETAPTransformer.SecConnectionButton = GetWdgConnection(ETAPTransformer.SecConnectionButton);
                ETAPTransformer.TerConnectionButton = GetWdgConnection(ETAPTransformer.TerConnectionButton);
                // Voltages and ratings are converted per winding; the bus updates below use these
                // converted kV values.
                ETAPTransformer.PrimkV = GetkV(ETAPTransformer.PrimkV);
                ETAPTransformer.SeckV = GetkV(ETAPTransformer.SeckV);
                ETAPTransformer.TerkV = GetkV(ETAPTransformer.TerkV);
                ETAPTransformer.PrimkVA = GetkVA(ETAPTransformer.PrimkVA);
                ETAPTransformer.SeckVA = GetkVA(ETAPTransformer.SeckVA);
                ETAPTransformer.TerkVA = GetkVA(ETAPTransformer.TerkVA);
                // The kVA rating option is always selected.
                ETAPTransformer.kVAButton = Convert.ToString(1);
                
                string sPSPosZNew ="";
                string sPSXRNew ="";
                // Each winding pair (primary–secondary, primary–tertiary, secondary–tertiary) has
                // its impedance and X/R converted together. There is no typical-value fallback
                // here as there is for the two-winding transformer.
                GetZAndXOverR(ETAPTransformer.PSPosZ, ETAPTransformer.PSPosXoverR, out sPSPosZNew, out sPSXRNew);
                ETAPTransformer.PSPosZ = sPSPosZNew;
                ETAPTransformer.PSPosXoverR = sPSXRNew;

                string sPTPosZNew ="";
                string sPTXRNew ="";
                GetZAndXOverR(ETAPTransformer.PTPosZ, ETAPTransformer.PTPosXoverR, out sPTPosZNew, out sPTXRNew);
                ETAPTransformer.PTPosZ = sPTPosZNew;
                ETAPTransformer.PTPosXoverR = sPTXRNew;

                string sSTPosZNew ="";
                string sSTXRNew = "";
                GetZAndXOverR(ETAPTransformer.STPosZ, ETAPTransformer.STPosXoverR, out sSTPosZNew, out sSTXRNew);
                ETAPTransformer.STPosZ = sSTPosZNew;
                ETAPTransformer.STPosXoverR = sSTXRNew;
                // Zero-sequence values for all three pairs are copied from the positive-sequence
                // results.
                ETAPTransformer.PSZeroZ = ETAPTransformer.PSPosZ;
                ETAPTransformer.PSZeroXoverR = ETAPTransformer.PSPosXoverR;
                ETAPTransformer.PTZeroZ = ETAPTransformer.PTPosZ;
                ETAPTransformer.PTZeroXoverR = ETAPTransformer.PTPosXoverR;
                ETAPTransformer.STZeroZ = ETAPTransformer.STPosZ;
                ETAPTransformer.STZeroXoverR = ETAPTransformer.STPosXoverR;

                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = ETAPTransformer.ID;
                EtapCon.MyExtRef = ETAPTransformer.IID;
                EtapCon.MyIID = ETAPTransformer.IID;
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixXFORM3W); // Connection is not used in ETAP .pd file

                // Indexes 0, 3 and 6 hold the primary, secondary and tertiary sides; a shorter
                // array throws into the catch block.
                devConnectionArray = m_conres.GetDeviceConnections(ETAPTransformer.ID);
                // based on the device, the xml element will have different attributes to UserFromID, UserToID...
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);
                EtapCon.To1ID = m_GU.CXML(devConnectionArray[3]);
                EtapCon.To2ID = m_GU.CXML(devConnectionArray[6]);


                // Each prefixed bus gets the kV of the winding it connects to plus the
                // transformer's phase. Unlike the two-winding case, ElementAndkV is not updated.
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.FromID, ETAPTransformer.PrimkV, ETAPTransformer.Phase);
                }

                if (EtapCon.To1ID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.To1ID, ETAPTransformer.SeckV, ETAPTransformer.Phase);
                }
                
                if (EtapCon.To2ID.StartsWith(m_DBUSPREFIX))
                {
                   UpdateDBuskVAndPhase(EtapCon.To2ID, ETAPTransformer.TerkV, ETAPTransformer.Phase);
                }

                // The three bus fields take the converted connection IDs.
                ETAPTransformer.PrimaryBus = EtapCon.FromID;
                ETAPTransformer.SecondaryBus = EtapCon.To1ID;
                ETAPTransformer.TeritiaryBus = EtapCon.To2ID;

                if (ETAPTransformer.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", ETAPTransformer.MsgList);
                }
                // The connection is registered after internal messages are logged under message
                // 12.
                AddCon(EtapCon);
                EtapCon = null;
                MapSuccess = true;

                return ETAPTransformer.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Exceptions give a modal error, MapSuccess false and an empty row.
                MapSuccess = false;


                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateThreeWindingTransformer: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return String.Empty;
            }
        }

        /// <summary>
        /// Converts a reactor record. The mapped resistance and reactance (stored in ZPos and
        /// XRPos) are replaced by impedance magnitude and X/R, and only the from-side bus receives
        /// kV and phase.
        /// </summary>
        private string UpdateReactor(ArrayList ETAPFields,
                              ArrayList FieldVals,
                              out bool MapSuccess)
        {
            // Receives MapData's return; a non-empty value stops the conversion.
            string sData = "";         // standard String variable, helps return record

            // Declared outside the try; indexes 0 and 3 are read later for the two terminals.
            string[] devConnectionArray;
            try
            {
                MapSuccess = false;

                // Convert network to xml structure based on device enumeration devEnum                     
                ETREACTOR ETAPReactor = new ETREACTOR();

                ETAPReactor.CreateNameAndValArrays();
                ETAPReactor.ValidateProps = true;

                // Validate and map attributes to corresponding ETAP properties   
                ETAPReactor.MappedFields = ETAPFields;

                // Create a new PDERow of data to put in array.
                sData = ETAPReactor.MapData(ETAPFields, FieldVals);
                // An unmapped column is logged under message 1 and an empty row is returned.
                if (sData.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", sData);

                    return "";
                }

                // Same fixed UserField7 marker, followed by the GUID_SPEL lookup for the ID.
                ETAPReactor.UserField7 = "SmartPlant";

                // ID = GUID
                ETAPReactor.ID = m_htUniqueOIDEquipIDList[ETAPReactor.GUID_SPEL].ToString();
                // IID doubles as ExtRef and is reused for the connection record.
                ETAPReactor.IID = Convert.ToString(m_GU.UniqueNum);
                ETAPReactor.ExtRef = ETAPReactor.IID;

                //Added conversion for Descartes input and ETAP Type. Default for this device is ETAP
                ETAPReactor.Phase = GetPhase(ETAPReactor.Phase);                

                // kV is converted before the bus update, which passes it on.
                ETAPReactor.KV = GetkV(ETAPReactor.KV);
                // Both mapped values are converted as ohms before being read back as floats.
                ETAPReactor.ZPos = GetOhm(ETAPReactor.ZPos);
                ETAPReactor.XRPos = GetOhm(ETAPReactor.XRPos);

                float fR = m_GU.CXmlSingle(ETAPReactor.ZPos);
                float fX = m_GU.CXmlSingle(ETAPReactor.XRPos);
                // The mapped values hold R and X; derive Z = (R * R + X * X) ^ 0.5 and X/R from them.
                double dZ = Math.Sqrt(fR * fR + fX * fX);
                // Example: R 0.02 and X 0.4 give Z = sqrt(0.0004 + 0.16) ≈ 0.4005 and X/R = 20.
                float fXR = fX / fR;

                // The derived Z and X/R overwrite the fields that held R and X, so the row carries
                // magnitude and ratio rather than the mapped parts.
                ETAPReactor.ZPos = m_GU.CXmlString(dZ);
                ETAPReactor.XRPos = m_GU.CXmlString(fXR);
                // Zero-sequence values are copied from the positive-sequence results.
                ETAPReactor.ZZero = ETAPReactor.ZPos;
                ETAPReactor.XRZero = ETAPReactor.XRPos;

                ETConnect EtapCon = new ETConnect();
                // Create the connection object
                EtapCon.MyID = ETAPReactor.ID;
                EtapCon.MyExtRef = ETAPReactor.IID;
                EtapCon.MyIID = ETAPReactor.IID;
                EtapCon.MyTag = m_GU.DevXMLTag(E_Num.norritixREACTOR); // Connection is not used in ETAP .pd file

                // Index 0 is the from side and index 3 the to side.
                devConnectionArray = m_conres.GetDeviceConnections(ETAPReactor.ID);
                // based on the device, the xml element will have different attributes to UserFromID, UserToID...
                EtapCon.FromID = m_GU.CXML(devConnectionArray[0]);
                EtapCon.To1ID = m_GU.CXML(devConnectionArray[3]);

                // Only a prefixed from-side bus receives the reactor's kV and phase; the to side
                // is never updated.
                if (EtapCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(EtapCon.FromID, ETAPReactor.KV, ETAPReactor.Phase);
                }

                // Bus fields take the converted connection IDs.
                ETAPReactor.FromBus = EtapCon.FromID;
                ETAPReactor.ToBus = EtapCon.To1ID;
                if (ETAPReactor.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", ETAPReactor.MsgList);
                }

                // The connection is registered after internal messages are logged under message
                // 12.
                AddCon(EtapCon);
                EtapCon = null;
                MapSuccess = true;

                return ETAPReactor.PDERowExchange;
            }
            catch (Exception ex)
            {
                // Exceptions give a modal error, MapSuccess false and an empty row.
                MapSuccess = false;
                MessageBox.Show(String.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                                 String.Format("{0}: UpdateReactor: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return String.Empty;
            }
        }
        #endregion
    }
}
