/*
 * Holds 159 string settings, each read and written through one fixed slot of the base class's
 * m_Props, at hard-coded indices 0 to 158. The constructor calls InitProps with a key string, and
 * from then on every getter and setter goes straight to m_Props[n].Val with no parsing, range
 * check, default value or notification. Slots 0–92 form the first region: page flags, and then
 * primary, secondary and tertiary sets of bus, voltage, rating, tap and grounding values. Slots
 * 93–158 form the library region: library, reliability, grounding-detail, inrush and short-circuit
 * values. Only the index links a property name to its slot, so the numbering has to match the
 * order of entries that m_Props holds at run time.
 */
using System;

namespace TormeLia
{
    public class ETXFORM3W : ETCommonProps
    {
        /// <summary>
        /// Building the object is the only setup shown. Every accessor below dereferences m_Props,
        /// so the accessors rely on m_Props holding an entry for each index from 0 through 158
        /// after this constructor returns.
        /// </summary>
        public ETXFORM3W()
        {
            // The literal key is the only argument, and this constructor has no other path. Every
            // new instance therefore starts from whatever the base setup produces for this same
            // key.
            InitProps("XFORM3W");
        }

        ~ETXFORM3W()
        {
        }
        #region Custome Properties
        /// <summary>
        /// Slot 0. Like every property in this class, it passes text through without conversion, so
        /// a null or empty string goes to Val exactly as given.
        /// </summary>
        public String ansiLibModified
        {
            get
            {
                // No default is substituted. Whatever Val holds, null included, is what the caller
                // receives.
                return (m_Props[0].Val);
            }

            set
            {
                // The value is stored without trimming, parsing or comparing it to the old value.
                // Writing the same text twice just repeats the assignment.
                m_Props[0].Val = value;
            }
        }

        /// <summary>
        /// Slots 1 to 9 form a run of Checker entries, one string each. A setter touches only its
        /// own slot, so changing CheckerTapPage (slot 9) leaves CheckerInfoPage (slot 4) as it was.
        /// </summary>
        public String CheckerConnect
        {
            get
            {
                return (m_Props[1].Val);
            }

            set
            {
                m_Props[1].Val = value;
            }
        }

        /// <summary>
        /// Slot 2, next in the Checker run. No code here reads one Checker slot to decide another.
        /// </summary>
        public String CheckerHarmonicPage
        {
            get
            {
                return (m_Props[2].Val);
            }

            set
            {
                m_Props[2].Val = value;
            }
        }

        public String CheckerImpedancePage
        {
            get
            {
                return (m_Props[3].Val);
            }

            set
            {
                m_Props[3].Val = value;
            }
        }

        public String CheckerInfoPage
        {
            get
            {
                return (m_Props[4].Val);
            }

            set
            {
                m_Props[4].Val = value;
            }
        }

        /// <summary>
        /// Slot 5. It is kept as plain text, so a reader decides for itself how to interpret values
        /// such as "1", "True" or an empty string.
        /// </summary>
        public String CheckerLTCPage
        {
            get
            {
                return (m_Props[5].Val);
            }

            set
            {
                m_Props[5].Val = value;
            }
        }

        public String CheckerRatingPage
        {
            get
            {
                return (m_Props[6].Val);
            }

            set
            {
                m_Props[6].Val = value;
            }
        }

        public String CheckerReliablePage
        {
            get
            {
                return (m_Props[7].Val);
            }

            set
            {
                m_Props[7].Val = value;
            }
        }

        public String CheckerRemarksPage
        {
            get
            {
                return (m_Props[8].Val);
            }

            set
            {
                m_Props[8].Val = value;
            }
        }

        /// <summary>
        /// Slot 9 ends the first Checker run. Two more Checker entries live much later, at slots
        /// 122 and 123.
        /// </summary>
        public String CheckerTapPage
        {
            get
            {
                return (m_Props[9].Val);
            }

            set
            {
                m_Props[9].Val = value;
            }
        }

        /// <summary>
        /// Slot 10. It is stored apart from ansiLibModified at slot 0, so setting one leaves the
        /// other untouched.
        /// </summary>
        public String iecLibModified
        {
            get
            {
                return (m_Props[10].Val);
            }

            set
            {
                m_Props[10].Val = value;
            }
        }

        /// <summary>
        /// Slot 11. Like the other *Button and *CheckBox entries, it is plain text with no mapping
        /// to a bool or enum, so readers compare or parse the string themselves.
        /// </summary>
        public String kVAButton
        {
            get
            {
                return (m_Props[11].Val);
            }

            set
            {
                m_Props[11].Val = value;
            }
        }

        /// <summary>
        /// Slot 12. It is stored and returned verbatim, so "3" and " 3" stay distinct values.
        /// </summary>
        public String Phase
        {
            get
            {
                return (m_Props[12].Val);
            }

            set
            {
                m_Props[12].Val = value;
            }
        }

        /// <summary>
        /// Slots 13 to 15 hold PhaseShiftPS, PhaseShiftPT and PhaseShiftType as three independent
        /// strings. Nothing here keeps them consistent with one another.
        /// </summary>
        public String PhaseShiftPS
        {
            get
            {
                return (m_Props[13].Val);
            }

            set
            {
                m_Props[13].Val = value;
            }
        }

