/*
 * Turns motors, cables and two-winding transformers from a PLT XML document and a report DataSet
 * into row-exchange commands for the NORRITIX model. ImportMSC reads motor nodes straight from the
 * PLT file. ImportCable and ImportTransformer walk DataTable rows in m_dsPPReps and pair each row
 * with its PLT node through GetPLTDevice. For every item, ElementExistsInNORRITIX and DupIDChecker
 * decide whether it already exists: an existing item gets a Modify row in m_ChangeCmds (for motors
 * only when the stored TsFullLoad is blank or "0", and never for transformers), and a new item
 * gets an Add row in m_LayoutCmds carrying derived ratings. Pipe-joined lookup tables are built
 * once per import, before the loop, and split by the helper methods. Any exception is shown in a
 * message box, and the import returns false.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using DraleLix;
using TormeLia;
using TELTERIX;

namespace TCCConvert {
    public partial class DataEx {

        #region "Impor MSC functions"
        /// <summary>
        /// Returns true when the loop finishes and false after any exception. The per-item lookup
        /// and error tail follow the same shape as ImportCable and ImportTransformer.
        /// </summary>
        bool ImportMSC()
        {
            try
            {
                // Set before the loop so every log entry written during this import carries the
                // motor-start-curve type.
                m_XmlLog.Type3P_ID = PPElements.MotorStartCurve.ToString();
                string strDevPath =
                    string.Format("//DEVICES/{0}", PLTDevNodes.MOTORS.ToString());
                // Collects every MOTORS element that sits under a DEVICES element anywhere in the
                // PLT document.
                XmlNodeList xmlNodes =
                    m_PLTFile.SelectNodes(strDevPath);
                // The acceleration table and the device locators are prepared only when there is
                // at least one motor. GetStarterDetails indexes m_htAccTimes, so FrameAccTimes has
                // to run before any motor is processed.
                if (xmlNodes.Count > 0)
                {
                    FrameAccTimes();
                    m_DevLoc.ResetDevLocators();
                }
                foreach (XmlNode xmlMotorNode in xmlNodes)
                {
                    // Nodes for which HasOLH is true are skipped completely: no command is written
                    // and m_XmlLog.ItemID is not updated for them.
                    if (HasOLH(xmlMotorNode))
                        continue;
                    // The second child element holds the device ID used for the existence lookup.
                    string strID = xmlMotorNode.ChildNodes[1].InnerText;
                    ETINDMOTOR motor = new ETINDMOTOR();
                    motor.ValidateProps = true;
                    XmlNode ET_Iind;
                    string norritix_id, extref;
                    // The out parameters return the existing element node, its NORRITIX ID and its
                    // external reference. Only extref is used later, for a new motor's IID and
                    // ExtRef.
                    bool bDupID = ElementExistsInNORRITIX(E_Num.norritixINDMOTOR,
                        strID, out ET_Iind, out norritix_id, out extref);
                    // DupIDChecker can change bDupID through ref, and it returns the ID that is
                    // written to both the log and the motor. bDupID must therefore be re-read
                    // after this call, not trusted from the lookup.
                    m_XmlLog.ItemID = motor.ID =
                        DupIDChecker(norritix_id,
                        PPElements.MotorStartCurve, xmlMotorNode, ref bDupID);
                    // When the checker decides the item is not a duplicate, the node found by the
                    // lookup is dropped so that nothing later reads it.
                    if (!bDupID)
                        ET_Iind = null;
                    if (bDupID)
                    {
                        // An existing motor is touched only when its stored TsFullLoad is blank or
                        // "0". Any other value leaves it alone, with no command. A missing
                        // TsFullLoad attribute throws here and ends the whole import through the
                        // catch.
                        if (ET_Iind.Attributes["TsFullLoad"].Value.Trim() == string.Empty ||
                            ET_Iind.Attributes["TsFullLoad"].Value.Trim() == "0")
                        {
                            string strStarterType;
                            string strPercentTap;
                            // Only the time is used on this path. The starter type and tap outputs
                            // are discarded, so the Modify row carries the ID and TsFullLoad.
                            string strAccTime =
                                GetAccTime(xmlMotorNode, out strStarterType, out strPercentTap);
                            motor.TsFullLoad = strAccTime;
                            motor.PdeAction = PdeActionType.Modify.ToString();
                            m_ChangeCmds.Append(motor.PDERowExchange);
                        }
                    }
                    else
                    {
                        // The voltage text from child 7 is normalised through GetkV. It is then
                        // parsed back to a float below, together with HP, for the current
                        // calculation.
                        motor.KV = GetkV(xmlMotorNode.ChildNodes[7].InnerText);
                        motor.HP = GetMotorHP(xmlMotorNode);
                        motor.HP_KW = XmlConvert.ToString(0);
                        string strPF; string strEFF;
                        // XmlConvert.ToSingle throws FormatException on non-numeric text, so a
                        // blank kV or HP aborts the import rather than skipping the motor.
                        float fkV = XmlConvert.ToSingle(motor.KV);
                        float fHP = XmlConvert.ToSingle(motor.HP);
                        motor.IFL = GetMotorFLA(fHP, fkV, xmlMotorNode, out strPF, out strEFF);
                        // GetMotorFLA leaves PF and EFF empty when the current comes straight from
                        // the PLT node. In that case the motor's PF and EFF properties are not set
                        // at all.
                        if (strPF.Length > 0)
                            motor.PF100 = motor.PF75 = motor.PF50 = strPF;
                        if (strEFF.Length > 0)
                            motor.EFF100 = motor.EFF75 = motor.EFF50 = strEFF;
                        // Locked-rotor current is computed from the IFL string just assigned, so
                        // this line must stay after the IFL assignment.
                        motor.LRC = GetMotorLRC(xmlMotorNode, motor.IFL);
                        string strAccType;
                        string strTapPercent;
                        string strAccTime =
                            GetAccTime(xmlMotorNode, out strAccType, out strTapPercent);

                        motor.TsFullLoad = strAccTime;
                        motor.St_SwitchingTime = "95";
                        // The table holds "0" as the starter type only for the short-circuit
                        // entry, and GetStarterDetails forces that field to "0" anyway. Example:
                        // child 5 = "5" reads "8|3|65", so StartType becomes "3", St_Tap becomes
                        // "65" and MsDeviceFlag becomes 1. A short-circuit motor gets MsDeviceFlag
                        // 0 and no starter fields.
                        if (strAccType != XmlConvert.ToString(0))
                        {
                            motor.StartType = strAccType;
                            motor.St_SwitchingType = XmlConvert.ToString(0);
                            motor.St_Tap = strTapPercent;
                            motor.MsDeviceFlag = XmlConvert.ToString(1);
                        }
                        else
                            motor.MsDeviceFlag = XmlConvert.ToString(0);
                        motor.AsyMultiplier = "1.76";
                        motor.PdeAction = PdeActionType.Add.ToString();
                        // The placement coordinates come from m_DevLoc, which was reset before the
                        // loop and has its Y restored after it.
                        motor.LocX = XmlConvert.ToString(m_DevLoc.LocX);
                        motor.LocY = XmlConvert.ToString(m_DevLoc.LocY);
                        motor.IID = extref;
                        motor.ExtRef = extref;
                        // New motors go to the layout command buffer, while modified ones went to
                        // m_ChangeCmds. The two streams stay separate.
                        m_LayoutCmds.Append(motor.PDERowExchange);
                        motor = null;
                    }// bDup
                }// motors

                // Runs even when there were no motors, and so when ResetDevLocators was never
                // called in this import.
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception excErr)
            {
                // Errors are reported to the user here and not rethrown. The caller only sees
                // false.
                MessageBox.Show(
                        string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        excErr.Message),
                        string.Format("{0}: ImportMSC", m_AppName),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Rebuilt on each motor import. Each value is "time|starter type|tap", and
        /// GetStarterDetails splits it in that order. Keys 0 to 9 are matched against the integer
        /// in child 5. Key 1000 is reserved for short-circuit motors. Entries 3 and 4 are
        /// identical.
        /// </summary>
        private void FrameAccTimes()
        {
            m_htAccTimes = new System.Collections.Hashtable
            {
                {1000,string.Format("{0}|{1}|{2}",8, 0,0)},//SH
                {0,string.Format("{0}|{1}|{2}",15,1,50)},
                {1,string.Format("{0}|{1}|{2}",15,1,65)},
                {2,string.Format("{0}|{1}|{2}",15,1,80)},
                {3,string.Format("{0}|{1}|{2}",3,9,0)},
                {4,string.Format("{0}|{1}|{2}",3,9,0)},
                {5,string.Format("{0}|{1}|{2}",8,3,65)},
                {6,string.Format("{0}|{1}|{2}",8,7,80)},
                {7,string.Format("{0}|{1}|{2}",8,2,65)},
                {8,string.Format("{0}|{1}|{2}",8,2,80)},
                {9,string.Format("{0}|{1}|{2}",30,8,0)}
            };
        }
        /// <summary>
        /// The boolean in child 13 picks the horsepower source. False reads child 8 and true reads
        /// child 6. Text that is not a valid XML boolean throws.
        /// </summary>
        private string GetMotorHP(XmlNode motNode)
        {
            bool b3PhMotor = XmlConvert.ToBoolean(motNode.ChildNodes[13].InnerText);
            if (!b3PhMotor)
                return motNode.ChildNodes[8].InnerText; // HP
            else
                return motNode.ChildNodes[6].InnerText;
        }
        /// <summary>
        /// Returns the full-load current as text. PF and EFF are filled only on the calculated path
        /// and are otherwise left empty for the caller to test.
        /// </summary>
        private string GetMotorFLA(float HP, float kV, XmlNode motNode,
            out string sPF, out string sEFF)
        {
            bool b3PhMotor = XmlConvert.ToBoolean(motNode.ChildNodes[14].InnerText);
            string sFLA = string.Empty;
            sPF = sEFF = string.Empty; //no values in plt
            if (!b3PhMotor)
            {
                // Example: HP 100 and kV 0.48 give 100 / (1.732 × 0.48) ≈ 120.3. A zero kV yields
                // an infinite float, not an exception.
                float fFLA = Convert.ToSingle(HP / (Math.Sqrt(3) * kV));
                // PF and EFF receive the same value, the square root of one constant, so the
                // product of the two equals that constant.
                float fEFF = Convert.ToSingle(Math.Sqrt(0.74562));
                float fPF = Convert.ToSingle(Math.Sqrt(0.74562));
                sPF = m_GU.CXmlString(fPF);
                sEFF = m_GU.CXmlString(fEFF);
                sFLA = m_GU.CXmlString(fFLA);
            }
            else
                sFLA = motNode.ChildNodes[9].InnerText; // FLC

            return sFLA;
        }
        /// <summary>
        /// Returns locked-rotor current as a percentage of the full-load current. When the child-15
        /// flag is false, the fixed "600" is returned without reading the node.
        /// </summary>
        private string GetMotorLRC(XmlNode motNode, string sFLA)
        {
            bool b3PhMotor = XmlConvert.ToBoolean(motNode.ChildNodes[15].InnerText);
            if (!b3PhMotor)
                return "600";

            float fFLA = XmlConvert.ToSingle(sFLA);
            float fLRC;
            string sLRC = motNode.ChildNodes[10].InnerText;
            // A blank LRC text counts as 0, which gives "0" as the percentage rather than an
            // error.
            if (sLRC.Trim().Length > 0)
                fLRC = XmlConvert.ToSingle(sLRC);
            else
                fLRC = 0;
            // Example: LRC 600 with FLA 120 gives 600 / 120 × 100 = 500.
            return m_GU.CXmlString(fLRC / fFLA * 100);
        }
        /// <summary>
        /// Starter type and tap always come from the acceleration table. The child-17 flag only
        /// decides where the time comes from: the table when it is false, or the PLT value in child
        /// 11 when it is true.
        /// </summary>
        private string GetAccTime(XmlNode motNode, out string StarterType,
            out string PercentTap)
        {
            StarterType = string.Empty;
            bool b1PhMotor = XmlConvert.ToBoolean(motNode.ChildNodes[17].InnerText);
            // GetStarterDetails is called before the flag test, so a motor whose type key is
            // missing from the table throws even when its time would come from child 11.
            string[] htStarter = GetStarterDetails(motNode);
            StarterType = htStarter[1];
            PercentTap = htStarter[2];
            if (!b1PhMotor)
                return htStarter[0];
            else
                return motNode.ChildNodes[11].InnerText; // Accceleration Curve Time
        }
        /// <summary>
        /// Returns the split "time|type|tap" array for a motor. The short-circuit flag in child 16
        /// takes priority over the type code in child 5.
        /// </summary>
        private string[] GetStarterDetails(XmlNode motNode)
        {
            bool bShortCkt = XmlConvert.ToBoolean(motNode.ChildNodes[16].InnerText);
            if (bShortCkt)
            {
                // Split returns a fresh array, so overwriting the type field does not change the
                // shared table entry.
                string[] htStarter = m_htAccTimes[1000].ToString().Split('|');
                htStarter[1] = XmlConvert.ToString(0);
                return htStarter;
            }
            // The code is looked up as a boxed int key. A value outside 0 to 9 returns null, and
            // the ToString call then throws a NullReferenceException that the importing method
            // catches.
            int iftypeNF = XmlConvert.ToInt32(motNode.ChildNodes[5].InnerText) ;
            string[] htStarter1 = m_htAccTimes[iftypeNF].ToString().Split('|');
            return htStarter1;
        }

       
        #endregion "Impor MSC functions"

        #region "Import Cable functions"

     
        /// <summary>
        /// A missing Cable table counts as success, so the caller continues with the other device
        /// types.
        /// </summary>
        bool ImportCable()
        {
            try
            {
                if (!m_dsPPReps.Tables.Contains(PPElements.Cable.ToString()))
                    return true;
                m_XmlLog.Type3P_ID = PPElements.Cable.ToString();
                DataTable dtCables =
                    m_dsPPReps.Tables[PPElements.Cable.ToString()];
                // Locators and the insulation map are set up only when the table has rows.
                // GetCableInsulation depends on m_ldCableIns being built first.
                if (dtCables.Rows.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                    FrameCableInsList();
                }
                foreach (DataRow drCable in dtCables.Rows)
                {
                    ETCABLE cable = new ETCABLE();
                    cable.ValidateProps = true;
                    cable.ID = drCable[0].ToString();
                    XmlNode pltCable =
                        GetPLTDevice(PPElements.Cable, drCable[0].ToString());
                    // Rows with no matching PLT device are skipped silently: no command is written
                    // and the log ID is not updated.
                    if (pltCable != null)
                    {
                        XmlNode ET_cab; string norritix_id, extref;
                        bool bDupID = ElementExistsInNORRITIX(E_Num.norritixCABLE,
                            cable.ID, out ET_cab, out norritix_id, out extref);
                        m_XmlLog.ItemID = cable.ID =
                            DupIDChecker(norritix_id,
                            PPElements.Cable, pltCable, ref bDupID);
                        if (!bDupID)
                            ET_cab = null;

                        // An existing cable gets a Modify row that only turns on BFCShowI2t,
                        // besides its ID.
                        if (bDupID)
                        {
                            cable.BFCShowI2t = Boolean.TrueString;
                            cable.PdeAction = PdeActionType.Modify.ToString();
                            m_ChangeCmds.Append(cable.PDERowExchange);
                        }
                        else
                        {
                            // Row columns are read by position: 0 holds the ID, 1 the phase, 2 the
                            // size text, 3 the conductor material and 4 the voltage.
                            cable.PhaseValue = drCable[1].ToString();
                            //AccRes -ET_AEF
                            cable.CA_Source = "PP";
                            string TC;//AccRes Tc -ET_UEF
                            // One temperature from the insulation map feeds both the above-ground
                            // and underground Tc values.
                            cable.CA_Insulation =
                                GetCableInsulation(pltCable, out TC);
                            //AccRes Atemp -ET_AEA
                            cable.CA_AGTc = cable.CA_UGTc = TC;
                            //AccRes Utemp -ET_UEF
                            cable.CA_UGTa = "40";
                            //AccRes Urho -ET_UPC
                            cable.CA_UGRHO = "90";
                            //AccRes Atemp -ET_AEA
                            cable.CA_AGTa = "20";
                            //AccRes C -ET_MaterialConductor
                            cable.CA_ConMaterial = drCable[3].ToString();
                            // The unit flag in child 10 drives both the unit system and the ohm
                            // length unit, so the two always agree.
                            bool bEngg = XmlConvert.ToBoolean(pltCable.ChildNodes[10].InnerText);
                            cable.CA_UnitSystem = bEngg == true ? "English" : "Metric";
                            //AccRes 1000  ft for length DefaultCableLength ?
                            cable.CA_Length = "1000";
                            //AccRes 100  for volatage class -ET_RateV
                            cable.CA_VClass = "100";// none in plt no proper values in size
                            //AccRes resistance unit-ET_OhmLengthUnit
                            cable.CA_OhmLengthUnit = bEngg == true ? "ft" : "m";
                            //AccRes install single conductor-ET_Install
                            cable.CA_Installation = "Non-Mag.";
                            //AccRes 600 for kv -ET_RateV
                            cable.CA_kV = GetkV(drCable[4].ToString());
                            //AccRes 60 freq,-ET_Fr
                            cable.CA_Frequency = "60";

                            string strOD = drCable[2].ToString().Trim();
                            // Drops the last three characters, then trims and removes '#'.
                            // Example: "#4/0 AWG" becomes "#4/0" and then "4/0". Size text shorter
                            // than three characters throws ArgumentOutOfRangeException, which ends
                            // the import in the catch.
                            cable.CabSize = strOD.Substring(0, strOD.Length - 3).Trim().Replace("#", "");
                            //AccRes 75 -temp,ET_UGTemperature
                            cable.CA_Temperature = "75";
                            cable.CA_NumOfCon = "1/C";

                            //FOR dlls not to prompt salt file
                            cable.CableAccess = cable.CA_Row;
                            cable.LibDataAccessed = XmlConvert.ToString(1);
                            cable.LibDataModified = XmlConvert.ToString(1);

                            cable.BFCShowI2t = Boolean.TrueString;
                            cable.BFCUseBaseTemp = Boolean.FalseString;

                            //Add Comments
                            cable.AddComment(cable.MsgList);
                            // Two comments are attached: first the object's own message list, then
                            // the text built from the report row.
                            cable.AddComment(GetComment(PPElements.Cable, drCable));
                            cable.PdeAction = PdeActionType.Add.ToString();
                            cable.LocX = XmlConvert.ToString(m_DevLoc.LocX);
                            cable.LocY = XmlConvert.ToString(m_DevLoc.LocY);
                            cable.IID = extref;
                            cable.ExtRef = extref;
                            // Only new cables reach the layout buffer, at the current locator
                            // position, with IID and ExtRef both taken from the existence lookup.
                            m_LayoutCmds.Append(cable.PDERowExchange);
                            cable = null;
                        }
                    }//pltCable
                }//dtRow
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception excErr)
            {
                MessageBox.Show(
                        string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        excErr.Message),
                        string.Format("{0}: ImportCable", m_AppName),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Each value is "insulation|temperature", keyed by the integer in the PLT cable's child 6.
        /// Keys 6, 7 and 8 share one entry.
        /// </summary>
        private void FrameCableInsList()
        {
            m_ldCableIns = new ListDictionary
            {
                {8,"None|90"},
                {7,"None|90"},
                {6,"None|90"},
                {3,"Paper|75"},
                {0,"XLPE|90"},
                {1,"EPR|90"},
                {4,"Rubber|75"},
                {2,"PVC|75"},
                {5,"V|75"}
            };
        }
        /// <summary>
        /// Example: child 6 = "2" gives "PVC|75", so the method returns "PVC" and sets Tc to "75".
        /// A code with no entry makes the indexer return null and ToString throw.
        /// </summary>
        private string GetCableInsulation(XmlNode cablenode, out string Tc)
        {
            int iIns = XmlConvert.ToInt32(cablenode.ChildNodes[6].InnerText);
            string[] htInsul =
                m_ldCableIns[iIns].ToString().Split('|');
            Tc = htInsul[1];
            return htInsul[0];
        }

        #endregion "Import Cable functions"

        #region "Import Tx functions"
        bool ImportTransformer()
        {
            try
            {
                // A missing transformer table counts as success, as in ImportCable.
                if (!m_dsPPReps.Tables.Contains(PPElements.XFmr.ToString()))
                    return true;
                m_XmlLog.Type3P_ID = PPElements.XFmr.ToString();
                DataTable dtTransformers =
                    m_dsPPReps.Tables[PPElements.XFmr.ToString()];
                if (dtTransformers.Rows.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                    FrameXformGroundingMap();
                }
                foreach (DataRow drTransformer in dtTransformers.Rows)
                {
                    ETXFORM2W transformer = new ETXFORM2W();
                    transformer.ValidateProps = true;
                    transformer.ID = drTransformer[0].ToString();
                    XmlNode pltTransformer =
                        GetPLTDevice(PPElements.XFmr, drTransformer[0].ToString());
                    // Rows with no matching PLT device are skipped.
                    if (pltTransformer != null)
                    {
                        XmlNode ET_Xfmr;
                        string norritix_id, extref;

                        bool bDupID =
                            ElementExistsInNORRITIX(E_Num.norritixXFORM2W,
                            transformer.ID, out ET_Xfmr, out norritix_id, out extref);
                        m_XmlLog.ItemID = transformer.ID =
                            DupIDChecker(norritix_id,
                            PPElements.XFmr, pltTransformer, ref bDupID);
                        if (!bDupID)
                            ET_Xfmr = null;
                        // XFMRStandard is set before the duplicate test. For duplicates, however,
                        // no command is appended, so the value reaches output only for new
                        // transformers.
                        bool bEngg = XmlConvert.ToBoolean(pltTransformer.ChildNodes[12].InnerText);
                        string strStdXfmr = XmlConvert.ToString(bEngg == false ? 0 : 1);
                        transformer.XFMRStandard = strStdXfmr;

                        if (!bDupID)
                        {
                            string strPrim;
                            string strSec;
                            // Primary and secondary kV come from the highest and lowest curve
                            // scale voltages linked to this device. Both stay empty when no curve
                            // is found.
                            GetXformkVs(pltTransformer, out strPrim, out strSec);
                            transformer.PrimkV = strPrim;
                            transformer.SeckV = strSec;
                            //Xform MVA-UD_ANSICalculationMode
                            float fAnsiMVA =
                                XmlConvert.ToSingle(drTransformer[1].ToString());
                            transformer.AnsiMVA = drTransformer[1].ToString();
                            transformer.AnsiMaxMVA = transformer.AnsiMVA;
                            transformer.MVAButton = XmlConvert.ToString(1);
                            //Xform Zpos -ET_UPR1,r2
                            transformer.AnsiPosZ = transformer.AnsiZeroZ = drTransformer[3].ToString();
                            //Xform X / R -ET_UPX1
                            transformer.AnsiPosXR = transformer.AnsiZeroXoverR =
                                 m_GU.CXmlString(transformer.GetXFORM2W_TypicalXOverR());


                            //xformer grounding
                            string strPrimConn, strPrimGrdType, strSecConn, strSecGrdType;
                            // The grounding text in column 2 sets the phase value and the four
                            // connection outputs. The phase value later picks the fault-current
                            // formula.
                            transformer.Phase = GetXformGrounding(drTransformer[2].ToString(),
                                out strPrimConn, out strPrimGrdType,
                                out strSecConn, out strSecGrdType);
                            transformer.PrimConnectionButton = strPrimConn;
                            transformer.PrimGroundingType = strPrimGrdType;
                            transformer.SecConnectionButton = strSecConn;
                            transformer.SecGroundingType = strSecGrdType;


                            //Xform MVA calc
                            bool bManualXZ = XmlConvert.ToBoolean(pltTransformer.ChildNodes[11].InnerText);
                            transformer.FaultFrequency =
                                XmlConvert.ToString(bManualXZ ? 1 : 0);

                            int iInrush = XmlConvert.ToInt32(pltTransformer.ChildNodes[6].InnerText);
                            // The integer in child 6 is cast to InrushMult, and the "IM_" prefix
                            // is stripped from the member name. A number with no defined member
                            // converts to its digits.
                            transformer.InrushMultiplier =
                                Convert.ToString((InrushMult)iInrush).Replace("IM_", "");
                            bool bCurveShifting = XmlConvert.ToBoolean(pltTransformer.ChildNodes[10].InnerText);
                            if (bCurveShifting)
                                transformer.CurveShift = XmlConvert.ToString(1);
                            else
                                transformer.CurveShift = XmlConvert.ToString(0);
                            // SystemCalculated is the inverse of the unit flag in child 12, which
                            // also set XFMRStandard.
                            if (bEngg)
                                transformer.SystemCalculated = XmlConvert.ToString(0);
                            else
                                transformer.SystemCalculated = XmlConvert.ToString(1);
                            // The percent in child 9 becomes a per-unit fraction. The comment
                            // re-multiplies it by 100, so it shows the PLT value.
                            float fSysZ = XmlConvert.ToSingle(pltTransformer.ChildNodes[9].InnerText) / 100;// work for only single scenario
                            transformer.AddComment(
                                string.Format("Sytem Z (%) = {0}", fSysZ * 100));
                            float fSysKV;
                            // A blank secondary kV gives 0, which makes both impedances 0 and
                            // selects the zero result below.
                            if (strSec.Trim().Length == 0)
                                fSysKV = 0;
                            else
                                fSysKV = XmlConvert.ToSingle(strSec);
                            float fXfmrZ;
                            fXfmrZ = XmlConvert.ToSingle(transformer.AnsiPosZ) / 100;
                            // Both impedances are scaled by kV²/MVA on the secondary base.
                            // Example: 5.75% Z, 0.48 kV, 1 MVA, no system Z gives
                            // 0.0575·0.2304/1 ≈ 0.01325. Three-phase current is then
                            // 0.48/(0.01325·1.732) ≈ 20.9.
                            float fTotZ = fXfmrZ * fSysKV * fSysKV / fAnsiMVA;
                            float fsysZ = fSysZ * fSysKV * fSysKV / fAnsiMVA;
                            float myMvaSlD;
                            // When both scaled impedances are zero the result is 0 instead of a
                            // division by zero. Example with 1% system Z added to the case above:
                            // 0.01 × 0.2304 = 0.002304, total 0.015554, so 0.48 / (0.015554 ×
                            // 1.732) ≈ 17.8.
                            if (fsysZ > 0 || fTotZ > 0)
                            {
                                // A phase value of "1" skips the √3 divisor. In the example above
                                // that gives 0.48 / 0.015554 ≈ 30.9.
                                if (transformer.Phase == XmlConvert.ToString(1))
                                    myMvaSlD = Convert.ToSingle(fSysKV / (fsysZ + fTotZ));
                                else
                                    myMvaSlD = Convert.ToSingle(fSysKV / ((fsysZ + fTotZ) * Math.Sqrt(3)));
                            }
                            else
                                myMvaSlD = 0;

                            // The computed current is stored as the user-defined secondary kA,
                            // paired with the transformer's typical X/R.
                            transformer.UDSecondarykA = m_GU.CXmlString(myMvaSlD);
                            transformer.UDSecondaryXoverR = transformer.AnsiPosXR;
                            //End Xformer details ..

                            transformer.AddComment(GetComment(PPElements.XFmr, drTransformer));
                            transformer.PdeAction = PdeActionType.Add.ToString();
                            transformer.LocX = XmlConvert.ToString(m_DevLoc.LocX);
                            transformer.LocY = XmlConvert.ToString(m_DevLoc.LocY);
                            transformer.IID = extref;
                            transformer.ExtRef = extref;
                            m_LayoutCmds.Append(transformer.PDERowExchange);
                            transformer = null;
                        }
                    }
                }
                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception excErr)
            {
                MessageBox.Show(
                        string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.",
                        excErr.Message),
                        string.Format("{0}: ImportTransformer", m_AppName),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Fills Prim with the largest and Sec with the smallest SCALE_VOLTAGE found. With a single
        /// voltage, both get the same value. A null node leaves both empty.
        /// </summary>
        private void GetXformkVs(XmlNode n, out string Prim, out string Sec)
        {
            Prim = Sec = string.Empty;
            if (n == null)
                return;
            string sCurveID = n.ChildNodes[0].InnerText;
            string strPath;
            // An ID containing a double quote is wrapped in single quotes, and any other ID in
            // double quotes, so the XPath literal stays well formed.
            if (sCurveID.IndexOf("\"") >= 0)
                strPath =
                    string.Format("//TCCCURVE[DEVID = '{0}']", sCurveID);
            else
                strPath =
                    string.Format("//TCCCURVE[DEVID = \"{0}\"]", sCurveID);
            XmlNodeList xmlNodeList = m_PLTFile.SelectNodes(strPath);
            if (xmlNodeList == null)
                return;
            XmlNode xnCrv;
            XmlNode xnCrvScale;
            System.Collections.ArrayList pVals =
                new System.Collections.ArrayList();
            foreach (XmlNode xn in xmlNodeList)
            {
                // The scale belongs to the grandparent of each matching TCCCURVE element. Curves
                // without a SCALE child add nothing.
                xnCrv = xn.ParentNode.ParentNode;
                xnCrvScale = null;
                xnCrvScale = xnCrv.SelectSingleNode("SCALE");
                if (xnCrvScale != null)
                {
                    // A SCALE without SCALE_VOLTAGE makes SelectSingleNode return null, and
                    // reading its InnerText throws.
                    pVals.Add(xnCrvScale.SelectSingleNode("SCALE_VOLTAGE").InnerText);
                }
            }
            pVals.TrimToSize();
            if (pVals.Count == 0)
                return;
            string[] pszVIpairs = new string[pVals.Count];
            pVals.CopyTo(pszVIpairs, 0);
            // Example: scale voltages 13.8 and 0.48 give Prim 13.8. The second loop gives Sec
            // 0.48, and both pass through GetkV.
            float kVPrim = XmlConvert.ToSingle(pszVIpairs[0]);
            for (int iEvalVI = 1; iEvalVI < pVals.Count; iEvalVI++)
            {
                float fEvalkV = XmlConvert.ToSingle(pszVIpairs[iEvalVI]);
                if (kVPrim < fEvalkV)
                    kVPrim = fEvalkV;
            }
            Prim = GetkV(m_GU.CXmlString(kVPrim));

            float kVSec = XmlConvert.ToSingle(pszVIpairs[0]);
            for (int iEvalVI = 1; iEvalVI < pVals.Count; iEvalVI++)
            {
                float fEvalkV = XmlConvert.ToSingle(pszVIpairs[iEvalVI]);
                if (kVSec > fEvalkV)
                    kVSec = fEvalkV;
            }
            Sec = GetkV(m_GU.CXmlString(kVSec));
        }
        /// <summary>
        /// Each value holds four pipe-separated fields in the same order as GetXformGrounding's
        /// outputs: primary connection, primary grounding, secondary connection and secondary
        /// grounding.
        /// </summary>
        private void FrameXformGroundingMap()
        {
            int y = 1;
            int yn = 0;
            int n = 0;
            int d = 1;
            int r = 3;
            int l = 2;
            // Keys are upper-cased enum names, so a lookup matches only upper-case text. Only the
            // numbers reach the strings, and y/d and yn/n share values: WyeWye gives "0|0|0|0" and
            // WyeWyeSolidGrd gives "0|0|0|1". SinglePhase maps to four empty fields.
            m_htXformGroundingMap = new System.Collections.Hashtable
            {
                {(XformGrdType.DeltaWyeReactorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",y,n,yn, r)},
                {(XformGrdType.DeltaDelta).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",y,n, y, n)},
                {(XformGrdType.DeltaWye).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",y,n, yn, n)},
                {(XformGrdType.DeltaWyeResistorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",y,n, yn, l)},
                {(XformGrdType.DeltaWyeSolidGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",y,n, yn, d)},
                {(XformGrdType.SinglePhase).ToString().ToUpper(),
                    "|||"},
                {(XformGrdType.WyeWyeReactorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,n, yn, r)},
                {(XformGrdType.WyeWyeResistorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,n, yn, l)},
                {(XformGrdType.WyeWyeSolidGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,n, yn, d)},
                {(XformGrdType.WyeGrdDelta).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn, d, y,n)},
                {(XformGrdType.WyeGrdWyeGrd).ToString().ToUpper(),
                   string.Format("{0}|{1}|{2}|{3}",yn, d, yn, d)},
                {(XformGrdType.WyeReactorGrdDelta).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}", yn, r, y, n)},
                {(XformGrdType.WyeReactorGrdWye).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn, r, yn, n)},
                {(XformGrdType.WyeReactorGrdWyeReactorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,r, yn, r)},
                {(XformGrdType.WyeReactorGrdWyeResistorGrd).ToString().ToUpper(),
                   string.Format("{0}|{1}|{2}|{3}",yn,r, yn, l)},
                {(XformGrdType.WyeReactorGrdWyeSolidGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,r, yn, d)},
                {(XformGrdType.WyeResistorGrdDelta).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,l, y, n)},
                {(XformGrdType.WyeResistorGrdWye).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,l, yn, n)},
                {(XformGrdType.WyeResistorGrdWyeReactorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,l, yn, r)},
                {(XformGrdType.WyeResistorGrdWyeResistorGrd).ToString().ToUpper(),
                   string.Format("{0}|{1}|{2}|{3}",yn,l, yn, l)},
                {(XformGrdType.WyeResistorGrdWyeSolidGrd).ToString().ToUpper(),
                  string.Format("{0}|{1}|{2}|{3}",yn,l, yn, d)},
                {(XformGrdType.WyeSolidGrdWye).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,d, yn, n)},
                {(XformGrdType.WyeSolidGrdWyeReactorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,d, yn, r)},
                {(XformGrdType.WyeSolidGrdWyeResistorGrd).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn,d, yn, l)},
                {(XformGrdType.WyeDelta).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}",yn, n, y, n)},
                {(XformGrdType.WyeWye).ToString().ToUpper(),
                    string.Format("{0}|{1}|{2}|{3}", yn, n, yn, n)}
            };
        }
        #endregion "Import Tx functions"
    }
}
