/*
 * Exposes the fields of a record keyed "IMPEDANCE" as named string properties over the m_Props
 * slot list inherited from ETCommonProps. The constructor passes that key to InitProps, and each
 * property then maps to one fixed index from 0 to 62, so the list must have at least 63 entries
 * before any accessor runs. No setter here validates or transforms its input: every value, null
 * included, is stored as given and read back unchanged. The last 27 properties form three 3-by-3
 * groups, R, X and Y, laid out row by row.
 */
namespace TormeLia
{
	public class ETIMPEDANCE : ETCommonProps
	{
		/// <summary>
		/// Base construction runs first, then InitProps with "IMPEDANCE". The indexes below belong
		/// to this key and differ from other classes that share property names: Checker is slot 0
		/// here but slot 8 in the HVCB record.
		/// </summary>
		public ETIMPEDANCE() : base()
		{
			InitProps("IMPEDANCE");
		}


		/// <summary>
		/// Getter and setter both go straight to slot 0 without checks, the pattern every property
		/// in this class follows.
		/// </summary>
		public string Checker {
			get {
				return m_Props[0].Val;
			}
			set {
				m_Props[0].Val = value;
			}
		}
		
		
		public string CheckerReliablePage {
			get {
				return m_Props[1].Val;
			}
			set {
				m_Props[1].Val = value;
			}
		}
		
		
		public string CheckerRemarksPage {
			get {
				return m_Props[2].Val;
			}
			set {
				m_Props[2].Val = value;
			}
		}
		
		
		public string FromBus {
			get {
				return m_Props[3].Val;
			}
			set {
				m_Props[3].Val = value;
			}
		}
		
		
		/// <summary>
		/// Stored as text like every value here; nothing in this class converts it to a number or
		/// checks its range.
		/// </summary>
		public string KVbase {
			get {
				return m_Props[4].Val;
			}
			set {
				m_Props[4].Val = value;
			}
		}
		
		
		public string MVAbase {
			get {
				return m_Props[5].Val;
			}
			set {
				m_Props[5].Val = value;
			}
		}
		
		
		public string Phase {
			get {
				return m_Props[6].Val;
			}
			set {
				m_Props[6].Val = value;
			}
		}
		
		
		public string RevCtrl {
			get {
				return m_Props[7].Val;
			}
			set {
				m_Props[7].Val = value;
			}
		}
		
		
		public string RPos {
			get {
				return m_Props[8].Val;
			}
			set {
				m_Props[8].Val = value;
			}
		}
		
		
		public string RZero {
			get {
				return m_Props[9].Val;
			}
			set {
				m_Props[9].Val = value;
			}
		}
		
		
		public string ToBus {
			get {
				return m_Props[10].Val;
			}
			set {
				m_Props[10].Val = value;
			}
		}
		
		
		/// <summary>
		/// Kept as free text, and no check here ties it to KVbase or MVAbase.
		/// </summary>
		public string UnitSystem {
			get {
				return m_Props[11].Val;
			}
			set {
				m_Props[11].Val = value;
			}
		}
		
		
		public string XPos {
			get {
				return m_Props[12].Val;
			}
			set {
				m_Props[12].Val = value;
			}
		}
		
		
		public string XZero {
			get {
				return m_Props[13].Val;
			}
			set {
				m_Props[13].Val = value;
			}
		}
		
		
		public string YPos {
			get {
				return m_Props[14].Val;
			}
			set {
				m_Props[14].Val = value;
			}
		}
		
		
		public string YZero {
			get {
				return m_Props[15].Val;
			}
			set {
				m_Props[15].Val = value;
			}
		}
		
		
		/// <summary>
		/// Properties from here on reuse names found in the HVCB record but at different indexes:
		/// Description is slot 16 here and slot 40 there. Code that copies between the two types
		/// has to match by name, not by slot.
		/// </summary>
		public string Description {
			get {
				return m_Props[16].Val;
			}
			set {
				m_Props[16].Val = value;
			}
		}
		
		
		public string EquipmentName {
			get {
				return m_Props[17].Val;
			}
			set {
				m_Props[17].Val = value;
			}
		}
		
		
		public string FDRTag {
			get {
				return m_Props[18].Val;
			}
			set {
				m_Props[18].Val = value;
			}
		}
		
		
		public string FailureRate {
			get {
				return m_Props[19].Val;
			}
			set {
				m_Props[19].Val = value;
			}
		}
		
		
		public string LibRating {
			get {
				return m_Props[20].Val;
			}
			set {
				m_Props[20].Val = value;
			}
		}
		
		
		public string LibSource {
			get {
				return m_Props[21].Val;
			}
			set {
				m_Props[21].Val = value;
			}
		}
		
		
		public string LibType {
			get {
				return m_Props[22].Val;
			}
			set {
				m_Props[22].Val = value;
			}
		}
		
		
		public string LoadSector {
			get {
				return m_Props[23].Val;
			}
			set {
				m_Props[23].Val = value;
			}
		}
		
		
		public string MTTR {
			get {
				return m_Props[24].Val;
			}
			set {
				m_Props[24].Val = value;
			}
		}
		
		
		public string NoOfLoads {
			get {
				return m_Props[25].Val;
			}
			set {
				m_Props[25].Val = value;
			}
		}
		
		
		public string OutageRate {
			get {
				return m_Props[26].Val;
			}
			set {
				m_Props[26].Val = value;
			}
		}
		
		
		public string OutageTime {
			get {
				return m_Props[27].Val;
			}
			set {
				m_Props[27].Val = value;
			}
		}
		
		
		public string PermFailureRate {
			get {
				return m_Props[28].Val;
			}
			set {
				m_Props[28].Val = value;
			}
		}
		
		
		public string ReplaceTime {
			get {
				return m_Props[29].Val;
			}
			set {
				m_Props[29].Val = value;
			}
		}
		
		
		public string SpareAvail {
			get {
				return m_Props[30].Val;
			}
			set {
				m_Props[30].Val = value;
			}
		}
		
		
		public string SwitchTime {
			get {
				return m_Props[31].Val;
			}
			set {
				m_Props[31].Val = value;
			}
		}
		
		
		public string UnitLength {
			get {
				return m_Props[32].Val;
			}
			set {
				m_Props[32].Val = value;
			}
		}
		
		
		public string CheckerRating {
			get {
				return m_Props[33].Val;
			}
			set {
				m_Props[33].Val = value;
			}
		}
		
		
		/// <summary>
		/// Model sits at slot 34 here but at slot 63 in the HVCB record.
		/// </summary>
		public string Model {
			get {
				return m_Props[34].Val;
			}
			set {
				m_Props[34].Val = value;
			}
		}
		
		
		public string DataFormat {
			get {
				return m_Props[35].Val;
			}
			set {
				m_Props[35].Val = value;
			}
		}
		
		
		/// <summary>
		/// Start of the R group at slot 36. Within a group, the slot is the group base plus 3 times
		/// the row letter's position plus the column letter's position, with A, B, C as 0, 1, 2;
		/// for example, RBC is 36 + 3 + 2 = 41.
		/// </summary>
		public string RAA {
			get {
				return m_Props[36].Val;
			}
			set {
				m_Props[36].Val = value;
			}
		}
		
		
		public string RAB {
			get {
				return m_Props[37].Val;
			}
			set {
				m_Props[37].Val = value;
			}
		}
		
		
		public string RAC {
			get {
				return m_Props[38].Val;
			}
			set {
				m_Props[38].Val = value;
			}
		}
		
		
		public string RBA {
			get {
				return m_Props[39].Val;
			}
			set {
				m_Props[39].Val = value;
			}
		}
		
		
		public string RBB {
			get {
				return m_Props[40].Val;
			}
			set {
				m_Props[40].Val = value;
			}
		}
		
		
		public string RBC {
			get {
				return m_Props[41].Val;
			}
			set {
				m_Props[41].Val = value;
			}
		}
		
		
		public string RCA {
			get {
				return m_Props[42].Val;
			}
			set {
				m_Props[42].Val = value;
			}
		}
		
		
		public string RCB {
			get {
				return m_Props[43].Val;
			}
			set {
				m_Props[43].Val = value;
			}
		}
		
		
		public string RCC {
			get {
				return m_Props[44].Val;
			}
			set {
				m_Props[44].Val = value;
			}
		}
		
		
		/// <summary>
		/// The X group base is 45, right after RCC at 44, so XCA is 45 + 6 + 0 = 51.
		/// </summary>
		public string XAA {
			get {
				return m_Props[45].Val;
			}
			set {
				m_Props[45].Val = value;
			}
		}
		
		
		public string XAB {
			get {
				return m_Props[46].Val;
			}
			set {
				m_Props[46].Val = value;
			}
		}
		
		
		public string XAC {
			get {
				return m_Props[47].Val;
			}
			set {
				m_Props[47].Val = value;
			}
		}
		
		
		public string XBA {
			get {
				return m_Props[48].Val;
			}
			set {
				m_Props[48].Val = value;
			}
		}
		
		
		public string XBB {
			get {
				return m_Props[49].Val;
			}
			set {
				m_Props[49].Val = value;
			}
		}
		
		
		public string XBC {
			get {
				return m_Props[50].Val;
			}
			set {
				m_Props[50].Val = value;
			}
		}
		
		
		public string XCA {
			get {
				return m_Props[51].Val;
			}
			set {
				m_Props[51].Val = value;
			}
		}
		
		
		public string XCB {
			get {
				return m_Props[52].Val;
			}
			set {
				m_Props[52].Val = value;
			}
		}
		
		
		public string XCC {
			get {
				return m_Props[53].Val;
			}
			set {
				m_Props[53].Val = value;
			}
		}
		
		
		/// <summary>
		/// The Y group base is 54, so YCC at 54 + 6 + 2 = 62 is the highest slot this class uses.
		/// </summary>
		public string YAA {
			get {
				return m_Props[54].Val;
			}
			set {
				m_Props[54].Val = value;
			}
		}
		
		
		public string YAB {
			get {
				return m_Props[55].Val;
			}
			set {
				m_Props[55].Val = value;
			}
		}
		
		
		public string YAC {
			get {
				return m_Props[56].Val;
			}
			set {
				m_Props[56].Val = value;
			}
		}
		
		
		public string YBA {
			get {
				return m_Props[57].Val;
			}
			set {
				m_Props[57].Val = value;
			}
		}
		
		
		public string YBB {
			get {
				return m_Props[58].Val;
			}
			set {
				m_Props[58].Val = value;
			}
		}
		
		
		public string YBC {
			get {
				return m_Props[59].Val;
			}
			set {
				m_Props[59].Val = value;
			}
		}
		
		
		public string YCA {
			get {
				return m_Props[60].Val;
			}
			set {
				m_Props[60].Val = value;
			}
		}
		
		
		public string YCB {
			get {
				return m_Props[61].Val;
			}
			set {
				m_Props[61].Val = value;
			}
		}
		
		
		public string YCC {
			get {
				return m_Props[62].Val;
			}
			set {
				m_Props[62].Val = value;
			}
		}
		
		~ETIMPEDANCE()
		{
		}
	}
}
