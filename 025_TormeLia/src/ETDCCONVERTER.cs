/*
 * Gives a DCCONVERTER object named string properties, each bound to one fixed slot of the
 * inherited m_Props collection, from 0 (CheckerPageInfo) to 33 (UnitLength). The constructor
 * passes "DCCONVERTER" to InitProps, and the accessors then read and write m_Props[n].Val with no
 * conversion or checks. The class needs 34 slots, laid out in the order of the indices below.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TormeLia
{
    //
    /// <summary>
    /// DCCONVERTER Object's Properties
    /// </summary>
    //



    public class ETDCCONVERTER : ETCommonProps
    {

        // Constructor
        public ETDCCONVERTER()
        {
            // InitProps gets the key "DCCONVERTER" before any accessor runs. All 34 properties
            // index m_Props directly, so their meaning depends on the layout in place once this
            // call returns.
            InitProps("DCCONVERTER");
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
        public string DCSCK
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string FlowDirection
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string IMaxPercent
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// The input side uses slots 7 (InputBus) and 8 (InputV), and the output side uses slots 11
        /// and 12. KW and KWButton sit between them, so the two sides are not mirror positions of
        /// each other.
        /// </summary>
        public string InputBus
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string InputV
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string KW
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        /// <summary>
        /// KWButton (slot 10) is stored apart from KW (slot 9). Setting one leaves the other as it
        /// was.
        /// </summary>
        public string KWButton
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string OutputBus
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string OutputV
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string PercentEFF
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string VOutputPercent
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string DataType
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string Description
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string Priority
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        /// <summary>
        /// The shared reliability block, FailureRate to UnitLength, starts at slot 20 here rather
        /// than 15 as in ETDCCB. The four extra slots (DataType through Priority, 15 to 19) push it
        /// back, so the same property name maps to a different index in this class.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }



        /// <summary>
        /// The finalizer has an empty body. C# still calls the base class's finalizer after it.
        /// </summary>
        ~ETDCCONVERTER()
        {
        }

    }
}