        public String PhaseShiftPT
        {
            get
            {
                return (m_Props[14].Val);
            }

            set
            {
                m_Props[14].Val = value;
            }
        }

        public String PhaseShiftType
        {
            get
            {
                return (m_Props[15].Val);
            }

            set
            {
                m_Props[15].Val = value;
            }
        }

        /// <summary>
        /// This starts the primary block, slots 16 to 35. Ten Primary* entries (16–25) come first,
        /// then ten Prim* entries (26–35). Matching secondary slots are not a fixed distance away:
        /// PrimaryBus 16 maps to SecondaryBus 54 (+38), but PrimkV 30 maps to SeckV 49 (+19).
        /// </summary>
        public String PrimaryBus
        {
            get
            {
                return (m_Props[16].Val);
            }

            set
            {
                m_Props[16].Val = value;
            }
        }

        /// <summary>
        /// Slot 17. A delay such as "30" is kept as text, so units and numeric format are left to
        /// whoever reads it.
        /// </summary>
        public String PrimaryInitialTimeDelay
        {
            get
            {
                return (m_Props[17].Val);
            }

            set
            {
                m_Props[17].Val = value;
            }
        }

        /// <summary>
        /// Slot 18. Its secondary counterpart is at 56 and its tertiary counterpart at 82.
        /// </summary>
        public String PrimarykVTapButton
        {
            get
            {
                return (m_Props[18].Val);
            }

            set
            {
                m_Props[18].Val = value;
            }
        }

        /// <summary>
        /// Slot 19, a separate string from the PrimaryMax/Min/StepPercentTap values at 20, 21 and
        /// 25.
        /// </summary>
        public String PrimaryLTCOpTap
        {
            get
            {
                return (m_Props[19].Val);
            }

            set
            {
                m_Props[19].Val = value;
            }
        }

        /// <summary>
        /// Slots 20 and 21 are written independently. Max "10" with min "-10" is stored as those
        /// two strings, and max "5" with min "8" is stored the same way, because these accessors
        /// make no comparison.
        /// </summary>
        public String PrimaryMaxPercentTap
        {
            get
            {
                return (m_Props[20].Val);
            }

            set
            {
                m_Props[20].Val = value;
            }
        }

        public String PrimaryMinPercentTap
        {
            get
            {
                return (m_Props[21].Val);
            }

            set
            {
                m_Props[21].Val = value;
            }
        }

        /// <summary>
        /// Slot 22. The value is not tied to PrimaryInitialTimeDelay at 17; each keeps its own
        /// text.
        /// </summary>
        public String PrimaryOperatingTime
        {
            get
            {
                return (m_Props[22].Val);
            }

            set
            {
                m_Props[22].Val = value;
            }
        }

        /// <summary>
        /// Slot 23. It holds an identifier as text and is not checked against PrimaryBus at slot
        /// 16.
        /// </summary>
        public String PrimaryRegBusID
        {
            get
            {
                return (m_Props[23].Val);
            }

            set
            {
                m_Props[23].Val = value;
            }
        }

        /// <summary>
        /// Slot 24. A percentage such as "102.5" is stored as typed, with no range limit in this
        /// class.
        /// </summary>
        public String PrimaryRegVolPercent
        {
            get
            {
                return (m_Props[24].Val);
            }

            set
            {
                m_Props[24].Val = value;
            }
        }

        /// <summary>
        /// Slot 25, the last of the Primary* entries. No step count is derived from it together
        /// with slots 20 and 21.
        /// </summary>
        public String PrimaryStepPercentTap
        {
            get
            {
                return (m_Props[25].Val);
            }

            set
            {
                m_Props[25].Val = value;
            }
        }

        /// <summary>
        /// Slot 26 starts the Prim* run. From here to PrimMaxkVA, adding 19 gives the matching Sec*
        /// slot, for example 26 → SecCheckBox 45.
        /// </summary>
        public String PrimCheckBox
        {
            get
            {
                return (m_Props[26].Val);
            }

            set
            {
                m_Props[26].Val = value;
            }
        }

        /// <summary>
        /// Slot 27. Its secondary counterpart is at 46 and its tertiary counterpart at 71.
        /// </summary>
        public String PrimConnectionButton
        {
            get
            {
                return (m_Props[27].Val);
            }

            set
            {
                m_Props[27].Val = value;
            }
        }

        /// <summary>
        /// Slot 28. This is a different slot from PrimGroundingAmpers1 at 127, so writing one
        /// leaves the other unchanged.
        /// </summary>
        public String PrimGroundingAmpers
        {
            get
            {
                return (m_Props[28].Val);
            }

            set
            {
                m_Props[28].Val = value;
            }
        }

        /// <summary>
        /// Slot 29. Grounding type text is not cross-checked against the grounding amperes at 28.
        /// </summary>
        public String PrimGroundingType
        {
            get
            {
                return (m_Props[29].Val);
            }

            set
            {
                m_Props[29].Val = value;
            }
        }

        /// <summary>
        /// Slot 30. A value such as "13.8" goes in and comes out as "13.8". Forms such as "13,8"
        /// are stored untouched too, so parsing rules belong to the reader.
        /// </summary>
        public String PrimkV
        {
            get
            {
                return (m_Props[30].Val);
            }

            set
            {
                m_Props[30].Val = value;
            }
        }

