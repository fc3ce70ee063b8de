/*
 * Exposes bus data as named string properties over the m_Props collection inherited from
 * ETCommonProps, after the constructor calls InitProps with the key "BUS". Each accessor reads or
 * writes the Val of one fixed slot, and slots 0 through 74 are each used exactly once, so m_Props
 * has to hold at least 75 entries. Most setters store their value unchanged. EquipmentName and
 * FDRTag instead store whatever FieldLengthIsOK returns for the value, a length limit and a field
 * label. Slot numbers follow declaration order except for ConductorType, which takes slot 74
 * although it is declared between the slots 61 and 62 properties.
 */
namespace TormeLia
{
    /// <summary>
    /// Declares no fields of its own; bus values live only in the inherited m_Props slots that the
    /// properties index.
    /// </summary>
    public class ETBUS : ETCommonProps
    {
        /// <summary>
        /// InitProps must run before any property is touched, because every accessor indexes
        /// m_Props directly, up to slot 74.
        /// </summary>
        public ETBUS()
        {
            InitProps("BUS");            
        }

        #region Fields
        
        #region Power Grid Fields
        /// <summary>
        /// The Power Grid group spans slots 0 to 29 in declaration order, ending with Zone.
        /// </summary>
        public string Len
        {
            get { return  m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string Node
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string Area
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string AsymmRMS
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string BasekV
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string BusReferenceName
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string BusReferenceNumber
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string CheckerHarmonicPage
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string CheckerInfoPage
        {
            get { return  m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        /// <summary>
        /// The Checker properties at slots 7 to 11 are independent strings; setting one changes no
        /// other slot.
        /// </summary>
        public string CheckerRatingPage
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string CheckerReliablePage
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string ContinuousAmp
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string Crest
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string DMax
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string DMin
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string HarmonicDistortionLimit
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string HarmonicInfluenceCategory
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        /// <summary>
        /// NominalkV (18) and BasekV (4) are separate slots, so changing one leaves the other as it
        /// was.
        /// </summary>
        public string NominalkV
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string Peak
        {
            get { return  m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string Phase
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string RatingType
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string RevCtrl
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string Standard
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string SymmRMS
        {
            get {return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }        
        /// <summary>
        /// VAng (25) and VMag (27) are single slots, kept apart from the per-letter VAngA to VAngC
        /// (50 to 52) and VMagA to VMagC (53 to 55) further down, so writing one set leaves the
        /// other unchanged.
        /// </summary>
        public string VAng
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string VIHD
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string VMag
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string VTHD
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string Zone
        {
            get {return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        #endregion
        #region Project Editor Fields
        /// <summary>
        /// The Project Editor group takes slots 30 to 33, directly after Zone at 29.
        /// </summary>
        public string Category
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string Description
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[32].Val; }
            // Unlike the other setters, this one does not write value directly but passes it
            // through FieldLengthIsOK.
            set
            {
                // The stored string is FieldLengthIsOK's return for this value, a limit of 50 and
                // the label "EquipmentName". Whatever that helper returns for an over-long or null
                // name is what lands in slot 32 and what the getter later hands back.
                string strName = FieldLengthIsOK(value, 50, "EquipmentName");
                m_Props[32].Val = strName; }
        }
        public string FDRTag
        {
            get {return m_Props[33].Val; }
            set
            {
                // Same pattern as EquipmentName but with a limit of 25 and the label "FDRTag"; the
                // helper's result, not the raw value, ends up in slot 33.
                string strName = FieldLengthIsOK(value, 25, "FDRTag");
                m_Props[33].Val = strName;
            }
        }
        #endregion
        #region Reliability Fields
        /// <summary>
        /// The Reliability group covers slots 34 to 47 in declaration order, with no length checks
        /// on any setter.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[36].Val;  }
            set { m_Props[36].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[39].Val;  }
            set { m_Props[39].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        /// <summary>
        /// Named PermFailureRate here but Perm_FailureRate in ETBATTERY, so name-based code that
        /// handles both types must allow for the two spellings.
        /// </summary>
        public string PermFailureRate
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string UnitLength
        {
            get { return  m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }        
        #endregion
        //Additional Fields
        public string CheckerUnbalance
        {
            // The Additional Fields continue from UnitLength at 47, taking slots 48 to 55 in
            // order.
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string KWButton
        {
            // KWButton is stored as plain text like its neighbours; no accessor interprets it.
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        public string VAngA
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        public string VAngB
        {
            get { return  m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        public string VAngC
        {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
        }
        public string VMagA
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        public string VMagB
        {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
        }
        public string VMagC
        {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
        }

        //Additional Fields - TCC PTCC       
        public string CheckerArcFlash
        {
            // The arc-flash group (the "TCC PTCC" additional fields) starts at slot 56 and runs in
            // order to 61 with ConductorGap.
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
        }
        public string AvailableProtectionRating
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }    
        public string CalcDataSource
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        /// <summary>
        /// CalculatedFCT (59) and UserDefinedFCT (70) are separate slots, as are CalculatedIf (60)
        /// and UserDefinedIf (72). Nothing in these accessors picks between a calculated value and
        /// a user-defined one; each simply stores its own string.
        /// </summary>
        public string CalculatedFCT
        {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        public string CalculatedIf
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        public string ConductorGap
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string ConductorType
        {
            // Slot 74 is the highest index in this class and sits out of declaration order, so the
            // index inside the accessor, not the property's place in the file, decides which value
            // is touched. A new property here has to take a slot that none of 0 to 74 already
            // uses.
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
        }
        public string ExpMovableConductorBoundary
        {
            // Numbering resumes at 62 after the out-of-order ConductorType and runs to 73 with
            // WorkingDistance.
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string FixedCircuitPartBoundary
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        public string LabelTemplate
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string ProhibitedBoundary
        {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string RestrictedBoundary
        {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        public string ShowAvailableEnergyTCC
        {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        public string ShowCalcEnergyTCC
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        /// <summary>
        /// SystemGrdType (69) and UserDefinedGrdType (71) are separate slots; setting one does not
        /// update the other.
        /// </summary>
        public string SystemGrdType
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
        public string UserDefinedFCT
        {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
        }
        public string UserDefinedGrdType
        {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
        }
        public string UserDefinedIf
        {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
        }
        public string WorkingDistance
        {
            // Slot 73 is the last of the sequential run; slot 74 belongs to ConductorType above.
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
        }       
        #endregion


        #region	Destructor
        /// <summary>
        /// The finalizer has an empty body and releases nothing.
        /// </summary>
        ~ETBUS()
        {
        }
        #endregion
    }
}
