/*
 * Gives a recloser record named string properties over the inherited m_Props slot list, which the
 * constructor prepares by calling InitProps with the key "RECLOSER". Each property reads and
 * writes the Val of one slot at a fixed index from 0 to 56, so the index, not the name, decides
 * which value a property touches. Four setters (ansiMFR, ansiTypeClass, iecMFR and iecTypeClass)
 * cap input at 12 characters and record overflow in the inherited m_MsgList instead of throwing.
 * Every other setter stores the value exactly as given.
 */
namespace TormeLia
{
	using System;
	using System.Windows.Forms;

	public class ETRECLOSER:ETCommonProps
	{		
		/// <summary>
		/// The only construction step is InitProps with the "RECLOSER" key; every accessor below
		/// indexes m_Props directly, so slots 0 through 56 need to be present once this returns.
		/// </summary>
		public ETRECLOSER()
		{
			InitProps ("RECLOSER");
		}
		~ETRECLOSER()
		{
		}	
		/// <summary>
		/// A plain pass-through to slot 0's Val with no checks, the pattern most properties here
		/// follow; null or empty input is stored unchanged.
		/// </summary>
		public string ACBreaking
		{
			get
			{
				return m_Props [0].Val;
			}
			set
			{		
				m_Props [0].Val = value;
			}
		}
		public string ansiLibModified
		{
			get
			{
				return m_Props [1].Val;
			}
			set
			{		
				m_Props [1].Val = value;
			}
		}
		/// <summary>
		/// Limited to 12 stored characters; the setter truncates longer input and logs it rather
		/// than rejecting it.
		/// </summary>
		public string ansiMFR
		{
			get
			{
				return m_Props [2].Val;
			}
			set
			{
				// strRes starts as the full value and is what the finally block stores, so it has
				// to hold the truncated text before the throw happens.
				string strRes = value;
				try
				{
					// Only input strictly longer than 12 triggers this; a 12-character value
					// passes unchanged. A null value makes Length throw NullReferenceException,
					// which the SystemException catch also takes, so null is logged and then
					// stored.
					if (strRes.Length > 12)
					{
						// Example: a 15-character value "ABCDEFGHIJKLMNO" becomes "ABCDEFGHIJKL".
						strRes = value.Substring (0, 12);
						// The message carries the full untruncated value after the comma. The
						// exception only serves to reach the catch below, so the caller of the
						// setter never sees it.
						throw new SystemException ("ER_ansiMFRLenExceeded," + value);
					}
				}
				catch (System.SystemException e)
				{
					// Appends the logged error text plus mk_Sep to m_MsgList, so repeated
					// overflows pile up as separate entries instead of replacing earlier ones.
					m_MsgList = m_MsgList + m_GU.LogError (m_RM, e) + mk_Sep;
				}
				finally
				{
					// Runs on both paths, so the slot is written whether or not the check failed:
					// the original value when it fits, the 12-character prefix when it did not.
					m_Props [2].Val = strRes;
				}
			}
		}
		public string AnsiTRVDelayTime
		{
			get
			{
				return m_Props [3].Val;
			}
			set
			{		
				m_Props [3].Val = value;
			}
		}
		public string AnsiTRVRatedRate
		{
			get
			{
				return m_Props [4].Val;
			}
			set
			{		
				m_Props [4].Val = value;
			}
		}
		public string AnsiTRVTimeToPeak
		{
			get
			{
				return m_Props [5].Val;
			}
			set
			{		
				m_Props [5].Val = value;
			}
		}
		public string ansiTypeClass
		{
			get
			{
				return m_Props [6].Val;
			}
			set
			{
				// Same truncate-and-log rule as ansiMFR, applied to slot 6 with its own error key
				// in the message.
				string strRes = value;
				try
				{
					if (strRes.Length > 12)
					{
						strRes = value.Substring (0, 12);
						throw new SystemException ("ER_ansiTypeClassLenExceeded," + value);
					}
				}
				catch (System.SystemException e)
				{
					m_MsgList = m_MsgList + m_GU.LogError (m_RM, e) + mk_Sep;
				}
				finally
				{
					m_Props [6].Val = strRes;
				}
			}
		}
		public string iecBreaking
		{
			get
			{
				return m_Props [7].Val;
			}
			set
			{		
				m_Props [7].Val = value;
			}
		}
		public string Checker
		{
			get
			{
				return m_Props [8].Val;
			}
			set
			{		
				m_Props [8].Val = value;
			}
		}
		public string CheckerANSITRV
		{
			get
			{
				return m_Props [9].Val;
			}
			set
			{		
				m_Props [9].Val = value;
			}
		}
		public string CheckerH1
		{
			get
			{
				return m_Props [10].Val;
			}
			set
			{		
				m_Props [10].Val = value;
			}
		}
		public string CheckerReliablePage
		{
			get
			{
				return m_Props [11].Val;
			}
			set
			{		
				m_Props [11].Val = value;
			}
		}
		public string CheckerRemarksPage
		{
			get
			{
				return m_Props [12].Val;
			}
			set
			{		
				m_Props [12].Val = value;
			}
		}
		public string CloseLatch
		{
			get
			{
				return m_Props [13].Val;
			}
			set
			{		
				m_Props [13].Val = value;
			}
		}
		public string CloseLatchCrest
		{
			get
			{
				return m_Props [14].Val;
			}
			set
			{		
				m_Props [14].Val = value;
			}
		}
		public string ContactPartingT
		{
			get
			{
				return m_Props [15].Val;
			}
			set
			{		
				m_Props [15].Val = value;
			}
		}
		public string Contin
		{
			get
			{
				return m_Props [16].Val;
			}
			set
			{		
				m_Props [16].Val = value;
			}
		}
		public string Cycles
		{
			get
			{
				return m_Props [17].Val;
			}
			set
			{		
				m_Props [17].Val = value;
			}
		}
		public string ElectricalStandard
		{
			get
			{
				return m_Props [18].Val;
			}
			set
			{		
				m_Props [18].Val = value;
			}
		}
		public string FPCFactor
		{
			get
			{
				return m_Props [19].Val;
			}
			set
			{		
				m_Props [19].Val = value;
			}
		}
		public string FromElement
		{
			get
			{
				return m_Props [20].Val;
			}
			set
			{		
				m_Props [20].Val = value;
			}
		}
		public string GenCB
		{
			get
			{
				return m_Props [21].Val;
			}
			set
			{		
				m_Props [21].Val = value;
			}
		}
		public string iecLibModified
		{
			get
			{
				return m_Props [22].Val;
			}
			set
			{		
				m_Props [22].Val = value;
			}
		}
		public string iecMFR
		{
			get
			{
				return m_Props [23].Val;
			}
			set
			{
				// Same 12-character truncate-and-log rule as ansiMFR, here for slot 23.
				string strRes = value;
				try
				{
					if (strRes.Length > 12)
					{
						strRes = value.Substring (0, 12);
						throw new SystemException ("ER_iecMFRLenExceeded," + value);
					}
				}
				catch (System.SystemException e)
				{
					m_MsgList = m_MsgList + m_GU.LogError (m_RM, e) + mk_Sep;
				}
				finally
				{
					m_Props [23].Val = strRes;
				}
			}
		}
		public string iecTypeClass
		{
			get
			{
				return m_Props [24].Val;
			}
			set
			{
				// Same 12-character truncate-and-log rule as ansiMFR, here for slot 24.
				string strRes = value;
				try
				{
					if (strRes.Length > 12)
					{
						strRes = value.Substring (0, 12);
						throw new SystemException ("ER_iecTypeClassLenExceeded," + value);
					}
				}
				catch (System.SystemException e)
				{
					m_MsgList = m_MsgList + m_GU.LogError (m_RM, e) + mk_Sep;
				}
				finally
				{
					m_Props [24].Val = strRes;
				}
			}
		}
		public string ansiInterrupting
		{
			get
			{
				return m_Props [25].Val;
			}
			set
			{		
				m_Props [25].Val = value;
			}
		}
		public string Ithr
		{
			get
			{
				return m_Props [26].Val;
			}
			set
			{		
				m_Props [26].Val = value;
			}
		}
		public string Making
		{
			get
			{
				return m_Props [27].Val;
			}
			set
			{		
				m_Props [27].Val = value;
			}
		}
		public string MaxInterrupting
		{
			get
			{
				return m_Props [28].Val;
			}
			set
			{		
				m_Props [28].Val = value;
			}
		}
		/// <summary>
		/// Slot 29 sits between MaxInterrupting and Normal; like the neighbouring fields it stores
		/// the text as given, with no numeric parsing or range check.
		/// </summary>
		public string BasekV		// System.String
		{
			get
			{
				return m_Props[29].Val;
			}
			set
			{
				m_Props[29].Val = value;
			}
		}
		public string Normal
		{
			get
			{
				return m_Props [30].Val;
			}
			set
			{		
				m_Props [30].Val = value;
			}
		}
		public string Rated
		{
			get
			{
				return m_Props [31].Val;
			}
			set
			{		
				m_Props [31].Val = value;
			}
		}
		public string RCShortCircuitCurrent
		{
			get
			{
				return m_Props [32].Val;
			}
			set
			{		
				m_Props [32].Val = value;
			}
		}
		public string RevCtrl
		{
			get
			{
				return m_Props [33].Val;
			}
			set
			{		
				m_Props [33].Val = value;
			}
		}
		public string Status
		{
			get
			{
				return m_Props [34].Val;
			}
			set
			{		
				m_Props [34].Val = value;
			}
		}
		public string Test
		{
			get
			{
				return m_Props [35].Val;
			}
			set
			{		
				m_Props [35].Val = value;
			}
		}
		public string TimeDelay
		{
			get
			{
				return m_Props [36].Val;
			}
			set
			{		
				m_Props [36].Val = value;
			}
		}
		public string Tkr
		{
			get
			{
				return m_Props [37].Val;
			}
			set
			{		
				m_Props [37].Val = value;
			}
		}
		public string ToElement
		{
			get
			{
				return m_Props [38].Val;
			}
			set
			{		
				m_Props [38].Val = value;
			}
		}
		public string TRViec
		{
			get
			{
				return m_Props [39].Val;
			}
			set
			{		
				m_Props [39].Val = value;
			}
		}
		/// <summary>
		/// Slots 40 through 56 follow the same unchecked pass-through pattern; since indices are
		/// hard-coded, inserting a property here means renumbering every later one.
		/// </summary>
		public string Description
		{
			get
			{
				return m_Props [40].Val;
			}
			set
			{		
				m_Props [40].Val = value;
			}
		}
		public string EquipmentName
		{
			get
			{
				return m_Props [41].Val;
			}
			set
			{		
				m_Props [41].Val = value;
			}
		}
		public string FDRTag
		{
			get
			{
				return m_Props [42].Val;
			}
			set
			{		
				m_Props [42].Val = value;
			}
		}
		public string FailureRate
		{
			get
			{
				return m_Props [43].Val;
			}
			set
			{		
				m_Props [43].Val = value;
			}
		}
		public string LibRating
		{
			get
			{
				return m_Props [44].Val;
			}
			set
			{		
				m_Props [44].Val = value;
			}
		}
		public string LibSource
		{
			get
			{
				return m_Props [45].Val;
			}
			set
			{		
				m_Props [45].Val = value;
			}
		}
		public string LibType
		{
			get
			{
				return m_Props [46].Val;
			}
			set
			{		
				m_Props [46].Val = value;
			}
		}
		public string LoadSector
		{
			get
			{
				return m_Props [47].Val;
			}
			set
			{		
				m_Props [47].Val = value;
			}
		}
		public string MTTR
		{
			get
			{
				return m_Props [48].Val;
			}
			set
			{		
				m_Props [48].Val = value;
			}
		}
		public string NoOfLoads
		{
			get
			{
				return m_Props [49].Val;
			}
			set
			{		
				m_Props [49].Val = value;
			}
		}
		public string OutageRate
		{
			get
			{
				return m_Props [50].Val;
			}
			set
			{		
				m_Props [50].Val = value;
			}
		}
		public string OutageTime
		{
			get
			{
				return m_Props [51].Val;
			}
			set
			{		
				m_Props [51].Val = value;
			}
		}
		public string PermFailureRate
		{
			get
			{
				return m_Props [52].Val;
			}
			set
			{		
				m_Props [52].Val = value;
			}
		}
		public string ReplaceTime
		{
			get
			{
				return m_Props [53].Val;
			}
			set
			{		
				m_Props [53].Val = value;
			}
		}
		public string SpareAvail
		{
			get
			{
				return m_Props [54].Val;
			}
			set
			{		
				m_Props [54].Val = value;
			}
		}
		public string SwitchTime
		{
			get
			{
				return m_Props [55].Val;
			}
			set
			{		
				m_Props [55].Val = value;
			}
		}
		public string UnitLength
		{
			get
			{
				return m_Props [56].Val;
			}
			set
			{		
				m_Props [56].Val = value;
			}
		}
	}
}