        /// <summary>
        /// Slot 31. This is kept apart from PrimMaxkVA at 34, and the two are never compared here.
        /// </summary>
        public String PrimkVA
        {
            get
            {
                return (m_Props[31].Val);
            }

            set
            {
                m_Props[31].Val = value;
            }
        }

        /// <summary>
        /// Slots 32 and 33 store the lower and upper values on their own. Any ordering between them
        /// is not enforced by these accessors.
        /// </summary>
        public String PrimLTCVLower
        {
            get
            {
                return (m_Props[32].Val);
            }

            set
            {
                m_Props[32].Val = value;
            }
        }

        public String PrimLTCVUpper
        {
            get
            {
                return (m_Props[33].Val);
            }

            set
            {
                m_Props[33].Val = value;
            }
        }

        /// <summary>
        /// Slot 34, the last entry in the +19 pattern. SecMaxkVA is at 53.
        /// </summary>
        public String PrimMaxkVA
        {
            get
            {
                return (m_Props[34].Val);
            }

            set
            {
                m_Props[34].Val = value;
            }
        }

        /// <summary>
        /// Slot 35 ends the primary block. Its counterparts are SecPercentTap at 64 (+29) and
        /// TerPercentTap at 80 (+45), which breaks the +19 pattern above.
        /// </summary>
        public String PrimPercentTap
        {
            get
            {
                return (m_Props[35].Val);
            }

            set
            {
                m_Props[35].Val = value;
            }
        }

        /// <summary>
        /// Slots 36 to 39 are the PS group: positive and zero values, each as an X/R and a Z
        /// string. Each of the four is independent.
        /// </summary>
        public String PSPosXoverR
        {
            get
            {
                return (m_Props[36].Val);
            }

            set
            {
                m_Props[36].Val = value;
            }
        }

        /// <summary>
        /// Slot 37. Pairing it with the X/R at 36 is left to whoever reads both.
        /// </summary>
        public String PSPosZ
        {
            get
            {
                return (m_Props[37].Val);
            }

            set
            {
                m_Props[37].Val = value;
            }
        }

        public String PSZeroXoverR
        {
            get
            {
                return (m_Props[38].Val);
            }

            set
            {
                m_Props[38].Val = value;
            }
        }

        public String PSZeroZ
        {
            get
            {
                return (m_Props[39].Val);
            }

            set
            {
                m_Props[39].Val = value;
            }
        }

        /// <summary>
        /// Slots 40 to 43 repeat the same four-entry layout as the PS group, shifted by 4. For
        /// example, PSPosZ 37 corresponds to PTPosZ 41.
        /// </summary>
        public String PTPosXoverR
        {
            get
            {
                return (m_Props[40].Val);
            }

            set
            {
                m_Props[40].Val = value;
            }
        }

        public String PTPosZ
        {
            get
            {
                return (m_Props[41].Val);
            }

            set
            {
                m_Props[41].Val = value;
            }
        }

        public String PTZeroXoverR
        {
            get
            {
                return (m_Props[42].Val);
            }

            set
            {
                m_Props[42].Val = value;
            }
        }

        /// <summary>
        /// Slot 43 ends the PT group. A third group of the same shape (ST) sits at 65 to 68.
        /// </summary>
        public String PTZeroZ
        {
            get
            {
                return (m_Props[43].Val);
            }

            set
            {
                m_Props[43].Val = value;
            }
        }

        /// <summary>
        /// Slot 44 separates the PT group from the secondary block that starts at 45.
        /// </summary>
        public String RevCtrl
        {
            get
            {
                return (m_Props[44].Val);
            }

            set
            {
                m_Props[44].Val = value;
            }
        }
        /// <summary>
        /// Slot 45 starts the secondary block (45–64). Unlike the primary block, its Sec* entries
        /// come first and its Secondary* entries follow from 54.
        /// </summary>
        public String SecCheckBox
        {
            get
            {
                return (m_Props[45].Val);
            }

            set
            {
                m_Props[45].Val = value;
            }
        }

        public String SecConnectionButton
        {
            get
            {
                return (m_Props[46].Val);
            }

            set
            {
                m_Props[46].Val = value;
            }
        }

        public String SecGroundingAmpers
        {
            get
            {
                return (m_Props[47].Val);
            }

            set
            {
                m_Props[47].Val = value;
            }
        }

        public String SecGroundingType
        {
            get
            {
                return (m_Props[48].Val);
            }

            set
            {
                m_Props[48].Val = value;
            }
        }

        /// <summary>
        /// Slot 49. TerkV is at 75, a distance of 26, because TeritiaryBus sits inside the tertiary
        /// run.
        /// </summary>
        public String SeckV
        {
            get
            {
                return (m_Props[49].Val);
            }

            set
            {
                m_Props[49].Val = value;
            }
        }

        public String SeckVA
        {
            get
            {
                return (m_Props[50].Val);
            }

            set
            {
                m_Props[50].Val = value;
            }
        }

        public String SecLTCVLower
        {
            get
            {
                return (m_Props[51].Val);
            }

            set
            {
                m_Props[51].Val = value;
            }
        }

