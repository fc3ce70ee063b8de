/*
 * Gives a DCCB object named string properties, each backed by one fixed slot of the m_Props
 * collection it inherits from ETCommonProps. The constructor hands the key "DCCB" to InitProps.
 * After that, each property reads or writes the Val of one hard-coded position, from 0 (Amp) to 88
 * (TypeOfBreaker). Nothing is cached, converted or checked here, so the position is the only link
 * between a name and its stored value. The slots that InitProps sets up must therefore follow the
 * same order as the indices below.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TormeLia
{
    //
    /// <summary>
    /// DCCB Object's Properties
    /// </summary>
    //

    public class ETDCCB : ETCommonProps
    {

        // Constructor
        public ETDCCB()
        {
            // InitProps receives "DCCB" before any property can be touched, since every accessor
            // below indexes m_Props directly. The sibling classes differ from this one only in the
            // key passed here and in the index table that follows. A mismatch between the two
            // shows up as values landing under the wrong property, not as an error from this
            // class.
            InitProps("DCCB");
        }



        // Properties
        public string Amp
        {
            // Every accessor in this class has this shape: the getter returns m_Props[n].Val and
            // the setter assigns to it. The setter does no check of its own, so null, empty or
            // malformed text is handed straight to Val. Index 0 only needs m_Props to hold one
            // entry, but the class as a whole needs 89.
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// Slots 1 to 3 are named CheckerPageReliable and CheckerPageRemarks here, while the
        /// sibling classes name them CheckerReliablePage and CheckerRemarksPage. Code written
        /// against one class's property names therefore does not carry over to this one unchanged.
        /// </summary>
        public string CheckerPageInfo
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string CheckerPageReliable
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerPageRemarks
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        /// <summary>
        /// FromBus (slot 4) and ToBus (slot 11) are not neighbours, so code that walks m_Props
        /// positionally cannot assume the two bus ends sit together. Inserting a property between
        /// them would shift every later index.
        /// </summary>
        public string FromBus
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string LibAccess
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string MaxV
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// Mfr uses slot 7 and IecMfr uses slot 35, so the two are independent. Setting Mfr to "X"
        /// writes m_Props[7].Val only, and reading IecMfr afterwards still returns whatever slot 35
        /// held. Model and IecModel (8 and 36), MaxV and IecMaxV (6 and 34), and LibAccess and
        /// IecLibAccess (5 and 33) follow the same split.
        /// </summary>
        public string Mfr
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string Model
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        /// <summary>
        /// RatedV sits in slot 9, apart from MaxV in slot 6. Both are plain strings: assigning
        /// "480" stores the text "480" with no numeric conversion, and any comparison between the
        /// two ratings has to parse them elsewhere.
        /// </summary>
        public string RatedV
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string SckA
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string ToBus
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string Description
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// FailureRate through UnitLength fill slots 15 to 28 in the same order as in
        /// ETDCDOUBLESWITCH and ETDCFUSE. ETDCCONVERTER places the same block at 20 to 33 and
        /// ETDCIMPEDANCE at 10 to 23. Code shared across these classes must go through the property
        /// names, because the same name maps to a different index per class.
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
        public string CheckerPageRating
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string CheckerPageSetting
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string ElectricalStandard
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        /// <summary>
        /// Fused (slot 32) is stored as text like every other slot, so a yes/no setting is only as
        /// consistent as the strings written to it. Slots 33 to 37 then hold the Iec-prefixed
        /// values, kept apart from their non-prefixed counterparts.
        /// </summary>
        public string Fused
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string IecLibAccess
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string IecMaxV
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string IecMfr
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string IecModel
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string IecServiceBreaking
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string Limiter
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        /// <summary>
        /// McpPickup (slot 39) and McpPickup_Label (slot 40) are separate stores. Writing the
        /// pickup does not refresh its label, so a caller that changes one must set the other
        /// itself if the two are to stay in step.
        /// </summary>
        public string McpPickup
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string McpPickup_Label
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string McpPickupRange
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string SizeID
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        /// <summary>
        /// Slots 43 to 63 hold the Sst settings, mostly as a value followed by its _Label twin. For
        /// example, SstGrdBand is slot 44 and SstGrdBand_Label is slot 45. SstGrdI2t (46) and
        /// SstPhSTI2t (60) have no label slot.
        /// </summary>
        public string SstGrd
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string SstGrdBand
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        public string SstGrdBand_Label
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string SstGrdI2t
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string SstGrdPickup
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        public string SstGrdPickup_Label
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string SstPhInst
        {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        public string SstPhInstPickup
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        public string SstPhInstPickup_Label
        {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        public string SstPhLT
        {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
        }
        public string SstPhLTBand
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        public string SstPhLTBand_Label
        {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
        }
        public string SstPhLTPickup
        {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
        }
        public string SstPhLTPickup_Label
        {
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
        }
        public string SstPhST
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }
        public string SstPhSTBand
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        public string SstPhSTBand_Label
        {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        public string SstPhSTI2t
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        public string SstPhSTPickup
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string SstPhSTPickup_Label
        {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string SstRatingPlug
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        /// <summary>
        /// ThermalMag values occupy slots 64 to 67. The matching label, ThermalMagMagTrip_Label, is
        /// far away at slot 87, so ThermalMagMagTrip (66) and its label are not adjacent the way
        /// the Sst and ElectroMech pairs are.
        /// </summary>
        public string ThermalMagGrdPickup
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string ThermalMagGrdTimeDelay
        {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string ThermalMagMagTrip
        {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        public string ThermalMagThermalTrip
        {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        public string TripDeviceModel
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        public string TripDeviceSizeID
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
        public string TripDeviceTypeName
        {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
        }
        public string LibHeaderData
        {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
        }
        /// <summary>
        /// ElectroMech settings fill slots 72 to 86, again pairing each value with a separate
        /// _Label slot. ElectroMechSTHBand (83) has its own label at 84, distinct from
        /// ElectroMechSTBand and its label at 81 and 82.
        /// </summary>
        public string ElectroMechInst
        {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
        }
        public string ElectroMechInstPickup
        {
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
        }
        public string ElectroMechInstPickup_Label
        {
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
        }
        public string ElectroMechLT
        {
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
        }
        public string ElectroMechLTBand
        {
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
        }
        public string ElectroMechLTBand_Label
        {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
        }
        public string ElectroMechLTPickup
        {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
        }
        public string ElectroMechLTPickup_Label
        {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
        }
        public string ElectroMechST
        {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
        }
        public string ElectroMechSTBand
        {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
        }
        public string ElectroMechSTBand_Label
        {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
        }
        public string ElectroMechSTHBand
        {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
        }
        public string ElectroMechSTHBand_Label
        {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
        }
        public string ElectroMechSTPickup
        {
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
        }
        public string ElectroMechSTPickup_Label
        {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
        }
        public string ThermalMagMagTrip_Label
        {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
        }
        /// <summary>
        /// TypeOfBreaker uses the highest index, 88. m_Props must therefore hold at least 89
        /// entries for every property here to reach a slot, and a new property added after it would
        /// take index 89.
        /// </summary>
        public string TypeOfBreaker
        {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
        }


        /// <summary>
        /// The finalizer has an empty body and changes no state. C# still chains to the base
        /// class's finalizer after it runs.
        /// </summary>
        ~ETDCCB()
        {
        }

    }
}
