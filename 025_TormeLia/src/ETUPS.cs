/*
 * Exposes a UPS record as named string properties, each one a thin view over a fixed slot of the
 * m_Props collection inherited from ETCommonProps. The constructor hands the key "UPS" to
 * InitProps first. After that, every accessor reads or writes the Val of its own slot, using
 * indices 0 through 81 with no slot used twice. Nothing here parses, checks or converts a value,
 * so whatever text a caller stores is exactly what the matching getter later returns.
 */
namespace TormeLia
{
    /// <summary>
    /// The number inside each accessor is the only link between a property name and its stored
    /// value. Reordering, inserting or removing an entry therefore changes which value an existing
    /// name reads. Any code that walks m_Props by position has to agree with the indices below.
    /// </summary>
    public class ETUPS : ETCommonProps
    {
        /// <summary>
        /// InitProps runs in the constructor body, after the base constructor has finished.
        /// Whatever it does for the "UPS" key is therefore complete before any caller can reach one
        /// of the accessors below.
        /// </summary>
        public ETUPS()
        {
            InitProps("UPS");
        }

        /// <summary>
        /// The setter and getter of each property address the same slot. The setter replaces the
        /// previous Val outright, even with null or an empty string, and the accessor does nothing
        /// else, so setting one property never touches another.
        /// </summary>
        public string AcKAC { set { m_Props[0].Val  = value; } get { return m_Props[0].Val ; } }
        public string AuctionDiode { set { m_Props[1].Val  = value; } get { return m_Props[1].Val ; } }
        public string BypassSwitch { set { m_Props[2].Val  = value; } get { return m_Props[2].Val ; } }
        public string CheckerPageCableFDRAmp { set { m_Props[3].Val  = value; } get { return m_Props[3].Val ; } }
        public string CheckerPageCableVD { set { m_Props[4].Val  = value; } get { return m_Props[4].Val ; } }
        public string CheckerPageDutyCycle { set { m_Props[5].Val  = value; } get { return m_Props[5].Val ; } }
        public string CheckerPageHarmonic { set { m_Props[6].Val  = value; } get { return m_Props[6].Val ; } }
        public string CheckerPageInfo { set { m_Props[7].Val  = value; } get { return m_Props[7].Val ; } }
        public string CheckerPageLoading { set { m_Props[8].Val  = value; } get { return m_Props[8].Val ; } }
        public string CheckerPageRating { set { m_Props[9].Val  = value; } get { return m_Props[9].Val ; } }
        public string CheckerPageReliable { set { m_Props[10].Val  = value; } get { return m_Props[10].Val ; } }
        public string CheckerPageRemarks { set { m_Props[11].Val  = value; } get { return m_Props[11].Val ; } }
        public string CheckerPageSC { set { m_Props[12].Val  = value; } get { return m_Props[12].Val ; } }
        public string ConstVdcOrFixedAngle { set { m_Props[13].Val  = value; } get { return m_Props[13].Val ; } }
        public string ContDF { set { m_Props[14].Val  = value; } get { return m_Props[14].Val ; } }
        public string CZNetwork { set { m_Props[15].Val  = value; } get { return m_Props[15].Val ; } }
        public string DcAmp { set { m_Props[16].Val  = value; } get { return m_Props[16].Val ; } }
        public string DcGrounded { set { m_Props[17].Val  = value; } get { return m_Props[17].Val ; } }
        public string DcGroundR { set { m_Props[18].Val  = value; } get { return m_Props[18].Val ; } }
        public string DcKDC { set { m_Props[19].Val  = value; } get { return m_Props[19].Val ; } }
        public string DcPercentIMax { set { m_Props[20].Val  = value; } get { return m_Props[20].Val ; } }
        public string DcV { set { m_Props[21].Val  = value; } get { return m_Props[21].Val ; } }
        public string InBusID { set { m_Props[22].Val  = value; } get { return m_Props[22].Val ; } }
        public string InputkV { set { m_Props[23].Val  = value; } get { return m_Props[23].Val ; } }
        public string InterDF { set { m_Props[24].Val  = value; } get { return m_Props[24].Val ; } }
        public string kVA { set { m_Props[25].Val  = value; } get { return m_Props[25].Val ; } }
        public string kW { set { m_Props[26].Val  = value; } get { return m_Props[26].Val ; } }
        public string kWButton { set { m_Props[27].Val  = value; } get { return m_Props[27].Val ; } }
        public string OperatingAlpha { set { m_Props[28].Val  = value; } get { return m_Props[28].Val ; } }
        public string OutBusID { set { m_Props[29].Val  = value; } get { return m_Props[29].Val ; } }
        public string OutputkV { set { m_Props[30].Val  = value; } get { return m_Props[30].Val ; } }
        public string PercentEFF { set { m_Props[31].Val  = value; } get { return m_Props[31].Val ; } }
        /// <summary>
        /// PercentLoad0 through PercentLoad9 sit in consecutive slots 32 to 41, so PercentLoadN
        /// lives at slot 32 + N. For example, PercentLoad7 maps to 32 + 7 = 39, which lets
        /// positional code step through all ten in order.
        /// </summary>
        public string PercentLoad0 { set { m_Props[32].Val  = value; } get { return m_Props[32].Val ; } }
        public string PercentLoad1 { set { m_Props[33].Val  = value; } get { return m_Props[33].Val ; } }
        public string PercentLoad2 { set { m_Props[34].Val  = value; } get { return m_Props[34].Val ; } }
        public string PercentLoad3 { set { m_Props[35].Val  = value; } get { return m_Props[35].Val ; } }
        public string PercentLoad4 { set { m_Props[36].Val  = value; } get { return m_Props[36].Val ; } }
        public string PercentLoad5 { set { m_Props[37].Val  = value; } get { return m_Props[37].Val ; } }
        public string PercentLoad6 { set { m_Props[38].Val  = value; } get { return m_Props[38].Val ; } }
        public string PercentLoad7 { set { m_Props[39].Val  = value; } get { return m_Props[39].Val ; } }
        public string PercentLoad8 { set { m_Props[40].Val  = value; } get { return m_Props[40].Val ; } }
        public string PercentLoad9 { set { m_Props[41].Val  = value; } get { return m_Props[41].Val ; } }
        public string PercentPF { set { m_Props[42].Val  = value; } get { return m_Props[42].Val ; } }
        public string Phase { set { m_Props[43].Val  = value; } get { return m_Props[43].Val ; } }
        public string PhaseInput { set { m_Props[44].Val  = value; } get { return m_Props[44].Val ; } }
        public string PhaseOutput { set { m_Props[45].Val  = value; } get { return m_Props[45].Val ; } }
        public string SpareDF { set { m_Props[46].Val  = value; } get { return m_Props[46].Val ; } }
        /// <summary>
        /// Names from here on, such as Description, DeviceType and EquipmentName, also appear in
        /// ETUTIL but at other indices. Description is slot 48 here and slot 28 there, so a shared
        /// name does not mean a shared position.
        /// </summary>
        public string DataType { set { m_Props[47].Val  = value; } get { return m_Props[47].Val ; } }
        public string Description { set { m_Props[48].Val  = value; } get { return m_Props[48].Val ; } }
        public string DeviceType { set { m_Props[49].Val  = value; } get { return m_Props[49].Val ; } }
        public string EquipmentName { set { m_Props[50].Val  = value; } get { return m_Props[50].Val ; } }
        public string FDRTag { set { m_Props[51].Val  = value; } get { return m_Props[51].Val ; } }
        public string LibAccess { set { m_Props[52].Val  = value; } get { return m_Props[52].Val ; } }
        public string LibOrCalc { set { m_Props[53].Val  = value; } get { return m_Props[53].Val ; } }
        public string MfrModelID { set { m_Props[54].Val  = value; } get { return m_Props[54].Val ; } }
        public string Mu { set { m_Props[55].Val  = value; } get { return m_Props[55].Val ; } }
        public string NumberOfPulse { set { m_Props[56].Val  = value; } get { return m_Props[56].Val ; } }
        public string Priority { set { m_Props[57].Val  = value; } get { return m_Props[57].Val ; } }
        /// <summary>
        /// SourceType through UnitLength (slots 58 to 72) keep the same relative order as their
        /// namesakes in ETUTIL, each 39 lower than there. For example, MTTR is 64 here and 64 + 39
        /// = 103 in ETUTIL, and UnitLength is 72 here and 111 there.
        /// </summary>
        public string SourceType { set { m_Props[58].Val  = value; } get { return m_Props[58].Val ; } }
        public string FailureRate { set { m_Props[59].Val  = value; } get { return m_Props[59].Val ; } }
        public string LibRating { set { m_Props[60].Val  = value; } get { return m_Props[60].Val ; } }
        public string LibSource { set { m_Props[61].Val  = value; } get { return m_Props[61].Val ; } }
        public string LibType { set { m_Props[62].Val  = value; } get { return m_Props[62].Val ; } }
        public string LoadSector { set { m_Props[63].Val  = value; } get { return m_Props[63].Val ; } }
        public string MTTR { set { m_Props[64].Val  = value; } get { return m_Props[64].Val ; } }
        public string NoOfLoads { set { m_Props[65].Val  = value; } get { return m_Props[65].Val ; } }
        public string OutageRate { set { m_Props[66].Val  = value; } get { return m_Props[66].Val ; } }
        public string OutageTime { set { m_Props[67].Val  = value; } get { return m_Props[67].Val ; } }
        public string PermFailureRate { set { m_Props[68].Val  = value; } get { return m_Props[68].Val ; } }
        public string ReplaceTime { set { m_Props[69].Val  = value; } get { return m_Props[69].Val ; } }
        public string SpareAvail { set { m_Props[70].Val  = value; } get { return m_Props[70].Val ; } }
        public string SwitchTime { set { m_Props[71].Val  = value; } get { return m_Props[71].Val ; } }
        public string UnitLength { set { m_Props[72].Val  = value; } get { return m_Props[72].Val ; } }
        public string Alpha { set { m_Props[73].Val  = value; } get { return m_Props[73].Val ; } }
        public string Beta { set { m_Props[74].Val  = value; } get { return m_Props[74].Val ; } }
        public string MaxOrder { set { m_Props[75].Val  = value; } get { return m_Props[75].Val ; } }
        public string ShiftAngle { set { m_Props[76].Val  = value; } get { return m_Props[76].Val ; } }
        public string Xc { set { m_Props[77].Val  = value; } get { return m_Props[77].Val ; } }
        public string PhaseConnection { set { m_Props[78].Val  = value; } get { return m_Props[78].Val ; } }
        public string SP3Wire { set { m_Props[79].Val  = value; } get { return m_Props[79].Val ; } }
        public string UPSLoadBase { set { m_Props[80].Val  = value; } get { return m_Props[80].Val ; } }
        /// <summary>
        /// BypassSwitchLF at slot 81 is the highest index used, so m_Props must hold at least 82
        /// entries by the time any accessor runs. Otherwise, indexing past its end fails.
        /// </summary>
        public string BypassSwitchLF { set { m_Props[81].Val  = value; } get { return m_Props[81].Val ; } }

        /* Put non-generated code below this line */

        ~ETUPS()
        { }
    }
}