        public String SecLTCVUpper
        {
            get
            {
                return (m_Props[52].Val);
            }

            set
            {
                m_Props[52].Val = value;
            }
        }

        /// <summary>
        /// Slot 53 ends the Sec* run. The next slot switches to the Secondary* names.
        /// </summary>
        public String SecMaxkVA
        {
            get
            {
                return (m_Props[53].Val);
            }

            set
            {
                m_Props[53].Val = value;
            }
        }

        /// <summary>
        /// Slot 54. Its primary counterpart PrimaryBus is at 16 and its tertiary counterpart
        /// TeritiaryBus is at 74.
        /// </summary>
        public String SecondaryBus
        {
            get
            {
                return (m_Props[54].Val);
            }

            set
            {
                m_Props[54].Val = value;
            }
        }

        public String SecondaryInitialTimeDelay
        {
            get
            {
                return (m_Props[55].Val);
            }

            set
            {
                m_Props[55].Val = value;
            }
        }

        public String SecondarykVTapButton
        {
            get
            {
                return (m_Props[56].Val);
            }

            set
            {
                m_Props[56].Val = value;
            }
        }

        public String SecondaryLTCOpTap
        {
            get
            {
                return (m_Props[57].Val);
            }

            set
            {
                m_Props[57].Val = value;
            }
        }

        /// <summary>
        /// Slots 58 and 59, like slots 20 and 21, are stored as two separate strings with no check
        /// between them.
        /// </summary>
        public String SecondaryMaxPercentTap
        {
            get
            {
                return (m_Props[58].Val);
            }

            set
            {
                m_Props[58].Val = value;
            }
        }

        public String SecondaryMinPercentTap
        {
            get
            {
                return (m_Props[59].Val);
            }

            set
            {
                m_Props[59].Val = value;
            }
        }

        public String SecondaryOperatingTime
        {
            get
            {
                return (m_Props[60].Val);
            }

            set
            {
                m_Props[60].Val = value;
            }
        }

        public String SecondaryRegBusID
        {
            get
            {
                return (m_Props[61].Val);
            }

            set
            {
                m_Props[61].Val = value;
            }
        }

        /// <summary>
        /// Slot 62. Any percentage text is accepted, including an empty string.
        /// </summary>
        public String SecondaryRegVolPercent
        {
            get
            {
                return (m_Props[62].Val);
            }

            set
            {
                m_Props[62].Val = value;
            }
        }

        public String SecondaryStepPercentTap
        {
            get
            {
                return (m_Props[63].Val);
            }

            set
            {
                m_Props[63].Val = value;
            }
        }

        /// <summary>
        /// Slot 64 ends the secondary block. The ST group follows before the tertiary block starts.
        /// </summary>
        public String SecPercentTap
        {
            get
            {
                return (m_Props[64].Val);
            }

            set
            {
                m_Props[64].Val = value;
            }
        }

        /// <summary>
        /// Slots 65 to 68 use the same four-entry layout as PS (36–39) and PT (40–43).
        /// </summary>
        public String STPosXoverR
        {
            get
            {
                return (m_Props[65].Val);
            }

            set
            {
                m_Props[65].Val = value;
            }
        }

        public String STPosZ
        {
            get
            {
                return (m_Props[66].Val);
            }

            set
            {
                m_Props[66].Val = value;
            }
        }

        public String STZeroXoverR
        {
            get
            {
                return (m_Props[67].Val);
            }

            set
            {
                m_Props[67].Val = value;
            }
        }

        public String STZeroZ
        {
            get
            {
                return (m_Props[68].Val);
            }

            set
            {
                m_Props[68].Val = value;
            }
        }

        /// <summary>
        /// Slot 69. It is separate from the kVTapButton entries at 18, 56 and 82.
        /// </summary>
        public String TapButton
        {
            get
            {
                return (m_Props[69].Val);
            }

            set
            {
                m_Props[69].Val = value;
            }
        }

        /// <summary>
        /// Slot 70 starts the tertiary block (70–89), which is laid out differently again. Ter*
        /// entries fill 70–80, with TeritiaryBus in the middle, and Tertiary* entries fill 81–89.
        /// </summary>
        public String TerCheckBox
        {
            get
            {
                return (m_Props[70].Val);
            }

            set
            {
                m_Props[70].Val = value;
            }
        }

        public String TerConnectionButton
        {
            get
            {
                return (m_Props[71].Val);
            }

            set
            {
                m_Props[71].Val = value;
            }
        }

        public String TerGroundingAmpers
        {
            get
            {
                return (m_Props[72].Val);
            }

            set
            {
                m_Props[72].Val = value;
            }
        }

        public String TerGroundingType
        {
            get
            {
                return (m_Props[73].Val);
            }

            set
            {
                m_Props[73].Val = value;
            }
        }

        /// <summary>
        /// Slot 74 sits between TerGroundingType (73) and TerkV (75). As a result TerCheckBox is
        /// SecCheckBox + 25, while TerkV is SeckV + 26.
        /// </summary>
        public String TeritiaryBus
        {
            get
            {
                return (m_Props[74].Val);
            }

            set
            {
                m_Props[74].Val = value;
            }
        }

