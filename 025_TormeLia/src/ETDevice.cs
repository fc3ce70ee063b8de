/*
 * Gives typed, named access to distribution-network device records. Each class derives from
 * ETCommonProps, directly or through ETDISTJUNCTION, and calls InitProps with its own key string
 * in the constructor. Its string properties then read and write the Val of one fixed slot in the
 * inherited m_Props collection. No property converts or checks a value, so numbers such as KVA, R
 * or Length travel as text. The slot index is the only link between a property name and its data,
 * so renumbering a slot silently moves data to another field. Properties are often declared out of
 * slot order, so read the index rather than the position.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;
using TELTERIX;
namespace TormeLia
{
    /// <summary>
    /// Jumper record whose seven properties cover slots 0 through 6 in declaration order: Status 0,
    /// PhaseGrp 1, FromPhase 2, ToPhase 3, FromJP 4, ToJP 5 and PhaseType 6. ETDISTCUT and
    /// ETDISTOPENPOINT give each of these names the same slot number.
    /// </summary>
    public class ETDISTJUMPER : ETCommonProps
    {

        public ETDISTJUMPER()
        {
            // The key string is the only thing that sets this constructor apart from its siblings.
            // Every index below is paired with m_Props as it stands after this call, so a
            // different key must be checked against all of them.
            InitProps("DISTJUMPER");

        }

        public string Status
        {
            // Reads straight through to slot 0 without caching, so a change made through m_Props
            // elsewhere shows up here at once. The setter hands any string, null included, to Val
            // unchanged.
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string PhaseGrp
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string FromPhase
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string ToPhase
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string FromJP
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string ToJP
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string PhaseType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        ~ETDISTJUMPER()
        {
        }
    }

    /// <summary>
    /// Cut record with the same seven names and slot numbers as ETDISTJUMPER, declared in a
    /// different order: FromJP (4) and ToJP (5) come before FromPhase (2) and ToPhase (3).
    /// </summary>
    public class ETDISTCUT : ETCommonProps
    {

        public ETDISTCUT()
        {
            // Only this key differs from the ETDISTJUMPER constructor; the accessors still assume
            // slots 0 to 6 are reachable after it runs.
            InitProps("DISTCUT");
        }
        public string Status
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string PhaseGrp
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        /// <summary>
        /// FromJP is the third property declared but sits at slot 4. For example, setting FromJP
        /// and then reading m_Props[4].Val returns that value, while m_Props[2] keeps FromPhase.
        /// </summary>
        public string FromJP
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string ToJP
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string PhaseType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// FromPhase and ToPhase are declared last but still map to slots 2 and 3, next to PhaseGrp
        /// at slot 1.
        /// </summary>
        public string FromPhase
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string ToPhase
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        ~ETDISTCUT()
        {
        }
    }

    /// <summary>
    /// Open-point record sharing the jumper and cut slot layout. Its properties are declared in yet
    /// another order (Status, FromJP, ToJP, FromPhase, ToPhase, PhaseGrp, PhaseType), but each name
    /// keeps the same index.
    /// </summary>
    public class ETDISTOPENPOINT : ETCommonProps
    {

        public ETDISTOPENPOINT()
        {
            InitProps("DISTOPENPOINT");

        }

        public string Status
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string FromJP
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string ToJP
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string FromPhase
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string ToPhase
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        /// <summary>
        /// PhaseGrp is declared sixth but reads slot 1, the slot right after Status.
        /// </summary>
        public string PhaseGrp
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string PhaseType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        ~ETDISTOPENPOINT()
        {
        }
    }

    /// <summary>
    /// Junction record with a single accessor, TD_Phase on slot 0. It is also the base class of
    /// ETDISTSPLICE, which reuses that slot under another name.
    /// </summary>
    public class ETDISTJUNCTION : ETCommonProps
    {

        public ETDISTJUNCTION()
        {
            InitProps("DISTJUNCTION");

        }
        /// <summary>
        /// TD_Phase is slot 0 here, as in ETDISTSPOTLOAD, ETDISTDISTRIBUTEDLOAD, ETDISTIMPEDANCE,
        /// ETDISTMETER and ETDISTRELAY. The cable and line types put it at slot 10, the switch at
        /// 8, the breaker and fuse at 12, and the edge at 3.
        /// </summary>
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        ~ETDISTJUNCTION()
        {
        }
    }

    /// <summary>
    /// Splice record derived from ETDISTJUNCTION rather than directly from ETCommonProps, so it
    /// inherits the TD_Phase accessor on slot 0 next to its own Status on that same slot.
    /// </summary>
    public class ETDISTSPLICE : ETDISTJUNCTION
    {

        /// <summary>
        /// C# runs the ETDISTJUNCTION constructor first, so InitProps is called with DISTJUNCTION
        /// and then again here with DISTSPLICE. Every accessor sees m_Props as the second call
        /// leaves it.
        /// </summary>
        public ETDISTSPLICE()
        {
            InitProps("DISTSPLICE");
        }
        /// <summary>
        /// Status and the inherited TD_Phase both read and write slot 0. Setting Status and then
        /// reading TD_Phase returns the same string, and the reverse also holds.
        /// </summary>
        public string Status
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// Temperature reads slot 1, which no accessor inherited from ETDISTJUNCTION touches.
        /// </summary>
        public string Temperature
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        ~ETDISTSPLICE()
        {
        }
    }
    /// <summary>
    /// Spot-load record with nine accessors covering slots 0 through 8. NumOfBanks is declared
    /// third but sits at the last slot, 8, after Watts at 7.
    /// </summary>
    public class ETDISTSPOTLOAD : ETCommonProps
    {

        public ETDISTSPOTLOAD()
        {
            InitProps("DISTSPOTLOAD");

        }
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string KVA
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        /// <summary>
        /// Slot 8 here, while ETDISTIMPEDANCE keeps its similarly named NumberOfBanks at slot 7.
        /// The two types therefore cannot be copied slot for slot by name.
        /// </summary>
        public string NumOfBanks
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        /// <summary>
        /// KW, KVar, PF and AMP occupy slots 2 to 5 in turn. ETDISTDISTRIBUTEDLOAD uses the same
        /// slots for KW, KVar, PF and Amp, and both types put KVA at 1 and LoadType at 6.
        /// </summary>
        public string KW
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string KVar
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string PF
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string AMP
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string LoadType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        /// <summary>
        /// Watts at slot 7 has no counterpart in ETDISTDISTRIBUTEDLOAD, whose accessors stop at
        /// slot 6.
        /// </summary>
        public string Watts
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        ~ETDISTSPOTLOAD()
        {
        }
    }

    /// <summary>
    /// Distributed-load record exposing slots 0 to 6, with the same index as ETDISTSPOTLOAD for
    /// each shared name. It lacks Watts and NumOfBanks and spells the current accessor Amp instead
    /// of AMP.
    /// </summary>
    public class ETDISTDISTRIBUTEDLOAD : ETCommonProps
    {

        public ETDISTDISTRIBUTEDLOAD()
        {
            InitProps("DISTDISTRIBUTEDLOAD");
        }
        /// <summary>
        /// Amp is declared first but reads slot 5, after PF at slot 4.
        /// </summary>
        public string Amp
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string KVA
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string KW
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string KVar
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string PF
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string LoadType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        ~ETDISTDISTRIBUTEDLOAD()
        {
        }
    }
    /// <summary>
    /// Impedance record whose nine accessors cover slots 0 through 8. It shares TD_Phase (0), KVA
    /// (1), Amp (5) and LoadType (6) with the load types but puts R, X and Y in slots 2, 3 and 4,
    /// where those types keep KW, KVar and PF.
    /// </summary>
    public class ETDISTIMPEDANCE : ETCommonProps
    {

        public ETDISTIMPEDANCE()
        {
            InitProps("DISTIMPEDANCE");

        }
        public string Amp
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string KVA
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string LoadType
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string NumberOfBanks
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string R
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string X
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        /// <summary>
        /// XOverR is its own string in slot 8, apart from R at slot 2 and X at slot 3. Nothing in
        /// this class derives one from the others, so writing R or X leaves XOverR as it was.
        /// </summary>
        public string XOverR
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        /// <summary>
        /// Y sits at slot 4, between X and Amp, even though it is declared after XOverR.
        /// </summary>
        public string Y
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        ~ETDISTIMPEDANCE()
        {
        }
    }

    /// <summary>
    /// Cable record whose accessors cover slots 0 through 20 and then jump to 22 for OhmsPerLength;
    /// no accessor here reads slot 21. Slots 1 through 13 carry the same names as in ETDISTLINE.
    /// </summary>
    public class ETDISTCABLE : ETCommonProps
    {

        public ETDISTCABLE()
        {
            // This call passes true as a second argument; among the constructors shown, only the
            // cable, line and breaker ones do so.
            InitProps("DISTCABLE", true);
        }
        //Wire information
        public string CondSize
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        /// <summary>
        /// OhmsPerLength is declared second but reads slot 22, beyond every other accessor in this
        /// class. ETDISTLINE keeps its OhmsPerLength at slot 53, so the same name maps to different
        /// slots in the two types.
        /// </summary>
        public string OhmsPerLength
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string CondType
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// Length (2), ShapeLength (3) and LengthUnit (4) are kept as separate strings, and this
        /// class does no unit conversion or comparison between them. ETDISTEDGE orders the same
        /// three names differently, at 0, 2 and 1.
        /// </summary>
        public string Length
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string ShapeLength
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string LengthUnit
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string MinTemp
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string MaxTemp
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string NoOfCondPhase
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string NoOfCondCable
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string CondConfig
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        /// <summary>
        /// TD_Phase follows the conductor counts at slot 10, and R, X and Y follow it at 11 to 13.
        /// ETDISTLINE uses the same four slots for these names.
        /// </summary>
        public string TD_Phase
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string R
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string X
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string Y
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        /// <summary>
        /// From slot 14 on, the cable and line layouts diverge. Here slot 14 is Source and 16 is
        /// Freq, while ETDISTLINE puts PhaseOrient at 14, Source at 20 and Freq at 22.
        /// </summary>
        public string Source
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string Insulation
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string Freq
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string NoOfCond
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        /// <summary>
        /// NoOfGrd, GrdSize and NoOfGrdCable fill slots 18 to 20, the last unbroken run before the
        /// jump to slot 22.
        /// </summary>
        public string NoOfGrd
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string GrdSize
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string NoOfGrdCable
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }

        ~ETDISTCABLE()
        {
        }

    }

    /// <summary>
    /// Line record with the largest layout in the file. Its accessors cover every slot from 0
    /// through 51 plus 53 for OhmsPerLength; no accessor reads slot 52.
    /// </summary>
    public class ETDISTLINE : ETCommonProps
    {

        public ETDISTLINE()
        {
            // Passes true as a second argument, like the cable and breaker constructors.
            InitProps("DISTLINE", true);
        }
        public string PhsCondMat
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string CondSize
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string Length
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        /// <summary>
        /// OhmsPerLength reads slot 53, two past GrdCondMat at 51. Although declared fourth, it is
        /// the only accessor in this class out of slot order.
        /// </summary>
        public string OhmsPerLength
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        public string ShapeLength
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string LengthUnit
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string MinTemp
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string MaxTemp
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string NoOfCondPhase
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string NoOfCondCable
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string CondConfig
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string R
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string X
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string Y
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        /// <summary>
        /// Slots 14 to 19 hold PhaseOrient, CondHeight, the three spacings and NoOfGrdWires. Each
        /// is stored as given, and no spacing is derived from another.
        /// </summary>
        public string PhaseOrient
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string CondHeight
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string SpacingAB
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string SpacingBC
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string SpacingCA
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string NoOfGrdWires
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string Source
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string Code
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string Freq
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string NoOfStrand
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string NoOfNeutral
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string Unit
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string Transposed
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string Seperation
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        /// <summary>
        /// D12, CN, CG, GG and GMD are independent slots 28 to 32. GMD is not computed from the
        /// spacing slots here, so updating SpacingAB, SpacingBC or SpacingCA leaves it unchanged.
        /// </summary>
        public string D12
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string CN
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string CG
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string GG
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string GMD
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        /// <summary>
        /// XA to XG2 (slots 33 to 38) and YA to YG2 (slots 39 to 44) run in the same A, B, C, N,
        /// G1, G2 order, so each Y slot is six past its X slot. For example, XN at 36 pairs with YN
        /// at 42.
        /// </summary>
        public string XA
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string XB
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string XC
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string XN
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string XG1
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string XG2
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string YA
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string YB
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string YC
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string YN
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        public string YG1
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string YG2
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        /// <summary>
        /// PhsCondType is at 45. The ground conductor's type, source, size, code, strand count and
        /// material follow at 46 to 51, separate from the phase conductor's CondSize at 1, Code at
        /// 21 and NoOfStrand at 23.
        /// </summary>
        public string PhsCondType
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string GrdCondType
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string GrdCondSource
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        public string GrdCondSize
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string GrdCondCode
        {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        public string GrdNoOfStrands
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        public string GrdCondMat
        {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        ~ETDISTLINE()
        {
        }

    }

    /// <summary>
    /// Riser record with two accessors, Height at slot 0 and Material at slot 1.
    /// </summary>
    public class ETDISTRISER : ETCommonProps
    {

        public ETDISTRISER()
        {
            InitProps("DISTRISER");
        }
        public string Height
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string Material
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        ~ETDISTRISER()
        {
        }
    }
    /// <summary>
    /// Substation record covering slots 0 to 4. Transmission is declared before StationNum but
    /// holds slot 3, with StationNum at 2.
    /// </summary>
    public class ETDISTSUBSTATION : ETCommonProps
    {

        public ETDISTSUBSTATION()
        {
            InitProps("DISTSUBSTATION");
        }
        public string Type
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string FacilityID
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string Transmission
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string StationNum
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        /// <summary>
        /// AssociatedPDId at slot 4 is a plain string; this class does not look up or check the
        /// identifier it holds.
        /// </summary>
        public string AssociatedPDId
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        ~ETDISTSUBSTATION()
        {
        }
    }

    /// <summary>
    /// Declared without an access modifier, so this class is internal to its assembly while the
    /// other device types here are public. Its single Type accessor reads slot 0.
    /// </summary>
    class ETDistSWStation : ETCommonProps
    {

        public ETDistSWStation()
        {
            InitProps("DISTSWSTATION");
        }
        public string Type
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        ~ETDistSWStation()
        {
        }
    }

    /// <summary>
    /// Meter record with TD_Phase at slot 0 as its only accessor; ETDISTRELAY has the same shape
    /// under another InitProps key.
    /// </summary>
    public class ETDISTMETER : ETCommonProps
    {

        public ETDISTMETER()
        {
            InitProps("DISTMETER");
        }
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        ~ETDISTMETER()
        {
        }
    }
    /// <summary>
    /// Relay record built like ETDISTMETER, with TD_Phase on slot 0 as its only accessor.
    /// </summary>
    public class ETDISTRELAY : ETCommonProps
    {

        public ETDISTRELAY()
        {
            InitProps("DISTRELAY");
        }
        public string TD_Phase
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        ~ETDISTRELAY()
        {
        }
    }

    /// <summary>
    /// Breaker record covering slots 0 through 15. BrkStatus is at slot 0, and StatusA, StatusB and
    /// StatusC sit at consecutive slots 13 to 15, right after TD_Phase at 12.
    /// </summary>
    public class ETDISTBREAKER : ETCommonProps
    {

        public ETDISTBREAKER()
        {
            // Passes true as a second argument, like the cable and line constructors.
            InitProps("DISTBREAKER", true);
        }
        public string Size
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string BrkStatus
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// StatusA is declared third but reads slot 13. Each per-phase status is written separately
        /// from BrkStatus at slot 0, and this class does nothing to keep the per-phase values in
        /// agreement with BrkStatus.
        /// </summary>
        public string StatusA
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string ContAmp
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string InterrAmp
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        /// <summary>
        /// Breaking is slot 5 and TestPF is slot 4. Slots 1 through 15 carry the same names and
        /// indices in ETDISTFUSE, except slot 3, which is InterrAmp here and InterKA there.
        /// </summary>
        public string Breaking
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string TestPF
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string Standard
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string Making
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        /// <summary>
        /// Type reads slot 11, though it is declared before Pole (9) and MaxKV (10).
        /// </summary>
        public string Type
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string Pole
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string MaxKV
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string Source
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string StatusB
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string StatusC
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        ~ETDISTBREAKER()
        {
        }
    }

    /// <summary>
    /// Switch record covering slots 0 through 13, with a shorter layout than the breaker and fuse.
    /// Source is at 4, Pole 5, MaxKV 6, Type 7 and TD_Phase 8, so StatusA to StatusC land at 9 to
    /// 11 rather than 13 to 15.
    /// </summary>
    public class ETDISTSWITCH : ETCommonProps
    {

        public ETDISTSWITCH()
        {
            InitProps("DISTSWITCH");
        }
        /// <summary>
        /// Manufacturer (12) and Model (13) are declared first but hold the highest slots.
        /// ETDISTFUSE stores the same two names in the opposite slot order, Model at 17 and
        /// Manufacturer at 18.
        /// </summary>
        public string Manufacturer
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string Model
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string SwitchStatus
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string StatusA
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string StatusB
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string StatusC
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string Size
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string ContAmp
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        /// <summary>
        /// Momentary takes slot 3, which the breaker and fuse use for InterrAmp and InterKA.
        /// </summary>
        public string Momentary
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string Type
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string Pole
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string MaxKV
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string Source
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        ~ETDISTSWITCH()
        {
        }
    }

    /// <summary>
    /// Fuse record covering slots 0 through 19. Slots 1 to 15 match ETDISTBREAKER by name and index
    /// except slot 3, and slots 16 to 19 add InService, Model, Manufacturer and Interrupting.
    /// </summary>
    public class ETDISTFUSE : ETCommonProps
    {

        public ETDISTFUSE()
        {
            InitProps("DISTFUSE");
        }
        public string Size
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        /// <summary>
        /// Interrupting at slot 19 is a separate entry from InterKA at slot 3; setting one does not
        /// change the other.
        /// </summary>
        public string Interrupting
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        /// <summary>
        /// InService is declared third but reads slot 16, the first slot past the per-phase status
        /// fields.
        /// </summary>
        public string InService
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string FuseStatus
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string StatusA
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string StatusB
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string StatusC
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string ContAmp
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string InterKA
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string Breaking
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string TestPF
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string Standard
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string Making
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string Type
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string Pole
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string MaxKV
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string Source
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string Model
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string Manufacturer
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        ~ETDISTFUSE()
        {
        }
    }

    /// <summary>
    /// Edge record with four accessors on slots 0 to 3: Length 0, LengthUnit 1, ShapeLength 2 and
    /// TD_Phase 3. This differs from the cable and line order of Length, ShapeLength, LengthUnit at
    /// 2, 3 and 4.
    /// </summary>
    public class ETDISTEDGE : ETCommonProps
    {

        public ETDISTEDGE()
        {
            InitProps("DISTEDGE");
        }

        public string Length
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string LengthUnit
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string ShapeLength
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        ~ETDISTEDGE()
        {
        }
    }

    /// <summary>
    /// Ammeter record whose eight accessors map slots 0 through 7 in declaration order, from
    /// CheckerPageInfo to StdDeviation. Unlike the other types, its InitProps key has no DIST
    /// prefix.
    /// </summary>
    public class ETAMMETER : ETCommonProps
    {

        public ETAMMETER()

        {
            InitProps("AMMETER");

        }

        public string CheckerPageInfo
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string RevCtrl
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string EquipDesc
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string EquipName
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        /// <summary>
        /// FullScale (6) and StdDeviation (7) are strings like every other value in this file, so
        /// callers that need numbers must parse them and handle null, empty or malformed text
        /// themselves.
        /// </summary>
        public string FullScale
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string StdDeviation
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        ~ETAMMETER()
        {
        }

    }
}
