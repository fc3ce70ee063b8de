/*
 * Gives a record of relay settings, keyed by "OCCOMBRELAY", named, string-typed access to one
 * shared property store inherited from ETCommonProps. The constructor calls InitProps with that
 * key. Every property after that reads and writes the Val of one fixed slot in m_Props, from 0
 * through 243. No property keeps its own field or depends on another, so the slot number in each
 * accessor is the only link between a name and its stored value. Most settings come in numbered
 * runs of six, and a few in runs of five, laid out in consecutive slots.
 */
using System;

namespace TormeLia
{
     /// <summary>
     /// Adds no fields of its own; all state lives in the inherited m_Props, so copying, saving or
     /// comparing a record depends on how that store is handled. Because indices run from 0 to 243,
     /// m_Props must hold at least 244 entries once construction finishes, or the higher-numbered
     /// accessors fail on first use.
     /// </summary>
     public class ETOCCOMBRELAY : ETCommonProps
    {
         /// <summary>
         /// Construction has a single step, so the object is ready for property access only after
         /// InitProps returns. A subclass constructor runs after this one and sees the store
         /// already set up for this key.
         /// </summary>
         public ETOCCOMBRELAY()
        {
            // The key passed here is the only thing that ties this class to its slot list; the
            // hard-coded indices below assume the layout that this key produces. Passing another
            // key while keeping these accessors would make every name read whatever sits at its
            // number under that other layout.
            InitProps("OCCOMBRELAY");
        }
 /// <summary>
 /// Each accessor follows the same pattern: the getter returns m_Props[n].Val and the setter
 /// assigns to it, with no parsing, range check, trimming or change notice added here. Numeric
 /// settings therefore travel as text, and any conversion is left to the caller or to Val itself.
 /// </summary>
 public String CheckerPageInfo{
			get{ return m_Props[0].Val;} 
			set { m_Props[0].Val = value;} 
		
			 
		}
 /// <summary>
 /// Sits next to CheckerPageInfo in slot 1. The related CheckerPageSetting run starts later, at
 /// slot 28, so these names are not one contiguous block.
 /// </summary>
 public String CheckerPageInfo2{
			get{ return m_Props[1].Val;} 
			set { m_Props[1].Val = value;} 
		
			 
		}
 /// <summary>
 /// Slot 2 finishes the opening group of three checker-page text values; slots 3 onward switch to
 /// single direction settings.
 /// </summary>
 public String CheckerPageRemarks{
			get{ return m_Props[2].Val;} 
			set { m_Props[2].Val = value;} 
		
			 
		}
 /// <summary>
 /// Direction (slot 3) and Directional (slot 4) are single values. They are stored apart from the
 /// numbered Direction67_n, Direction67Nn, Directional67_n and Directional67Nn runs in slots 53 to
 /// 76, and writing one never changes the others.
 /// </summary>
 public String Direction{
			get{ return m_Props[3].Val;} 
			set { m_Props[3].Val = value;} 
		
			 
		}
 public String Directional{
			get{ return m_Props[4].Val;} 
			set { m_Props[4].Val = value;} 
		
			 
		}
 /// <summary>
 /// Instantaneous, InstDelay and InstSetting take slots 5, 6 and 7 as three independent strings.
 /// The code does not link them, so setting InstSetting leaves InstDelay as it was.
 /// </summary>
 public String Instantaneous{
			get{ return m_Props[5].Val;} 
			set { m_Props[5].Val = value;} 
		
			 
		}
 public String InstDelay{
			get{ return m_Props[6].Val;} 
			set { m_Props[6].Val = value;} 
		
			 
		}
 public String InstSetting{
			get{ return m_Props[7].Val;} 
			set { m_Props[7].Val = value;} 
		
			 
		}
 /// <summary>
 /// This public property uses slot 8, while PhaseOrGround uses slot 34. The two names read and
 /// write separate values, so code that sets one and reads the other sees different data.
 /// </summary>
 public String m_PhaseOrGround{
			get{ return m_Props[8].Val;} 
			set { m_Props[8].Val = value;} 
		
			 
		}
 /// <summary>
 /// MaxTorqueAngle is the single value in slot 9. The numbered MaxTqAngle67_n and MaxTqAngle67Nn
 /// runs live in slots 147 to 158.
 /// </summary>
 public String MaxTorqueAngle{
			get{ return m_Props[9].Val;} 
			set { m_Props[9].Val = value;} 
		
			 
		}
 /// <summary>
 /// Description is slot 10. It comes just before the first numbered run, which is five DevAction
 /// values.
 /// </summary>
 public String Description{
			get{ return m_Props[10].Val;} 
			set { m_Props[10].Val = value;} 
		
			 
		}
 /// <summary>
 /// DevAction, DevGID and DevIID each come in runs of five, not six: slots 11 to 15, 16 to 20 and
 /// 21 to 25. Within a run, number k sits at the start slot plus k minus 1. For example, DevGID4 =
 /// 16 + 3 = slot 19.
 /// </summary>
 public String DevAction1{
			get{ return m_Props[11].Val;} 
			set { m_Props[11].Val = value;} 
		
			 
		}
 public String DevAction2{
			get{ return m_Props[12].Val;} 
			set { m_Props[12].Val = value;} 
		
			 
		}
 public String DevAction3{
			get{ return m_Props[13].Val;} 
			set { m_Props[13].Val = value;} 
		
			 
		}
 public String DevAction4{
			get{ return m_Props[14].Val;} 
			set { m_Props[14].Val = value;} 
		
			 
		}
 public String DevAction5{
			get{ return m_Props[15].Val;} 
			set { m_Props[15].Val = value;} 
		
			 
		}
 /// <summary>
 /// DevGID run, slots 16 to 20. For example, DevGID1 is slot 16 and DevGID5 is 16 + 4 = 20, which
 /// is directly followed by DevIID1 at 21.
 /// </summary>
 public String DevGID1{
			get{ return m_Props[16].Val;} 
			set { m_Props[16].Val = value;} 
		
			 
		}
 public String DevGID2{
			get{ return m_Props[17].Val;} 
			set { m_Props[17].Val = value;} 
		
			 
		}
 public String DevGID3{
			get{ return m_Props[18].Val;} 
			set { m_Props[18].Val = value;} 
		
			 
		}
 public String DevGID4{
			get{ return m_Props[19].Val;} 
			set { m_Props[19].Val = value;} 
		
			 
		}
 public String DevGID5{
			get{ return m_Props[20].Val;} 
			set { m_Props[20].Val = value;} 
		
			 
		}
 /// <summary>
 /// DevIID run, slots 21 to 25. For example, DevIID3 = 21 + 2 = slot 23. The single EquipmentName
 /// and FdrTag values follow at 26 and 27.
 /// </summary>
 public String DevIID1{
			get{ return m_Props[21].Val;} 
			set { m_Props[21].Val = value;} 
		
			 
		}
 public String DevIID2{
			get{ return m_Props[22].Val;} 
			set { m_Props[22].Val = value;} 
		
			 
		}
 public String DevIID3{
			get{ return m_Props[23].Val;} 
			set { m_Props[23].Val = value;} 
		
			 
		}
 public String DevIID4{
			get{ return m_Props[24].Val;} 
			set { m_Props[24].Val = value;} 
		
			 
		}
 public String DevIID5{
			get{ return m_Props[25].Val;} 
			set { m_Props[25].Val = value;} 
		
			 
		}
 /// <summary>
 /// EquipmentName (slot 26) and FdrTag (slot 27) are single values between the five-entry runs and
 /// the first six-entry run.
 /// </summary>
 public String EquipmentName{
			get{ return m_Props[26].Val;} 
			set { m_Props[26].Val = value;} 
		
			 
		}
 public String FdrTag{
			get{ return m_Props[27].Val;} 
			set { m_Props[27].Val = value;} 
		
			 
		}
 /// <summary>
 /// CheckerPageSetting1 to 6 fill slots 28 to 33. From here on, every numbered run has six entries,
 /// so number k is the start slot plus k minus 1. For example, CheckerPageSetting6 = 28 + 5 = 33.
 /// </summary>
 public String CheckerPageSetting1{
			get{ return m_Props[28].Val;} 
			set { m_Props[28].Val = value;} 
		
			 
		}
 public String CheckerPageSetting2{
			get{ return m_Props[29].Val;} 
			set { m_Props[29].Val = value;} 
		
			 
		}
 public String CheckerPageSetting3{
			get{ return m_Props[30].Val;} 
			set { m_Props[30].Val = value;} 
		
			 
		}
 public String CheckerPageSetting4{
			get{ return m_Props[31].Val;} 
			set { m_Props[31].Val = value;} 
		
			 
		}
 public String CheckerPageSetting5{
			get{ return m_Props[32].Val;} 
			set { m_Props[32].Val = value;} 
		
			 
		}
 public String CheckerPageSetting6{
			get{ return m_Props[33].Val;} 
			set { m_Props[33].Val = value;} 
		
			 
		}
 /// <summary>
 /// PhaseOrGround is slot 34, a different slot from m_PhaseOrGround at slot 8. Updating both names
 /// means setting each one separately.
 /// </summary>
 public String PhaseOrGround{
			get{ return m_Props[34].Val;} 
			set { m_Props[34].Val = value;} 
		
			 
		}
 /// <summary>
 /// ActiveCurve1 to 6 fill slots 35 to 40. For example, ActiveCurve3 = 35 + 2 = slot 37.
 /// </summary>
 public String ActiveCurve1{
			get{ return m_Props[35].Val;} 
			set { m_Props[35].Val = value;} 
		
			 
		}
 public String ActiveCurve2{
			get{ return m_Props[36].Val;} 
			set { m_Props[36].Val = value;} 
		
			 
		}
 public String ActiveCurve3{
			get{ return m_Props[37].Val;} 
			set { m_Props[37].Val = value;} 
		
			 
		}
 public String ActiveCurve4{
			get{ return m_Props[38].Val;} 
			set { m_Props[38].Val = value;} 
		
			 
		}
 public String ActiveCurve5{
			get{ return m_Props[39].Val;} 
			set { m_Props[39].Val = value;} 
		
			 
		}
 public String ActiveCurve6{
			get{ return m_Props[40].Val;} 
			set { m_Props[40].Val = value;} 
		
			 
		}
 /// <summary>
 /// BrdnUnit1 to 6 fill slots 41 to 46. The matching Burden1 to 6 follow at 47 to 52, so BrdnUnitk
 /// and Burdenk are always six slots apart. For example, BrdnUnit2 is 42 and Burden2 is 48.
 /// </summary>
 public String BrdnUnit1{
			get{ return m_Props[41].Val;} 
			set { m_Props[41].Val = value;} 
		
			 
		}
 public String BrdnUnit2{
			get{ return m_Props[42].Val;} 
			set { m_Props[42].Val = value;} 
		
			 
		}
 public String BrdnUnit3{
			get{ return m_Props[43].Val;} 
			set { m_Props[43].Val = value;} 
		
			 
		}
 public String BrdnUnit4{
			get{ return m_Props[44].Val;} 
			set { m_Props[44].Val = value;} 
		
			 
		}
 public String BrdnUnit5{
			get{ return m_Props[45].Val;} 
			set { m_Props[45].Val = value;} 
		
			 
		}
 public String BrdnUnit6{
			get{ return m_Props[46].Val;} 
			set { m_Props[46].Val = value;} 
		
			 
		}
 /// <summary>
 /// Burden run, slots 47 to 52. For example, Burden6 = 47 + 5 = 52, directly before Direction67_1
 /// at 53.
 /// </summary>
 public String Burden1{
			get{ return m_Props[47].Val;} 
			set { m_Props[47].Val = value;} 
		
			 
		}
 public String Burden2{
			get{ return m_Props[48].Val;} 
			set { m_Props[48].Val = value;} 
		
			 
		}
 public String Burden3{
			get{ return m_Props[49].Val;} 
			set { m_Props[49].Val = value;} 
		
			 
		}
 public String Burden4{
			get{ return m_Props[50].Val;} 
			set { m_Props[50].Val = value;} 
		
			 
		}
 public String Burden5{
			get{ return m_Props[51].Val;} 
			set { m_Props[51].Val = value;} 
		
			 
		}
 public String Burden6{
			get{ return m_Props[52].Val;} 
			set { m_Props[52].Val = value;} 
		
			 
		}
 /// <summary>
 /// Four runs of six follow one another: Direction67_n at 53 to 58, Direction67Nn at 59 to 64,
 /// Directional67_n at 65 to 70 and Directional67Nn at 71 to 76. For example, Directional67N2 = 71
 /// + 1 = slot 72.
 /// </summary>
 public String Direction67_1{
			get{ return m_Props[53].Val;} 
			set { m_Props[53].Val = value;} 
		
			 
		}
 public String Direction67_2{
			get{ return m_Props[54].Val;} 
			set { m_Props[54].Val = value;} 
		
			 
		}
 public String Direction67_3{
			get{ return m_Props[55].Val;} 
			set { m_Props[55].Val = value;} 
		
			 
		}
 public String Direction67_4{
			get{ return m_Props[56].Val;} 
			set { m_Props[56].Val = value;} 
		
			 
		}
 public String Direction67_5{
			get{ return m_Props[57].Val;} 
			set { m_Props[57].Val = value;} 
		
			 
		}
 public String Direction67_6{
			get{ return m_Props[58].Val;} 
			set { m_Props[58].Val = value;} 
		
			 
		}
 /// <summary>
 /// Direction67N run, slots 59 to 64. Each entry is six slots after the Direction67_ entry with the
 /// same number. For example, Direction67_4 is 56 and Direction67N4 is 62.
 /// </summary>
 public String Direction67N1{
			get{ return m_Props[59].Val;} 
			set { m_Props[59].Val = value;} 
		
			 
		}
 public String Direction67N2{
			get{ return m_Props[60].Val;} 
			set { m_Props[60].Val = value;} 
		
			 
		}
 public String Direction67N3{
			get{ return m_Props[61].Val;} 
			set { m_Props[61].Val = value;} 
		
			 
		}
 public String Direction67N4{
			get{ return m_Props[62].Val;} 
			set { m_Props[62].Val = value;} 
		
			 
		}
 public String Direction67N5{
			get{ return m_Props[63].Val;} 
			set { m_Props[63].Val = value;} 
		
			 
		}
 public String Direction67N6{
			get{ return m_Props[64].Val;} 
			set { m_Props[64].Val = value;} 
		
			 
		}
 /// <summary>
 /// Directional67_ run, slots 65 to 70. For example, Directional67_5 = 65 + 4 = 69.
 /// </summary>
 public String Directional67_1{
			get{ return m_Props[65].Val;} 
			set { m_Props[65].Val = value;} 
		
			 
		}
 public String Directional67_2{
			get{ return m_Props[66].Val;} 
			set { m_Props[66].Val = value;} 
		
			 
		}
 public String Directional67_3{
			get{ return m_Props[67].Val;} 
			set { m_Props[67].Val = value;} 
		
			 
		}
 public String Directional67_4{
			get{ return m_Props[68].Val;} 
			set { m_Props[68].Val = value;} 
		
			 
		}
 public String Directional67_5{
			get{ return m_Props[69].Val;} 
			set { m_Props[69].Val = value;} 
		
			 
		}
 public String Directional67_6{
			get{ return m_Props[70].Val;} 
			set { m_Props[70].Val = value;} 
		
			 
		}
 public String Directional67N1{
			get{ return m_Props[71].Val;} 
			set { m_Props[71].Val = value;} 
		
			 
		}
 public String Directional67N2{
			get{ return m_Props[72].Val;} 
			set { m_Props[72].Val = value;} 
		
			 
		}
 public String Directional67N3{
			get{ return m_Props[73].Val;} 
			set { m_Props[73].Val = value;} 
		
			 
		}
 public String Directional67N4{
			get{ return m_Props[74].Val;} 
			set { m_Props[74].Val = value;} 
		
			 
		}
 public String Directional67N5{
			get{ return m_Props[75].Val;} 
			set { m_Props[75].Val = value;} 
		
			 
		}
 public String Directional67N6{
			get{ return m_Props[76].Val;} 
			set { m_Props[76].Val = value;} 
		
			 
		}
 /// <summary>
 /// The Grd block covers slots 77 to 142 as eleven runs of six: Grd50_, Grd50Delay, Grd50Pkup,
 /// Grd50PkupRange, GrdBrdnUnit, GrdBurden, GrdCurve, GrdOC, GrdPkup, GrdPkupRange and GrdTmDial.
 /// Run r (counting from 0) starts at 77 + 6r. For example, GrdCurve is run 6, so it starts at 77 +
 /// 36 = 113, matching GrdCurve1.
 /// </summary>
 public String Grd50_1{
			get{ return m_Props[77].Val;} 
			set { m_Props[77].Val = value;} 
		
			 
		}
 public String Grd50_2{
			get{ return m_Props[78].Val;} 
			set { m_Props[78].Val = value;} 
		
			 
		}
 public String Grd50_3{
			get{ return m_Props[79].Val;} 
			set { m_Props[79].Val = value;} 
		
			 
		}
 public String Grd50_4{
			get{ return m_Props[80].Val;} 
			set { m_Props[80].Val = value;} 
		
			 
		}
 public String Grd50_5{
			get{ return m_Props[81].Val;} 
			set { m_Props[81].Val = value;} 
		
			 
		}
 public String Grd50_6{
			get{ return m_Props[82].Val;} 
			set { m_Props[82].Val = value;} 
		
			 
		}
 /// <summary>
 /// Grd50Delay run, slots 83 to 88. For example, Grd50Delay3 = 83 + 2 = 85.
 /// </summary>
 public String Grd50Delay1{
			get{ return m_Props[83].Val;} 
			set { m_Props[83].Val = value;} 
		
			 
		}
 public String Grd50Delay2{
			get{ return m_Props[84].Val;} 
			set { m_Props[84].Val = value;} 
		
			 
		}
 public String Grd50Delay3{
			get{ return m_Props[85].Val;} 
			set { m_Props[85].Val = value;} 
		
			 
		}
 public String Grd50Delay4{
			get{ return m_Props[86].Val;} 
			set { m_Props[86].Val = value;} 
		
			 
		}
 public String Grd50Delay5{
			get{ return m_Props[87].Val;} 
			set { m_Props[87].Val = value;} 
		
			 
		}
 public String Grd50Delay6{
			get{ return m_Props[88].Val;} 
			set { m_Props[88].Val = value;} 
		
			 
		}
 /// <summary>
 /// Grd50Pkup run, slots 89 to 94. Grd50PkupRange follows at 95 to 100, so the pickup and its range
 /// with the same number are six slots apart. For example, Grd50Pkup1 is 89 and Grd50PkupRange1 is
 /// 95.
 /// </summary>
 public String Grd50Pkup1{
			get{ return m_Props[89].Val;} 
			set { m_Props[89].Val = value;} 
		
			 
		}
 public String Grd50Pkup2{
			get{ return m_Props[90].Val;} 
			set { m_Props[90].Val = value;} 
		
			 
		}
 public String Grd50Pkup3{
			get{ return m_Props[91].Val;} 
			set { m_Props[91].Val = value;} 
		
			 
		}
 public String Grd50Pkup4{
			get{ return m_Props[92].Val;} 
			set { m_Props[92].Val = value;} 
		
			 
		}
 public String Grd50Pkup5{
			get{ return m_Props[93].Val;} 
			set { m_Props[93].Val = value;} 
		
			 
		}
 public String Grd50Pkup6{
			get{ return m_Props[94].Val;} 
			set { m_Props[94].Val = value;} 
		
			 
		}
 public String Grd50PkupRange1{
			get{ return m_Props[95].Val;} 
			set { m_Props[95].Val = value;} 
		
			 
		}
 public String Grd50PkupRange2{
			get{ return m_Props[96].Val;} 
			set { m_Props[96].Val = value;} 
		
			 
		}
 public String Grd50PkupRange3{
			get{ return m_Props[97].Val;} 
			set { m_Props[97].Val = value;} 
		
			 
		}
 public String Grd50PkupRange4{
			get{ return m_Props[98].Val;} 
			set { m_Props[98].Val = value;} 
		
			 
		}
 public String Grd50PkupRange5{
			get{ return m_Props[99].Val;} 
			set { m_Props[99].Val = value;} 
		
			 
		}
 public String Grd50PkupRange6{
			get{ return m_Props[100].Val;} 
			set { m_Props[100].Val = value;} 
		
			 
		}
 /// <summary>
 /// GrdBrdnUnit (101 to 106) and GrdBurden (107 to 112) repeat the BrdnUnit/Burden pairing six
 /// slots apart. For example, GrdBurden2 = 107 + 1 = 108.
 /// </summary>
 public String GrdBrdnUnit1{
			get{ return m_Props[101].Val;} 
			set { m_Props[101].Val = value;} 
		
			 
		}
 public String GrdBrdnUnit2{
			get{ return m_Props[102].Val;} 
			set { m_Props[102].Val = value;} 
		
			 
		}
 public String GrdBrdnUnit3{
			get{ return m_Props[103].Val;} 
			set { m_Props[103].Val = value;} 
		
			 
		}
 public String GrdBrdnUnit4{
			get{ return m_Props[104].Val;} 
			set { m_Props[104].Val = value;} 
		
			 
		}
 public String GrdBrdnUnit5{
			get{ return m_Props[105].Val;} 
			set { m_Props[105].Val = value;} 
		
			 
		}
 public String GrdBrdnUnit6{
			get{ return m_Props[106].Val;} 
			set { m_Props[106].Val = value;} 
		
			 
		}
 public String GrdBurden1{
			get{ return m_Props[107].Val;} 
			set { m_Props[107].Val = value;} 
		
			 
		}
 public String GrdBurden2{
			get{ return m_Props[108].Val;} 
			set { m_Props[108].Val = value;} 
		
			 
		}
 public String GrdBurden3{
			get{ return m_Props[109].Val;} 
			set { m_Props[109].Val = value;} 
		
			 
		}
 public String GrdBurden4{
			get{ return m_Props[110].Val;} 
			set { m_Props[110].Val = value;} 
		
			 
		}
 public String GrdBurden5{
			get{ return m_Props[111].Val;} 
			set { m_Props[111].Val = value;} 
		
			 
		}
 public String GrdBurden6{
			get{ return m_Props[112].Val;} 
			set { m_Props[112].Val = value;} 
		
			 
		}
 public String GrdCurve1{
			get{ return m_Props[113].Val;} 
			set { m_Props[113].Val = value;} 
		
			 
		}
 public String GrdCurve2{
			get{ return m_Props[114].Val;} 
			set { m_Props[114].Val = value;} 
		
			 
		}
 public String GrdCurve3{
			get{ return m_Props[115].Val;} 
			set { m_Props[115].Val = value;} 
		
			 
		}
 public String GrdCurve4{
			get{ return m_Props[116].Val;} 
			set { m_Props[116].Val = value;} 
		
			 
		}
 public String GrdCurve5{
			get{ return m_Props[117].Val;} 
			set { m_Props[117].Val = value;} 
		
			 
		}
 public String GrdCurve6{
			get{ return m_Props[118].Val;} 
			set { m_Props[118].Val = value;} 
		
			 
		}
 /// <summary>
 /// GrdOC run, slots 119 to 124. For example, GrdOC6 = 119 + 5 = 124, just before GrdPkup1 at 125.
 /// </summary>
 public String GrdOC1{
			get{ return m_Props[119].Val;} 
			set { m_Props[119].Val = value;} 
		
			 
		}
 public String GrdOC2{
			get{ return m_Props[120].Val;} 
			set { m_Props[120].Val = value;} 
		
			 
		}
 public String GrdOC3{
			get{ return m_Props[121].Val;} 
			set { m_Props[121].Val = value;} 
		
			 
		}
 public String GrdOC4{
			get{ return m_Props[122].Val;} 
			set { m_Props[122].Val = value;} 
		
			 
		}
 public String GrdOC5{
			get{ return m_Props[123].Val;} 
			set { m_Props[123].Val = value;} 
		
			 
		}
 public String GrdOC6{
			get{ return m_Props[124].Val;} 
			set { m_Props[124].Val = value;} 
		
			 
		}
 public String GrdPkup1{
			get{ return m_Props[125].Val;} 
			set { m_Props[125].Val = value;} 
		
			 
		}
 public String GrdPkup2{
			get{ return m_Props[126].Val;} 
			set { m_Props[126].Val = value;} 
		
			 
		}
 public String GrdPkup3{
			get{ return m_Props[127].Val;} 
			set { m_Props[127].Val = value;} 
		
			 
		}
 public String GrdPkup4{
			get{ return m_Props[128].Val;} 
			set { m_Props[128].Val = value;} 
		
			 
		}
 public String GrdPkup5{
			get{ return m_Props[129].Val;} 
			set { m_Props[129].Val = value;} 
		
			 
		}
 public String GrdPkup6{
			get{ return m_Props[130].Val;} 
			set { m_Props[130].Val = value;} 
		
			 
		}
 /// <summary>
 /// GrdPkupRange run, slots 131 to 136. For example, GrdPkupRange4 = 131 + 3 = 134.
 /// </summary>
 public String GrdPkupRange1{
			get{ return m_Props[131].Val;} 
			set { m_Props[131].Val = value;} 
		
			 
		}
 public String GrdPkupRange2{
			get{ return m_Props[132].Val;} 
			set { m_Props[132].Val = value;} 
		
			 
		}
 public String GrdPkupRange3{
			get{ return m_Props[133].Val;} 
			set { m_Props[133].Val = value;} 
		
			 
		}
 public String GrdPkupRange4{
			get{ return m_Props[134].Val;} 
			set { m_Props[134].Val = value;} 
		
			 
		}
 public String GrdPkupRange5{
			get{ return m_Props[135].Val;} 
			set { m_Props[135].Val = value;} 
		
			 
		}
 public String GrdPkupRange6{
			get{ return m_Props[136].Val;} 
			set { m_Props[136].Val = value;} 
		
			 
		}
 /// <summary>
 /// GrdTmDial run, slots 137 to 142, which closes the Grd block. The next slot, 143, holds the
 /// single IntegrateCurve value.
 /// </summary>
 public String GrdTmDial1{
			get{ return m_Props[137].Val;} 
			set { m_Props[137].Val = value;} 
		
			 
		}
 public String GrdTmDial2{
			get{ return m_Props[138].Val;} 
			set { m_Props[138].Val = value;} 
		
			 
		}
 public String GrdTmDial3{
			get{ return m_Props[139].Val;} 
			set { m_Props[139].Val = value;} 
		
			 
		}
 public String GrdTmDial4{
			get{ return m_Props[140].Val;} 
			set { m_Props[140].Val = value;} 
		
			 
		}
 public String GrdTmDial5{
			get{ return m_Props[141].Val;} 
			set { m_Props[141].Val = value;} 
		
			 
		}
 public String GrdTmDial6{
			get{ return m_Props[142].Val;} 
			set { m_Props[142].Val = value;} 
		
			 
		}
 /// <summary>
 /// IntegrateCurve, LibBtn, LibModified and Manufacturer are single values in slots 143 to 146.
 /// Like every other accessor, they store text exactly as it is given, with no conversion here.
 /// </summary>
 public String IntegrateCurve{
			get{ return m_Props[143].Val;} 
			set { m_Props[143].Val = value;} 
		
			 
		}
 public String LibBtn{
			get{ return m_Props[144].Val;} 
			set { m_Props[144].Val = value;} 
		
			 
		}
 public String LibModified{
			get{ return m_Props[145].Val;} 
			set { m_Props[145].Val = value;} 
		
			 
		}
 public String Manufacturer{
			get{ return m_Props[146].Val;} 
			set { m_Props[146].Val = value;} 
		
			 
		}
 /// <summary>
 /// MaxTqAngle67_n fills 147 to 152 and MaxTqAngle67Nn fills 153 to 158. For example,
 /// MaxTqAngle67N3 = 153 + 2 = 155.
 /// </summary>
 public String MaxTqAngle67_1{
			get{ return m_Props[147].Val;} 
			set { m_Props[147].Val = value;} 
		
			 
		}
 public String MaxTqAngle67_2{
			get{ return m_Props[148].Val;} 
			set { m_Props[148].Val = value;} 
		
			 
		}
 public String MaxTqAngle67_3{
			get{ return m_Props[149].Val;} 
			set { m_Props[149].Val = value;} 
		
			 
		}
 public String MaxTqAngle67_4{
			get{ return m_Props[150].Val;} 
			set { m_Props[150].Val = value;} 
		
			 
		}
 public String MaxTqAngle67_5{
			get{ return m_Props[151].Val;} 
			set { m_Props[151].Val = value;} 
		
			 
		}
 public String MaxTqAngle67_6{
			get{ return m_Props[152].Val;} 
			set { m_Props[152].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N1{
			get{ return m_Props[153].Val;} 
			set { m_Props[153].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N2{
			get{ return m_Props[154].Val;} 
			set { m_Props[154].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N3{
			get{ return m_Props[155].Val;} 
			set { m_Props[155].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N4{
			get{ return m_Props[156].Val;} 
			set { m_Props[156].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N5{
			get{ return m_Props[157].Val;} 
			set { m_Props[157].Val = value;} 
		
			 
		}
 public String MaxTqAngle67N6{
			get{ return m_Props[158].Val;} 
			set { m_Props[158].Val = value;} 
		
			 
		}
 /// <summary>
 /// Model is the single value in slot 159, between the angle runs and OCLevel1.
 /// </summary>
 public String Model{
			get{ return m_Props[159].Val;} 
			set { m_Props[159].Val = value;} 
		
			 
		}
 /// <summary>
 /// OCLevel1 to 6 fill slots 160 to 165. For example, OCLevel2 = 160 + 1 = 161.
 /// </summary>
 public String OCLevel1{
			get{ return m_Props[160].Val;} 
			set { m_Props[160].Val = value;} 
		
			 
		}
 public String OCLevel2{
			get{ return m_Props[161].Val;} 
			set { m_Props[161].Val = value;} 
		
			 
		}
 public String OCLevel3{
			get{ return m_Props[162].Val;} 
			set { m_Props[162].Val = value;} 
		
			 
		}
 public String OCLevel4{
			get{ return m_Props[163].Val;} 
			set { m_Props[163].Val = value;} 
		
			 
		}
 public String OCLevel5{
			get{ return m_Props[164].Val;} 
			set { m_Props[164].Val = value;} 
		
			 
		}
 public String OCLevel6{
			get{ return m_Props[165].Val;} 
			set { m_Props[165].Val = value;} 
		
			 
		}
 /// <summary>
 /// The Ph block covers slots 166 to 243 as thirteen runs of six. Run r starts at 166 + 6r. For
 /// example, Ph51VR is run 6, so it starts at 166 + 36 = 202.
 /// </summary>
 public String Ph50_1{
			get{ return m_Props[166].Val;} 
			set { m_Props[166].Val = value;} 
		
			 
		}
 public String Ph50_2{
			get{ return m_Props[167].Val;} 
			set { m_Props[167].Val = value;} 
		
			 
		}
 public String Ph50_3{
			get{ return m_Props[168].Val;} 
			set { m_Props[168].Val = value;} 
		
			 
		}
 public String Ph50_4{
			get{ return m_Props[169].Val;} 
			set { m_Props[169].Val = value;} 
		
			 
		}
 public String Ph50_5{
			get{ return m_Props[170].Val;} 
			set { m_Props[170].Val = value;} 
		
			 
		}
 public String Ph50_6{
			get{ return m_Props[171].Val;} 
			set { m_Props[171].Val = value;} 
		
			 
		}
 /// <summary>
 /// Ph50Delay run, slots 172 to 177. For example, Ph50Delay5 = 172 + 4 = 176.
 /// </summary>
 public String Ph50Delay1{
			get{ return m_Props[172].Val;} 
			set { m_Props[172].Val = value;} 
		
			 
		}
 public String Ph50Delay2{
			get{ return m_Props[173].Val;} 
			set { m_Props[173].Val = value;} 
		
			 
		}
 public String Ph50Delay3{
			get{ return m_Props[174].Val;} 
			set { m_Props[174].Val = value;} 
		
			 
		}
 public String Ph50Delay4{
			get{ return m_Props[175].Val;} 
			set { m_Props[175].Val = value;} 
		
			 
		}
 public String Ph50Delay5{
			get{ return m_Props[176].Val;} 
			set { m_Props[176].Val = value;} 
		
			 
		}
 public String Ph50Delay6{
			get{ return m_Props[177].Val;} 
			set { m_Props[177].Val = value;} 
		
			 
		}
 public String Ph50Pkup1{
			get{ return m_Props[178].Val;} 
			set { m_Props[178].Val = value;} 
		
			 
		}
 public String Ph50Pkup2{
			get{ return m_Props[179].Val;} 
			set { m_Props[179].Val = value;} 
		
			 
		}
 public String Ph50Pkup3{
			get{ return m_Props[180].Val;} 
			set { m_Props[180].Val = value;} 
		
			 
		}
 public String Ph50Pkup4{
			get{ return m_Props[181].Val;} 
			set { m_Props[181].Val = value;} 
		
			 
		}
 public String Ph50Pkup5{
			get{ return m_Props[182].Val;} 
			set { m_Props[182].Val = value;} 
		
			 
		}
 public String Ph50Pkup6{
			get{ return m_Props[183].Val;} 
			set { m_Props[183].Val = value;} 
		
			 
		}
 /// <summary>
 /// Ph50PkupRange run, slots 184 to 189. For example, Ph50PkupRange1 is six slots after Ph50Pkup1
 /// (178).
 /// </summary>
 public String Ph50PkupRange1{
			get{ return m_Props[184].Val;} 
			set { m_Props[184].Val = value;} 
		
			 
		}
 public String Ph50PkupRange2{
			get{ return m_Props[185].Val;} 
			set { m_Props[185].Val = value;} 
		
			 
		}
 public String Ph50PkupRange3{
			get{ return m_Props[186].Val;} 
			set { m_Props[186].Val = value;} 
		
			 
		}
 public String Ph50PkupRange4{
			get{ return m_Props[187].Val;} 
			set { m_Props[187].Val = value;} 
		
			 
		}
 public String Ph50PkupRange5{
			get{ return m_Props[188].Val;} 
			set { m_Props[188].Val = value;} 
		
			 
		}
 public String Ph50PkupRange6{
			get{ return m_Props[189].Val;} 
			set { m_Props[189].Val = value;} 
		
			 
		}
 /// <summary>
 /// Ph51V, Ph51VC, Ph51VR and Ph51VType take slots 190 to 213 in four runs of six. For example,
 /// Ph51VC1 is 196, which is Ph51V1 at 190 plus 6.
 /// </summary>
 public String Ph51V1{
			get{ return m_Props[190].Val;} 
			set { m_Props[190].Val = value;} 
		
			 
		}
 public String Ph51V2{
			get{ return m_Props[191].Val;} 
			set { m_Props[191].Val = value;} 
		
			 
		}
 public String Ph51V3{
			get{ return m_Props[192].Val;} 
			set { m_Props[192].Val = value;} 
		
			 
		}
 public String Ph51V4{
			get{ return m_Props[193].Val;} 
			set { m_Props[193].Val = value;} 
		
			 
		}
 public String Ph51V5{
			get{ return m_Props[194].Val;} 
			set { m_Props[194].Val = value;} 
		
			 
		}
 public String Ph51V6{
			get{ return m_Props[195].Val;} 
			set { m_Props[195].Val = value;} 
		
			 
		}
 public String Ph51VC1{
			get{ return m_Props[196].Val;} 
			set { m_Props[196].Val = value;} 
		
			 
		}
 public String Ph51VC2{
			get{ return m_Props[197].Val;} 
			set { m_Props[197].Val = value;} 
		
			 
		}
 public String Ph51VC3{
			get{ return m_Props[198].Val;} 
			set { m_Props[198].Val = value;} 
		
			 
		}
 public String Ph51VC4{
			get{ return m_Props[199].Val;} 
			set { m_Props[199].Val = value;} 
		
			 
		}
 public String Ph51VC5{
			get{ return m_Props[200].Val;} 
			set { m_Props[200].Val = value;} 
		
			 
		}
 public String Ph51VC6{
			get{ return m_Props[201].Val;} 
			set { m_Props[201].Val = value;} 
		
			 
		}
 public String Ph51VR1{
			get{ return m_Props[202].Val;} 
			set { m_Props[202].Val = value;} 
		
			 
		}
 public String Ph51VR2{
			get{ return m_Props[203].Val;} 
			set { m_Props[203].Val = value;} 
		
			 
		}
 public String Ph51VR3{
			get{ return m_Props[204].Val;} 
			set { m_Props[204].Val = value;} 
		
			 
		}
 public String Ph51VR4{
			get{ return m_Props[205].Val;} 
			set { m_Props[205].Val = value;} 
		
			 
		}
 public String Ph51VR5{
			get{ return m_Props[206].Val;} 
			set { m_Props[206].Val = value;} 
		
			 
		}
 public String Ph51VR6{
			get{ return m_Props[207].Val;} 
			set { m_Props[207].Val = value;} 
		
			 
		}
 /// <summary>
 /// Ph51VType run, slots 208 to 213. For example, Ph51VType6 = 208 + 5 = 213.
 /// </summary>
 public String Ph51VType1{
			get{ return m_Props[208].Val;} 
			set { m_Props[208].Val = value;} 
		
			 
		}
 public String Ph51VType2{
			get{ return m_Props[209].Val;} 
			set { m_Props[209].Val = value;} 
		
			 
		}
 public String Ph51VType3{
			get{ return m_Props[210].Val;} 
			set { m_Props[210].Val = value;} 
		
			 
		}
 public String Ph51VType4{
			get{ return m_Props[211].Val;} 
			set { m_Props[211].Val = value;} 
		
			 
		}
 public String Ph51VType5{
			get{ return m_Props[212].Val;} 
			set { m_Props[212].Val = value;} 
		
			 
		}
 public String Ph51VType6{
			get{ return m_Props[213].Val;} 
			set { m_Props[213].Val = value;} 
		
			 
		}
 public String PhCurve1{
			get{ return m_Props[214].Val;} 
			set { m_Props[214].Val = value;} 
		
			 
		}
 public String PhCurve2{
			get{ return m_Props[215].Val;} 
			set { m_Props[215].Val = value;} 
		
			 
		}
 public String PhCurve3{
			get{ return m_Props[216].Val;} 
			set { m_Props[216].Val = value;} 
		
			 
		}
 public String PhCurve4{
			get{ return m_Props[217].Val;} 
			set { m_Props[217].Val = value;} 
		
			 
		}
 public String PhCurve5{
			get{ return m_Props[218].Val;} 
			set { m_Props[218].Val = value;} 
		
			 
		}
 public String PhCurve6{
			get{ return m_Props[219].Val;} 
			set { m_Props[219].Val = value;} 
		
			 
		}
 /// <summary>
 /// PhOC run, slots 220 to 225. For example, PhOC4 = 220 + 3 = 223.
 /// </summary>
 public String PhOC1{
			get{ return m_Props[220].Val;} 
			set { m_Props[220].Val = value;} 
		
			 
		}
 public String PhOC2{
			get{ return m_Props[221].Val;} 
			set { m_Props[221].Val = value;} 
		
			 
		}
 public String PhOC3{
			get{ return m_Props[222].Val;} 
			set { m_Props[222].Val = value;} 
		
			 
		}
 public String PhOC4{
			get{ return m_Props[223].Val;} 
			set { m_Props[223].Val = value;} 
		
			 
		}
 public String PhOC5{
			get{ return m_Props[224].Val;} 
			set { m_Props[224].Val = value;} 
		
			 
		}
 public String PhOC6{
			get{ return m_Props[225].Val;} 
			set { m_Props[225].Val = value;} 
		
			 
		}
 public String PhPkup1{
			get{ return m_Props[226].Val;} 
			set { m_Props[226].Val = value;} 
		
			 
		}
 public String PhPkup2{
			get{ return m_Props[227].Val;} 
			set { m_Props[227].Val = value;} 
		
			 
		}
 public String PhPkup3{
			get{ return m_Props[228].Val;} 
			set { m_Props[228].Val = value;} 
		
			 
		}
 public String PhPkup4{
			get{ return m_Props[229].Val;} 
			set { m_Props[229].Val = value;} 
		
			 
		}
 public String PhPkup5{
			get{ return m_Props[230].Val;} 
			set { m_Props[230].Val = value;} 
		
			 
		}
 public String PhPkup6{
			get{ return m_Props[231].Val;} 
			set { m_Props[231].Val = value;} 
		
			 
		}
 /// <summary>
 /// PhPkupRange run, slots 232 to 237, each six slots after the PhPkup entry with the same number.
 /// </summary>
 public String PhPkupRange1{
			get{ return m_Props[232].Val;} 
			set { m_Props[232].Val = value;} 
		
			 
		}
 public String PhPkupRange2{
			get{ return m_Props[233].Val;} 
			set { m_Props[233].Val = value;} 
		
			 
		}
 public String PhPkupRange3{
			get{ return m_Props[234].Val;} 
			set { m_Props[234].Val = value;} 
		
			 
		}
 public String PhPkupRange4{
			get{ return m_Props[235].Val;} 
			set { m_Props[235].Val = value;} 
		
			 
		}
 public String PhPkupRange5{
			get{ return m_Props[236].Val;} 
			set { m_Props[236].Val = value;} 
		
			 
		}
 public String PhPkupRange6{
			get{ return m_Props[237].Val;} 
			set { m_Props[237].Val = value;} 
		
			 
		}
 /// <summary>
 /// PhTmDial1 to 6 fill slots 238 to 243, so PhTmDial6 uses the highest index in this class.
 /// m_Props needs at least 244 entries for this accessor to work, and adding a property means using
 /// slot 244 or higher.
 /// </summary>
 public String PhTmDial1{
			get{ return m_Props[238].Val;} 
			set { m_Props[238].Val = value;} 
		
			 
		}
 public String PhTmDial2{
			get{ return m_Props[239].Val;} 
			set { m_Props[239].Val = value;} 
		
			 
		}
 public String PhTmDial3{
			get{ return m_Props[240].Val;} 
			set { m_Props[240].Val = value;} 
		
			 
		}
 public String PhTmDial4{
			get{ return m_Props[241].Val;} 
			set { m_Props[241].Val = value;} 
		
			 
		}
 public String PhTmDial5{
			get{ return m_Props[242].Val;} 
			set { m_Props[242].Val = value;} 
		
			 
		}
 public String PhTmDial6{
			get{ return m_Props[243].Val;} 
			set { m_Props[243].Val = value;} 
		
			 
		}
         ~ETOCCOMBRELAY()
        {
        }
	}
}
