/*
 * Gives a DCIMPEDANCE object named string properties over the inherited m_Props collection, from
 * slot 0 (CheckerPageInfo) to slot 23 (UnitLength). The constructor passes "DCIMPEDANCE" to
 * InitProps. Each property then reads or writes one fixed index's Val, so the class needs 24
 * entries in this order and performs no conversion of its own.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TormeLia
{
    //
    /// <summary>
    /// DCIMPEDANCE Object's Properties
    /// </summary>
    //

    public class ETDCIMPEDANCE : ETCommonProps
    {

        // Constructor
        public ETDCIMPEDANCE()
        {
            // InitProps receives "DCIMPEDANCE". Every accessor below depends on the m_Props layout
            // in place once this call returns.
            InitProps("DCIMPEDANCE");
        }


        // Properties
        public string CheckerPageInfo
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string CheckerReliablePage
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string FromBus
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        /// <summary>
        /// LValue (slot 4) and RValue (slot 5) sit between FromBus (3) and ToBus (6). Both are
        /// plain strings, so a value such as "0.5" is stored as text and any arithmetic on it
        /// happens elsewhere.
        /// </summary>
        public string LValue
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string RValue
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string ToBus
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string Description
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        /// <summary>
        /// The reliability block, FailureRate to UnitLength, starts at slot 10 here, five earlier
        /// than in ETDCCB. The same property name therefore maps to a different m_Props index in
        /// this class.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }


        /// <summary>
        /// The finalizer has an empty body. C# still chains to the base class's finalizer after it.
        /// </summary>
        ~ETDCIMPEDANCE()
        {
        }

    }
}
