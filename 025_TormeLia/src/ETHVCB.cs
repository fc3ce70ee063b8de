/*
 * Exposes the fields of a record keyed "HVCB" as named string properties over the slot list
 * m_Props inherited from ETCommonProps. The constructor hands that key to InitProps, and after
 * that each accessor reads or writes one fixed slot by index. The slot list must therefore already
 * hold an entry at every index used, up to 63, before any property is touched. Most setters store
 * the value unchanged. The four manufacturer and type-class setters cap text at 12 characters and
 * record an error message in m_MsgList instead of rejecting the value.
 */
using System;

namespace TormeLia
{
	public class ETHVCB : ETCommonProps
	{
		/// <summary>
		/// Calls the base constructor first, then InitProps with "HVCB"; the fixed indexes below
		/// assume the slot order that goes with this key.
		/// </summary>
		public ETHVCB() : base()
		{
			InitProps("HVCB");
		}


		/// <summary>
		/// Plain pass-through: the getter returns slot 0 and the setter overwrites it, with no
		/// check on length, format or null. The same pattern holds for every property here except
		/// the four capped ones.
		/// </summary>
		public string ACBreaking {
			get {
				return m_Props[0].Val;
			}
			set {
				m_Props[0].Val = value;
			}
		}
		
		
		public string ansiLibModified {
			get {
				return m_Props[1].Val;
			}
			set {
				m_Props[1].Val = value;
			}
		}
		
		
		public string ansiMFR {
			get {
				return m_Props[2].Val;
			}
			set {
				// Starts as the caller's value, so short input, and input that makes the length
				// check itself fail, is stored as given.
				string trimmed = value;
				try {
					// Values of 12 characters or fewer skip the block. A 15-character value is cut
					// to its first 12, and the full original goes into the error text.
					if (value.Length > 12) {
						trimmed = value.Substring(0, 12);
						// Thrown only to reach the catch below, so the caller never sees an
						// exception; the message carries the error code, a comma, and the
						// untrimmed value.
						throw new SystemException("ER_ansiMFRLenExceeded," + value);
					}
				} catch (System.SystemException err) {
					// Appends the text returned by m_GU.LogError for this exception, followed by
					// mk_Sep, so messages from several setters build up in one separated list. A
					// null value also lands here, because reading its Length raises
					// NullReferenceException, which derives from SystemException.
					m_MsgList = m_MsgList + m_GU.LogError(m_RM, (System.Exception) err) + mk_Sep;
				} finally {
					// Runs on every path, so the slot is always written: the cut value after an
					// overflow, otherwise the value as passed, including null.
					m_Props[2].Val = trimmed;
				}
			}
		}
		
		
		public string AnsiTRVDelayTime {
			get {
				return m_Props[3].Val;
			}
			set {
				m_Props[3].Val = value;
			}
		}
		
		
		public string AnsiTRVRatedRate {
			get {
				return m_Props[4].Val;
			}
			set {
				m_Props[4].Val = value;
			}
		}
		
		
		public string AnsiTRVTimeToPeak {
			get {
				return m_Props[5].Val;
			}
			set {
				m_Props[5].Val = value;
			}
		}
		
		
		/// <summary>
		/// Same 12-character cap and logging as ansiMFR, writing slot 6 and using the
		/// ER_ansiTypeClassLenExceeded code.
		/// </summary>
		public string ansiTypeClass {
			get {
				return m_Props[6].Val;
			}
			set {
				string trimmed = value;
				try {
					if (value.Length > 12) {
						trimmed = value.Substring(0, 12);
						throw new SystemException("ER_ansiTypeClassLenExceeded," + value);
					}
				} catch (System.SystemException err) {
					m_MsgList = m_MsgList + m_GU.LogError(m_RM, (System.Exception) err) + mk_Sep;
				} finally {
					m_Props[6].Val = trimmed;
				}
			}
		}
		
		
		public string Breaking {
			get {
				return m_Props[7].Val;
			}
			set {
				m_Props[7].Val = value;
			}
		}
		
		
		public string Checker {
			get {
				return m_Props[8].Val;
			}
			set {
				m_Props[8].Val = value;
			}
		}
		
		
		public string CheckerANSITRV {
			get {
				return m_Props[9].Val;
			}
			set {
				m_Props[9].Val = value;
			}
		}
		
		
		public string CheckerH1 {
			get {
				return m_Props[10].Val;
			}
			set {
				m_Props[10].Val = value;
			}
		}
		
		
		public string CheckerReliablePage {
			get {
				return m_Props[11].Val;
			}
			set {
				m_Props[11].Val = value;
			}
		}
		
		
		public string CheckerRemarksPage {
			get {
				return m_Props[12].Val;
			}
			set {
				m_Props[12].Val = value;
			}
		}
		
		
		public string CloseLatch {
			get {
				return m_Props[13].Val;
			}
			set {
				m_Props[13].Val = value;
			}
		}
		
		
		public string CloseLatchCrest {
			get {
				return m_Props[14].Val;
			}
			set {
				m_Props[14].Val = value;
			}
		}
		
		
		public string ContactPartingT {
			get {
				return m_Props[15].Val;
			}
			set {
				m_Props[15].Val = value;
			}
		}
		
		
		public string Contin {
			get {
				return m_Props[16].Val;
			}
			set {
				m_Props[16].Val = value;
			}
		}
		
		
		public string Cycles {
			get {
				return m_Props[17].Val;
			}
			set {
				m_Props[17].Val = value;
			}
		}
		
		
		public string ElectricalStandard {
			get {
				return m_Props[18].Val;
			}
			set {
				m_Props[18].Val = value;
			}
		}
		
		
		public string FPCFactor {
			get {
				return m_Props[19].Val;
			}
			set {
				m_Props[19].Val = value;
			}
		}
		
		
		public string FromElement {
			get {
				return m_Props[20].Val;
			}
			set {
				m_Props[20].Val = value;
			}
		}
		
		
		public string GenCB {
			get {
				return m_Props[21].Val;
			}
			set {
				m_Props[21].Val = value;
			}
		}
		
		
		public string iecLibModified {
			get {
				return m_Props[22].Val;
			}
			set {
				m_Props[22].Val = value;
			}
		}
		
		
		/// <summary>
		/// Same cap as ansiMFR for slot 23. For example, a 20-character value stores its first 12
		/// characters and logs ER_iecMFRLenExceeded with all 20.
		/// </summary>
		public string iecMFR {
			get {
				return m_Props[23].Val;
			}
			set {
				string trimmed = value;
				try {
					if (value.Length > 12) {
						trimmed = value.Substring(0, 12);
						throw new SystemException("ER_iecMFRLenExceeded," + value);
					}
				} catch (System.SystemException err) {
					m_MsgList = m_MsgList + m_GU.LogError(m_RM, (System.Exception) err) + mk_Sep;
				} finally {
					m_Props[23].Val = trimmed;
				}
			}
		}
		
		
		/// <summary>
		/// Same cap and logging for slot 24, under the ER_iecTypeClassLenExceeded code.
		/// </summary>
		public string iecTypeClass {
			get {
				return m_Props[24].Val;
			}
			set {
				string trimmed = value;
				try {
					if (value.Length > 12) {
						trimmed = value.Substring(0, 12);
						throw new SystemException("ER_iecTypeClassLenExceeded," + value);
					}
				} catch (System.SystemException err) {
					m_MsgList = m_MsgList + m_GU.LogError(m_RM, (System.Exception) err) + mk_Sep;
				} finally {
					m_Props[24].Val = trimmed;
				}
			}
		}
		
		
		public string Interrupting {
			get {
				return m_Props[25].Val;
			}
			set {
				m_Props[25].Val = value;
			}
		}
		
		
		public string Ithr {
			get {
				return m_Props[26].Val;
			}
			set {
				m_Props[26].Val = value;
			}
		}
		
		
		public string Making {
			get {
				return m_Props[27].Val;
			}
			set {
				m_Props[27].Val = value;
			}
		}
		
		
		public string MaxInterrupting {
			get {
				return m_Props[28].Val;
			}
			set {
				m_Props[28].Val = value;
			}
		}
		
		
		public string MaxkV {
			get {
				return m_Props[29].Val;
			}
			set {
				m_Props[29].Val = value;
			}
		}
		
		
		public string Normal {
			get {
				return m_Props[30].Val;
			}
			set {
				m_Props[30].Val = value;
			}
		}
		
		
		public string Rated {
			get {
				return m_Props[31].Val;
			}
			set {
				m_Props[31].Val = value;
			}
		}
		
		
		public string RCShortCircuitCurrent {
			get {
				return m_Props[32].Val;
			}
			set {
				m_Props[32].Val = value;
			}
		}
		
		
		public string RevCtrl {
			get {
				return m_Props[33].Val;
			}
			set {
				m_Props[33].Val = value;
			}
		}
		
		
		public string Status {
			get {
				return m_Props[34].Val;
			}
			set {
				m_Props[34].Val = value;
			}
		}
		
		
		public string Test {
			get {
				return m_Props[35].Val;
			}
			set {
				m_Props[35].Val = value;
			}
		}
		
		
		public string TimeDelay {
			get {
				return m_Props[36].Val;
			}
			set {
				m_Props[36].Val = value;
			}
		}
		
		
		public string Tkr {
			get {
				return m_Props[37].Val;
			}
			set {
				m_Props[37].Val = value;
			}
		}
		
		
		public string ToElement {
			get {
				return m_Props[38].Val;
			}
			set {
				m_Props[38].Val = value;
			}
		}
		
		
		public string TRViec {
			get {
				return m_Props[39].Val;
			}
			set {
				m_Props[39].Val = value;
			}
		}
		
		
		/// <summary>
		/// Slots 40 through 59 follow the same pass-through pattern. Values that read as numbers,
		/// such as MTTR or OutageRate, are kept as strings and are neither parsed nor range-checked
		/// here.
		/// </summary>
		public string Description {
			get {
				return m_Props[40].Val;
			}
			set {
				m_Props[40].Val = value;
			}
		}
		
		
		public string EquipmentName {
			get {
				return m_Props[41].Val;
			}
			set {
				m_Props[41].Val = value;
			}
		}
		
		
		public string FDRTag {
			get {
				return m_Props[42].Val;
			}
			set {
				m_Props[42].Val = value;
			}
		}
		
		
		public string FailureRate {
			get {
				return m_Props[43].Val;
			}
			set {
				m_Props[43].Val = value;
			}
		}
		
		
		public string LibRating {
			get {
				return m_Props[44].Val;
			}
			set {
				m_Props[44].Val = value;
			}
		}
		
		
		public string LibSource {
			get {
				return m_Props[45].Val;
			}
			set {
				m_Props[45].Val = value;
			}
		}
		
		
		public string LibType {
			get {
				return m_Props[46].Val;
			}
			set {
				m_Props[46].Val = value;
			}
		}
		
		
		public string LoadSector {
			get {
				return m_Props[47].Val;
			}
			set {
				m_Props[47].Val = value;
			}
		}
		
		
		public string MTTR {
			get {
				return m_Props[48].Val;
			}
			set {
				m_Props[48].Val = value;
			}
		}
		
		
		public string NoOfLoads {
			get {
				return m_Props[49].Val;
			}
			set {
				m_Props[49].Val = value;
			}
		}
		
		
		public string OutageRate {
			get {
				return m_Props[50].Val;
			}
			set {
				m_Props[50].Val = value;
			}
		}
		
		
		public string OutageTime {
			get {
				return m_Props[51].Val;
			}
			set {
				m_Props[51].Val = value;
			}
		}
		
		
		public string PermFailureRate {
			get {
				return m_Props[52].Val;
			}
			set {
				m_Props[52].Val = value;
			}
		}
		
		
		public string ReplaceTime {
			get {
				return m_Props[53].Val;
			}
			set {
				m_Props[53].Val = value;
			}
		}
		
		
		public string SpareAvail {
			get {
				return m_Props[54].Val;
			}
			set {
				m_Props[54].Val = value;
			}
		}
		
		
		public string SwitchTime {
			get {
				return m_Props[55].Val;
			}
			set {
				m_Props[55].Val = value;
			}
		}
		
		
		public string UnitLength {
			get {
				return m_Props[56].Val;
			}
			set {
				m_Props[56].Val = value;
			}
		}
		
		
		public string StatusA {
			get {
				return m_Props[57].Val;
			}
			set {
				m_Props[57].Val = value;
			}
		}
		
		
		public string StatusB {
			get {
				return m_Props[58].Val;
			}
			set {
				m_Props[58].Val = value;
			}
		}
		
		
		public string StatusC {
			get {
				return m_Props[59].Val;
			}
			set {
				m_Props[59].Val = value;
			}
		}
		
		
		/// <summary>
		/// Reads slot 62, not 60. The index, not the order of declaration, ties each property to
		/// its slot, so reordering properties changes nothing, but changing an index moves the
		/// data.
		/// </summary>
		public string Manufacturer {
			get {
				return m_Props[62].Val;
			}
			set {
				m_Props[62].Val = value;
			}
		}
		
		
		/// <summary>
		/// Slot 63 is the highest index used here, which sets the minimum slot count this class
		/// needs.
		/// </summary>
		public string Model {
			get {
				return m_Props[63].Val;
			}
			set {
				m_Props[63].Val = value;
			}
		}
			
		~ETHVCB()
		{
		}
	}
}