        public String TerkV
        {
            get
            {
                return (m_Props[75].Val);
            }

            set
            {
                m_Props[75].Val = value;
            }
        }

        public String TerkVA
        {
            get
            {
                return (m_Props[76].Val);
            }

            set
            {
                m_Props[76].Val = value;
            }
        }

        /// <summary>
        /// Slots 77 and 78 follow the same lower/upper pairing as slots 32/33 and 51/52.
        /// </summary>
        public String TerLTCVLower
        {
            get
            {
                return (m_Props[77].Val);
            }

            set
            {
                m_Props[77].Val = value;
            }
        }

        public String TerLTCVUpper
        {
            get
            {
                return (m_Props[78].Val);
            }

            set
            {
                m_Props[78].Val = value;
            }
        }

        public String TerMaxkVA
        {
            get
            {
                return (m_Props[79].Val);
            }

            set
            {
                m_Props[79].Val = value;
            }
        }

        /// <summary>
        /// Slot 80 ends the Ter* run. The Tertiary* entries continue directly at 81.
        /// </summary>
        public String TerPercentTap
        {
            get
            {
                return (m_Props[80].Val);
            }

            set
            {
                m_Props[80].Val = value;
            }
        }
        /// <summary>
        /// Slot 81. This run has nine Tertiary* entries (81–89), one fewer than the primary and
        /// secondary runs, because the tertiary bus is stored at 74.
        /// </summary>
        public String TertiaryInitialTimeDelay
        {
            get
            {
                return (m_Props[81].Val);
            }

            set
            {
                m_Props[81].Val = value;
            }
        }

        public String TertiarykVTapButton
        {
            get
            {
                return (m_Props[82].Val);
            }

            set
            {
                m_Props[82].Val = value;
            }
        }

        /// <summary>
        /// Slot 83. Its counterparts are PrimaryLTCOpTap at 19 and SecondaryLTCOpTap at 57.
        /// </summary>
        public String TertiaryLTCOpTap
        {
            get
            {
                return (m_Props[83].Val);
            }

            set
            {
                m_Props[83].Val = value;
            }
        }

        /// <summary>
        /// Slots 84 and 85 store their values independently, just like the primary and secondary
        /// max/min pairs.
        /// </summary>
        public String TertiaryMaxPercentTap
        {
            get
            {
                return (m_Props[84].Val);
            }

            set
            {
                m_Props[84].Val = value;
            }
        }

        public String TertiaryMinPercentTap
        {
            get
            {
                return (m_Props[85].Val);
            }

            set
            {
                m_Props[85].Val = value;
            }
        }

        public String TertiaryOperatingTime
        {
            get
            {
                return (m_Props[86].Val);
            }

            set
            {
                m_Props[86].Val = value;
            }
        }

        public String TertiaryRegBusID
        {
            get
            {
                return (m_Props[87].Val);
            }

            set
            {
                m_Props[87].Val = value;
            }
        }

        public String TertiaryRegVolPercent
        {
            get
            {
                return (m_Props[88].Val);
            }

            set
            {
                m_Props[88].Val = value;
            }
        }

        /// <summary>
        /// Slot 89 ends the tertiary block.
        /// </summary>
        public String TertiaryStepPercentTap
        {
            get
            {
                return (m_Props[89].Val);
            }

            set
            {
                m_Props[89].Val = value;
            }
        }

        /// <summary>
        /// Slot 90. It is a single text value and is not applied to any other slot by this class.
        /// </summary>
        public String Tolerance
        {
            get
            {
                return (m_Props[90].Val);
            }

            set
            {
                m_Props[90].Val = value;
            }
        }

        /// <summary>
        /// Slots 91 and 92 close the first region. They hold the negative and positive entries as
        /// two separate strings.
        /// </summary>
        public String ZNeg5PercentTap
        {
            get
            {
                return (m_Props[91].Val);
            }

            set
            {
                m_Props[91].Val = value;
            }
        }

        public String ZPos5PercentTap
        {
            get
            {
                return (m_Props[92].Val);
            }

            set
            {
                m_Props[92].Val = value;
            }
        }
        #endregion
        #region Library Properties
        /// <summary>
        /// Basic Insulation Level
        /// </summary>
        public String BIL
        {
            // Slot 93, the first slot of the library region. That region runs without gaps up to
            // 158, 66 entries in total.
            get
            {
                return (m_Props[93].Val);
            }
            // Accepts any text. Nothing here converts it to a number or limits its range.
            set
            {
                m_Props[93].Val = value;
            }
        }

        /// <summary>
        /// User Defined Class Name
        /// </summary>
        public String ClassName
        {
            // Slot 94. Free text is returned as stored.
            get
            {
                return (m_Props[94].Val);
            }
            set
            {
                m_Props[94].Val = value;
            }
        }

        /// <summary>
        /// Slot 95. It is a single string; no code here reads it to decide where any other slot's
        /// value comes from.
        /// </summary>
        public String DataFromLib
        {
            get
            {
                return (m_Props[95].Val);
            }
            set
            {
                m_Props[95].Val = value;
            }
        }

        public String Description
        {
            get
            {
                return (m_Props[96].Val);
            }
            set
            {
                m_Props[96].Val = value;
            }
        }

