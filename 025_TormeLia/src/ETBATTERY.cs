/*
 * Exposes battery data as named string properties over the m_Props collection inherited from
 * ETCommonProps. The constructor calls InitProps with the key "BATTERY". Every property then reads
 * or writes the Val of one fixed slot, numbered 0 through 41, so a name reaches its value only
 * through that hard-coded index. No accessor parses, checks or converts anything: a setter hands
 * its string to Val unchanged. The same property name sits at a different slot in each type
 * (Description is 23 here, 31 in ETBUS and 21 in ETBUSDUCT), so an index can never be reused
 * across these classes.
 */
namespace TormeLia
{
    /// <summary>
    /// Declares no fields of its own, so a battery's values live only in the inherited m_Props
    /// slots.
    /// </summary>
    public class ETBATTERY : ETCommonProps
    {
        
        /// <summary>
        /// Every accessor below indexes m_Props directly, so this InitProps call has to leave slots
        /// 0 to 41 in place before any property is read or written.
        /// </summary>
        public ETBATTERY()
        {
            InitProps("BATTERY");
        }
        #region Fields

        #region Power Grid Fields
        /// <summary>
        /// Slot 0 opens the Power Grid group, which runs in declaration order up to VCell at slot
        /// 21.
        /// </summary>
        public string Bus
        {
            get{ return m_Props[0].Val; }
            set{ m_Props[0].Val = value; }
        }
        public string CheckerPageImp
        {
            get{ return m_Props[1].Val; }
            set{ m_Props[1].Val = value; }
        }
        public string CheckerPageInfo
        {
            get{ return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerPageRating
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string CheckerReliablePage
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string Fixed
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string Grounded
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        /// <summary>
        /// Kept as text like every other slot, so a caller that needs a number must parse the
        /// string itself; an empty or non-numeric value passes through the setter untouched.
        /// </summary>
        public string KMultiplyFactor
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string LibAccess
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string Manufacturer
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string MaxTemperature
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string MinTemperature
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string ModelID
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string ModelType
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// NrOfCells (15) and NrOfStrings (16) are plain strings as well, so nothing here stops a
        /// count such as "abc" or "-1" from being stored.
        /// </summary>
        public string NrOfCells
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string NrOfStrings
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string Rated
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string ROhm
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string TotalConnectionL
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string TotalConnectionR
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string VCell
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        #endregion

        #region Project Editor Fields
        /// <summary>
        /// The Project Editor group continues straight on from VCell, taking slots 22 to 26 in the
        /// order they are declared.
        /// </summary>
        public string DataType
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string Description
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        /// <summary>
        /// Stored with no length check, unlike the ETBUS setter of the same name, which routes the
        /// value through FieldLengthIsOK before it reaches Val.
        /// </summary>
        public string EquipmentName
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string Priority
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        #endregion

        #region Reliability Fields
        /// <summary>
        /// The Reliability group covers slots 27 to 40, again in declaration order.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        /// <summary>
        /// Spelled with an underscore here but as PermFailureRate in ETBUS and ETBUSDUCT, so code
        /// that reaches the three types by property name has to use both spellings.
        /// </summary>
        public string Perm_FailureRate
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        #endregion
        //Additional Fields
        public string UDVPCPercent
        {
            // Slot 41 is the highest index in this class, so m_Props must hold at least 42 entries
            // for every property to work.
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        #endregion


        #region	Destructor
        /// <summary>
        /// The finalizer has an empty body and releases nothing.
        /// </summary>
        ~ETBATTERY()
        {
        }
        #endregion
    }
}
