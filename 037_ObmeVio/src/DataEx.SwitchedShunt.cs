/*
 * Converts each switched-shunt record from the positive-sequence input into either a lumped load
 * or a static var component, and connects it to its bus. FixedReadSwitchedShuntData pulls records
 * one at a time with GetDataArray and routes each one by its MODSW field (array[1]). MODSW "0" or
 * "3" goes to FixedCreateLumpLoadForSwitchedShunt, "4" is only logged, and every other value
 * becomes a StaticVar. Both paths share m_XmlLog, whose ItemID is set per StaticVar, and both
 * register their component with MakeConnections after adding it to pde.Components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalviRix;
using TELTERIX;
namespace ObmeVio
{
  public partial class DataEx : Form
    {
        /// <summary>
        /// Returns true once GetDataArray returns null. Any exception ends the loop and returns
        /// false, and components added before the failure stay in pde.Components.
        /// </summary>
        private bool FixedReadSwitchedShuntData()
        {
            try
            {
                string[] array;
                bool boolVariable = default(bool);
                double vMax = 0;
                double vMin = 0;
                m_GU.ProgressMsg = "Processing Switched Shunt Data...";
                // Sets the section type for log entries, so messages written while reading these
                // records are grouped under the switched-shunt section.
                m_XmlLog.Type3P_ID = RDFSects29.SwitchedShunt.ToString();
                // The section number from SetSwitchSecNum tells GetDataArray which block of the
                // file to read.
                int arrayIndex =SetSwitchSecNum();
                string dataLine=null,dataMsg=null;
                while ((array = GetDataArray(FileNum.Positive, arrayIndex, out boolVariable,out dataLine,out dataMsg)) != null)
                {
                    double shuntMvar = 0;
                    string busName = string.Empty;
                    string modSw = string.Empty;
                    // A record with one field or none leaves modSw empty, so it falls through to
                    // the StaticVar path rather than either early exit.
                    if (array.Length > 1)
                    {
                        modSw = array[1];
                    }
                    // Lumped-load records skip everything below, including the m_XmlLog.ItemID
                    // assignment, so their log lines keep the previous ItemID.
                    if ((modSw == "0") || (modSw == "3")) //if else Lump
                    {
                        FixedCreateLumpLoadForSwitchedShunt(array, dataLine);
                        continue;
                    }
                    // MODSW 4 records create no component. They only add a log entry quoting the
                    // mode.
                    if (modSw == "4")
                    {
                        this.m_XmlLog.AddItemNode(m_3PMsgs[20].Name, "Description", string.Format("MODSW = {0}", modSw));
                        continue;
                    }
                    StaticVar staticVar = new StaticVar();
                    // The numeric IID comes from m_GU.UniqueNum, and ID is built from it. For
                    // example, IID 57 gives "SwShunt_57".
                    staticVar.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    staticVar.ID = string.Format("SwShunt_{0}", staticVar.IID);
                    staticVar.CommentText = this.AddComment(dataLine);
                    m_XmlLog.ItemID = staticVar.ID;
                    double busKV = 0;
                    List<string> list;
                    // Field positions depend on the format version. V29 reads voltage limits from
                    // fields 2 and 3, the regulated bus from 4 and the shunt Mvar from 6.
                    if (this.VersionEnum == PSSEVersionEnum.V29)
                    {
                        if (array.Length <= 0)
                        {
                            // With an empty record, the bus lookup runs on an empty name, and
                            // busKV is whatever FixedFindBusProp returns for it.
                            busName = FixedFindBusProp(string.Empty, out busKV);
                        }
                        else
                        {
                            busName = this.FixedFindBusProp(array[0].Replace("'", "").Trim(), out busKV);
                        }
                        staticVar.KV = busKV.ToString();

                        if (array.Length <= 2)
                        {
                            vMax = 0;
                        }
                        else
                        {
                            // Per-unit limits become percent. For example, "1.05" becomes 105.
                            vMax = m_GU.CXmlDouble(array[2]) * 100;
                        }
                        vMin = 0;
                        if (array.Length > 3)
                        {
                            vMin = m_GU.CXmlDouble(array[3]) * 100;
                        }
                        // The upper limit is never below 100 percent and the lower limit never
                        // above it, so 100 always lies between them. A field of 0.98 gives 98,
                        // which is raised to 100.
                        if (vMax < 100)
                        {
                            vMax = 100;
                        }
                        if (vMin > 100)
                        {
                            vMin = 100;
                        }
                        staticVar.VMaxPercent = this.m_GU.CXmlString(vMax);
                        staticVar.VMinPercent = this.m_GU.CXmlString(vMin);
                        staticVar.VRefPercent = "100";
                        string regBus = string.Empty;
                        if (array.Length <= 4)
                        {
                            regBus = "";
                        }
                        else
                        {
                            regBus = array[4];
                        }
                        // A missing field leaves regBus empty, which is not "0", so a short record
                        // also logs a regulated-bus message, with an empty value.
                        if (!regBus.Equals("0"))
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[21].Name, "Description", string.Format("Regulated Bus = {0}", regBus));
                        }

                        if (array.Length <= 6)
                        {
                            shuntMvar = 0;
                        }
                        else
                        {
                            shuntMvar = m_GU.CDouble(array[6]);
                        }
                    }
                    else
                    {
                        // V30 and V32 are handled here. Any other version reads no limits or Mvar,
                        // so it ends with VMax 100, VMin 0 and no reactive output.
                        string regBus = string.Empty;
                        if (array.Length <= 0)
                        { busName = FixedFindBusProp(string.Empty, out busKV); }
                        else
                        { busName = FixedFindBusProp(array[0].Replace("'", "").Trim(), out busKV); }
                        
                        staticVar.KV = busKV.ToString();
                        vMax = 0;
                        vMin = 0;
                        // V30 keeps the V29 positions for the limits and regulated bus but takes
                        // the shunt Mvar from field 7 instead of 6.
                        if (this.VersionEnum == PSSEVersionEnum.V30)
                        {
                            if (array.Length <= 2)
                            {
                                vMax = 0;
                            }
                            else
                            {
                                vMax = m_GU.CXmlSingle(array[2]) * 100f;
                            }
                            if (array.Length <= 3)
                            {
                                vMin = 0;
                            }
                            else
                            {
                                vMin = m_GU.CXmlSingle(array[3]) * 100f;
                            }

                            if (array.Length > 4)
                            {
                                regBus = (array[4]);
                            }

                            if (array.Length <= 7)
                            {
                                shuntMvar = 0;
                            }
                            else
                            {
                                shuntMvar = m_GU.CDouble(array[7]);
                            }

                        }
                        else if (this.VersionEnum == PSSEVersionEnum.V32)
                        {
                            // V32 moves every field. The Mvar is at 9, the limits at 4 and 5, the
                            // status at 3 and the regulated bus at 6.
                            if (array.Length <= 9)
                            {
                                shuntMvar = 0;
                            }
                            else
                            {
                                shuntMvar = m_GU.CDouble(array[9]);
                            }
                            if (array.Length <= 4)
                            {
                                vMax = 0;
                            }
                            else
                            {
                                vMax = m_GU.CXmlDouble(array[4]) * 100;
                            }
                            if (array.Length <= 5)
                            {
                                vMin = 0;
                            }
                            else
                            {
                                vMin = m_GU.CXmlDouble(array[5]) * 100;
                            }
                            if (array.Length > 2)
                            {
                                m_GU.CXmlSingle(array[2]);
                            }
                            // Only V32 sets InService here. A missing status field counts as out
                            // of service, and any nonzero value counts as in service.
                            if (array.Length <= 3)
                            {
                                staticVar.InService = false.ToString();
                            }
                            else
                            {
                                staticVar.InService = Convert.ToBoolean((m_GU.CXmlSingle(array[3]) == 0) ? false : true).ToString();
                            }

                            if (array.Length > 6)
                            { regBus = (array[6]); }
                        }
                        // The same clamping as in V29 applies, so every version ends with VMin <=
                        // 100 <= VMax.
                        if (vMax < 100)
                        {
                            vMax = 100;
                        }
                        if (vMin > 100)
                        {
                            vMin = 100;
                        }
                        staticVar.VMaxPercent = m_GU.CXmlString(vMax);
                        staticVar.VMinPercent = m_GU.CXmlString(vMin);
                        staticVar.VRefPercent = "100";
                        if (regBus.Equals("0")==false)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[21].Name, "Description", string.Format("Regulated Bus = {0}", regBus));
                        }

                    }
                    // Every reactive quantity starts at zero. A shunt Mvar of exactly 0 therefore
                    // stores zeros for both the capacitive and inductive sets.
                    double zero = 0;
                    double qlMax = zero;
                    double qcMax = zero;
                    double icMax = zero;
                    double ilMax = zero;
                    double ic = zero;
                    double bc = zero;
                    double impedance = zero;
                    double qc = zero;
                    double il = zero;
                    double ql = zero;
                    double bl = zero;
                    // The voltage limits are turned into kV at this bus. For example, vMin 95 on a
                    // 138 kV bus gives kvMin 131.1.
                    double kvMax = vMax / 100 * busKV;
                    double kvMin = vMin / 100 * busKV;

                    // A positive Mvar is treated as capacitive. For example, 50 Mvar at 138 kV
                    // gives ic = 50000/(sqrt3*138) ≈ 209.2, impedance = 19044/50 = 380.88, qcMax =
                    // 131.1²/380.88 ≈ 45.1 at kvMin, and bc = 50/19044 ≈ 0.00263.
                    if (shuntMvar > 0)
                    {
                        qc = shuntMvar;
                        ic = (float)(qc * 1000 / (Math.Sqrt(3) * busKV));
                        impedance = (busKV * busKV) / qc;
                        qcMax = kvMin * kvMin / impedance;
                        icMax = (float)(qcMax * 1000 / (Math.Sqrt(3) * kvMin));
                        bc = qc / (busKV * busKV);
                    }
                    else if (shuntMvar < 0)
                    {
                        // A negative Mvar is treated as inductive with the magnitude of the value.
                        // Its maximum rating is taken at kvMax, the upper voltage, whereas the
                        // capacitive branch uses kvMin.
                        ql = Math.Abs(shuntMvar);
                        il = (float)(ql * 1000 / (Math.Sqrt(3) * busKV));
                        impedance = (busKV * busKV) / ql;
                        qlMax = kvMax * kvMax / impedance;
                        ilMax = (float)(qlMax * 1000 / (Math.Sqrt(3) * kvMax));
                        bl = ql / (busKV * busKV);
                    }
                    // Every quantity is stored as a string using the default ToString, unlike the
                    // voltage percents, which go through m_GU.CXmlString.
                    staticVar.QC = qc.ToString();
                    staticVar.IC = ic.ToString();
                    staticVar.BC = bc.ToString();
                    staticVar.QCMax = qcMax.ToString();
                    staticVar.ICMax = icMax.ToString();
                    staticVar.QL = ql.ToString();
                    staticVar.IL = il.ToString();
                    staticVar.BL = bl.ToString();
                    staticVar.QLMax = qlMax.ToString();
                    staticVar.ILMax = ilMax.ToString();
                    // The component is added before MakeConnections runs, and it is tied to its
                    // single bus under the "STATICVAR" type.
                    pde.Components.StaticVarList.Add(staticVar);
                    List<string> busList = new List<string>();
                    busList.Add(busName);
                    list = busList;
                    MakeConnections(list, staticVar.ID, staticVar.IID, "STATICVAR");
                }
                return true;
            }
            catch (Exception exception)
            {
                // The user is shown a message box, and the failure is also written to the log
                // under message 4.
                MessageBox.Show(string.Format("Unexpected error message: {0}", exception.Message), string.Format("{0} - ReadSwitchedShuntData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one LumpedLoad from a MODSW 0 or 3 record. Errors are caught here, so the calling
        /// loop moves on to the next record.
        /// </summary>
        private void FixedCreateLumpLoadForSwitchedShunt(string[] dataArray, string dataline)
        {
            try
            {
                LumpedLoad load = new LumpedLoad();
                load.IID = Convert.ToUInt32(m_GU.UniqueNum);
                load.ID = string.Format("SwShunt_{0}", load.IID);
                string busname = string.Empty;
                double busKV = 0;
                // With an empty record, the bus name stays empty and busKV stays 0.
                if (dataArray.Length > 0)
                {
                    busname = FixedFindBusProp(dataArray[0].Replace("'", "").Trim(), out busKV);
                }
                load.CommentText = this.AddComment(dataline);
                load.KV = busKV.ToString();
                // GetBINIT gives the position of the initial-Mvar field for the current version.
                // If the record is too short, the Mvar stays 0.
                int binitIndex = this.GetBINIT();
                double mvar = 0;
                if (dataArray.Length > binitIndex)
                {
                    // The field is scaled by 1000 and its sign flipped. For example, "0.05" gives
                    // -50, so a positive value in the file becomes a negative mvar.
                    mvar = m_GU.CXmlDouble(dataArray[binitIndex].Replace("'", "").Trim()) * 1000 * -1;
                }
                double kv = busKV;
                double mva = Math.Abs(mvar);
                // A negative mvar gives a power factor of -0.001, and any other value gives 0. The
                // load magnitude is always the absolute value.
                double pf = (mvar < 0) ? -0.001f : 0;
                // Full-load current is mva/(sqrt3*kV). For example, 50 at 138 kV gives about
                // 0.209.
                double ifl = (float)(mva / (Math.Sqrt(3) * kv));
                // The service status is read from field 3 only for V32. Other versions leave
                // InService unset.
                if (VersionEnum == PSSEVersionEnum.V32 && dataArray.Length >3)
                {
                    load.InService = Convert.ToBoolean((m_GU.CXmlSingle(dataArray[3]) == 0) ? false : true).ToString();
                }
                load.MVA = this.m_GU.CXmlString(mva);
                load.PF = this.m_GU.CXmlString(pf);
                load.IFL = this.m_GU.CXmlString(ifl);
                // MODSW "0" gives a load percent of 0, and any other record gives 100. A record
                // shorter than two fields also gets 100.
                if ((dataArray.Length > 1) && (dataArray[1] == "0"))
                {
                    load.MTLoadPercent = "0";
                }
                else
                {
                    load.MTLoadPercent = "100";
                }
                // GetSWREM gives the regulated-bus field position. A value other than "0" is
                // logged, and a missing field is skipped without a message.
                int swremIndex = this.GetSWREM();
                if (dataArray.Length > swremIndex)
                {
                    string regBus = string.Empty;
                    regBus = dataArray[swremIndex];
                    if (!regBus.Equals("0"))
                    {
                        m_XmlLog.AddItemNode(m_3PMsgs[21].Name, "Description", string.Format("Regulated Bus = {0}", regBus));
                    }
                }
                // The load is added before MakeConnections runs, and it is tied to its one bus
                // under the "LUMPEDLOAD" type.
                pde.Components.LumpedLoadList.Add(load);
                List<string> list;
                List<string> busList = new List<string>();
                busList.Add(busname);
                list = busList;
                MakeConnections(list, load.ID, load.IID, "LUMPEDLOAD");
            }
            catch (Exception exception)
            {
                // The failure is shown and logged, but nothing is returned, so the caller cannot
                // tell that this record produced no load.
                MessageBox.Show(string.Format("Unexpected error message: {0}", exception.Message), string.Format("{0} - CreateLumpLoadForSwitchedShunt", this.m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", exception.Message);
            }
        }

    }

}