        /// <summary>
        /// Slot 97. This is separate from TypeName at 107 and LibTypeName at 111.
        /// </summary>
        public String DeviceTypeName
        {
            get
            {
                return (m_Props[97].Val);
            }
            set
            {
                m_Props[97].Val = value;
            }
        }

        public String EquipmentName
        {
            get
            {
                return (m_Props[98].Val);
            }
            set
            {
                m_Props[98].Val = value;
            }
        }

        /// <summary>
        /// Slot 99. Tag text is stored as supplied.
        /// </summary>
        public String FDRTag
        {
            get
            {
                return (m_Props[99].Val);
            }
            set
            {
                m_Props[99].Val = value;
            }
        }

        /// <summary>
        /// Resistance component of the harmonic impedance in Ohms 
        /// </summary>
        public String HarmonicRc
        {
            // Slot 100. This pairs with HarmonicXm at 101, but the two are stored separately, so a
            // reader that needs both components reads both slots.
            get
            {
                return (m_Props[100].Val);
            }
            set
            {
                m_Props[100].Val = value;
            }
        }

        /// <summary>
        /// Reactance component of the harmonic impedance in Ohms
        /// </summary>
        public String HarmonicXm
        {
            get
            {
                return (m_Props[101].Val);
            }
            set
            {
                m_Props[101].Val = value;
            }
        }

        /// <summary>
        /// Slot 102. Like DataFromLib at 95, it is plain text, not a flag type.
        /// </summary>
        public String LibAccess
        {
            get
            {
                return (m_Props[102].Val);
            }
            set
            {
                m_Props[102].Val = value;
            }
        }

        /// <summary>
        /// Slots 103 and 104 hold the manufacturer text and the model identifier separately.
        /// </summary>
        public String ManufacturerName
        {
            get
            {
                return (m_Props[103].Val);
            }
            set
            {
                m_Props[103].Val = value;
            }
        }

        public String MfrModelID
        {
            get
            {
                return (m_Props[104].Val);
            }
            set
            {
                m_Props[104].Val = value;
            }
        }

        /// <summary>
        /// Slot 105. This is a different slot from LibSourceType at 110, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public String SourceType
        {
            get
            {
                return (m_Props[105].Val);
            }
            set
            {
                m_Props[105].Val = value;
            }
        }

        public String Temperature
        {
            get
            {
                return (m_Props[106].Val);
            }
            set
            {
                m_Props[106].Val = value;
            }
        }

        /// <summary>
        /// Slot 107. LibTypeName at 111 is independent of it.
        /// </summary>
        public String TypeName
        {
            get
            {
                return (m_Props[107].Val);
            }
            set
            {
                m_Props[107].Val = value;
            }
        }

        /// <summary>
        /// Slot 108. PermFailureRate is a separate slot at 117, and neither is derived from the
        /// other.
        /// </summary>
        public String FailureRate
        {
            get
            {
                return (m_Props[108].Val);
            }
            set
            {
                m_Props[108].Val = value;
            }
        }

        /// <summary>
        /// Slot 109. Rating text kept for the library entry, apart from the kVA slots 31, 50 and
        /// 76.
        /// </summary>
        public String LibRating
        {
            get
            {
                return (m_Props[109].Val);
            }
            set
            {
                m_Props[109].Val = value;
            }
        }

        public String LibSourceType
        {
            get
            {
                return (m_Props[110].Val);
            }
            set
            {
                m_Props[110].Val = value;
            }
        }

        public String LibTypeName
        {
            get
            {
                return (m_Props[111].Val);
            }
            set
            {
                m_Props[111].Val = value;
            }
        }

        /// <summary>
        /// Slot 112. Sector text is stored as given.
        /// </summary>
        public String LoadSector
        {
            get
            {
                return (m_Props[112].Val);
            }
            set
            {
                m_Props[112].Val = value;
            }
        }

        /// <summary>
        /// Mean time, in hours to repair the connection fault if spares are available 
        /// </summary>
        public String MTTR
        {
            // Hours are kept as text, for example "4.5". The caller converts the string and also
            // handles the empty case.
            get
            {
                return (m_Props[113].Val);
            }
            set
            {
                m_Props[113].Val = value;
            }
        }

        /// <summary>
        /// numbre of local loads connected to this bus
        /// </summary>
        public String NoOfLoads
        {
            // A count held as a string. "3" and "3.0" are stored as different values because
            // nothing normalises them.
            get
            {
                return (m_Props[114].Val);
            }
            set
            {
                m_Props[114].Val = value;
            }
        }

        /// <summary>
        /// Slots 115 and 116 store a rate and a time independently. No product or sum of them is
        /// computed here.
        /// </summary>
        public String OutageRate
        {
            get
            {
                return (m_Props[115].Val);
            }
            set
            {
                m_Props[115].Val = value;
            }
        }

        public String OutageTime
        {
            get
            {
                return (m_Props[116].Val);
            }
            set
            {
                m_Props[116].Val = value;
            }
        }

        public String PermFailureRate
        {
            get
            {
                return (m_Props[117].Val);
            }
            set
            {
                m_Props[117].Val = value;
            }
        }

