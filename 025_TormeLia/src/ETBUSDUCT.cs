/*
 * Exposes bus duct data as named string properties over the m_Props collection inherited from
 * ETCommonProps, after the constructor calls InitProps with the key "BusDuct". Unlike ETBATTERY
 * and ETBUS, the properties are not declared in slot order: FDRTag reads slot 23 but comes first
 * in the file, and Tolerance reads slot 31 right after Length at 24. Each accessor hands its
 * string to and from Val unchanged, with no length check on EquipmentName or FDRTag. The highest
 * slot read is 48, so m_Props has to hold at least 49 entries.
 */
namespace TormeLia
{
    /// <summary>
    /// Declares no fields of its own; every value lives in the inherited m_Props slots.
    /// </summary>
    public class ETBUSDUCT : ETCommonProps
    {
     
        /// <summary>
        /// InitProps must run before any property is used, because each accessor indexes m_Props
        /// directly, up to slot 48.
        /// </summary>
        public ETBUSDUCT()
        {
           InitProps("BusDuct");
        }

        #region Fields
        public string CSDGroup
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// FDRTag, EquipmentName, Description and DataType are declared in that order but read
        /// slots 23, 22, 21 and 20, counting downward.
        /// </summary>
        public string FDRTag//ID
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }        
        public string EquipmentName
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string Description
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string DataType
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string Length//length value
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        /// <summary>
        /// Tolerance reads slot 31, well away from Length at slot 24, so keeping the two together
        /// in code does not keep their slots together.
        /// </summary>
        public string Tolerance//length tol 1
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string BusDuctType
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        /// <summary>
        /// The property name is spelled Meterial, and callers must use that exact spelling; it
        /// reads slot 26.
        /// </summary>
        public string Meterial
        {
            get { return  m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string Standard
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        /// <summary>
        /// The value (29) and its unit (28) are separate slots, and setting one leaves the other as
        /// it was.
        /// </summary>
        public string OhmsPerLengthValue//ohms per notth
        {
            get { return  m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string OhmsPerLengthUnit//Ohms Per Length Unit
        {
            get { return  m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string BaseTemperature//temperature input
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        /// <summary>
        /// MinTempValue (27) and MaxTempValue (25) are not adjacent, since Meterial at slot 26 sits
        /// between them.
        /// </summary>
        public string MinTempValue//Tmin calc
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string MaxTempValue//Tmax calc
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        /// <summary>
        /// SwitchTime reads slot 44, far ahead of the other reliability properties declared before
        /// it, such as OutageRate at 39.
        /// </summary>
        public string SwitchTime
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }

        /// <summary>
        /// The Checker page properties take slots 2, 3, 4 and, further down, CheckerRemarksPage at
        /// 5.
        /// </summary>
        public string CheckerPageInfo
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }

        public string CheckerRatingPage
        {
            get { return  m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }

        public string CheckerReliablePage
        {
            get { return  m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        
        public string SymmRMS
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string AsymmRMS
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string ContinuousAmp
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// FromBus (7) and ToBus (14) are plain strings; nothing here checks that either names an
        /// existing bus.
        /// </summary>
        public string FromBus
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string InServiceState
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }

        public string PhaseConnection
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string RPos
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string RZero
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }


        public string Peak
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }

        /// <summary>
        /// The reliability properties use slots 32 to 45, and that part of the file declares them
        /// in ascending order.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string ReplaceTime
        {
            get { return  m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }

        public string UnitLength
        {
            get { return  m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }

        /// <summary>
        /// CircuitLevel (46), AppType (47) and TD_Phase (48) end the slot range, but TD_Phase is
        /// declared before AppType.
        /// </summary>
        public string CircuitLevel
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string AppType
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        /// <summary>
        /// NoOfLoads reads slot 38, so it falls inside the reliability range even though it is
        /// declared after CircuitLevel.
        /// </summary>
        public string NoOfLoads
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }

        public string CheckerRemarksPage
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }

        public string ToBus
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// XPos (15) and XZero (16) follow RPos (11) and RZero (12), with SymmRMS (13) and ToBus
        /// (14) between the two pairs.
        /// </summary>
        public string XPos
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string XZero
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }

         #endregion
        #region	Destructor
        /// <summary>
        /// The finalizer has an empty body and releases nothing.
        /// </summary>
        ~ETBUSDUCT()
        {
        }
        #endregion
    }
}
