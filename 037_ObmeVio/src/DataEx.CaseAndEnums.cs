using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using TELTERIX;
using TalviRix;
using TormeLia;

namespace ObmeVio
{
    public partial class DataEx
    {
        /// <summary>
        /// Reads the case identification record (IC, SBASE, REV, ...) and skips the two title
        /// lines. A system base that is not positive stops the import.
        /// </summary>
        private bool ReadCaseIdentificationData()
        {
            m_GU.ProgressMsg = "Processing Case Identification Data...";
            m_XmlLog.Type3P_ID = RDFSects29.CaseIdentification.ToString();
            bool attribsOK;
            string dataline, rowdata;
            string[] dataArray = GetDataArray(FileNum.Positive, (int)RDFSects29.CaseIdentification, out attribsOK, out dataline, out rowdata);
            if (dataArray == null)
            {
                return false;
            }
            if (dataArray[0].Trim() != "0")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.WorkingCaseData].Name, "Description", string.Format("IC = {0}", dataArray[0].Trim()));
            }
            m_SBASE = dataArray.Length > 1 ? m_GU.CXmlSingle(dataArray[1].Split('/')[0].Trim()) : 0;
            if (m_SBASE <= 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InvalidBaseMVA].Name, "Description", string.Format("SBASE = {0}", m_SBASE));
                return false;
            }
            // Two title lines follow the record.
            ReadLine();
            ReadLine();
            return true;
        }

        /// <summary>
        /// Field count expected per section of the chosen version, taken from the field enums.
        /// </summary>
        private void SetExpectedAttribs()
        {
            if (VersionEnum == PSSEVersionEnum.V32)
            {
                m_ExpAttribs = new int[(int)RDFSects32.NODECNT];
                m_ExpAttribs[(int)RDFSects32.CaseIdentification] = 6;
                m_ExpAttribs[(int)RDFSects32.Bus] = (int)BusV32.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects32.Load] = (int)LoadV32.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects32.FixedShuntData] = (int)FixedBusShuntV32.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects32.Generator] = (int)GenV32.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects32.NontransformerBranch] = (int)NTBV32.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects32.SwitchedShunt] = (int)SwitchedShuntV32.NumOfAttribs;
            }
            else
            {
                m_ExpAttribs = new int[(int)RDFSects29.NODECNT];
                m_ExpAttribs[(int)RDFSects29.CaseIdentification] = 6;
                m_ExpAttribs[(int)RDFSects29.Bus] = (int)BusV29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Load] = (int)LoadV29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Generator] = (int)GenV29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.NontransformerBranch] = (int)NTBV29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Transformer] = (int)Xform1V29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Transformer + 1] = (int)Xform2V29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Transformer + 2] = (int)Xform3V29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Transformer + 3] = (int)Xform4V29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.Transformer + 4] = (int)Xform5V29.NumOfAttribs;
                m_ExpAttribs[(int)RDFSects29.SwitchedShunt] = VersionEnum == PSSEVersionEnum.V30 ?
                    (int)SwitchedShuntV30.NumOfAttribs : (int)SwitchedShuntV29.NumOfAttribs;
            }
        }

        /// <summary>
        /// The comment kept on a device: the data line(s) it was made from.
        /// </summary>
        private string AddComment(string dataline)
        {
            return dataline == null ? string.Empty : dataline.Trim();
        }

        /// <summary>
        /// Connects pin i of the device to the i-th bus of the list; each bus hands out its next
        /// free pin. Empty bus IDs (not found) are left unconnected.
        /// </summary>
        private void MakeConnections(List<string> busList, string id, uint iid, string tag)
        {
            for (short pin = 0; pin < busList.Count; pin++)
            {
                string busID = busList[pin];
                if (string.IsNullOrEmpty(busID) || !m_BusIID.ContainsKey(busID))
                {
                    continue;
                }
                Connect con = new Connect();
                con.FromElement = tag;
                con.FromID = id;
                con.FromIID = iid;
                con.FromPin = pin;
                con.ToElement = "BUS";
                con.ToID = busID;
                con.ToIID = long.Parse(m_BusIID[busID]);
                con.ToPin = m_BusPins.ContainsKey(busID) ? m_BusPins[busID] : (short)0;
                m_BusPins[busID] = (short)(con.ToPin + 1);
                pde.Connections.ConnectList.Add(con);
            }
        }

        /// <summary>
        /// Section number of bus data, the same in every version.
        /// </summary>
        private int SetBusSecNum()
        {
            return VersionEnum == PSSEVersionEnum.V32 ? (int)RDFSects32.Bus : (int)RDFSects29.Bus;
        }

        /// <summary>
        /// Typical X/R of a two-winding transformer of this size and voltage, from the transformer
        /// class of the model library; -1 when no typical value applies.
        /// </summary>
        private double GetXFORM2W_TypicalXOverR(double mva, double primkV, double seckV)
        {
            ETXFORM2W xform = new ETXFORM2W();
            xform.AnsiMVA = m_GU.CXmlString(mva * 1000);
            xform.PrimkV = m_GU.CXmlString(primkV);
            xform.SeckV = m_GU.CXmlString(seckV);
            return xform.GetXFORM2W_TypicalXOverR();
        }

        /// <summary>
        /// Turns a branch with no resistance and a reactance below the threshold into a single
        /// switch between its buses; the branch's line charging becomes loads at each end. Buses
        /// of different voltage leave the switch open. Fields: 0 from bus, 1 to bus, 2 circuit id,
        /// 4 X, 9/10 and 11/12 G/B at each end, 13 status.
        /// </summary>
        private void FixedCreateSwitchForBranch(string[] dataArray, string dataline)
        {
            double kvF, kvT;
            SingleSwitch sw = new SingleSwitch();
            sw.IID = Convert.ToUInt32(m_GU.UniqueNum);
            sw.CommentText = AddComment(dataline);
            sw.ID = dataArray.Length <= 2 ? string.Format("Branch_{0}", sw.IID)
                : string.Format("Branch_{0}_{1}", sw.IID, dataArray[2].Replace("'", "").Trim());
            m_XmlLog.ItemID = sw.ID;
            m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.NAMEPLATE - 1].Name, "Description",
                string.Format("Threshold X = {0} Branch X = {1}", m_THRSHZ, dataArray.Length <= 4 ? "0" : dataArray[4]));
            sw.FromElement = FixedFindBusProp(dataArray.Length <= 0 ? string.Empty : dataArray[0], out kvF);
            sw.ToElement = FixedFindBusProp(dataArray.Length <= 1 ? string.Empty : dataArray[1], out kvT);
            bool status = dataArray.Length <= 13 || dataArray[13].Trim().Equals("1");
            sw.Voltage = m_GU.CXmlString(kvF);
            if (kvF != kvT)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)MMsg3P.APPLICATION - 1].Name, "Description",
                    string.Format("From kV = {0} and To kV = {1}", kvF, kvT));
                status = false;
            }
            sw.InService = status.ToString();
            string[] ends = { sw.FromElement, sw.ToElement };
            double[] kvs = { kvF, kvT };
            for (int end = 0; end < 2; end++)
            {
                string g = dataArray.Length > 9 + 2 * end ? dataArray[9 + 2 * end] : string.Empty;
                string b = dataArray.Length > 10 + 2 * end ? dataArray[10 + 2 * end] : string.Empty;
                if (m_GU.CXmlDouble(g) == 0 && m_GU.CXmlDouble(b) == 0) continue;
                if (ShuntLoadType(g, b) == E_Num.norritixSTLOAD)
                    FixedCreateStLoadForBranchShuntAdmittance(g, b, kvs[end], ends[end], status, dataline);
                else
                    FixedCreateLumpLoadForBranchShuntAdmittance(g, b, kvs[end], ends[end], status, dataline);
            }
            pde.Components.SingleSwitchList.Add(sw);
            MakeConnections(new List<string>(ends), sw.ID, sw.IID, "SINGLESWITCH");
        }

        /// <summary>
        /// A shunt admittance with negative conductance feeds power and becomes a lumped load;
        /// any other becomes a static load.
        /// </summary>
        private E_Num ShuntLoadType(string g, string b)
        {
            return m_GU.CXmlDouble(g) < 0 ? E_Num.norritixLUMPEDLOAD : E_Num.norritixSTLOAD;
        }
    }

    /// <summary>
    /// Section numbers of version 32 as the field labels of the log use them.
    /// </summary>
    public enum Header32
    {
        CaseIdentification = RDFSects32.CaseIdentification,
        ByBus = RDFSects32.Bus,
        ByLoad = RDFSects32.Load,
        ByFixedShunt = RDFSects32.FixedShuntData,
        ByGenerator = RDFSects32.Generator,
        NTB = RDFSects32.NontransformerBranch,
        SixtyOneCodes = RDFSects32.Transformer,
        SevenCodes,
        Winding,
        VoltageControlBus,
        DCNeutralBus,
        AreaInterchange = RDFSects32.AreaInterchange,
        DCConverter = RDFSects32.TwoTerminalDCLine,
        MultiSectionLine = RDFSects32.MultiSectionLineGrouping,
        Zone = RDFSects32.Zone,
        Owner = RDFSects32.Owner,
        Facts = RDFSects32.FACTSControlDevice,
        SwitchedShunt = RDFSects32.SwitchedShunt,
        Title = RDFSects32.NumOfRDFSects,
        InductionMachine,
        Substation,
        NegativeSequence
    }

    /// <summary>
    /// One-based numbers of the log messages (Msg3P + 1) used by the branch and shunt helpers.
    /// </summary>
    public enum MMsg3P
    {
        UNEXPECTED = Msg3P.UnexpectedError + 1,
        BUSPROPERTY = Msg3P.ConnectedBusNotFound + 1,
        NAMEPLATE = Msg3P.ModelBranchAsSwitch + 1,
        CHECKIFOK = Msg3P.InternalErrors + 1,
        APPLICATION = Msg3P.BranchFromTokVMismatch + 1
    }

    /// <summary>
    /// Bus type codes of the exchange model; the generator reader takes "0" for the swing bus.
    /// </summary>
    public enum BusTypes { Swing, PV_Bus, PQ_Bus }

    /// <summary>
    /// Input mode of a static load's rating.
    /// </summary>
    public enum KVAInp { KVAPF, KWKvar, PFAmps }

    /// <summary>
    /// Switch position written to InService.
    /// </summary>
    public enum Status { Open, Close }
}
