/*
 * Gives named string access to the settings of a SYNGEN element, which are stored in the property
 * list inherited from ETCommonProps. The constructor calls InitProps("SYNGEN") first. After that,
 * each property only reads or writes the Val of one m_Props entry, chosen by a literal index.
 * Nothing here parses, validates, caches or raises change notices, so numeric-looking fields such
 * as KV or MW travel as text and callers convert them. The 428 properties cover slots 0 to 427,
 * each slot used by exactly one property, so m_Props must hold at least 428 entries before the
 * highest-indexed accessors are used.
 */
using System.Windows.Forms;

namespace TormeLia
{
    //This class is SYNGEN that inherits common properties
    public class ETSYNGEN : ETCommonProps
    {
        //Default constructor
        public ETSYNGEN()
        {
        
            //Initializing props
            InitProps("SYNGEN");
        }
        /// <summary>
        /// Amp reads slot 0, the start of a run where slots rise by one per declaration up to
        /// XOverR at 60. Within that run the order matches the names' case-insensitive alphabetic
        /// order. That helps locate an entry, but nothing enforces it: only the literal index
        /// decides which entry a property uses.
        /// </summary>
        public string Amp
        {
            // The getter hands back m_Props[0].Val as it is; no default or fallback is applied
            // here, so an empty or null Val reaches the caller unchanged.
            get { return m_Props[0].Val; }
            // The setter writes value straight into the shared entry with no range or format
            // check. Later reads of that entry, whether through Amp or through the base class, go
            // to the same storage.
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// Bus maps to slot 1. Like every accessor in this class, it assumes InitProps has already
        /// created its entry. On a shorter list, reading it would fail at the index lookup rather
        /// than return empty text.
        /// </summary>
        public string Bus
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        /// <summary>
        /// CheckerExc1, CheckerExc2 and CheckerExc3 take slots 2, 3 and 4, and the Checker run
        /// continues through CheckerUDMPSS3 at 17. Their values are strings like the rest, so any
        /// flag meaning they carry is decided by the code that reads them.
        /// </summary>
        public string CheckerExc1
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerExc2
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string CheckerExc3
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        /// <summary>
        /// CheckerFuelCostPage is slot 5, between the three CheckerExc entries and the three
        /// CheckerGov entries at 6, 7 and 8.
        /// </summary>
        public string CheckerFuelCostPage
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string CheckerGov1
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string CheckerGov2
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string CheckerGov3
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        /// <summary>
        /// CheckerHarmonicPage through CheckerRemarksPage fill slots 9 to 14, one per property in
        /// declaration order.
        /// </summary>
        public string CheckerHarmonicPage
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string CheckerImpModelPage
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string CheckerInfoPage
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string CheckerRatingPage
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string CheckerReliablePage
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string CheckerRemarksPage
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// CheckerUDMPSS1 to CheckerUDMPSS3 are slots 15, 16 and 17, the last of the Checker run
        /// before Connection at 18.
        /// </summary>
        public string CheckerUDMPSS1
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string CheckerUDMPSS2
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string CheckerUDMPSS3
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string Connection
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        /// <summary>
        /// CouplerRpm and CouplerWR2 sit at 19 and 20. The similarly named LoadRpm is 27,
        /// MachineWR2 is 29 and LoadWR2 is far off at 396, so neighbouring names are no guide to
        /// neighbouring slots.
        /// </summary>
        public string CouplerRpm
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string CouplerWR2
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string Damping
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        /// <summary>
        /// Slot 22 is exposed under the name Efficency exactly as spelled, and callers must use
        /// that spelling.
        /// </summary>
        public string Efficency
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string GroundingType
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string IecExcitationType
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string Inertia
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        /// <summary>
        /// KV is slot 26 and holds text, so a caller needing a number parses it. For example,
        /// "13.8" read with double.Parse and CultureInfo.InvariantCulture gives 13.8, while an
        /// empty string would make that parse throw. That check therefore belongs at the call site.
        /// </summary>
        public string KV
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string LoadRpm
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string MachineType
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string MachineWR2
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        /// <summary>
        /// MaxQ and MinQ use slots 30 and 31. No code here compares them, so nothing stops MinQ
        /// from holding a larger value than MaxQ.
        /// </summary>
        public string MaxQ
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string MinQ
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        /// <summary>
        /// MVA, MW and MWButton are slots 32, 33 and 34. MW is distinct from MaxMW (307), MinMW
        /// (310), ContMW (409) and PeakMW (416), each of which is a separate entry.
        /// </summary>
        public string MVA
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string MW
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string MWButton
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string Poles
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        /// <summary>
        /// PowerFactor is slot 36 and is stored as entered, with no range check in this accessor.
        /// </summary>
        public string PowerFactor
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        /// <summary>
        /// RadioButtons is slot 37, a single string; any encoding of several choices in it is
        /// handled by its readers, not here.
        /// </summary>
        public string RadioButtons
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        /// <summary>
        /// ReactivePower and RealPower are slots 38 and 39; RevCtrl and RPM follow at 40 and 41.
        /// </summary>
        public string ReactivePower
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string RealPower
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string RevCtrl
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string RPM
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        /// <summary>
        /// S100 and S120 are slots 42 and 43, and Sbreak is 44. Sbreak comes after them in this
        /// alphabetic run because digits sort before letters.
        /// </summary>
        public string S100
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        public string S120
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string Sbreak
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        /// <summary>
        /// ScExciterType and ScGenType take 45 and 46. ExciterType itself is a different entry at
        /// 134, so writing one leaves the other unchanged.
        /// </summary>
        public string ScExciterType
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string ScGenType
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        /// <summary>
        /// These four entries run TDoublePrimeD0 47, TDoublePrimeQ0 48, TPrimeD0 49 and TPrimeQ0
        /// 50. The DoublePrime forms come first because "TD" sorts before "TP".
        /// </summary>
        public string TDoublePrimeD0
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        public string TDoublePrimeQ0
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string TPrimeD0
        {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        public string TPrimeQ0
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        /// <summary>
        /// TypeOfGenerator is slot 51; VoltageAngle and VoltageMagnitude follow at 52 and 53.
        /// </summary>
        public string TypeOfGenerator
        {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        public string VoltageAngle
        {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
        }
        public string VoltageMagnitude
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        /// <summary>
        /// X0, X1 and X2 occupy 54, 55 and 56; Xd, XdDoublePrime and XdPrime follow at 57, 58 and
        /// 59.
        /// </summary>
        public string X0
        {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
        }
        public string X1
        {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
        }
        public string X2
        {
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
        }
        public string Xd
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }
        public string XdDoublePrime
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        public string XdPrime
        {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        /// <summary>
        /// XOverR at slot 60 ends the first contiguous run. The next two declarations jump to 423
        /// and 424, and counting picks up again at 61 with Xq.
        /// </summary>
        public string XOverR
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        /// <summary>
        /// XOverR0 is declared beside XOverR but stored at slot 423, one of the highest indexes.
        /// Moving this declaration would not move its data. Any change to the layout InitProps
        /// builds must keep 423 pointing at the entry meant for this name.
        /// </summary>
        public string XOverR0
        {
            // The getter and setter both use 423. Changing one literal without the other would
            // split reads and writes across two different entries.
            get { return m_Props[423].Val; }
            set { m_Props[423].Val = value; }
        }
        /// <summary>
        /// XOverR2 uses slot 424, directly after XOverR0; slot 425 belongs to
        /// IncludePFMvarController near the end of the class.
        /// </summary>
        public string XOverR2
        {
            get { return m_Props[424].Val; }
            set { m_Props[424].Val = value; }
        }
        /// <summary>
        /// Xq resumes the sequence at 61, with XqDoublePrime at 62 and XqPrime at 63, mirroring the
        /// order of the Xd group.
        /// </summary>
        public string Xq
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string XqDoublePrime
        {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string XqPrime
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        /// <summary>
        /// CtrlBusIDGov, GovernorID and GovernorType take slots 64, 65 and 66, directly ahead of
        /// the 64 ParameterN entries.
        /// </summary>
        public string CtrlBusIDGov
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string GovernorID
        {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string GovernorType
        {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        /// <summary>
        /// Parameter0 to Parameter63 fill slots 67 to 130 in string sort order, not numeric order.
        /// Parameter0 is 67 and Parameter1 is 68, then Parameter10 through Parameter19 take 69 to
        /// 78 before Parameter2 at 79. The slot of ParameterN therefore cannot be computed as 67
        /// plus N; read the literal in its getter.
        /// </summary>
        public string Parameter0
        {
            // Like every getter here, it returns the stored text itself, so an unset parameter
            // shows whatever its entry has held since it was created.
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        public string Parameter1
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        /// <summary>
        /// Worked case: Parameter10 is 69, only two past Parameter0, because in string order
        /// "Parameter10" directly follows "Parameter1".
        /// </summary>
        public string Parameter10
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
        public string Parameter11
        {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
        }
        public string Parameter12
        {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
        }
        public string Parameter13
        {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
        }
        public string Parameter14
        {
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
        }
        public string Parameter15
        {
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
        }
        public string Parameter16
        {
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
        }
        public string Parameter17
        {
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
        }
        public string Parameter18
        {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
        }
        public string Parameter19
        {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
        }
        /// <summary>
        /// Parameter2 lands at 79 because the ten entries Parameter10 to Parameter19 sort ahead of
        /// it; Parameter20 to Parameter29 then follow at 80 to 89.
        /// </summary>
        public string Parameter2
        {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
        }
        public string Parameter20
        {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
        }
        public string Parameter21
        {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
        }
        public string Parameter22
        {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
        }
        public string Parameter23
        {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
        }
        public string Parameter24
        {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
        }
        public string Parameter25
        {
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
        }
        public string Parameter26
        {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
        }
        public string Parameter27
        {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
        }
        public string Parameter28
        {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
        }
        public string Parameter29
        {
            get { return m_Props[89].Val; }
            set { m_Props[89].Val = value; }
        }
        /// <summary>
        /// Parameter3 is 90, after Parameter29 at 89. The same pattern places Parameter30 to
        /// Parameter39 at 91 to 100 and Parameter4 at 101.
        /// </summary>
        public string Parameter3
        {
            get { return m_Props[90].Val; }
            set { m_Props[90].Val = value; }
        }
        public string Parameter30
        {
            get { return m_Props[91].Val; }
            set { m_Props[91].Val = value; }
        }
        public string Parameter31
        {
            get { return m_Props[92].Val; }
            set { m_Props[92].Val = value; }
        }
        public string Parameter32
        {
            get { return m_Props[93].Val; }
            set { m_Props[93].Val = value; }
        }
        public string Parameter33
        {
            get { return m_Props[94].Val; }
            set { m_Props[94].Val = value; }
        }
        public string Parameter34
        {
            get { return m_Props[95].Val; }
            set { m_Props[95].Val = value; }
        }
        public string Parameter35
        {
            get { return m_Props[96].Val; }
            set { m_Props[96].Val = value; }
        }
        public string Parameter36
        {
            get { return m_Props[97].Val; }
            set { m_Props[97].Val = value; }
        }
        public string Parameter37
        {
            get { return m_Props[98].Val; }
            set { m_Props[98].Val = value; }
        }
        public string Parameter38
        {
            get { return m_Props[99].Val; }
            set { m_Props[99].Val = value; }
        }
        public string Parameter39
        {
            get { return m_Props[100].Val; }
            set { m_Props[100].Val = value; }
        }
        public string Parameter4
        {
            get { return m_Props[101].Val; }
            set { m_Props[101].Val = value; }
        }
        public string Parameter40
        {
            get { return m_Props[102].Val; }
            set { m_Props[102].Val = value; }
        }
        public string Parameter41
        {
            get { return m_Props[103].Val; }
            set { m_Props[103].Val = value; }
        }
        public string Parameter42
        {
            get { return m_Props[104].Val; }
            set { m_Props[104].Val = value; }
        }
        public string Parameter43
        {
            get { return m_Props[105].Val; }
            set { m_Props[105].Val = value; }
        }
        public string Parameter44
        {
            get { return m_Props[106].Val; }
            set { m_Props[106].Val = value; }
        }
        public string Parameter45
        {
            get { return m_Props[107].Val; }
            set { m_Props[107].Val = value; }
        }
        public string Parameter46
        {
            get { return m_Props[108].Val; }
            set { m_Props[108].Val = value; }
        }
        public string Parameter47
        {
            get { return m_Props[109].Val; }
            set { m_Props[109].Val = value; }
        }
        public string Parameter48
        {
            get { return m_Props[110].Val; }
            set { m_Props[110].Val = value; }
        }
        public string Parameter49
        {
            get { return m_Props[111].Val; }
            set { m_Props[111].Val = value; }
        }
        /// <summary>
        /// Parameter5 is 112 and Parameter6 is 123. Parameter60 to Parameter63 take 124 to 127,
        /// right after Parameter6.
        /// </summary>
        public string Parameter5
        {
            get { return m_Props[112].Val; }
            set { m_Props[112].Val = value; }
        }
        public string Parameter50
        {
            get { return m_Props[113].Val; }
            set { m_Props[113].Val = value; }
        }
        public string Parameter51
        {
            get { return m_Props[114].Val; }
            set { m_Props[114].Val = value; }
        }
        public string Parameter52
        {
            get { return m_Props[115].Val; }
            set { m_Props[115].Val = value; }
        }
        public string Parameter53
        {
            get { return m_Props[116].Val; }
            set { m_Props[116].Val = value; }
        }
        public string Parameter54
        {
            get { return m_Props[117].Val; }
            set { m_Props[117].Val = value; }
        }
        public string Parameter55
        {
            get { return m_Props[118].Val; }
            set { m_Props[118].Val = value; }
        }
        public string Parameter56
        {
            get { return m_Props[119].Val; }
            set { m_Props[119].Val = value; }
        }
        public string Parameter57
        {
            get { return m_Props[120].Val; }
            set { m_Props[120].Val = value; }
        }
        public string Parameter58
        {
            get { return m_Props[121].Val; }
            set { m_Props[121].Val = value; }
        }
        public string Parameter59
        {
            get { return m_Props[122].Val; }
            set { m_Props[122].Val = value; }
        }
        public string Parameter6
        {
            get { return m_Props[123].Val; }
            set { m_Props[123].Val = value; }
        }
        public string Parameter60
        {
            get { return m_Props[124].Val; }
            set { m_Props[124].Val = value; }
        }
        public string Parameter61
        {
            get { return m_Props[125].Val; }
            set { m_Props[125].Val = value; }
        }
        public string Parameter62
        {
            get { return m_Props[126].Val; }
            set { m_Props[126].Val = value; }
        }
        public string Parameter63
        {
            get { return m_Props[127].Val; }
            set { m_Props[127].Val = value; }
        }
        /// <summary>
        /// Parameter7, Parameter8 and Parameter9 close the block at 128, 129 and 130, since no
        /// two-digit Parameter names here start with 7, 8 or 9.
        /// </summary>
        public string Parameter7
        {
            get { return m_Props[128].Val; }
            set { m_Props[128].Val = value; }
        }
        public string Parameter8
        {
            get { return m_Props[129].Val; }
            set { m_Props[129].Val = value; }
        }
        public string Parameter9
        {
            get { return m_Props[130].Val; }
            set { m_Props[130].Val = value; }
        }
        /// <summary>
        /// SelectedUDMFileNameGov is slot 131 and follows the ParameterN block. It is a plain
        /// string, and this accessor makes no check on its content.
        /// </summary>
        public string SelectedUDMFileNameGov
        {
            get { return m_Props[131].Val; }
            set { m_Props[131].Val = value; }
        }
        /// <summary>
        /// Control_Bus, ExciterID and ExciterType take 132, 133 and 134. Control_Bus and
        /// CtrlBusIDGov at 64 are separate entries, so writing one leaves the other unchanged.
        /// </summary>
        public string Control_Bus
        {
            get { return m_Props[132].Val; }
            set { m_Props[132].Val = value; }
        }
        public string ExciterID
        {
            get { return m_Props[133].Val; }
            set { m_Props[133].Val = value; }
        }
        public string ExciterType
        {
            get { return m_Props[134].Val; }
            set { m_Props[134].Val = value; }
        }
        /// <summary>
        /// ExcParameter0 to ExcParameter59 occupy slots 135 to 194 in the same string sort order as
        /// ParameterN. ExcParameter10 is 137, ExcParameter2 is 147, ExcParameter3 is 158 and
        /// ExcParameter9 is 194.
        /// </summary>
        public string ExcParameter0
        {
            get { return m_Props[135].Val; }
            set { m_Props[135].Val = value; }
        }
        public string ExcParameter1
        {
            get { return m_Props[136].Val; }
            set { m_Props[136].Val = value; }
        }
        /// <summary>
        /// Worked case: ExcParameter10 is 137, that is 135 plus 2, since only ExcParameter0 and
        /// ExcParameter1 sort before it.
        /// </summary>
        public string ExcParameter10
        {
            get { return m_Props[137].Val; }
            set { m_Props[137].Val = value; }
        }
        public string ExcParameter11
        {
            get { return m_Props[138].Val; }
            set { m_Props[138].Val = value; }
        }
        public string ExcParameter12
        {
            get { return m_Props[139].Val; }
            set { m_Props[139].Val = value; }
        }
        public string ExcParameter13
        {
            get { return m_Props[140].Val; }
            set { m_Props[140].Val = value; }
        }
        public string ExcParameter14
        {
            get { return m_Props[141].Val; }
            set { m_Props[141].Val = value; }
        }
        public string ExcParameter15
        {
            get { return m_Props[142].Val; }
            set { m_Props[142].Val = value; }
        }
        public string ExcParameter16
        {
            get { return m_Props[143].Val; }
            set { m_Props[143].Val = value; }
        }
        public string ExcParameter17
        {
            get { return m_Props[144].Val; }
            set { m_Props[144].Val = value; }
        }
        public string ExcParameter18
        {
            get { return m_Props[145].Val; }
            set { m_Props[145].Val = value; }
        }
        public string ExcParameter19
        {
            get { return m_Props[146].Val; }
            set { m_Props[146].Val = value; }
        }
        /// <summary>
        /// ExcParameter2 sits at 147 because the ten ExcParameter1x names sort ahead of it;
        /// ExcParameter20 to ExcParameter29 then take 148 to 157.
        /// </summary>
        public string ExcParameter2
        {
            get { return m_Props[147].Val; }
            set { m_Props[147].Val = value; }
        }
        public string ExcParameter20
        {
            get { return m_Props[148].Val; }
            set { m_Props[148].Val = value; }
        }
        public string ExcParameter21
        {
            get { return m_Props[149].Val; }
            set { m_Props[149].Val = value; }
        }
        public string ExcParameter22
        {
            get { return m_Props[150].Val; }
            set { m_Props[150].Val = value; }
        }
        public string ExcParameter23
        {
            get { return m_Props[151].Val; }
            set { m_Props[151].Val = value; }
        }
        public string ExcParameter24
        {
            get { return m_Props[152].Val; }
            set { m_Props[152].Val = value; }
        }
        public string ExcParameter25
        {
            get { return m_Props[153].Val; }
            set { m_Props[153].Val = value; }
        }
        public string ExcParameter26
        {
            get { return m_Props[154].Val; }
            set { m_Props[154].Val = value; }
        }
        public string ExcParameter27
        {
            get { return m_Props[155].Val; }
            set { m_Props[155].Val = value; }
        }
        public string ExcParameter28
        {
            get { return m_Props[156].Val; }
            set { m_Props[156].Val = value; }
        }
        public string ExcParameter29
        {
            get { return m_Props[157].Val; }
            set { m_Props[157].Val = value; }
        }
        public string ExcParameter3
        {
            get { return m_Props[158].Val; }
            set { m_Props[158].Val = value; }
        }
        public string ExcParameter30
        {
            get { return m_Props[159].Val; }
            set { m_Props[159].Val = value; }
        }
        public string ExcParameter31
        {
            get { return m_Props[160].Val; }
            set { m_Props[160].Val = value; }
        }
        public string ExcParameter32
        {
            get { return m_Props[161].Val; }
            set { m_Props[161].Val = value; }
        }
        public string ExcParameter33
        {
            get { return m_Props[162].Val; }
            set { m_Props[162].Val = value; }
        }
        public string ExcParameter34
        {
            get { return m_Props[163].Val; }
            set { m_Props[163].Val = value; }
        }
        public string ExcParameter35
        {
            get { return m_Props[164].Val; }
            set { m_Props[164].Val = value; }
        }
        public string ExcParameter36
        {
            get { return m_Props[165].Val; }
            set { m_Props[165].Val = value; }
        }
        public string ExcParameter37
        {
            get { return m_Props[166].Val; }
            set { m_Props[166].Val = value; }
        }
        public string ExcParameter38
        {
            get { return m_Props[167].Val; }
            set { m_Props[167].Val = value; }
        }
        public string ExcParameter39
        {
            get { return m_Props[168].Val; }
            set { m_Props[168].Val = value; }
        }
        /// <summary>
        /// ExcParameter4 is 169, and ExcParameter40 to ExcParameter49 take 170 to 179;
        /// ExcParameter5 then lands at 180.
        /// </summary>
        public string ExcParameter4
        {
            get { return m_Props[169].Val; }
            set { m_Props[169].Val = value; }
        }
        public string ExcParameter40
        {
            get { return m_Props[170].Val; }
            set { m_Props[170].Val = value; }
        }
        public string ExcParameter41
        {
            get { return m_Props[171].Val; }
            set { m_Props[171].Val = value; }
        }
        public string ExcParameter42
        {
            get { return m_Props[172].Val; }
            set { m_Props[172].Val = value; }
        }
        public string ExcParameter43
        {
            get { return m_Props[173].Val; }
            set { m_Props[173].Val = value; }
        }
        public string ExcParameter44
        {
            get { return m_Props[174].Val; }
            set { m_Props[174].Val = value; }
        }
        public string ExcParameter45
        {
            get { return m_Props[175].Val; }
            set { m_Props[175].Val = value; }
        }
        public string ExcParameter46
        {
            get { return m_Props[176].Val; }
            set { m_Props[176].Val = value; }
        }
        public string ExcParameter47
        {
            get { return m_Props[177].Val; }
            set { m_Props[177].Val = value; }
        }
        public string ExcParameter48
        {
            get { return m_Props[178].Val; }
            set { m_Props[178].Val = value; }
        }
        public string ExcParameter49
        {
            get { return m_Props[179].Val; }
            set { m_Props[179].Val = value; }
        }
        public string ExcParameter5
        {
            get { return m_Props[180].Val; }
            set { m_Props[180].Val = value; }
        }
        public string ExcParameter50
        {
            get { return m_Props[181].Val; }
            set { m_Props[181].Val = value; }
        }
        public string ExcParameter51
        {
            get { return m_Props[182].Val; }
            set { m_Props[182].Val = value; }
        }
        public string ExcParameter52
        {
            get { return m_Props[183].Val; }
            set { m_Props[183].Val = value; }
        }
        public string ExcParameter53
        {
            get { return m_Props[184].Val; }
            set { m_Props[184].Val = value; }
        }
        public string ExcParameter54
        {
            get { return m_Props[185].Val; }
            set { m_Props[185].Val = value; }
        }
        public string ExcParameter55
        {
            get { return m_Props[186].Val; }
            set { m_Props[186].Val = value; }
        }
        public string ExcParameter56
        {
            get { return m_Props[187].Val; }
            set { m_Props[187].Val = value; }
        }
        public string ExcParameter57
        {
            get { return m_Props[188].Val; }
            set { m_Props[188].Val = value; }
        }
        public string ExcParameter58
        {
            get { return m_Props[189].Val; }
            set { m_Props[189].Val = value; }
        }
        public string ExcParameter59
        {
            get { return m_Props[190].Val; }
            set { m_Props[190].Val = value; }
        }
        /// <summary>
        /// ExcParameter6 to ExcParameter9 end the run at 191 to 194, with no two-digit names
        /// starting with 6 to 9 to push them apart.
        /// </summary>
        public string ExcParameter6
        {
            get { return m_Props[191].Val; }
            set { m_Props[191].Val = value; }
        }
        public string ExcParameter7
        {
            get { return m_Props[192].Val; }
            set { m_Props[192].Val = value; }
        }
        public string ExcParameter8
        {
            get { return m_Props[193].Val; }
            set { m_Props[193].Val = value; }
        }
        public string ExcParameter9
        {
            get { return m_Props[194].Val; }
            set { m_Props[194].Val = value; }
        }
        /// <summary>
        /// SelectedUDMFileNameExc at 195 closes the exciter group, in the same position as
        /// SelectedUDMFileNameGov at 131 for its own group.
        /// </summary>
        public string SelectedUDMFileNameExc
        {
            get { return m_Props[195].Val; }
            set { m_Props[195].Val = value; }
        }
        /// <summary>
        /// C0 to C3 take slots 196 to 199, one per property in declaration order.
        /// </summary>
        public string C0
        {
            get { return m_Props[196].Val; }
            set { m_Props[196].Val = value; }
        }
        public string C1
        {
            get { return m_Props[197].Val; }
            set { m_Props[197].Val = value; }
        }
        public string C2
        {
            get { return m_Props[198].Val; }
            set { m_Props[198].Val = value; }
        }
        public string C3
        {
            get { return m_Props[199].Val; }
            set { m_Props[199].Val = value; }
        }
        /// <summary>
        /// CurveType 200, Description 201, DeviceType 202, EquipmentName 203 and FDRTag 204 follow
        /// in declaration order.
        /// </summary>
        public string CurveType
        {
            get { return m_Props[200].Val; }
            set { m_Props[200].Val = value; }
        }
        public string Description
        {
            get { return m_Props[201].Val; }
            set { m_Props[201].Val = value; }
        }
        public string DeviceType
        {
            get { return m_Props[202].Val; }
            set { m_Props[202].Val = value; }
        }
        public string EquipmentName
        {
            get { return m_Props[203].Val; }
            set { m_Props[203].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[204].Val; }
            set { m_Props[204].Val = value; }
        }
        /// <summary>
        /// Slots 205 to 214 mix two name families. Profile_1, Profile_2 and Profile_3 are at 205 to
        /// 207, FuelCost3 and FuelCost4 at 208 and 209, Profile_6 to Profile_9 at 210 to 213, and
        /// FuelCost9 at 214. Code that walks these slots by number meets that mixed sequence, so
        /// select entries through the named properties.
        /// </summary>
        public string Profile_1
        {
            get { return m_Props[205].Val; }
            set { m_Props[205].Val = value; }
        }
        public string Profile_2
        {
            get { return m_Props[206].Val; }
            set { m_Props[206].Val = value; }
        }
        public string Profile_3
        {
            get { return m_Props[207].Val; }
            set { m_Props[207].Val = value; }
        }
        /// <summary>
        /// FuelCost3 is slot 208, directly after Profile_3, and FuelCost4 follows at 209.
        /// </summary>
        public string FuelCost3
        {
            get { return m_Props[208].Val; }
            set { m_Props[208].Val = value; }
        }
        public string FuelCost4
        {
            get { return m_Props[209].Val; }
            set { m_Props[209].Val = value; }
        }
        public string Profile_6
        {
            get { return m_Props[210].Val; }
            set { m_Props[210].Val = value; }
        }
        public string Profile_7
        {
            get { return m_Props[211].Val; }
            set { m_Props[211].Val = value; }
        }
        public string Profile_8
        {
            get { return m_Props[212].Val; }
            set { m_Props[212].Val = value; }
        }
        public string Profile_9
        {
            get { return m_Props[213].Val; }
            set { m_Props[213].Val = value; }
        }
        /// <summary>
        /// FuelCost9 at 214 closes the mixed run. Profile at 312 is yet another entry, separate
        /// from every Profile_N.
        /// </summary>
        public string FuelCost9
        {
            get { return m_Props[214].Val; }
            set { m_Props[214].Val = value; }
        }
        /// <summary>
        /// K is slot 215, distinct from K1 at 412 and K2 at 413.
        /// </summary>
        public string K
        {
            get { return m_Props[215].Val; }
            set { m_Props[215].Val = value; }
        }
        /// <summary>
        /// LCost0 to LCost29 take 216 to 245 in string sort order. LCost1 is 217, LCost10 to
        /// LCost19 are 218 to 227, LCost2 is 228, LCost20 to LCost29 are 229 to 238, and LCost3 to
        /// LCost9 are 239 to 245.
        /// </summary>
        public string LCost0
        {
            get { return m_Props[216].Val; }
            set { m_Props[216].Val = value; }
        }
        public string LCost1
        {
            get { return m_Props[217].Val; }
            set { m_Props[217].Val = value; }
        }
        /// <summary>
        /// Worked case: LCost10 is 218, LCostIncr10 is 248 and LMW10 is 279. For any suffix the
        /// three families are exactly 30 and 61 slots apart, because each holds thirty names sorted
        /// the same way.
        /// </summary>
        public string LCost10
        {
            get { return m_Props[218].Val; }
            set { m_Props[218].Val = value; }
        }
        public string LCost11
        {
            get { return m_Props[219].Val; }
            set { m_Props[219].Val = value; }
        }
        public string LCost12
        {
            get { return m_Props[220].Val; }
            set { m_Props[220].Val = value; }
        }
        public string LCost13
        {
            get { return m_Props[221].Val; }
            set { m_Props[221].Val = value; }
        }
        public string LCost14
        {
            get { return m_Props[222].Val; }
            set { m_Props[222].Val = value; }
        }
        public string LCost15
        {
            get { return m_Props[223].Val; }
            set { m_Props[223].Val = value; }
        }
        public string LCost16
        {
            get { return m_Props[224].Val; }
            set { m_Props[224].Val = value; }
        }
        public string LCost17
        {
            get { return m_Props[225].Val; }
            set { m_Props[225].Val = value; }
        }
        public string LCost18
        {
            get { return m_Props[226].Val; }
            set { m_Props[226].Val = value; }
        }
        public string LCost19
        {
            get { return m_Props[227].Val; }
            set { m_Props[227].Val = value; }
        }
        /// <summary>
        /// LCost2 at 228 follows the ten LCost1x entries. A loop assuming LCostN sits at 216 plus N
        /// would read LCost10 from slot 218 when N is 2.
        /// </summary>
        public string LCost2
        {
            get { return m_Props[228].Val; }
            set { m_Props[228].Val = value; }
        }
        public string LCost20
        {
            get { return m_Props[229].Val; }
            set { m_Props[229].Val = value; }
        }
        public string LCost21
        {
            get { return m_Props[230].Val; }
            set { m_Props[230].Val = value; }
        }
        public string LCost22
        {
            get { return m_Props[231].Val; }
            set { m_Props[231].Val = value; }
        }
        public string LCost23
        {
            get { return m_Props[232].Val; }
            set { m_Props[232].Val = value; }
        }
        public string LCost24
        {
            get { return m_Props[233].Val; }
            set { m_Props[233].Val = value; }
        }
        public string LCost25
        {
            get { return m_Props[234].Val; }
            set { m_Props[234].Val = value; }
        }
        public string LCost26
        {
            get { return m_Props[235].Val; }
            set { m_Props[235].Val = value; }
        }
        public string LCost27
        {
            get { return m_Props[236].Val; }
            set { m_Props[236].Val = value; }
        }
        public string LCost28
        {
            get { return m_Props[237].Val; }
            set { m_Props[237].Val = value; }
        }
        public string LCost29
        {
            get { return m_Props[238].Val; }
            set { m_Props[238].Val = value; }
        }
        /// <summary>
        /// LCost3 to LCost9 fill 239 to 245 with no gaps, since after LCost3 only single-digit
        /// names remain in this family.
        /// </summary>
        public string LCost3
        {
            get { return m_Props[239].Val; }
            set { m_Props[239].Val = value; }
        }
        public string LCost4
        {
            get { return m_Props[240].Val; }
            set { m_Props[240].Val = value; }
        }
        public string LCost5
        {
            get { return m_Props[241].Val; }
            set { m_Props[241].Val = value; }
        }
        public string LCost6
        {
            get { return m_Props[242].Val; }
            set { m_Props[242].Val = value; }
        }
        public string LCost7
        {
            get { return m_Props[243].Val; }
            set { m_Props[243].Val = value; }
        }
        public string LCost8
        {
            get { return m_Props[244].Val; }
            set { m_Props[244].Val = value; }
        }
        public string LCost9
        {
            get { return m_Props[245].Val; }
            set { m_Props[245].Val = value; }
        }
        /// <summary>
        /// LCostIncr0 to LCostIncr29 occupy 246 to 275 with the same ordering as LCost. LCostIncr10
        /// is 248, LCostIncr2 is 258, LCostIncr3 is 269 and LCostIncr9 is 275, each exactly 30
        /// above the LCost entry with the same suffix.
        /// </summary>
        public string LCostIncr0
        {
            get { return m_Props[246].Val; }
            set { m_Props[246].Val = value; }
        }
        public string LCostIncr1
        {
            get { return m_Props[247].Val; }
            set { m_Props[247].Val = value; }
        }
        public string LCostIncr10
        {
            get { return m_Props[248].Val; }
            set { m_Props[248].Val = value; }
        }
        public string LCostIncr11
        {
            get { return m_Props[249].Val; }
            set { m_Props[249].Val = value; }
        }
        public string LCostIncr12
        {
            get { return m_Props[250].Val; }
            set { m_Props[250].Val = value; }
        }
        public string LCostIncr13
        {
            get { return m_Props[251].Val; }
            set { m_Props[251].Val = value; }
        }
        public string LCostIncr14
        {
            get { return m_Props[252].Val; }
            set { m_Props[252].Val = value; }
        }
        public string LCostIncr15
        {
            get { return m_Props[253].Val; }
            set { m_Props[253].Val = value; }
        }
        public string LCostIncr16
        {
            get { return m_Props[254].Val; }
            set { m_Props[254].Val = value; }
        }
        public string LCostIncr17
        {
            get { return m_Props[255].Val; }
            set { m_Props[255].Val = value; }
        }
        public string LCostIncr18
        {
            get { return m_Props[256].Val; }
            set { m_Props[256].Val = value; }
        }
        public string LCostIncr19
        {
            get { return m_Props[257].Val; }
            set { m_Props[257].Val = value; }
        }
        /// <summary>
        /// LCostIncr2 is 258, matching LCost2 at 228 plus 30.
        /// </summary>
        public string LCostIncr2
        {
            get { return m_Props[258].Val; }
            set { m_Props[258].Val = value; }
        }
        public string LCostIncr20
        {
            get { return m_Props[259].Val; }
            set { m_Props[259].Val = value; }
        }
        public string LCostIncr21
        {
            get { return m_Props[260].Val; }
            set { m_Props[260].Val = value; }
        }
        public string LCostIncr22
        {
            get { return m_Props[261].Val; }
            set { m_Props[261].Val = value; }
        }
        public string LCostIncr23
        {
            get { return m_Props[262].Val; }
            set { m_Props[262].Val = value; }
        }
        public string LCostIncr24
        {
            get { return m_Props[263].Val; }
            set { m_Props[263].Val = value; }
        }
        public string LCostIncr25
        {
            get { return m_Props[264].Val; }
            set { m_Props[264].Val = value; }
        }
        public string LCostIncr26
        {
            get { return m_Props[265].Val; }
            set { m_Props[265].Val = value; }
        }
        public string LCostIncr27
        {
            get { return m_Props[266].Val; }
            set { m_Props[266].Val = value; }
        }
        public string LCostIncr28
        {
            get { return m_Props[267].Val; }
            set { m_Props[267].Val = value; }
        }
        public string LCostIncr29
        {
            get { return m_Props[268].Val; }
            set { m_Props[268].Val = value; }
        }
        public string LCostIncr3
        {
            get { return m_Props[269].Val; }
            set { m_Props[269].Val = value; }
        }
        public string LCostIncr4
        {
            get { return m_Props[270].Val; }
            set { m_Props[270].Val = value; }
        }
        public string LCostIncr5
        {
            get { return m_Props[271].Val; }
            set { m_Props[271].Val = value; }
        }
        public string LCostIncr6
        {
            get { return m_Props[272].Val; }
            set { m_Props[272].Val = value; }
        }
        public string LCostIncr7
        {
            get { return m_Props[273].Val; }
            set { m_Props[273].Val = value; }
        }
        public string LCostIncr8
        {
            get { return m_Props[274].Val; }
            set { m_Props[274].Val = value; }
        }
        public string LCostIncr9
        {
            get { return m_Props[275].Val; }
            set { m_Props[275].Val = value; }
        }
        /// <summary>
        /// LibAccess is slot 276, between the LCostIncr and LMW runs.
        /// </summary>
        public string LibAccess
        {
            get { return m_Props[276].Val; }
            set { m_Props[276].Val = value; }
        }
        /// <summary>
        /// LMW0 to LMW29 take 277 to 306. LMW10 is 279, LMW2 is 289, LMW3 is 300 and LMW9 is 306,
        /// so LMWN always sits 61 above LCostN.
        /// </summary>
        public string LMW0
        {
            get { return m_Props[277].Val; }
            set { m_Props[277].Val = value; }
        }
        public string LMW1
        {
            get { return m_Props[278].Val; }
            set { m_Props[278].Val = value; }
        }
        public string LMW10
        {
            get { return m_Props[279].Val; }
            set { m_Props[279].Val = value; }
        }
        public string LMW11
        {
            get { return m_Props[280].Val; }
            set { m_Props[280].Val = value; }
        }
        public string LMW12
        {
            get { return m_Props[281].Val; }
            set { m_Props[281].Val = value; }
        }
        public string LMW13
        {
            get { return m_Props[282].Val; }
            set { m_Props[282].Val = value; }
        }
        public string LMW14
        {
            get { return m_Props[283].Val; }
            set { m_Props[283].Val = value; }
        }
        public string LMW15
        {
            get { return m_Props[284].Val; }
            set { m_Props[284].Val = value; }
        }
        public string LMW16
        {
            get { return m_Props[285].Val; }
            set { m_Props[285].Val = value; }
        }
        public string LMW17
        {
            get { return m_Props[286].Val; }
            set { m_Props[286].Val = value; }
        }
        public string LMW18
        {
            get { return m_Props[287].Val; }
            set { m_Props[287].Val = value; }
        }
        public string LMW19
        {
            get { return m_Props[288].Val; }
            set { m_Props[288].Val = value; }
        }
        /// <summary>
        /// LMW2 at 289 follows LMW19 at 288; LMW20 to LMW29 then fill 290 to 299.
        /// </summary>
        public string LMW2
        {
            get { return m_Props[289].Val; }
            set { m_Props[289].Val = value; }
        }
        public string LMW20
        {
            get { return m_Props[290].Val; }
            set { m_Props[290].Val = value; }
        }
        public string LMW21
        {
            get { return m_Props[291].Val; }
            set { m_Props[291].Val = value; }
        }
        public string LMW22
        {
            get { return m_Props[292].Val; }
            set { m_Props[292].Val = value; }
        }
        public string LMW23
        {
            get { return m_Props[293].Val; }
            set { m_Props[293].Val = value; }
        }
        public string LMW24
        {
            get { return m_Props[294].Val; }
            set { m_Props[294].Val = value; }
        }
        public string LMW25
        {
            get { return m_Props[295].Val; }
            set { m_Props[295].Val = value; }
        }
        public string LMW26
        {
            get { return m_Props[296].Val; }
            set { m_Props[296].Val = value; }
        }
        public string LMW27
        {
            get { return m_Props[297].Val; }
            set { m_Props[297].Val = value; }
        }
        public string LMW28
        {
            get { return m_Props[298].Val; }
            set { m_Props[298].Val = value; }
        }
        public string LMW29
        {
            get { return m_Props[299].Val; }
            set { m_Props[299].Val = value; }
        }
        public string LMW3
        {
            get { return m_Props[300].Val; }
            set { m_Props[300].Val = value; }
        }
        public string LMW4
        {
            get { return m_Props[301].Val; }
            set { m_Props[301].Val = value; }
        }
        public string LMW5
        {
            get { return m_Props[302].Val; }
            set { m_Props[302].Val = value; }
        }
        public string LMW6
        {
            get { return m_Props[303].Val; }
            set { m_Props[303].Val = value; }
        }
        public string LMW7
        {
            get { return m_Props[304].Val; }
            set { m_Props[304].Val = value; }
        }
        public string LMW8
        {
            get { return m_Props[305].Val; }
            set { m_Props[305].Val = value; }
        }
        public string LMW9
        {
            get { return m_Props[306].Val; }
            set { m_Props[306].Val = value; }
        }
        /// <summary>
        /// MaxMW 307, MfrModelID 308, MidPtMW 309 and MinMW 310. As with MaxQ and MinQ, no ordering
        /// between these values is checked here.
        /// </summary>
        public string MaxMW
        {
            get { return m_Props[307].Val; }
            set { m_Props[307].Val = value; }
        }
        public string MfrModelID
        {
            get { return m_Props[308].Val; }
            set { m_Props[308].Val = value; }
        }
        public string MidPtMW
        {
            get { return m_Props[309].Val; }
            set { m_Props[309].Val = value; }
        }
        public string MinMW
        {
            get { return m_Props[310].Val; }
            set { m_Props[310].Val = value; }
        }
        /// <summary>
        /// ModelType 311, Profile 312, SourceType 313 and Weight 314 follow. Weight is text like
        /// the others, so any numeric use requires parsing by the caller.
        /// </summary>
        public string ModelType
        {
            get { return m_Props[311].Val; }
            set { m_Props[311].Val = value; }
        }
        public string Profile
        {
            get { return m_Props[312].Val; }
            set { m_Props[312].Val = value; }
        }
        public string SourceType
        {
            get { return m_Props[313].Val; }
            set { m_Props[313].Val = value; }
        }
        public string Weight
        {
            get { return m_Props[314].Val; }
            set { m_Props[314].Val = value; }
        }
        /// <summary>
        /// SelectedUDMFileNamePSS at 315 and UDMPSSID at 316 open the UDMPSS group, whose
        /// parameters follow directly.
        /// </summary>
        public string SelectedUDMFileNamePSS
        {
            get { return m_Props[315].Val; }
            set { m_Props[315].Val = value; }
        }
        public string UDMPSSID
        {
            get { return m_Props[316].Val; }
            set { m_Props[316].Val = value; }
        }
        /// <summary>
        /// UDMPSSParameter0 to UDMPSSParameter59 fill 317 to 376 in the same string order as the
        /// ExcParameter run. UDMPSSParameter10 is 319, UDMPSSParameter2 is 329, UDMPSSParameter3 is
        /// 340 and UDMPSSParameter9 is 376, each exactly 182 slots above the ExcParameter with the
        /// same suffix.
        /// </summary>
        public string UDMPSSParameter0
        {
            get { return m_Props[317].Val; }
            set { m_Props[317].Val = value; }
        }
        public string UDMPSSParameter1
        {
            get { return m_Props[318].Val; }
            set { m_Props[318].Val = value; }
        }
        /// <summary>
        /// Worked case: UDMPSSParameter10 is 319, and ExcParameter10 at 137 plus 182 gives the same
        /// number.
        /// </summary>
        public string UDMPSSParameter10
        {
            get { return m_Props[319].Val; }
            set { m_Props[319].Val = value; }
        }
        public string UDMPSSParameter11
        {
            get { return m_Props[320].Val; }
            set { m_Props[320].Val = value; }
        }
        public string UDMPSSParameter12
        {
            get { return m_Props[321].Val; }
            set { m_Props[321].Val = value; }
        }
        public string UDMPSSParameter13
        {
            get { return m_Props[322].Val; }
            set { m_Props[322].Val = value; }
        }
        public string UDMPSSParameter14
        {
            get { return m_Props[323].Val; }
            set { m_Props[323].Val = value; }
        }
        public string UDMPSSParameter15
        {
            get { return m_Props[324].Val; }
            set { m_Props[324].Val = value; }
        }
        public string UDMPSSParameter16
        {
            get { return m_Props[325].Val; }
            set { m_Props[325].Val = value; }
        }
        public string UDMPSSParameter17
        {
            get { return m_Props[326].Val; }
            set { m_Props[326].Val = value; }
        }
        public string UDMPSSParameter18
        {
            get { return m_Props[327].Val; }
            set { m_Props[327].Val = value; }
        }
        public string UDMPSSParameter19
        {
            get { return m_Props[328].Val; }
            set { m_Props[328].Val = value; }
        }
        /// <summary>
        /// UDMPSSParameter2 is 329, after the ten UDMPSSParameter1x entries at 319 to 328.
        /// </summary>
        public string UDMPSSParameter2
        {
            get { return m_Props[329].Val; }
            set { m_Props[329].Val = value; }
        }
        public string UDMPSSParameter20
        {
            get { return m_Props[330].Val; }
            set { m_Props[330].Val = value; }
        }
        public string UDMPSSParameter21
        {
            get { return m_Props[331].Val; }
            set { m_Props[331].Val = value; }
        }
        public string UDMPSSParameter22
        {
            get { return m_Props[332].Val; }
            set { m_Props[332].Val = value; }
        }
        public string UDMPSSParameter23
        {
            get { return m_Props[333].Val; }
            set { m_Props[333].Val = value; }
        }
        public string UDMPSSParameter24
        {
            get { return m_Props[334].Val; }
            set { m_Props[334].Val = value; }
        }
        public string UDMPSSParameter25
        {
            get { return m_Props[335].Val; }
            set { m_Props[335].Val = value; }
        }
        public string UDMPSSParameter26
        {
            get { return m_Props[336].Val; }
            set { m_Props[336].Val = value; }
        }
        public string UDMPSSParameter27
        {
            get { return m_Props[337].Val; }
            set { m_Props[337].Val = value; }
        }
        public string UDMPSSParameter28
        {
            get { return m_Props[338].Val; }
            set { m_Props[338].Val = value; }
        }
        public string UDMPSSParameter29
        {
            get { return m_Props[339].Val; }
            set { m_Props[339].Val = value; }
        }
        public string UDMPSSParameter3
        {
            get { return m_Props[340].Val; }
            set { m_Props[340].Val = value; }
        }
        public string UDMPSSParameter30
        {
            get { return m_Props[341].Val; }
            set { m_Props[341].Val = value; }
        }
        public string UDMPSSParameter31
        {
            get { return m_Props[342].Val; }
            set { m_Props[342].Val = value; }
        }
        public string UDMPSSParameter32
        {
            get { return m_Props[343].Val; }
            set { m_Props[343].Val = value; }
        }
        public string UDMPSSParameter33
        {
            get { return m_Props[344].Val; }
            set { m_Props[344].Val = value; }
        }
        public string UDMPSSParameter34
        {
            get { return m_Props[345].Val; }
            set { m_Props[345].Val = value; }
        }
        public string UDMPSSParameter35
        {
            get { return m_Props[346].Val; }
            set { m_Props[346].Val = value; }
        }
        public string UDMPSSParameter36
        {
            get { return m_Props[347].Val; }
            set { m_Props[347].Val = value; }
        }
        public string UDMPSSParameter37
        {
            get { return m_Props[348].Val; }
            set { m_Props[348].Val = value; }
        }
        public string UDMPSSParameter38
        {
            get { return m_Props[349].Val; }
            set { m_Props[349].Val = value; }
        }
        public string UDMPSSParameter39
        {
            get { return m_Props[350].Val; }
            set { m_Props[350].Val = value; }
        }
        public string UDMPSSParameter4
        {
            get { return m_Props[351].Val; }
            set { m_Props[351].Val = value; }
        }
        public string UDMPSSParameter40
        {
            get { return m_Props[352].Val; }
            set { m_Props[352].Val = value; }
        }
        public string UDMPSSParameter41
        {
            get { return m_Props[353].Val; }
            set { m_Props[353].Val = value; }
        }
        public string UDMPSSParameter42
        {
            get { return m_Props[354].Val; }
            set { m_Props[354].Val = value; }
        }
        public string UDMPSSParameter43
        {
            get { return m_Props[355].Val; }
            set { m_Props[355].Val = value; }
        }
        public string UDMPSSParameter44
        {
            get { return m_Props[356].Val; }
            set { m_Props[356].Val = value; }
        }
        public string UDMPSSParameter45
        {
            get { return m_Props[357].Val; }
            set { m_Props[357].Val = value; }
        }
        public string UDMPSSParameter46
        {
            get { return m_Props[358].Val; }
            set { m_Props[358].Val = value; }
        }
        public string UDMPSSParameter47
        {
            get { return m_Props[359].Val; }
            set { m_Props[359].Val = value; }
        }
        public string UDMPSSParameter48
        {
            get { return m_Props[360].Val; }
            set { m_Props[360].Val = value; }
        }
        public string UDMPSSParameter49
        {
            get { return m_Props[361].Val; }
            set { m_Props[361].Val = value; }
        }
        public string UDMPSSParameter5
        {
            get { return m_Props[362].Val; }
            set { m_Props[362].Val = value; }
        }
        public string UDMPSSParameter50
        {
            get { return m_Props[363].Val; }
            set { m_Props[363].Val = value; }
        }
        public string UDMPSSParameter51
        {
            get { return m_Props[364].Val; }
            set { m_Props[364].Val = value; }
        }
        public string UDMPSSParameter52
        {
            get { return m_Props[365].Val; }
            set { m_Props[365].Val = value; }
        }
        public string UDMPSSParameter53
        {
            get { return m_Props[366].Val; }
            set { m_Props[366].Val = value; }
        }
        public string UDMPSSParameter54
        {
            get { return m_Props[367].Val; }
            set { m_Props[367].Val = value; }
        }
        public string UDMPSSParameter55
        {
            get { return m_Props[368].Val; }
            set { m_Props[368].Val = value; }
        }
        public string UDMPSSParameter56
        {
            get { return m_Props[369].Val; }
            set { m_Props[369].Val = value; }
        }
        public string UDMPSSParameter57
        {
            get { return m_Props[370].Val; }
            set { m_Props[370].Val = value; }
        }
        public string UDMPSSParameter58
        {
            get { return m_Props[371].Val; }
            set { m_Props[371].Val = value; }
        }
        public string UDMPSSParameter59
        {
            get { return m_Props[372].Val; }
            set { m_Props[372].Val = value; }
        }
        public string UDMPSSParameter6
        {
            get { return m_Props[373].Val; }
            set { m_Props[373].Val = value; }
        }
        public string UDMPSSParameter7
        {
            get { return m_Props[374].Val; }
            set { m_Props[374].Val = value; }
        }
        public string UDMPSSParameter8
        {
            get { return m_Props[375].Val; }
            set { m_Props[375].Val = value; }
        }
        public string UDMPSSParameter9
        {
            get { return m_Props[376].Val; }
            set { m_Props[376].Val = value; }
        }
        /// <summary>
        /// udmPSSType at 377 ends that group; its name starts in lower case and must be used
        /// exactly so.
        /// </summary>
        public string udmPSSType
        {
            get { return m_Props[377].Val; }
            set { m_Props[377].Val = value; }
        }
        /// <summary>
        /// FailureRate 378, LibRating 379, LibSource 380, LibType 381 and LoadSector 382 continue
        /// the plain one-step sequence.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[378].Val; }
            set { m_Props[378].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[379].Val; }
            set { m_Props[379].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[380].Val; }
            set { m_Props[380].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[381].Val; }
            set { m_Props[381].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[382].Val; }
            set { m_Props[382].Val = value; }
        }
        /// <summary>
        /// MTTR 383, NoOfLoads 384, OutageRate 385, OutageTime 386 and PermFailureRate 387.
        /// NoOfLoads is a string, so a count taken from it needs integer parsing, with handling for
        /// empty text.
        /// </summary>
        public string MTTR
        {
            get { return m_Props[383].Val; }
            set { m_Props[383].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[384].Val; }
            set { m_Props[384].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[385].Val; }
            set { m_Props[385].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[386].Val; }
            set { m_Props[386].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[387].Val; }
            set { m_Props[387].Val = value; }
        }
        /// <summary>
        /// ReplaceTime 388, SpareAvail 389, SwitchTime 390 and UnitLength 391 close the run that
        /// began at Xq.
        /// </summary>
        public string ReplaceTime
        {
            get { return m_Props[388].Val; }
            set { m_Props[388].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[389].Val; }
            set { m_Props[389].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[390].Val; }
            set { m_Props[390].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[391].Val; }
            set { m_Props[391].Val = value; }
        }
        /// <summary>
        /// Frequnecy is declared here but stored at slot 426, and is exposed under that exact
        /// spelling.
        /// </summary>
        public string Frequnecy
        {
            // The getter indexes 426 directly, so a change in the order of entries InitProps
            // creates would route this property to a different field without any error.
            get { return m_Props[426].Val; }
            set { m_Props[426].Val = value; }
        }
        /// <summary>
        /// RegOutputST2 reads slot 427, the highest index in the class. That fixes the smallest
        /// m_Props these accessors can work with at 428 entries.
        /// </summary>
        public string RegOutputST2
        {
            get { return m_Props[427].Val; }
            set { m_Props[427].Val = value; }
        }
        /// <summary>
        /// CalcFromCapability restarts numbering at 392, right after UnitLength, and the run
        /// continues without gaps to TorsionEffect at 422.
        /// </summary>
        public string CalcFromCapability
        {
            get { return m_Props[392].Val; }
            set { m_Props[392].Val = value; }
        }
        /// <summary>
        /// CheckerCapabilityPage 393 and CheckerGrounding 394 lie outside the 2 to 17 Checker run,
        /// so code that scans only those slots will not see them.
        /// </summary>
        public string CheckerCapabilityPage
        {
            get { return m_Props[393].Val; }
            set { m_Props[393].Val = value; }
        }
        public string CheckerGrounding
        {
            get { return m_Props[394].Val; }
            set { m_Props[394].Val = value; }
        }
        /// <summary>
        /// LastPrimGroundingRX is slot 395; LoadWR2 at 396, PlotI2t at 397 and PlotShortTime at 398
        /// follow.
        /// </summary>
        public string LastPrimGroundingRX
        {
            get { return m_Props[395].Val; }
            set { m_Props[395].Val = value; }
        }
        public string LoadWR2
        {
            get { return m_Props[396].Val; }
            set { m_Props[396].Val = value; }
        }
        public string PlotI2t
        {
            get { return m_Props[397].Val; }
            set { m_Props[397].Val = value; }
        }
        public string PlotShortTime
        {
            get { return m_Props[398].Val; }
            set { m_Props[398].Val = value; }
        }
        /// <summary>
        /// PrimConnectionButton is 399. The PrimGrounding entries follow: Ampers1 400, Ampers2 401,
        /// KV1 402, KV2 403, KVA 404, SecOhms 405 and Type 406.
        /// </summary>
        public string PrimConnectionButton
        {
            get { return m_Props[399].Val; }
            set { m_Props[399].Val = value; }
        }
        public string PrimGroundingAmpers1
        {
            get { return m_Props[400].Val; }
            set { m_Props[400].Val = value; }
        }
        public string PrimGroundingAmpers2
        {
            get { return m_Props[401].Val; }
            set { m_Props[401].Val = value; }
        }
        public string PrimGroundingKV1
        {
            get { return m_Props[402].Val; }
            set { m_Props[402].Val = value; }
        }
        public string PrimGroundingKV2
        {
            get { return m_Props[403].Val; }
            set { m_Props[403].Val = value; }
        }
        public string PrimGroundingKVA
        {
            get { return m_Props[404].Val; }
            set { m_Props[404].Val = value; }
        }
        public string PrimGroundingSecOhms
        {
            get { return m_Props[405].Val; }
            set { m_Props[405].Val = value; }
        }
        /// <summary>
        /// PrimGroundingType at 406 is separate from GroundingType at 23; each keeps its own text.
        /// </summary>
        public string PrimGroundingType
        {
            get { return m_Props[406].Val; }
            set { m_Props[406].Val = value; }
        }
        /// <summary>
        /// XTolerance is slot 407. No tolerance is applied to any value in this class; it is only
        /// stored.
        /// </summary>
        public string XTolerance
        {
            get { return m_Props[407].Val; }
            set { m_Props[407].Val = value; }
        }
        /// <summary>
        /// CalcQa 408, ContMW 409, D1 410, D2 411, K1 412 and K2 413 continue in alphabetic order.
        /// </summary>
        public string CalcQa
        {
            get { return m_Props[408].Val; }
            set { m_Props[408].Val = value; }
        }
        public string ContMW
        {
            get { return m_Props[409].Val; }
            set { m_Props[409].Val = value; }
        }
        public string D1
        {
            get { return m_Props[410].Val; }
            set { m_Props[410].Val = value; }
        }
        public string D2
        {
            get { return m_Props[411].Val; }
            set { m_Props[411].Val = value; }
        }
        public string K1
        {
            get { return m_Props[412].Val; }
            set { m_Props[412].Val = value; }
        }
        public string K2
        {
            get { return m_Props[413].Val; }
            set { m_Props[413].Val = value; }
        }
        /// <summary>
        /// MvarPercentButton 414, PeakMvar 415, PeakMW 416 and Pmin 417. Pmin and MinMW at 310 are
        /// distinct entries.
        /// </summary>
        public string MvarPercentButton
        {
            get { return m_Props[414].Val; }
            set { m_Props[414].Val = value; }
        }
        public string PeakMvar
        {
            get { return m_Props[415].Val; }
            set { m_Props[415].Val = value; }
        }
        public string PeakMW
        {
            get { return m_Props[416].Val; }
            set { m_Props[416].Val = value; }
        }
        public string Pmin
        {
            get { return m_Props[417].Val; }
            set { m_Props[417].Val = value; }
        }
        /// <summary>
        /// Qa, Qc and Qd take 418, 419 and 420. CalcQa at 408 is stored separately, and nothing
        /// here derives Qa from it.
        /// </summary>
        public string Qa
        {
            get { return m_Props[418].Val; }
            set { m_Props[418].Val = value; }
        }
        public string Qc
        {
            get { return m_Props[419].Val; }
            set { m_Props[419].Val = value; }
        }
        public string Qd
        {
            get { return m_Props[420].Val; }
            set { m_Props[420].Val = value; }
        }
        /// <summary>
        /// ThermalCapKFactor 421 and TorsionEffect 422 end the 392 to 422 run.
        /// </summary>
        public string ThermalCapKFactor
        {
            get { return m_Props[421].Val; }
            set { m_Props[421].Val = value; }
        }
        public string TorsionEffect
        {
            get { return m_Props[422].Val; }
            set { m_Props[422].Val = value; }
        }
        /// <summary>
        /// IncludePFMvarController reads slot 425, filling the gap between XOverR2 at 424 and
        /// Frequnecy at 426. With it, every index from 0 to 427 belongs to exactly one property, so
        /// no two properties share an entry.
        /// </summary>
        public string IncludePFMvarController
        {
            get { return m_Props[425].Val; }
            // The setter writes slot 425 only; nothing here keeps it in step with any other entry.
            set { m_Props[425].Val = value; }
        }
        /// <summary>
        /// The finalizer's body is empty, so it performs no cleanup of its own.
        /// </summary>
        ~ETSYNGEN()
        {
        }
    }
}