        /// <summary>
        /// Interval time, in hours, required to replace a faulty unit if non is available
        /// </summary>
        public String ReplaceTime
        {
            // The value at slot 118 is returned as stored, and any conversion to hours is up to
            // the caller.
            get
            {
                return (m_Props[118].Val);
            }
            set
            {
                m_Props[118].Val = value;
            }
        }

        /// <summary>
        /// Slot 119. The availability value is text and is not tied to MTTR (113) or ReplaceTime
        /// (118) in this class.
        /// </summary>
        public String SpareAvail
        {
            get
            {
                return (m_Props[119].Val);
            }
            set
            {
                m_Props[119].Val = value;
            }
        }

        /// <summary>
        /// Slot 120. Each value is held as its own text.
        /// </summary>
        public String SwitchTime
        {
            get
            {
                return (m_Props[120].Val);
            }
            set
            {
                m_Props[120].Val = value;
            }
        }

        /// <summary>
        /// Slot 121. Length text is stored without unit handling.
        /// </summary>
        public String UnitLength
        {
            get
            {
                return (m_Props[121].Val);
            }
            set
            {
                m_Props[121].Val = value;
            }
        }

        /// <summary>
        /// Slot 122. Although it is named like the Checker entries at slots 1 to 9, it lives here,
        /// so a loop over slots 1–9 does not reach it.
        /// </summary>
        public String CheckerGroundingPage
        {
            get
            {
                return (m_Props[122].Val);
            }
            set
            {
                m_Props[122].Val = value;
            }
        }

        /// <summary>
        /// Slot 123, the last Checker-named slot.
        /// </summary>
        public String CheckerProtection
        {
            get
            {
                return (m_Props[123].Val);
            }
            set
            {
                m_Props[123].Val = value;
            }
        }

        /// <summary>
        /// Slots 124 to 126 hold the primary, secondary and tertiary RX values in that order, one
        /// slot apart.
        /// </summary>
        public String LastPrimGroundingRX
        {
            get
            {
                return (m_Props[124].Val);
            }
            set
            {
                m_Props[124].Val = value;
            }
        }

        public String LastSecGroundingRX
        {
            get
            {
                return (m_Props[125].Val);
            }
            set
            {
                m_Props[125].Val = value;
            }
        }

        public String LastTerGroundingRX
        {
            get
            {
                return (m_Props[126].Val);
            }
            set
            {
                m_Props[126].Val = value;
            }
        }

        /// <summary>
        /// Slot 127 starts three five-slot grounding blocks: primary 127–131, secondary 132–136 and
        /// tertiary 137–141. The offset is constant, so SecGroundingKV1 is PrimGroundingKV1 + 5.
        /// </summary>
        public String PrimGroundingAmpers1
        {
            get
            {
                return (m_Props[127].Val);
            }
            set
            {
                m_Props[127].Val = value;
            }
        }

        /// <summary>
        /// Slots 128 and 129 hold KV1 and KV2 as separate strings. No ratio is computed from them
        /// here.
        /// </summary>
        public String PrimGroundingKV1
        {
            get
            {
                return (m_Props[128].Val);
            }
            set
            {
                m_Props[128].Val = value;
            }
        }

        public String PrimGroundingKV2
        {
            get
            {
                return (m_Props[129].Val);
            }
            set
            {
                m_Props[129].Val = value;
            }
        }

        public String PrimGroundingKVA
        {
            get
            {
                return (m_Props[130].Val);
            }
            set
            {
                m_Props[130].Val = value;
            }
        }

        /// <summary>
        /// Slot 131 ends the primary grounding block.
        /// </summary>
        public String PrimGroundingSecOhms
        {
            get
            {
                return (m_Props[131].Val);
            }
            set
            {
                m_Props[131].Val = value;
            }
        }

        /// <summary>
        /// Slot 132. This is not the same slot as SecGroundingAmpers at 47.
        /// </summary>
        public String SecGroundingAmpers1
        {
            get
            {
                return (m_Props[132].Val);
            }
            set
            {
                m_Props[132].Val = value;
            }
        }

        public String SecGroundingKV1
        {
            get
            {
                return (m_Props[133].Val);
            }
            set
            {
                m_Props[133].Val = value;
            }
        }

        public String SecGroundingKV2
        {
            get
            {
                return (m_Props[134].Val);
            }
            set
            {
                m_Props[134].Val = value;
            }
        }

        public String SecGroundingKVA
        {
            get
            {
                return (m_Props[135].Val);
            }
            set
            {
                m_Props[135].Val = value;
            }
        }

        public String SecGroundingSecOhms
        {
            get
            {
                return (m_Props[136].Val);
            }
            set
            {
                m_Props[136].Val = value;
            }
        }

        /// <summary>
        /// Slot 137 starts the tertiary grounding block. TerGroundingAmpers, a different slot, is
        /// at 72.
        /// </summary>
        public String TerGroundingAmpers1
        {
            get
            {
                return (m_Props[137].Val);
            }
            set
            {
                m_Props[137].Val = value;
            }
        }

        public String TerGroundingKV1
        {
            get
            {
                return (m_Props[138].Val);
            }
            set
            {
                m_Props[138].Val = value;
            }
        }

