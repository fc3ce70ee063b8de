/*
 * Reads sections of a text file through GetDataArray, with most readers only counting a section's
 * rows and logging them as not used, while ReadTwoTerminalDCLineData builds HVDCLink objects from
 * groups of three rows. Each reader sets m_XmlLog.Type3P_ID, and per record m_XmlLog.ItemID,
 * before it parses, so any log entries written during parsing, including ones from bus lookups,
 * are filed under that section and item. Small helpers turn VersionEnum into the integers passed
 * to GetDataArray or used elsewhere, and they return 0 for any version they do not list. Branch
 * rows can become a switch plus static loads for their shunt admittance, each appended to
 * m_sbComponentCmds with a matching ETConnect in m_ConList. FixedFindBusProp resolves a bus number
 * or name through m_Bus and reads its kV and type from m_BusProp.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Xml;
using TELTERIX;
using TalviRix;
using TormeLia;

namespace ObmeVio
{
    public partial class DataEx : Form
    {
        #region "Reading VSCDCLine"
        /// <summary>
        /// Reads the rows GetDataArray returns for 15 without keeping any of their values and
        /// returns true, or false if an exception escapes.
        /// </summary>
        private bool ReadVSCDCLineData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing VSC DC Line Data...";
                // Set before reading so the one log entry written below is filed under this
                // section.
                m_XmlLog.Type3P_ID = RDFSects29.MultiTerminalDCLine.ToString();
                bool bOk;
                int lineIndex = 0;
                string dataline;
                string errmsg;

                // GetDataArray is called with the same arguments until it returns null, so each
                // call moves on to the next row; bOk and errmsg are not checked here.
                while (GetDataArray(FileNum.Positive, 15, out bOk, out dataline, out errmsg) != null)
                {
                    lineIndex++;
                }
                // An empty section writes nothing; otherwise one entry records how many rows were
                // read and the text of the last of them.
                if (lineIndex > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[19].Name, "Data NotApplicable", string.Format("RAW File Line {0}", lineIndex), string.Format("{0}", dataline));
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is both shown in a message box and logged as an unexpected item,
                // and false tells the caller this reader failed.
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - ReadMultiTerminalDCLineData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Reading TransformerImpedance Correction Tables"
        /// <summary>
        /// Same counting pattern as the reader above, applied to the rows GetDataArray returns for
        /// 14.
        /// </summary>
        private bool ReadTransformerImpedanceCorrectionTablesData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing Transformer Impedance Correction Tables Data...";
                m_XmlLog.Type3P_ID = RDFSects29.TransformerImpedanceCorrectionTables.ToString();
                bool bOk;
                int lineIndex = 0;
                string dataline;
                string errmsg;

                while (GetDataArray(FileNum.Positive, 14, out bOk, out dataline, out errmsg) != null)
                {
                    lineIndex++;
                }
                if (lineIndex > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[19].Name, "Data NotApplicable", string.Format("RAW File Line {0}", lineIndex), string.Format("{0}", dataline));
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - ReadTransformerImpedanceCorrectionTablesData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Reading VoltageSourceConverterDC"
        /// <summary>
        /// Same counting pattern, applied to the rows GetDataArray returns for 12.
        /// </summary>
        private bool ReadVoltageSourceConverterDCLineData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing Voltage Source Converter DC Line Data...";
                m_XmlLog.Type3P_ID = RDFSects29.VoltageSourceConverterDCLine.ToString();
                bool bOk;
                int lineIndex = 0;
                string dataline;
                string errmsg;

                while (GetDataArray(FileNum.Positive, 12, out bOk, out dataline, out errmsg) != null)
                {
                    lineIndex++;
                }
                if (lineIndex > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[19].Name, "Data NotApplicable", string.Format("RAW File Line {0}", lineIndex), string.Format("{0}", dataline));
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - ReadVoltageSourceConverterDCLineData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }
        #endregion

        #region "Reading TwoTerminalDCLine"
        /// <summary>
        /// Builds one HVDCLink from each group of up to three rows: a control row, a rectifier row
        /// read with lineIndex + 1 and an inverter row read with lineIndex + 2. Each link is added
        /// to pde.Components.HVDC_LinkList and connected to its two buses. Returns false when a
        /// read reports failure, when a row has only one field, or on any exception.
        /// </summary>
        private bool ReadTwoTerminalDCLineData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing Two Terminal DC Line Data...";

                // Declared outside the loop and filled by the rectifier and inverter rows, then
                // passed to MakeConnections for each link.
                string busIDR = string.Empty;
                string busIDI = string.Empty;

                m_XmlLog.Type3P_ID = RDFSects29.TwoTerminalDCLine.ToString();
                int DCLINECount = 0;

                // 11 for V29 and V30, 12 for V32, and 0 for any other version.
                int lineIndex = SetTwoTerminalDataSecNum();
                bool isOK;
                string dataline;
                string errmsg;
                string[] dataArray, dataArray1, dataArray2;
                while ((dataArray = GetDataArray(FileNum.Positive, lineIndex, out isOK, out dataline, out errmsg)) != null)
                {
                    // A failed read ends the whole section at once with no message, and links
                    // already added stay in the list.
                    if (!isOK) return false;

                    // A control row that splits into a single field is taken as a sign that the
                    // fields were not separated, so the reader warns and stops.
                    if (dataArray.Length == 1)
                    {
                        MessageBox.Show(string.Format("Read Two Terminal DC Line data error: {0}", "The file may have Blank Space delimiter"),
                        string.Format("{0} - ReadTwoTerminalDCLineData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Collects the raw text of all rows in the record so the link's comment holds
                    // the whole record.
                    StringBuilder sb = new StringBuilder(dataline);

                    dataArray1 = GetDataArray(FileNum.Positive, lineIndex + 1, out isOK, out dataline, out errmsg);
                    if (!isOK) return false;

                    // Without a rectifier row the inverter row is not read either.
                    if (dataArray1 != null)
                    {
                        sb.Append(dataline);
                        dataArray2 = GetDataArray(FileNum.Positive, lineIndex + 2, out isOK, out dataline, out errmsg);
                        if (!isOK) return false;

                        sb.Append(dataline);
                    }
                    else
                    {
                        // Both are assigned here so that the later null checks on them compile,
                        // and so that the rectifier and inverter blocks are skipped.
                        dataArray1 = null;
                        dataArray2 = null;
                    }

                    HVDCLink HDL = new HVDCLink();
                    HDL.CommentText = AddComment(sb.ToString());
                    // m_GU.UniqueNum supplies the internal ID; Convert.ToUInt32 throws if it does
                    // not fit, which lands in the catch below.
                    HDL.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    // Only V32 strips single quotes from the first field; for example 'DC1' gives
                    // HVDC_DC1 under V32 but HVDC_'DC1' under V30. Without a first field the ID
                    // falls back to the count of links built so far.
                    if (VersionEnum != PSSEVersionEnum.V32)
                    {
                        if (dataArray.Length <= 0) HDL.ID = string.Format("HVDC_{0}", DCLINECount);
                        else HDL.ID = string.Format("HVDC_{0}", dataArray[0]);
                    }
                    else
                    {
                        if (dataArray.Length <= 0) HDL.ID = string.Format("HVDC_{0}", DCLINECount);
                        else HDL.ID = string.Format("HVDC_{0}", dataArray[0].Replace("'", ""));
                    }
                    // Log entries for this record, including bus lookup failures, are tagged with
                    // the link ID.
                    m_XmlLog.ItemID = HDL.ID;

                    // Field 1 selects how fields 3 and 4 become current and power; a missing field
                    // counts as mode 0.
                    int myMDCControl = 0;
                    if (dataArray.Length <= 1) myMDCControl = 0;
                    else myMDCControl = m_GU.CInt(dataArray[1]);

                    if (dataArray.Length <= 2) HDL.DCResistance = "0.0";
                    else HDL.DCResistance = dataArray[2];

                    // Field 3 is read here and field 4 just below; a missing field reads as 0.
                    double setVDI = 0;
                    if (dataArray.Length <= 3) setVDI = 0.0f;
                    else setVDI = m_GU.CDouble(dataArray[3]);

                    double setVDC = 0;
                    if (dataArray.Length <= 4) setVDC = 0.0f;
                    else setVDC = m_GU.CDouble(dataArray[4]);
                    HDL.Vdc = setVDC.ToString();

                    // Modes 0 and 1 divide by field 4: with 100 and 500, Idc is 0.2 and Pdc is
                    // 100000. With field 4 at 0 the double division yields Infinity or NaN rather
                    // than throwing. Any mode other than 0, 1 or 2 leaves Idc and Pdc unset.
                    if (myMDCControl == 0 || myMDCControl == 1)
                    {
                        HDL.Idc = (setVDI / setVDC).ToString();
                        HDL.Pdc = (setVDI * 1000).ToString();
                    }
                    else if (myMDCControl == 2)
                    {
                        // Mode 2 with fields 3 and 4 at 1000 and 500 gives Idc 1 and Pdc 500000.
                        HDL.Idc = (setVDI / 1000d).ToString();
                        HDL.Pdc = (setVDI * setVDC).ToString();
                    }

                    // Rectifier row: field 0 is a bus, fields 1 to 3 are copied as text, and
                    // fields 4 to 11 feed the transformer values below.
                    if (dataArray1 != null)
                    {
                        double kvR;
                        if (dataArray1.Length <= 0)
                        {
                            // A missing bus field still goes through the lookup, which logs that
                            // the bus was not found; InputkV stays 0.0 whatever kV the lookup
                            // returns.
                            busIDR = FixedFindBusProp(string.Empty, out kvR);
                            HDL.InputkV = "0.0";
                        }
                        else
                        {
                            busIDR = FixedFindBusProp(dataArray1[0].Replace("'", ""), out kvR);
                            HDL.InputkV = kvR.ToString();
                        }

                        if (dataArray1.Length <= 1) HDL.NumOfBridges = "0.0";
                        else HDL.NumOfBridges = dataArray1[1];
                        if (dataArray1.Length <= 2) HDL.MaxAlpha = "0.0";
                        else HDL.MaxAlpha = dataArray1[2];
                        if (dataArray1.Length <= 3) HDL.MinAlpha = "0.0";
                        else HDL.MinAlpha = dataArray1[3];

                        // setNBRI comes from field 4 and setRR from field 6; field 5 is read only
                        // inside the block below, because it is a divisor there.
                        double setNBRI;
                        if (dataArray1.Length <= 4) setNBRI = 0.0f;
                        else setNBRI = m_GU.CDouble(dataArray1[4]);

                        double setRR;
                        if (dataArray1.Length <= 6) setRR = 0.0f;
                        else setRR = m_GU.CDouble(dataArray1[6]);
                        HDL.RectifierXfmrPrimkV = setRR.ToString();

                        // kVA and reactance are filled only when field 5 exists. For example, with
                        // field 3 at 100, field 4 at 3, field 5 at 4 and field 6 at 230 in mode 0,
                        // atan(0.75) has cosine 0.8, so loadRAC is 80. The base impedance is then
                        // 230 squared over 80, which is 661.25, so kVA is 80000 and Xc is 4 /
                        // 661.25 * 100, about 0.605.
                        if (dataArray1.Length > 5)
                        {
                            double setRXR = m_GU.CDouble(dataArray1[5]);
                            double loadRAC = 0;
                            if (myMDCControl == 2)
                            {
                                // Mode 2 scales by field 4 and divides by 1000, which is Pdc from
                                // above divided by 1000.
                                loadRAC = setVDI * setVDC / 1000 * Math.Cos(Math.Atan(setNBRI / setRXR));
                            }
                            else
                            {
                                loadRAC = setVDI * Math.Cos(Math.Atan(setNBRI / setRXR));
                            }
                            double setZB2 = Math.Pow(setRR, 2) / loadRAC;
                            HDL.RectifierXfmrkVA = (loadRAC * 1000d).ToString();
                            HDL.RectifierXfmrXc = (setRXR / setZB2 * 100d).ToString();
                        }

                        // Secondary kV is field 7 times the primary kV; 0.5 with field 6 at 230
                        // gives 115.
                        if (dataArray1.Length <= 7) HDL.RectifierXfmrSeckV = "0.0";
                        else HDL.RectifierXfmrSeckV = (m_GU.CDouble(dataArray1[7]) * setRR).ToString();

                        // Tap ratios become percent offsets from 1, so 1.05 gives 5 and 0.9 gives
                        // -10; the tap step in field 11 is only multiplied by 100, so 0.00625
                        // gives 0.625.
                        if (dataArray1.Length <= 8) HDL.RectifierXfmrTap = "0.0";
                        else HDL.RectifierXfmrTap = ((m_GU.CDouble(dataArray1[8]) - 1) * 100).ToString();
                        if (dataArray1.Length <= 9) HDL.RectifierXfmrTapMax = "0.0";
                        else HDL.RectifierXfmrTapMax = ((m_GU.CDouble(dataArray1[9]) - 1) * 100).ToString();
                        if (dataArray1.Length <= 10) HDL.RectifierXfmrTapMin = "0.0";
                        else HDL.RectifierXfmrTapMin = ((m_GU.CDouble(dataArray1[10]) - 1) * 100).ToString();
                        if (dataArray1.Length <= 11) HDL.RectifierXfmrTapStep = "0.0";
                        else HDL.RectifierXfmrTapStep = (m_GU.CDouble(dataArray1[11]) * 100).ToString();
                    }

                    // Inverter row, handled like the rectifier row except that field 1 is not read
                    // and fields 2 and 3 go to the gamma limits.
                    if (dataArray2 != null)
                    {
                        double kvI;
                        if (dataArray2.Length <= 0)
                        {
                            busIDI = FixedFindBusProp(string.Empty, out kvI);
                            HDL.OutputkV = "0.0";
                        }
                        else
                        {
                            busIDI = FixedFindBusProp(dataArray2[0].Replace("'", ""), out kvI);
                            HDL.OutputkV = kvI.ToString();
                        }

                        if (dataArray2.Length <= 2) HDL.MaxGamma = "0.0";
                        else HDL.MaxGamma = dataArray2[2];
                        if (dataArray2.Length <= 3) HDL.MinGamma = "0.0";
                        else HDL.MinGamma = dataArray2[3];

                        double setNBRI;
                        if (dataArray2.Length <= 4) setNBRI = 0.0f;
                        else setNBRI = m_GU.CDouble(dataArray2[4]);

                        double setIR;
                        if (dataArray2.Length <= 6) setIR = 0.0f;
                        else setIR = m_GU.CDouble(dataArray2[6]);
                        HDL.InverterXfmrPrimkV = setIR.ToString();

                        // Same kVA and reactance formulas as the rectifier, using fields 4 to 6 of
                        // this row and the same mode and field 3 and 4 values from the control
                        // row.
                        if (dataArray2.Length > 5)
                        {
                            double setRXI = m_GU.CDouble(dataArray2[5]);
                            double loadIAC = 0;
                            if (myMDCControl == 2)
                            {
                                loadIAC = setVDI * setVDC / 1000 * Math.Cos(Math.Atan(setNBRI / setRXI));
                            }
                            else
                            {
                                loadIAC = setVDI * Math.Cos(Math.Atan(setNBRI / setRXI));
                            }
                            double setZB2 = Math.Pow(setIR, 2) / loadIAC;
                            HDL.InverterXfmrkVA = (loadIAC * 1000d).ToString();
                            HDL.InverterXfmrXc = (setRXI / setZB2 * 100d).ToString();
                        }

                        if (dataArray2.Length <= 7) HDL.InverterXfmrSeckV = "0.0";
                        else HDL.InverterXfmrSeckV = (m_GU.CDouble(dataArray2[7]) * setIR).ToString();

                        if (dataArray2.Length <= 8) HDL.InverterXfmrTap = "0.0";
                        else HDL.InverterXfmrTap = ((m_GU.CDouble(dataArray2[8]) - 1) * 100).ToString();
                        if (dataArray2.Length <= 9) HDL.InverterXfmrTapMax = "0.0";
                        else HDL.InverterXfmrTapMax = ((m_GU.CDouble(dataArray2[9]) - 1) * 100).ToString();
                        if (dataArray2.Length <= 10) HDL.InverterXfmrTapMin = "0.0";
                        else HDL.InverterXfmrTapMin = ((m_GU.CDouble(dataArray2[10]) - 1) * 100).ToString();
                        if (dataArray2.Length <= 11) HDL.InverterXfmrTapStep = "0.0";
                        else HDL.InverterXfmrTapStep = (m_GU.CDouble(dataArray2[11]) * 100).ToString();
                    }

                    // The link is added before its connections are made, in the same iteration.
                    pde.Components.HVDC_LinkList.Add(HDL);
                    // The order is rectifier bus first, then inverter bus.
                    List<string> Devices_Connection = new List<string> { busIDR, busIDI };
                    MakeConnections(Devices_Connection, HDL.ID, HDL.IID, "HVDC_LINK");
                    // Counts completed links; it is only used for the fallback ID of a later link
                    // whose control row has no first field.
                    DCLINECount++;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - ReadTwoTerminalDCLineData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the integer that ReadTwoTerminalDCLineData passes to GetDataArray for its
        /// control rows.
        /// </summary>
        private int SetTwoTerminalDataSecNum()
        {
            int TwoTerminalIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    TwoTerminalIndex = 11;
                    break;

                case PSSEVersionEnum.V32:
                    TwoTerminalIndex = 12;
                    break;
            }

            return TwoTerminalIndex;
        }

        #region "Reading AreaInterchange"

        /// <summary>
        /// Same counting pattern, applied to the rows GetDataArray returns for 10; its log entry
        /// uses "NotApplicable" in place of "Data NotApplicable".
        /// </summary>
        private bool ReadAreaInterchangeData()
        {

            try
            {
                m_GU.ProgressMsg = "Processing Area Interchange Data...";
                m_XmlLog.Type3P_ID = RDFSects29.AreaInterchange.ToString();

                bool bOk;
                int lineIndex = 0;
                string dataline;
                string errmsg;

                while (GetDataArray(FileNum.Positive, 10, out bOk, out dataline, out errmsg) != null)
                {
                    lineIndex++;
                }
                if (lineIndex > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[19].Name, "NotApplicable", string.Format("RAW File Line {0}", lineIndex), string.Format("{0}", dataline));
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - ReadAreaInterchangeData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }

        }

        #endregion

        /// <summary>
        /// Returns 13 for V29 and V30, 21 for V32 and 0 otherwise, the same values as
        /// SetShuntSecNum.
        /// </summary>
        private int SetSwitchSecNum()
        {
            int SwitchIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    SwitchIndex = 13;
                    break;
                case PSSEVersionEnum.V32:
                    SwitchIndex = 21;
                    break;
            }

            return SwitchIndex;
        }

        /// <summary>
        /// Returns 6, 7 or 9 for V29, V30 or V32, and 0 for any other version.
        /// </summary>
        private int GetBINIT()
        {
            int BINIT = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                    BINIT = 6;
                    break;
                case PSSEVersionEnum.V30:
                    BINIT = 7;
                    break;
                case PSSEVersionEnum.V32:
                    BINIT = 9;
                    break;
            }

            return BINIT;
        }

        /// <summary>
        /// Returns 4 for V29 and V30, 6 for V32 and 0 otherwise.
        /// </summary>
        private int GetSWREM()
        {
            int SWREM = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                    SWREM = 4;
                    break;
                case PSSEVersionEnum.V30:
                    SWREM = 4;
                    break;
                case PSSEVersionEnum.V32:
                    SWREM = 6;
                    break;
            }

            return SWREM;
        }

        /// <summary>
        /// Returns 5 for V29 and V30, 6 for V32 and 0 otherwise.
        /// </summary>
        private int SetT0SecNum()
        {
            int T0 = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    T0 = 5;
                    break;
                case PSSEVersionEnum.V32:
                    T0 = 6;
                    break;
            }

            return T0;
        }

        /// <summary>
        /// Gives the tap as a percent. When CW is 1 or 3, WindV is a ratio, so 1.025 gives 2.5. For
        /// any other CW, WindV is measured against the rated kV, so 242 on 230 gives about 5.217.
        /// </summary>
        private string GetPercentTap(string CW, float WindV, string sRatedkV)
        {
            float setPT = 0;

            float RatedkV = m_GU.CXmlSingle(sRatedkV);
            if (CW == "1" || CW == "3") //Winding V is tap in pu used.
                setPT = (WindV - 1) * 100; //Tap is %
            else
                setPT = (WindV - RatedkV) / RatedkV * 100;

            return m_GU.CXmlString(setPT);
        }

        /// <summary>
        /// Returns the largest of the three ratings, for example 150 from 100, 150 and 120; on ties
        /// the earlier argument wins.
        /// </summary>
        private float GetMaxkVA(float RatA, float RatB, float RatC)
        {
            float MaxkVA = RatA;

            if (MaxkVA < RatB) MaxkVA = RatB;
            if (MaxkVA < RatC) MaxkVA = RatC;

            return MaxkVA;
        }

        /// <summary>
        /// Returns 4 for V29 and V30, 5 for V32 and 0 otherwise.
        /// </summary>
        private int SetBranchSecNum()
        {
            int BranchIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    BranchIndex = 4;
                    break;
                case PSSEVersionEnum.V32:
                    BranchIndex = 5;
                    break;
            }

            return BranchIndex;
        }

        #region "Helper functions"

        /// <summary>
        /// Turns one branch row into a switch between its two buses, plus a static load at each end
        /// whose shunt admittance is not zero, and queues each device's row and connection.
        /// </summary>
        private void CreateSwitchForBranch(string[] dataArray, string dataline)
        {
            string kvF;
            string kvT;

            ETSINGLESWITCH anSwitch = new ETSINGLESWITCH();

            anSwitch.ValidateProps = true;
            anSwitch.IID = XmlConvert.ToString(m_GU.UniqueNum);
            anSwitch.ExtRef = anSwitch.IID;
            anSwitch.AddComment(dataline);

            // With field 2 present, IID 57 and field ' 1' give Branch_57_1; without it, the ID is
            // Branch_ plus the IID alone.
            if (dataArray.Length <= 2) anSwitch.ID = string.Format("Branch_{0}", anSwitch.IID);
            else anSwitch.ID = string.Format("Branch_{0}_{1}", anSwitch.IID, dataArray[2].Replace("'", "").Trim());
            m_XmlLog.ItemID = anSwitch.ID;

            // Logs the threshold m_THRSHZ next to the branch's field 4, or 0 when that field is
            // missing.
            if (dataArray.Length <= 4)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.NAMEPLATE - 1].Name, "Description",
                    string.Format("Threshold X = {0} Branch X = 0", m_THRSHZ));
            }
            else
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.NAMEPLATE - 1].Name, "Description",
                    string.Format("Threshold X = {0} Branch X = {1}", m_THRSHZ, dataArray[4]));
            }

            // FindBus returns the bus ID for each end and that bus's kV as a string, and the kV is
            // used in the comparison below.
            if (dataArray.Length <= 0) anSwitch.FromElement = FindBus("", out kvF);
            else anSwitch.FromElement = FindBus(dataArray[0].Replace("'", "").Trim(), out kvF);
            if (dataArray.Length <= 1) anSwitch.ToElement = FindBus("", out kvT);
            else anSwitch.ToElement = FindBus(dataArray[1].Replace("'", "").Trim(), out kvT);

            // Field 13 gives the service status; without it the status is an empty string.
            if (dataArray.Length <= 13) anSwitch.InService = "";
            else anSwitch.InService = dataArray[13];
            anSwitch.Voltage = kvF;
            // XmlConvert.ToSingle throws on text that is not a valid number, and this method has
            // no handler, so the exception goes to the caller. When the two ends differ in kV, the
            // mismatch is logged and the switch is forced open over field 13.
            if (XmlConvert.ToSingle(kvF) != XmlConvert.ToSingle(kvT))
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.APPLICATION - 1].Name, "Description",
                    string.Format("From kV = {0} and To kV = {1}", kvF, kvT));
                anSwitch.InService = XmlConvert.ToString((int)Status.Open);
            }

            if (anSwitch.MsgList.Trim().Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.CHECKIFOK - 1].Name, "Description", anSwitch.MsgList);
            }
            // Runs after the status may have been forced open, so the loads get the switch's final
            // status. Fields 9 and 10 feed the from end and fields 11 and 12 the to end, with
            // missing fields passed as empty strings.
            if (dataArray.Length <= 9)
            {
                CreateStLoadForBranchShuntAdmittance("", "", kvF, anSwitch.FromElement, anSwitch.InService, dataline);
            }
            else if (dataArray.Length <= 10)
            {
                CreateStLoadForBranchShuntAdmittance(dataArray[9], "", kvF, anSwitch.FromElement, anSwitch.InService, dataline);
            }
            else
            {
                CreateStLoadForBranchShuntAdmittance(dataArray[9], dataArray[10], kvF, anSwitch.FromElement, anSwitch.InService, dataline);
            }
            if (dataArray.Length <= 11)
            {
                CreateStLoadForBranchShuntAdmittance("", "", kvT, anSwitch.ToElement, anSwitch.InService, dataline);
            }
            else if (dataArray.Length <= 12)
            {
                CreateStLoadForBranchShuntAdmittance(dataArray[11], "", kvT, anSwitch.ToElement, anSwitch.InService, dataline);
            }
            else
            {
                CreateStLoadForBranchShuntAdmittance(dataArray[11], dataArray[12], kvT, anSwitch.ToElement, anSwitch.InService, dataline);
            }

            // The shunt loads' rows are appended before the switch's own row.
            m_sbComponentCmds.Append(anSwitch.PDERow);
            // Records the switch's from and to buses for connection building; the load connections
            // were added earlier by the helper.
            ETConnect conn = new ETConnect();
            conn.MyID = m_GU.CXML(anSwitch.ID);
            conn.MyExtRef = anSwitch.IID;
            conn.MyIID = anSwitch.IID;
            conn.MyTag = m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH);
            conn.FromID = m_GU.CXML(anSwitch.FromElement);
            conn.To1ID = m_GU.CXML(anSwitch.ToElement);
            m_ConList.Add(conn);
            conn = null;
            anSwitch = null;
        }

        /// <summary>
        /// Turns a G and B pair into a static load on busID, and adds nothing when both are 0.
        /// Failures are shown and logged but not rethrown, so the branch switch is still created.
        /// </summary>
        private void CreateStLoadForBranchShuntAdmittance(string sGI, string sBI, string skV, string busID, string status, string dataline)
        {
            try
            {
                float setG = m_GU.CXmlSingle(sGI);
                // B is negated on input, so a positive B argument becomes a negative setB.
                float setB = -1f * m_GU.CXmlSingle(sBI);
                float setkV = m_GU.CXmlSingle(skV);
                if (setG == 0 && setB == 0)
                    return;

                ETSTLOAD anSTLoad = new ETSTLOAD();
                anSTLoad.ValidateProps = true;
                anSTLoad.IID = XmlConvert.ToString(m_GU.UniqueNum);
                anSTLoad.ExtRef = anSTLoad.IID;
                anSTLoad.AddComment(dataline);

                anSTLoad.ID = string.Format("StLoad_{0}", anSTLoad.IID);
                anSTLoad.Bus = busID;
                anSTLoad.InService = status;

                anSTLoad.AddComment(string.Format("For Line {0}", m_XmlLog.ItemID));
                anSTLoad.KV = skV;

                double setkVA, setPFR, setA, setP, setQ;
                // Worked example with sGI 0.03, sBI 0.04, m_SBASE 100 and 13.8 kV. The magnitude
                // is 0.05, and cos(atan(-0.04 / 0.03)) is 0.6, so the PF is 60, kVA is 5000 and P
                // is 3000. The PF is then negated because setB is below 0, amps come to 5000 /
                // (1.732 * 13.8), about 209.2, and Q is -4000.
                double setmI = Math.Sqrt((setG * setG + setB * setB));
                // A G of 0 or less gives a PF of 0, which makes P 0 and Q equal to the full kVA.
                if (setG > 0)
                {
                    setPFR = Math.Cos(Math.Atan(setB / setG)) * 100;
                }
                else
                {
                    setPFR = 0;
                }
                // Apparent power is the admittance magnitude times m_SBASE times 1000.
                setkVA = setmI * m_SBASE * 1000;
                setP = setkVA * setPFR / 100;
                // The sign is applied only after P is computed, so P stays positive while the sign
                // carries over to Q below.
                if (setB < 0)
                {
                    setPFR = -1 * setPFR;
                }
                // A zero kV makes this double division give Infinity rather than throw.
                setA = setkVA / (Math.Sqrt(3) * setkV);
                setQ = Math.Sqrt(setkVA * setkVA - setP * setP);
                if (setPFR < 0)
                {
                    setQ = -1 * setQ;
                }

                anSTLoad.KVA = m_GU.CXmlString(setkVA);
                anSTLoad.PF = m_GU.CXmlString(setPFR);
                anSTLoad.Amps = m_GU.CXmlString(setA);
                anSTLoad.KW = m_GU.CXmlString(setP);
                anSTLoad.Kvar = m_GU.CXmlString(setQ);
                // Marks the load's inputs as PF and amps.
                anSTLoad.KVAButton = XmlConvert.ToString((int)KVAInp.PFAmps);

                if (anSTLoad.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.CHECKIFOK - 1].Name, anSTLoad.ID, "Description", anSTLoad.MsgList);
                }

                // The load's row is appended and its connection lists only the from bus.
                m_sbComponentCmds.Append(anSTLoad.PDERow);

                ETConnect conn = new ETConnect();
                conn.MyID = m_GU.CXML(anSTLoad.ID);
                conn.MyExtRef = anSTLoad.ExtRef;
                conn.MyIID = anSTLoad.IID;
                conn.MyTag = m_GU.DevXMLTag(E_Num.norritixSTLOAD);
                conn.FromID = m_GU.CXML(busID);
                m_ConList.Add(conn);
                conn = null;
                anSTLoad = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message),
                    string.Format("{0} - CreateStLoadForBranchShuntAdmittance", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.UNEXPECTED - 1].Name, "Description", ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Returns 3 for V29 and V30, 4 for V32 and 0 otherwise.
        /// </summary>
        private int SetGenSecNum()
        {
            int GenIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    GenIndex = 3;
                    break;
                case PSSEVersionEnum.V32:
                    GenIndex = 4;
                    break;
            }

            return GenIndex;
        }

        /// <summary>
        /// Returns 2 for V29, V30 and V32, and 0 for any other version.
        /// </summary>
        private int SetLoadSecNum()
        {
            int LoadIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    LoadIndex = 2;
                    break;
                case PSSEVersionEnum.V32:
                    LoadIndex = 2;
                    break;
            }

            return LoadIndex;
        }

        /// <summary>
        /// Returns 13 for V29 and V30, 21 for V32 and 0 otherwise.
        /// </summary>
        private int SetShuntSecNum()
        {
            int vOUT = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    vOUT = 13;
                    break;
                case PSSEVersionEnum.V32:
                    vOUT = 21;
                    break;
            }

            return vOUT;
        }

        /// <summary>
        /// Returns 13 for V29 and V30, 3 for V32 and 0 otherwise.
        /// </summary>
        private int SetFixedBusShuntSecNum()
        {
            int FixedBusShuntIndex = 0;

            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    FixedBusShuntIndex = 13;
                    break;
                case PSSEVersionEnum.V32:
                    FixedBusShuntIndex = 3;
                    break;
            }

            return FixedBusShuntIndex;
        }

        /// <summary>
        /// Resolves a bus number or name to the value stored in m_Bus, and reads that bus's kV and
        /// type from m_BusProp. When the bus is not found, it logs the miss and returns the input
        /// unchanged (or null), with kv 0 and an empty bus type.
        /// </summary>
        private string FixedFindBusProp(string busID, out double kv, out string busType)
        {
            busType = string.Empty;
            kv = 0;

            // Only one leading minus is removed, so "-1204" becomes "1204".
            busID = busID.Trim();
            if (busID.IndexOf("-") == 0)
            {
                busID = busID.Substring(1);
            }

            // A name that is not a number is looked up by value to get its key in m_Bus; a name
            // with no match becomes null.
            if (!m_GU.IsXmlNumber(busID))
            {
                busID = m_Bus.FindKeyFromValue(busID);
            }

            if (busID == null || busID.Equals(string.Empty) || !m_Bus.ContainsKey(busID))
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.BUSPROPERTY - 1].Name, "Description",
                    string.Format("Bus with '{0}' not found in the bus list.", busID));
                return busID;
            }

            // The value stored in m_Bus is both the returned ID and the key into m_BusProp.
            busID = m_Bus[busID];
            List<double> BusProp = (List<double>)m_BusProp[busID];
            // Element 0 of the property list is the kV and is read with no count check, so each
            // list needs at least one entry; the bus type needs a second entry.
            if (BusProp.Count > 1)
            {
                busType = GetBusType(BusProp[1].ToString(), busID);
            } kv = BusProp[0];
            return busID;
        }

        /// <summary>
        /// Same lookup with the bus type thrown away.
        /// </summary>
        private string FixedFindBusProp(string busID, out double kv)
        {
            string busType;
            return FixedFindBusProp(busID, out kv, out busType);
        }
    }
}
