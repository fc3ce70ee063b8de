/*
 * Gives a DCFUSE object named string properties over the inherited m_Props collection, using slots
 * 0 to 35. The constructor passes "DCFUSE" to InitProps. Each property then reads or writes the
 * Val of one fixed index with no conversion or checks. Several near-duplicate names point to
 * different slots, so values that sound alike are stored independently.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TormeLia
{
    //
    /// <summary>
    /// DCFUSE Object's Properties
    /// </summary>
    //

    public class ETDCFUSE : ETCommonProps
    {

        // Constructor
        public ETDCFUSE()
        {
            // InitProps gets the key "DCFUSE". All 36 properties below index m_Props directly, so
            // m_Props needs at least 36 entries in this order.
            InitProps("DCFUSE");
        }

        // Properties
        public string CheckerPageInfo
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string CheckerPageRating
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
        public string ContinuousAmp
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        /// <summary>
        /// FromBus (slot 5) and ToBus (slot 8) are separated by InterruptingkA and RatedV, so the
        /// two bus ends do not occupy adjacent positions.
        /// </summary>
        public string FromBus
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string InterruptingkA
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string RatedV
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string ToBus
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string Description
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string LibAccess
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        /// <summary>
        /// Mfr uses slot 13 and Manufacturer uses slot 31. Assigning "X" to Mfr leaves Manufacturer
        /// returning whatever slot 31 held, so the two stay in step only if a caller sets both.
        /// </summary>
        public string Mfr
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string Model
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// FailureRate to UnitLength sit at slots 15 to 28, matching ETDCCB and ETDCDOUBLESWITCH
        /// but not ETDCCONVERTER or ETDCIMPEDANCE.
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
        /// ElectricalStandard (slot 29) and Standard (slot 34) are two independent strings, and
        /// neither is derived from the other.
        /// </summary>
        public string ElectricalStandard
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        /// <summary>
        /// LibMaxV (slot 30) and MaxV (slot 35) are likewise kept apart. MaxV is the last slot, so
        /// the class needs 36 entries in m_Props.
        /// </summary>
        public string LibMaxV
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string Manufacturer
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string SizeID
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string Speed
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string Standard
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string MaxV
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }


        /// <summary>
        /// The finalizer has an empty body. C# still calls the base class's finalizer after it.
        /// </summary>
        ~ETDCFUSE()
        {
        }

    }
}