        public String TerGroundingKV2
        {
            get
            {
                return (m_Props[139].Val);
            }
            set
            {
                m_Props[139].Val = value;
            }
        }

        public String TerGroundingKVA
        {
            get
            {
                return (m_Props[140].Val);
            }
            set
            {
                m_Props[140].Val = value;
            }
        }

        /// <summary>
        /// Slot 141 ends the three grounding blocks.
        /// </summary>
        public String TerGroundingSecOhms
        {
            get
            {
                return (m_Props[141].Val);
            }
            set
            {
                m_Props[141].Val = value;
            }
        }
        /// <summary>
        /// Curve Shift
        /// </summary>
        public String CurveShift
        {
            // Slot 142. Shift text is stored as given.
            get
            {
                return (m_Props[142].Val);
            }
            set
            {
                m_Props[142].Val = value;
            }
        }

        /// <summary>
        /// Fault frequency
        /// </summary>
        public String FaultFrequency
        {
            // Slot 143. A value such as "60" is kept as a string.
            get
            {
                return (m_Props[143].Val);
            }
            set
            {
                m_Props[143].Val = value;
            }
        }

        /// <summary>
        /// Inrush Duration
        /// </summary>
        public String InrushDuration
        {
            // Slots 144 to 146 hold the inrush entries. The duration, the multiplier and the type
            // name are each independent.
            get
            {
                return (m_Props[144].Val);
            }
            set
            {
                m_Props[144].Val = value;
            }
        }

        /// <summary>
        /// User defined Inrush multiplier
        /// </summary>
        public String InrushMultiplier
        {
            get
            {
                return (m_Props[145].Val);
            }
            set
            {
                m_Props[145].Val = value;
            }
        }

        public String InrushTypeName
        {
            get
            {
                return (m_Props[146].Val);
            }
            set
            {
                m_Props[146].Val = value;
            }
        }

        /// <summary>
        /// Slots 147 and 148 are the two Plot entries, stored as text.
        /// </summary>
        public String PlotDamage
        {
            get
            {
                return (m_Props[147].Val);
            }
            set
            {
                m_Props[147].Val = value;
            }
        }

        public String PlotSide
        {
            get
            {
                return (m_Props[148].Val);
            }
            set
            {
                m_Props[148].Val = value;
            }
        }

        /// <summary>
        /// System impedance-Secondary to source bus
        /// </summary>
        public String SystemImpedanceSec
        {
            // Slots 149 and 150 hold the secondary and tertiary impedance texts separately.
            get
            {
                return (m_Props[149].Val);
            }
            set
            {
                m_Props[149].Val = value;
            }
        }

        /// <summary>
        /// System impedance-Tertriary to source bus
        /// </summary>
        public String SystemImpedanceTer
        {
            get
            {
                return (m_Props[150].Val);
            }
            set
            {
                m_Props[150].Val = value;
            }
        }

        /// <summary>
        /// Primary side user define Short Circuit Current
        /// </summary>
        public String PinSCkA
        {
            // Slot 151. Stored apart from PrimarykA at 152 and UDPrimarykA at 156.
            get
            {
                return (m_Props[151].Val);
            }
            set
            {
                m_Props[151].Val = value;
            }
        }

        /// <summary>
        /// Slots 152, 153 and 155 hold the primary, secondary and tertiary values. SystemCalculated
        /// sits between them at 154, so the tertiary slot is not secondary + 1.
        /// </summary>
        public String PrimarykA
        {
            get
            {
                return (m_Props[152].Val);
            }
            set
            {
                m_Props[152].Val = value;
            }
        }

        public String SecondarykA
        {
            get
            {
                return (m_Props[153].Val);
            }
            set
            {
                m_Props[153].Val = value;
            }
        }

        /// <summary>
        /// Slot 154. Its text is not read by any accessor here to choose between slots 152 and 156
        /// or their secondary and tertiary pairs.
        /// </summary>
        public String SystemCalculated
        {
            get
            {
                return (m_Props[154].Val);
            }
            set
            {
                m_Props[154].Val = value;
            }
        }

        public String TertiarykA
        {
            get
            {
                return (m_Props[155].Val);
            }
            set
            {
                m_Props[155].Val = value;
            }
        }

        /// <summary>
        /// User defined  Operating Primary kA
        /// </summary>
        public String UDPrimarykA
        {
            // Slot 156. The user-defined values are the calculated slots + 4 for primary (152 →
            // 156) and secondary (153 → 157), but tertiary is 155 → 158, + 3.
            get
            {
                return (m_Props[156].Val);
            }
            set
            {
                m_Props[156].Val = value;
            }
        }

        /// <summary>
        /// User defined Operating Secondary kA
        /// </summary>
        public String UDSecondarykA
        {
            get
            {
                return (m_Props[157].Val);
            }
            set
            {
                m_Props[157].Val = value;
            }
        }

        /// <summary>
        /// User defined Operating Tertiary kA
        /// </summary>
        public String UDTertiarykA
        {
            // Slot 158, the highest index used, which sets the minimum size m_Props must have.
            get
            {
                return (m_Props[158].Val);
            }
            set
            {
                // Like every setter here, it stores the string only. Nothing else in the object is
                // updated.
                m_Props[158].Val = value;
            }
        }
        #endregion

    }
}
