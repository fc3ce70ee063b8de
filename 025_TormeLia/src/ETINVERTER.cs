using System;


namespace TormeLia
{
    #region ETINVERTER class
    /// <summary>
    /// This class gives named access to the property list built for "INVERTER". Slots run from 0 to
    /// 79 in declaration order, so the list must hold at least 80 entries. Slots are positional, so
    /// any change to this type's layout must be repeated here.
    /// </summary>
    public class ETINVERTER : ETCommonProps
    {
        public ETINVERTER()
            : base()
        {
            // The type name passed here selects the layout that every slot number in this class
            // depends on. It must run in the constructor so that no accessor can be reached before
            // the list is filled.
            this.InitProps("INVERTER");
        }

        ~ETINVERTER()
        {
        }

        #region Object properties
        /// <summary>
        /// Every string accessor passes the value straight to or from the entry's Val. Nothing here
        /// parses, trims or range-checks it, so numbers stay in whatever text form the caller
        /// stores. Handling of empty or null text is left to RalreVik.
        /// </summary>
        public string AcKvar
        {
            get { return this.m_Props[0].Val; }
            set { this.m_Props[0].Val = value; }
        }
        public string AckW
        {
            get { return this.m_Props[1].Val; }
            set { this.m_Props[1].Val = value; }
        }
        public string Amp
        {
            get { return this.m_Props[2].Val; }
            set { this.m_Props[2].Val = value; }
        }
        public string BusID
        {
            get { return this.m_Props[3].Val; }
            set { this.m_Props[3].Val = value; }
        }
        public string CheckerPageCableFDRAmp
        {
            get { return this.m_Props[4].Val; }
            set { this.m_Props[4].Val = value; }
        }
        public string CheckerPageCableVD
        {
            get { return this.m_Props[5].Val; }
            set { this.m_Props[5].Val = value; }
        }
        public string CheckerPageDCCable
        {
            get { return this.m_Props[6].Val; }
            set { this.m_Props[6].Val = value; }
        }
        public string CheckerPageDutyCycle
        {
            get { return this.m_Props[7].Val; }
            set { this.m_Props[7].Val = value; }
        }
        public string CheckerPageHarmonic
        {
            get { return this.m_Props[8].Val; }
            set { this.m_Props[8].Val = value; }
        }
        public string CheckerPageInfo
        {
            get { return this.m_Props[9].Val; }
            set { this.m_Props[9].Val = value; }
        }
        public string CheckerPageLoading
        {
            get { return this.m_Props[10].Val; }
            set { this.m_Props[10].Val = value; }
        }
        public string CheckerPageRating
        {
            get { return this.m_Props[11].Val; }
            set { this.m_Props[11].Val = value; }
        }
        public string CheckerPageReliable
        {
            get { return this.m_Props[12].Val; }
            set { this.m_Props[12].Val = value; }
        }
        public string CheckerPageRemarks
        {
            get { return this.m_Props[13].Val; }
            set { this.m_Props[13].Val = value; }
        }
        /// <summary>
        /// Names shared with ETLUMPEDLOAD sit at different slots in the two types. For example,
        /// ContDF is slot 14 here and slot 6 there, and CheckerPageInfo is slot 9 here and slot 1
        /// there. A slot number must never be carried from one class to the other.
        /// </summary>
        public string ContDF
        {
            get { return this.m_Props[14].Val; }
            set { this.m_Props[14].Val = value; }
        }
        public string CZNetwork
        {
            get { return this.m_Props[15].Val; }
            set { this.m_Props[15].Val = value; }
        }
        public string DcAmp
        {
            get { return this.m_Props[16].Val; }
            set { this.m_Props[16].Val = value; }
        }
        public string DckW
        {
            get { return this.m_Props[17].Val; }
            set { this.m_Props[17].Val = value; }
        }
        public string DckWButton
        {
            get { return this.m_Props[18].Val; }
            set { this.m_Props[18].Val = value; }
        }
        public string DcPercentEFF
        {
            get { return this.m_Props[19].Val; }
            set { this.m_Props[19].Val = value; }
        }
        public string DcPercentIMax
        {
            get { return this.m_Props[20].Val; }
            set { this.m_Props[20].Val = value; }
        }
        public string DcSCK
        {
            get { return this.m_Props[21].Val; }
            set { this.m_Props[21].Val = value; }
        }
        public string DcV
        {
            get { return this.m_Props[22].Val; }
            set { this.m_Props[22].Val = value; }
        }
        public string DcVMax
        {
            get { return this.m_Props[23].Val; }
            set { this.m_Props[23].Val = value; }
        }
        public string DcVMin
        {
            get { return this.m_Props[24].Val; }
            set { this.m_Props[24].Val = value; }
        }
        public string InterDF
        {
            get { return this.m_Props[25].Val; }
            set { this.m_Props[25].Val = value; }
        }
        public string KV
        {
            get { return this.m_Props[26].Val; }
            set { this.m_Props[26].Val = value; }
        }
        public string KVA
        {
            get { return this.m_Props[27].Val; }
            set { this.m_Props[27].Val = value; }
        }
        /// <summary>
        /// PercentLoad0 to PercentLoad9 fill the unbroken run of slots 28 to 37. The digit equals
        /// the slot minus 28, so PercentLoad3 is slot 31.
        /// </summary>
        public string PercentLoad0
        {
            get { return this.m_Props[28].Val; }
            set { this.m_Props[28].Val = value; }
        }
        public string PercentLoad1
        {
            get { return this.m_Props[29].Val; }
            set { this.m_Props[29].Val = value; }
        }
        public string PercentLoad2
        {
            get { return this.m_Props[30].Val; }
            set { this.m_Props[30].Val = value; }
        }
        public string PercentLoad3
        {
            get { return this.m_Props[31].Val; }
            set { this.m_Props[31].Val = value; }
        }
        public string PercentLoad4
        {
            get { return this.m_Props[32].Val; }
            set { this.m_Props[32].Val = value; }
        }
        public string PercentLoad5
        {
            get { return this.m_Props[33].Val; }
            set { this.m_Props[33].Val = value; }
        }
        public string PercentLoad6
        {
            get { return this.m_Props[34].Val; }
            set { this.m_Props[34].Val = value; }
        }
        public string PercentLoad7
        {
            get { return this.m_Props[35].Val; }
            set { this.m_Props[35].Val = value; }
        }
        public string PercentLoad8
        {
            get { return this.m_Props[36].Val; }
            set { this.m_Props[36].Val = value; }
        }
        public string PercentLoad9
        {
            get { return this.m_Props[37].Val; }
            set { this.m_Props[37].Val = value; }
        }
        public string PercentVoltage
        {
            get { return this.m_Props[38].Val; }
            set { this.m_Props[38].Val = value; }
        }
        public string PF
        {
            get { return this.m_Props[39].Val; }
            set { this.m_Props[39].Val = value; }
        }
        public string Phase
        {
            get { return this.m_Props[40].Val; }
            set { this.m_Props[40].Val = value; }
        }
        public string PhaseConnection
        {
            get { return this.m_Props[41].Val; }
            set { this.m_Props[41].Val = value; }
        }
        public string RegulatedVac
        {
            get { return this.m_Props[42].Val; }
            set { this.m_Props[42].Val = value; }
        }
        public string SpareDF
        {
            get { return this.m_Props[43].Val; }
            set { this.m_Props[43].Val = value; }
        }
        public string DataType
        {
            get { return this.m_Props[44].Val; }
            set { this.m_Props[44].Val = value; }
        }
        public string DelayAngle
        {
            get { return this.m_Props[45].Val; }
            set { this.m_Props[45].Val = value; }
        }
        public string Description
        {
            get { return this.m_Props[46].Val; }
            set { this.m_Props[46].Val = value; }
        }
        public string DeviceType
        {
            get { return this.m_Props[47].Val; }
            set { this.m_Props[47].Val = value; }
        }
        public string EquipmentName
        {
            get { return this.m_Props[48].Val; }
            set { this.m_Props[48].Val = value; }
        }
        public string FDRTag
        {
            get { return this.m_Props[49].Val; }
            set { this.m_Props[49].Val = value; }
        }
        public string LibAccess
        {
            get { return this.m_Props[50].Val; }
            set { this.m_Props[50].Val = value; }
        }
        public string LibOrCalc
        {
            get { return this.m_Props[51].Val; }
            set { this.m_Props[51].Val = value; }
        }
        public string MaxPF
        {
            get { return this.m_Props[52].Val; }
            set { this.m_Props[52].Val = value; }
        }
        public string MfrModelID
        {
            get { return this.m_Props[53].Val; }
            set { this.m_Props[53].Val = value; }
        }
        public string MinPF
        {
            get { return this.m_Props[54].Val; }
            set { this.m_Props[54].Val = value; }
        }
        public string NumberOfPulse
        {
            get { return this.m_Props[55].Val; }
            set { this.m_Props[55].Val = value; }
        }
        public string Priority
        {
            get { return this.m_Props[56].Val; }
            set { this.m_Props[56].Val = value; }
        }
        public string PulseWidth
        {
            get { return this.m_Props[57].Val; }
            set { this.m_Props[57].Val = value; }
        }
        public string RegVacSchema
        {
            get { return this.m_Props[58].Val; }
            set { this.m_Props[58].Val = value; }
        }
        public string SourceType
        {
            get { return this.m_Props[59].Val; }
            set { this.m_Props[59].Val = value; }
        }
        /// <summary>
        /// The fourteen entries from FailureRate to UnitLength appear in the same order in both
        /// classes. Here they take slots 60 to 73, and in ETLUMPEDLOAD slots 44 to 57, an offset of
        /// 16. For example, MTTR is 65 here and 49 there.
        /// </summary>
        public string FailureRate
        {
            get { return this.m_Props[60].Val; }
            set { this.m_Props[60].Val = value; }
        }
        public string LibRating
        {
            get { return this.m_Props[61].Val; }
            set { this.m_Props[61].Val = value; }
        }
        public string LibSource
        {
            get { return this.m_Props[62].Val; }
            set { this.m_Props[62].Val = value; }
        }
        public string LibType
        {
            get { return this.m_Props[63].Val; }
            set { this.m_Props[63].Val = value; }
        }
        public string LoadSector
        {
            get { return this.m_Props[64].Val; }
            set { this.m_Props[64].Val = value; }
        }
        public string MTTR
        {
            get { return this.m_Props[65].Val; }
            set { this.m_Props[65].Val = value; }
        }
        public string NoOfLoads
        {
            get { return this.m_Props[66].Val; }
            set { this.m_Props[66].Val = value; }
        }
        public string OutageRate
        {
            get { return this.m_Props[67].Val; }
            set { this.m_Props[67].Val = value; }
        }
        public string OutageTime
        {
            get { return this.m_Props[68].Val; }
            set { this.m_Props[68].Val = value; }
        }
        public string PermFailureRate
        {
            get { return this.m_Props[69].Val; }
            set { this.m_Props[69].Val = value; }
        }
        public string ReplaceTime
        {
            get { return this.m_Props[70].Val; }
            set { this.m_Props[70].Val = value; }
        }
        public string SpareAvail
        {
            get { return this.m_Props[71].Val; }
            set { this.m_Props[71].Val = value; }
        }
        public string SwitchTime
        {
            get { return this.m_Props[72].Val; }
            set { this.m_Props[72].Val = value; }
        }
        public string UnitLength
        {
            get { return this.m_Props[73].Val; }
            set { this.m_Props[73].Val = value; }
        }
        public string Alpha
        {
            get { return this.m_Props[74].Val; }
            set { this.m_Props[74].Val = value; }
        }
        public string Beta
        {
            get { return this.m_Props[75].Val; }
            set { this.m_Props[75].Val = value; }
        }
        public string MaxOrder
        {
            get { return this.m_Props[76].Val; }
            set { this.m_Props[76].Val = value; }
        }
        public string ShiftAngle
        {
            get { return this.m_Props[77].Val; }
            set { this.m_Props[77].Val = value; }
        }
        public string Xc
        {
            get { return this.m_Props[78].Val; }
            set { this.m_Props[78].Val = value; }
        }
        /// <summary>
        /// Unlike every other accessor, this one returns and replaces the whole RalreVik at slot
        /// 79 rather than its Val. Callers therefore reach the entry's other members, and the
        /// setter puts the assigned entry into the slot in place of the one InitProps created.
        /// </summary>
        public RalreVik DutyCycle1
        {
            get { return this.m_Props[79]; }
            set { this.m_Props[79] = value; }
        }
        #endregion
    };
    #endregion
}
