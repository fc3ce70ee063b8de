/*
 * Gives a DCDOUBLESWITCH object named string properties over the inherited m_Props collection,
 * from slot 0 (BIL) to slot 28 (UnitLength). The constructor passes "DCDOUBLESWITCH" to InitProps.
 * Each accessor then reads or writes the Val of its fixed slot with no conversion, so 29 entries
 * in this order are required.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TormeLia
{
    //
    /// <summary>
    /// DCDOUBLESWITCH Object's Properties
    /// </summary>
    //

    public class ETDCDOUBLESWITCH : ETCommonProps
    {

        // Constructor
        public ETDCDOUBLESWITCH()
        {
            // InitProps receives "DCDOUBLESWITCH". Every property below relies on the m_Props
            // layout in place once the call returns.
            InitProps("DCDOUBLESWITCH");
        }

        // Properties
        public string BIL
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string CheckerPageInfo
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string CheckerReliablePage
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string ContinCurrent
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string Interrupting
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string Status
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// Three connection slots, ToTerminalA, ToTerminalB and ToTerminalN (7 to 9), take the
        /// place of the FromBus and ToBus pair used by the sibling classes. Each terminal is set
        /// independently.
        /// </summary>
        public string ToTerminalA
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string ToTerminalB
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string ToTerminalN
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string EquipDesc
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string EquipName
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        /// <summary>
        /// Name (slot 13) is a separate store from EquipName (slot 11). Writing one does not change
        /// the other, so both must be set if both are used.
        /// </summary>
        public string Name
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string Voltage
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// FailureRate to UnitLength occupy slots 15 to 28, the same positions as in ETDCCB and
        /// ETDCFUSE but not as in ETDCCONVERTER or ETDCIMPEDANCE.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }


        /// <summary>
        /// The finalizer has an empty body. C# still chains to the base class's finalizer after it.
        /// </summary>
        ~ETDCDOUBLESWITCH()
        {
        }

    }
}
