/*
 * Turns the records returned by GetDataArray into bus, lumped-load and static-load components on
 * pde.Components, and connects each load to its bus. FixedReadBusData fills the shared maps m_Bus
 * (record key to bus ID), m_BusProp, m_BusPins and m_BusIID. The load and shunt readers look buses
 * up from field 0 of their own records through FixedFindBusProp. Shunt admittance comes from the
 * bus records for every version except V32, and from a separate fixed-shunt section for V32. In
 * both cases ShuntLoadType decides whether a static or a lumped load is built. Each reader returns
 * false on a class error or an exception, after showing a message box and logging message 4.
 */
namespace ObmeVio
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using TalviRix;
    using TELTERIX;

    public partial class DataEx : Form
    {
        /// <summary>
        /// Reads every bus record of the section chosen by SetBusSecNum, builds one Bus per record
        /// and registers it in the shared maps. Returns true when GetDataArray returns null, and
        /// false on a class error, a one-field record or any exception.
        /// </summary>
        private bool FixedReadBusData()
        {
            string strID = string.Empty;
            List<TalviRix.Bus> listBus = new List<TalviRix.Bus>();
            try
            {
                m_GU.ProgressMsg = "Processing Bus Data...";
                m_XmlLog.Type3P_ID = RDFSects29.Bus.ToString();

                // Call SetBusSecNum to get the correct value for solved or unsolved data
                int retNum = SetBusSecNum();
                string[] dataArray = null;
                bool classError;
                string dataLine = string.Empty;
                string errMsg;

                // GetDataArray returns null at the end of the section, which ends the loop.
                // Otherwise dataArray holds the split fields and dataLine the raw text, which
                // AddComment turns into the component's comment.
                while ((dataArray = GetDataArray(FileNum.Positive, retNum, out classError, out dataLine, out errMsg)) != null)
                {
                    // A false classError stops the whole read with false; no message is shown
                    // here.
                    if (!classError)
                        return false;

                    // A record with a single field did not split on the expected delimiter. The
                    // message names blank space as a likely cause, and the read stops.
                    if (dataArray.Length == 1)
                    {
                        MessageBox.Show(string.Format("Read Bus data error: {0}", "The file may have Blank Space delimiter"), string.Format("{0} - ReadBusData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    double busBak;
                    TalviRix.Bus bus = new TalviRix.Bus();
                    List<double> listBusProp = new List<double>();

                    // Every version except V32 uses this layout: field 0 key, 1 name, 2 base kV, 3
                    // code, 4 and 5 shunt pair, 6 area, 7 zone, 8 and 9 voltage.
                    if (this.VersionEnum != PSSEVersionEnum.V32)
                    {
                        if (dataArray.Length > 2)
                            bus.BasekV = dataArray[2].Trim();
                        // Only the first six characters of the base kV go into the ID. Example:
                        // name "'BUS A'" with base kV "138.000" gives "BUS A138.00". The quotes
                        // are removed, but the name is not trimmed in this branch.
                        int substringLength = bus.BasekV.ToString().Trim().Length;
                        substringLength = substringLength > 6 ? 6 : substringLength;

                        bus.CommentText = AddComment(dataLine);
                        bus.IID = Convert.ToUInt32(m_GU.UniqueNum);

                        if (dataArray.Length <= 1)
                            strID = string.Format("{0}{1}", bus.IID, bus.BasekV.ToString().Substring(0, substringLength));
                        else
                            strID = string.Format("{0}{1}", dataArray[1].Replace("'", ""), bus.BasekV.ToString().Substring(0, substringLength));
                        
                        // If some bus already maps to this ID, the IID is appended, e.g. "BUS
                        // A138.00_57", and log message 25 records both IDs. ContainsValue scans
                        // every entry of m_Bus.
                        if (m_Bus.ContainsValue(strID))
                        {
                            string exist = strID;
                            strID = string.Format("{0}_{1}", strID, bus.IID);
                            m_XmlLog.AddItemNode(m_3PMsgs[25].Name, "NotApplicable", "Description", string.Format("Existing ID = '{0}' New ID =  = '{1}'", exist, strID));
                        }

                        bus.ID = strID;
                        if (strID.Trim().Length == 0)
                            strID = bus.IID.ToString();
                        m_XmlLog.ItemID = bus.ID;

                        if (dataArray.Length > 2)
                            bus.NominalkV = bus.BasekV;

                        // InService is false only for the exact text "4" in field 3. Any other
                        // value, including a padded one, counts as in service.
                        if (dataArray.Length > 3)
                            bus.InService = ((dataArray[3] == "4") ? false : true).ToString();

                        if (dataArray.Length > 6)
                            bus.Area = dataArray[6];

                        if (dataArray.Length > 7)
                            bus.Zone = dataArray[7];

                        // VMag is stored as field 8 times 100, so 1.02 becomes 102. VAng is copied
                        // as text.
                        if (dataArray.Length > 8)
                            bus.VMag = m_GU.CXmlString(m_GU.CXmlDouble(dataArray[8]) * 100);

                        if (dataArray.Length > 9)
                            bus.VAng = dataArray[9];

                        // busBak holds the numeric value of field 3, the same field whose "4"
                        // marks the bus out of service. It stays 0 when the field is missing.
                        busBak = 0.0;
                        if (dataArray.Length > 3)
                            busBak = m_GU.CXmlDouble(dataArray[3]);

                        string strKey;
                        if (dataArray.Length <= 0)
                            strKey = String.Empty;
                        else
                            strKey = dataArray[0].Trim();

                        // TryParse leaves busKV at 0 when BasekV is not a number. m_BusProp
                        // therefore always gets a two-entry list: [base kV, field 3 value].
                        double busKV;
                        double.TryParse(bus.BasekV, NumberStyles.Any, numberFormat, out busKV);
                        listBusProp.Add(busKV);
                        listBusProp.Add(busBak);

                        // On a duplicate key the first bus keeps the m_Bus entry. The later bus is
                        // still added to BusList but is not reachable by that key.
                        if (!m_Bus.ContainsKey(strKey))
                            m_Bus.Add(strKey, bus.ID);

                        // These three maps are keyed by the final bus ID. Existing entries are
                        // never overwritten, and m_BusPins starts each bus at 0.
                        if (!m_BusProp.ContainsKey(bus.ID))
                            m_BusProp.Add(bus.ID, listBusProp);

                        if (!m_BusPins.ContainsKey(bus.ID))
                            m_BusPins.Add(bus.ID, 0);

                        if (!m_BusIID.ContainsKey(bus.ID))
                            m_BusIID.Add(bus.ID, bus.IID.ToString());

                        // Fields 4 and 5 go to ShuntLoadType, with empty strings standing in for
                        // missing fields. Any result other than the two load kinds creates
                        // nothing.
                        E_Num eNum;
                        if (dataArray.Length <= 4)
                            eNum = ShuntLoadType(string.Empty, string.Empty);
                        else if (dataArray.Length <= 5)
                            eNum = ShuntLoadType(dataArray[4], string.Empty);
                        else
                            eNum = ShuntLoadType(dataArray[4], dataArray[5]);

                        // The shunt load is created and connected to bus.ID before this bus is
                        // added to BusList at the end of the loop body.
                        if (eNum == E_Num.norritixSTLOAD)
                            FixedCreateStLoadForShuntAdmittance(dataArray, bus.ID, dataLine);
                        else if (eNum == E_Num.norritixLUMPEDLOAD)
                            FixedCreateLumpLoadForShuntAdmittance(dataArray, bus.ID, dataLine);
                    }
                    else
                    {
                        // The V32 layout is: field 2 base kV, 3 code, 4 area, 5 zone, 7 and 8
                        // voltage. No shunt is read here; FixedReadShuntData handles V32 shunts.
                        if (dataArray.Length > 2)
                            bus.BasekV = dataArray[2].Trim();

                        bus.CommentText = AddComment(dataLine);
                        bus.IID = Convert.ToUInt32(m_GU.UniqueNum);
                        int substringLength = bus.BasekV.ToString().Trim().Length;
                        substringLength = substringLength > 6 ? 6 : substringLength;

                        if (dataArray.Length <= 1)
                            strID = string.Format("{0}{1}", bus.IID, bus.BasekV.ToString().Substring(0, substringLength));
                        else
                            strID = string.Format("{0}{1}", dataArray[1].Replace("'", ""), bus.BasekV.ToString().Substring(0, substringLength));

                        // In this branch an empty ID falls back to the IID before the duplicate
                        // check, so the fallback itself is checked against m_Bus.
                        if (strID.Trim().Length == 0)
                            strID = bus.IID.ToString();

                        if (m_Bus.ContainsValue(strID))
                        {
                            string exist = strID;
                            strID = string.Format("{0}_{1}", strID, bus.IID);
                            m_XmlLog.AddItemNode(m_3PMsgs[25].Name, "NotApplicable", "Description", string.Format("Existing ID = '{0}' New ID =  = '{1}'", exist, strID));
                        }
                        bus.ID = strID;
                        m_XmlLog.ItemID = bus.ID;

                        if (dataArray.Length > 2)
                            bus.NominalkV = bus.BasekV;

                        if (dataArray.Length > 3)
                            bus.InService = ((dataArray[3] == "4") ? false : true).ToString();

                        if (dataArray.Length > 4)
                            bus.Area = dataArray[4];

                        if (dataArray.Length > 5)
                            bus.Zone = dataArray[5].Trim();

                        // Here VMag goes through CXmlSingle and VAng through CXmlDouble and
                        // CXmlString, while the other branch copies the angle as text.
                        if (dataArray.Length > 7)
                            bus.VMag = m_GU.CXmlString(m_GU.CXmlSingle(dataArray[7]) * 100);

                        if (dataArray.Length > 8)
                            bus.VAng = m_GU.CXmlString(m_GU.CXmlDouble(dataArray[8]));

                        busBak = 0.0;
                        if (dataArray.Length > 3)
                            busBak = m_GU.CXmlDouble(dataArray[3]);
                        string strKey;
                        if (dataArray.Length <= 0)
                            strKey = String.Empty;
                        else
                            strKey = dataArray[0].Trim();

                        double busKV;
                        double.TryParse(bus.BasekV, NumberStyles.Any, numberFormat, out busKV);
                        listBusProp.Add(busKV);
                        listBusProp.Add(busBak);

                        if (!m_Bus.ContainsKey(strKey))
                            m_Bus.Add(strKey, bus.ID);

                        if (!m_BusProp.ContainsKey(bus.ID))
                            m_BusProp.Add(bus.ID, listBusProp);

                        if (!m_BusPins.ContainsKey(bus.ID))
                            m_BusPins.Add(bus.ID, 0);

                        if (!m_BusIID.ContainsKey(bus.ID))
                            m_BusIID.Add(bus.ID, bus.IID.ToString());
                    }
                    // Both branches reach this line, so every accepted record adds exactly one bus
                    // to BusList.
                    pde.Components.BusList.Add(bus);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the read: a message box, log message 4 with the exception
                // text, and false.
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadBusData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads lumped-load records made of three P/Q pairs, resolves each record's bus, derives
        /// MVA, power factor, current and shares, and connects the load. Returns true when
        /// GetDataArray returns null.
        /// </summary>
        private bool FixedReadLoadData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing Load Data...";
                m_XmlLog.Type3P_ID = RDFSects29.Load.ToString();
                string[] dataArray = null;
                bool classError;
                string dataLine = string.Empty;
                string errMsg;

                // SetLoadSecNum is evaluated again on every loop pass, unlike FixedReadBusData,
                // which calls its section function once.
                while ((dataArray = GetDataArray(FileNum.Positive, SetLoadSecNum(), out classError, out dataLine, out errMsg)) != null)
                {
                    if (!classError)
                        return false;

                    TalviRix.LumpedLoad lumpedLoad = new TalviRix.LumpedLoad();
                    lumpedLoad.CommentText = AddComment(dataLine);
                    lumpedLoad.IID = Convert.ToUInt32(m_GU.UniqueNum);

                    // The ID is "Load_" + IID + "_" + the quote-free, trimmed field 1, e.g.
                    // "Load_58_1". Without field 1 the ID keeps the LumpedLoad default.
                    if (dataArray.Length > 1)
                        lumpedLoad.ID = string.Format("Load_{0}_{1}", lumpedLoad.IID, dataArray[1].Replace("'", "").Trim());

                    m_XmlLog.ItemID = lumpedLoad.ID;

                    // Fields 5 and 6 form the first pair, and tmpMVA is its magnitude. Missing
                    // fields count as 0.
                    double realPower; // real power
                    if (dataArray.Length <= 5)
                        realPower = 0;
                    else
                        realPower = m_GU.CXmlDouble(dataArray[5]);

                    double reactivePower; // reactive power
                    if (dataArray.Length <= 6)
                        reactivePower = 0;
                    else
                        reactivePower = m_GU.CXmlDouble(dataArray[6]);
                    double tmpMVA = Math.Sqrt((realPower * realPower) + (reactivePower * reactivePower));

                    // Fields 7 and 8 form the second pair; its magnitude tmpMVAMtr decides the
                    // model type below.
                    double motorRealPower;  // Motor real power
                    if (dataArray.Length <= 7)
                        motorRealPower = 0;
                    else
                        motorRealPower = m_GU.CXmlDouble(dataArray[7]);

                    double motorReactivePower;  // Motor reactive power
                    if (dataArray.Length <= 8)
                        motorReactivePower = 0;
                    else
                        motorReactivePower = m_GU.CXmlDouble(dataArray[8]);
                    double tmpMVAMtr = Math.Sqrt((motorRealPower * motorRealPower) + (motorReactivePower * motorReactivePower));

                    // Fields 9 and 10 form the third pair, whose magnitude gives
                    // StaticLoadPercent.
                    double zplRealPower;   // ZPL real power
                    if (dataArray.Length <= 9)
                        zplRealPower = 0;
                    else
                        zplRealPower = m_GU.CXmlDouble(dataArray[9]);

                    double zplReactivePower;  // ZPL reactive power
                    if (dataArray.Length <= 10)
                        zplReactivePower = 0;
                    else
                        zplReactivePower = m_GU.CXmlDouble(dataArray[10]);
                    // The third pair's reactive value is negated before summing, so 2 in field 10
                    // adds -2 to the total.
                    zplReactivePower *= -1;
                    double tmpMVAZpl = Math.Sqrt((zplRealPower * zplRealPower) + (zplReactivePower * zplReactivePower));

                    // The totals are a complex sum, and tmpMVATotal is the magnitude of the sum,
                    // not the sum of magnitudes. For example, 3+4j and 3-4j give 6, although each
                    // part is 5.
                    double tmpRealPower = realPower + motorRealPower + zplRealPower;
                    double tmpReacPower = reactivePower + motorReactivePower + zplReactivePower;
                    double tmpMVATotal = Math.Sqrt((tmpRealPower * tmpRealPower) + (tmpReacPower * tmpReacPower));

                    string strBusID;
                    double busKV;
                    // FixedFindBusProp turns the quote-free field 0 into the bus ID and that bus's
                    // kV. The kV becomes the load's KV and is later used for the current.
                    if (dataArray.Length <= 0)
                        strBusID = FixedFindBusProp(string.Empty, out busKV);
                    else
                        strBusID = FixedFindBusProp(dataArray[0].Replace("'", ""), out busKV);

                    ((TalviRix.ACLoadElement)lumpedLoad).KV = m_GU.CXmlString(busKV);
                    // Only the exact text "1" in field 2 puts the load in service. When field 2 is
                    // missing, InService keeps its default.
                    if (dataArray.Length > 2)
                        lumpedLoad.InService = ((dataArray[2].Equals("1") ? true : false)).ToString();

                    // A negative total real power flips both totals, sets both load percents to
                    // -100 and logs message 8 with the original negative value. tmpMVATotal was
                    // computed earlier and is unchanged by the flip.
                    if (tmpRealPower < 0)
                    {
                        tmpRealPower = -1 * tmpRealPower;
                        tmpReacPower = -1 * tmpReacPower;

                        lumpedLoad.LoadPercent0 = "-100";
                        lumpedLoad.LoadPercent1 = "-100";

                        m_XmlLog.AddItemNode(m_3PMsgs[8].Name, "Description", string.Format("Real Power value = {0}", (-1 * tmpRealPower)));
                    }

                    // The pf is P/S*100, made negative when the total reactive power is negative:
                    // P=3 and Q=4 give 60, Q=-4 gives -60. The current is S*1000/(√3·kV), so S=10
                    // at 13.8 kV gives about 418.4.
                    if (tmpMVATotal > 0)
                    {
                        double load_pf = (tmpRealPower / tmpMVATotal) * 100f;
                        if (tmpReacPower < 0)
                            load_pf = -1 * load_pf;

                        double fDouble = m_GU.CXmlDouble(((ACLoadElement)lumpedLoad).KV.ToString());
                        double tmpCurrA = (tmpMVATotal * 1000) / ((Math.Sqrt(3)) * fDouble);

                        // Each share is a component magnitude over the total magnitude, times 100.
                        // The fields 5/6 share goes to both motor percents, the fields 9/10 share
                        // to StaticLoadPercent, and the fields 7/8 share only picks the model.
                        // Shares need not add to 100: in the 3+4j / 3-4j case each is 83.3.
                        double tmpMAmtr = (tmpMVA / tmpMVATotal) * 100;
                        double tmpConstImp = (tmpMVAZpl / tmpMVATotal) * 100;
                        double tmpConstCurr = (tmpMVAMtr / tmpMVATotal) * 100;

                        // Any nonzero fields 7/8 part makes the model Mixed. All three phases then
                        // get the same values: total MVA times 1000 divided by 3, the full
                        // current, and the pf.
                        if (tmpConstCurr > 0)
                        {
                            lumpedLoad.ModelType = LumpLoadModelTypes.Mixed.ToString();
                            double DtmpCurrA = (tmpMVATotal * 1000) / 3;
                            lumpedLoad.PhaseA_MVA = lumpedLoad.PhaseB_MVA = lumpedLoad.PhaseC_MVA = m_GU.CXmlString(DtmpCurrA);
                            lumpedLoad.PhaseA_Amp = lumpedLoad.PhaseB_Amp = lumpedLoad.PhaseC_Amp = m_GU.CXmlString(tmpCurrA);
                            lumpedLoad.PhaseA_PF = lumpedLoad.PhaseB_PF = lumpedLoad.PhaseC_PF = m_GU.CXmlString(load_pf);
                        }
                        else
                            lumpedLoad.ModelType = LumpLoadModelTypes.Simple.ToString();

                        ((TalviRix.ACLoadElement)lumpedLoad).MVA = m_GU.CXmlString(tmpMVATotal * 1000);
                        lumpedLoad.IFL = m_GU.CXmlString(tmpCurrA);
                        lumpedLoad.PF = m_GU.CXmlString(load_pf);
                        lumpedLoad.MTLoadPercent = lumpedLoad.MotorLoadPercent = m_GU.CXmlString(tmpMAmtr);
                        lumpedLoad.StaticLoadPercent = m_GU.CXmlString(tmpConstImp);
                    }

                    // A zero total leaves MVA, PF and the percents unset, forces the load out of
                    // service and logs message 26 with its ID. The load is still added and
                    // connected.
                    if (tmpMVATotal == 0)
                    {
                        lumpedLoad.InService = false.ToString();
                        m_XmlLog.AddItemNode(m_3PMsgs[26].Name, lumpedLoad.ID, string.Empty, string.Empty);
                    }
                    pde.Components.LumpedLoadList.Add(lumpedLoad);

                    // #7/28/2014, New connection point to Load
                    List<string> busList = new List<string>();
                    // The load is connected to the single bus ID that FixedFindBusProp returned.
                    busList.Add(strBusID);
                    MakeConnections(busList, lumpedLoad.ID, lumpedLoad.IID, "LUMPEDLOAD");
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadloadData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the section chosen by SetFixedBusShuntSecNum. Only V32 records produce loads;
        /// records of other versions are read and dropped, since their shunts come with the bus
        /// records.
        /// </summary>
        private bool FixedReadShuntData()
        {
            try
            {
                m_GU.ProgressMsg = "Processing Shunt Data...";
                // Log entries of this reader carry the Bus section name, as in FixedReadBusData.
                m_XmlLog.Type3P_ID = RDFSects29.Bus.ToString();

                int retNum = SetFixedBusShuntSecNum();
                string[] dataArray = null;
                bool classError;
                string dataLine = string.Empty;
                string errMsg;

                while ((dataArray = GetDataArray(FileNum.Positive, retNum, out classError, out dataLine, out errMsg)) != null)
                {
                    if (!classError)
                        return false;

                    if (dataArray.Length == 1)
                    {
                        MessageBox.Show(string.Format("Read Bus data error: {0}", "The file may have Blank Space delimiter"), string.Format("{0} - ReadBusData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    TalviRix.Bus bus = new TalviRix.Bus();

                    bus.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    bus.CommentText = AddComment(dataLine);

                    if (this.VersionEnum == PSSEVersionEnum.V32)
                    {
                        // V32 shunt layout: field 0 bus key, 2 status, and 3 and 4 the admittance
                        // pair passed to ShuntLoadType.
                        E_Num eNum;
                        if (dataArray.Length <= 3)
                            eNum = ShuntLoadType(string.Empty, string.Empty);
                        else if (dataArray.Length <= 4)
                            eNum = ShuntLoadType(dataArray[3], string.Empty);
                        else
                            eNum = ShuntLoadType(dataArray[3], dataArray[4]);

                        // In the V32 path both create methods resolve the bus from field 0 through
                        // FixedFindBusProp and overwrite the busID passed in here.
                        if (eNum == E_Num.norritixSTLOAD)
                            FixedCreateStLoadForShuntAdmittance(dataArray, bus.ID, dataLine);
                        else if (eNum == E_Num.norritixLUMPEDLOAD)
                            FixedCreateLumpLoadForShuntAdmittance(dataArray, bus.ID, dataLine);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadBusData", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one static load from a shunt pair, skipping a pair where both values are zero.
        /// The non-V32 path reads a bus record (fields 2, 4, 5) and uses the given busID; the V32
        /// path reads a shunt record (fields 0, 2, 3, 4) and finds the bus itself.
        /// </summary>
        private void FixedCreateStLoadForShuntAdmittance(string[] dataArray, string busID, string dataline)
        {
            double Re = 0.0;
            double Xe = 0.0;
            double amp = 0.0;
            double MVA = 0.0;
            double gFactor = 0.0;
            double PF = 0.0;
            TalviRix.StaticLoad sload = new TalviRix.StaticLoad();

            try
            {
                if (this.VersionEnum != PSSEVersionEnum.V32)
                {
                    if (dataArray.Length > 4)
                        Re = m_GU.CXmlDouble(dataArray[4]);

                    if (dataArray.Length > 5)
                        Xe = m_GU.CXmlDouble(dataArray[5]);

                    // amp is field 2, the bus base kV in this layout. It serves as the voltage
                    // when GroundingAmp is computed below.
                    if (dataArray.Length > 2)
                        amp = m_GU.CXmlDouble(dataArray[2]);

                    // Returning before an IID is drawn means a zero pair creates no load and no
                    // connection. It also guarantees MVA is nonzero in the PF division.
                    if (Re == 0 && Xe == 0)
                        return;

                    sload.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    sload.ID = string.Format("StLoad_{0}", sload.IID);

                    sload.CommentText = AddComment(dataline);
                    if (dataArray.Length > 2)
                    {
                        double fDouble;
                        double.TryParse(dataArray[2], NumberStyles.Any, this.numberFormat, out fDouble);
                        sload.KV = m_GU.CXmlString(fDouble);
                    }
                    // Both values are scaled by 1000 and the reactive sign is inverted. Example:
                    // Re 0.3, Xe 0.4 gives KW 300, Kvar -400, KVA 500 and PF 60, turned to -60
                    // because Kvar is negative. At 13.8 kV, GroundingAmp is 500/(√3·13.8), about
                    // 20.9.
                    sload.KW = m_GU.CXmlString(Re * 1000);
                    sload.Kvar = m_GU.CXmlString(-1 * Xe * 1000);

                    MVA = Math.Sqrt(Re * Re + Xe * Xe) * 1000;
                    PF = (Re * 1000) / MVA * 100;
                    if (-1 * Xe < 0)
                        PF = -1 * PF;
                    gFactor = MVA / (Math.Sqrt(3) * amp);

                    sload.KVA = m_GU.CXmlString(MVA);

                    sload.PF = m_GU.CXmlString(PF);
                    sload.GroundingAmp = m_GU.CXmlString(gFactor);
                    // KVAButton holds the numeric value of LoadVAUnits.KVA as text, via the "d"
                    // format.
                    sload.KVAButton = ((LoadVAUnits)LoadVAUnits.KVA).ToString("d");
                    // Both paths set the same fixed values: ContDF and both percent loads to 100,
                    // InterDF to 50.
                    sload.ContDF = "100";
                    sload.PercentLoad0 = "100";
                    sload.PercentLoad1 = "100";
                    sload.InterDF = "50";
                }
                else
                {
                    if (dataArray.Length > 3)
                        Re = m_GU.CXmlDouble(dataArray[3]);

                    if (dataArray.Length > 4)
                        Xe = m_GU.CXmlDouble(dataArray[4]);

                    if (Re == 0 && Xe == 0)
                        return;

                    // A missing field 2, or any value other than "1", leaves the static load out
                    // of service.
                    if (dataArray.Length <= 2)
                        sload.InService = false.ToString();
                    else
                        sload.InService = dataArray[2].Equals("1") ? true.ToString() : false.ToString();

                    sload.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    sload.ID = string.Format("StLoad_{0}", sload.IID);

                    // fDouble receives the bus kV from FixedFindBusProp. This path sets no comment
                    // text and no GroundingAmp.
                    double fDouble = 0.0;
                    if (dataArray.Length <= 0)
                        busID = FixedFindBusProp(string.Empty, out fDouble);
                    else
                        busID = FixedFindBusProp(dataArray[0].Replace("'", ""), out fDouble);

                    sload.KV = m_GU.CXmlString(fDouble);
                    sload.KW = m_GU.CXmlString(Re * 1000);
                    sload.Kvar = m_GU.CXmlString(-1 * Xe * 1000);

                    MVA = Math.Sqrt(Re * Re + Xe * Xe) * 1000;
                    PF = (Re * 1000) / MVA * 100;
                    if (-1 * Xe < 0)
                        PF = -1 * PF;

                    sload.KVA = m_GU.CXmlString(MVA);
                    sload.PF = m_GU.CXmlString(PF);
                    sload.KVAButton = ((LoadVAUnits)LoadVAUnits.KVA).ToString("d");
                    sload.ContDF = "100";
                    sload.PercentLoad0 = "100";
                    sload.PercentLoad1 = "100";
                    sload.InterDF = "50";
                }

                // Both paths reach this line. An exception earlier in the method shows a message,
                // logs message 4 against busID and adds nothing.
                pde.Components.StaticLoadList.Add(sload);

                // #7/28/2014, New connection point to Load
                List<string> busList = new List<string>();
                busList.Add(busID);
                MakeConnections(busList, sload.ID, sload.IID, "STLOAD");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateStLoadForShuntAdmittance", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, busID, "Description", ex.Message);
                return;
            }
        }

        /// <summary>
        /// Builds one lumped load from a shunt pair, with both values scaled by 1000 as they are
        /// read. A pair where both are zero creates nothing, which keeps MVA nonzero for the PF
        /// division.
        /// </summary>
        private void FixedCreateLumpLoadForShuntAdmittance(string[] dataArray, string busID, string dataline)
        {
            double Re = 0.0;
            double Xe = 0.0;
            double MVA = 0.0;
            double PF = 0.0;
            double amp;
            TalviRix.LumpedLoad lumpedLoad = new TalviRix.LumpedLoad();

            try
            {
                if (this.VersionEnum != PSSEVersionEnum.V32)
                {
                    if (dataArray.Length > 4)
                        Re = m_GU.CXmlDouble(dataArray[4]) * 1000;
                    if (dataArray.Length > 5)
                        Xe = m_GU.CXmlDouble(dataArray[5]) * 1000;
                    if (Re == 0 && Xe == 0)
                        return;

                    lumpedLoad.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    lumpedLoad.ID = string.Format("Load_{0}", lumpedLoad.IID);
                    lumpedLoad.CommentText = AddComment(dataline);
                    if (dataArray.Length > 2)
                        ((TalviRix.ACLoadElement)lumpedLoad).KV = dataArray[2];
                    // A negative Re is made positive, the load percents are set to -100, and
                    // message 8 logs the original value. Otherwise the reactive sign is inverted;
                    // with a negative Re, Xe keeps the sign it was read with. Example: 0.3 and 0.4
                    // become 300 and -400, giving MVA 500 and PF -60.
                    if (Re < 0)
                    {
                        Re = -1 * Re;
                        lumpedLoad.LoadPercent0 = "-100";
                        lumpedLoad.LoadPercent1 = "-100";
                        m_XmlLog.AddItemNode(m_3PMsgs[8].Name, "Description", string.Format("Real Power value = {0}", (-1 * Re)));
                    }
                    else
                    {
                        Xe = -1 * Xe;
                    }
                    MVA = Math.Sqrt(Re * Re + Xe * Xe);
                    PF = (Re) / MVA * 100;
                    if (Xe < 0)
                        PF = -1 * PF;
                    // The KV text is parsed into amp (0 if it is not a number), and IFL is
                    // MVA/(√3·kV). For 500 at 13.8 kV that is about 20.9.
                    double.TryParse(((ACLoadElement)lumpedLoad).KV, NumberStyles.Any, this.numberFormat, out amp);
                    double MVA_pu = (MVA) / ((Math.Sqrt(3)) * amp);
                    ((TalviRix.ACLoadElement)lumpedLoad).MVA = m_GU.CXmlString(MVA);
                    lumpedLoad.PF = m_GU.CXmlString(PF);
                    lumpedLoad.IFL = m_GU.CXmlString(MVA_pu);
                    lumpedLoad.MTLoadPercent = "0";
                }
                else
                {
                    // V32 path: fields 3 and 4 hold the pair, only "1" in field 2 sets in service,
                    // and KV comes from the bus lookup. No IFL is set.
                    if (dataArray.Length > 3)
                        Re = m_GU.CXmlDouble(dataArray[3]) * 1000;
                    if (dataArray.Length > 4)
                        Xe = m_GU.CXmlDouble(dataArray[4]) * 1000;
                    if (Re == 0 && Xe == 0)
                        return;

                    if (dataArray.Length <= 2)
                        lumpedLoad.InService = false.ToString();
                    else
                        lumpedLoad.InService = dataArray[2].Equals("1") ? true.ToString() : false.ToString();

                    lumpedLoad.IID = Convert.ToUInt32(m_GU.UniqueNum);
                    lumpedLoad.ID = string.Format("Load_{0}", lumpedLoad.IID);
                    lumpedLoad.CommentText = AddComment(dataline);
                    double fDouble = 0.0;
                    if (dataArray.Length <= 0)
                        busID = FixedFindBusProp(string.Empty, out fDouble);
                    else
                        busID = FixedFindBusProp(dataArray[0].Replace("'", ""), out fDouble);

                    ((TalviRix.ACLoadElement)lumpedLoad).KV = m_GU.CXmlString(fDouble);
                    if (Re < 0)
                    {
                        Re = -1 * Re;
                        lumpedLoad.LoadPercent0 = "-100";
                        lumpedLoad.LoadPercent1 = "-100";
                        m_XmlLog.AddItemNode(m_3PMsgs[8].Name, "Description", string.Format("Real Power value = {0}", (-1 * Re)));
                    }
                    else
                    {
                        Xe = -1 * Xe;
                    }
                    MVA = Math.Sqrt(Re * Re + Xe * Xe);
                    PF = Re / MVA * 100;
                    if (Xe < 0)
                        PF = -1 * PF;
                    ((TalviRix.ACLoadElement)lumpedLoad).MVA = m_GU.CXmlString(MVA);
                    lumpedLoad.PF = m_GU.CXmlString(PF);
                    lumpedLoad.MTLoadPercent = "0";
                }

                // Both paths add the load and connect it to busID as "LUMPEDLOAD"; MTLoadPercent
                // is "0" in either case.
                pde.Components.LumpedLoadList.Add(lumpedLoad);

                // #7/28/2014, New connection point to Load
                List<string> busList = new List<string>();
                busList.Add(busID);
                MakeConnections(busList, lumpedLoad.ID, lumpedLoad.IID, "LUMPEDLOAD");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateLumpLoadForShuntAdmittance", m_ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[4].Name, busID, "Description", ex.Message);
                return;
            }
        }
    }
}
