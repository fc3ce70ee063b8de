/*
 * Gives the slot list set up by InitProps with the "SINGLESWITCH" key named string properties, one
 * per slot index from 0 to 30. Every accessor is an unchecked pass-through to that slot's Val, so
 * null, empty or out-of-format text is stored as given. Names are tied to slots only by the
 * hard-coded indices, so the order here must stay in step with the layout InitProps builds for
 * this key.
 */
namespace TormeLia
{
	using System;
	using System.Windows.Forms;

	public class ETSINGLESWITCH : ETCommonProps
	{		
		/// <summary>
		/// InitProps has to provide at least 31 slots, since StatusC reads index 30.
		/// </summary>
		public ETSINGLESWITCH()
		{
			InitProps ("SINGLESWITCH");
		}
		~ETSINGLESWITCH()
		{
		}
		public string BIL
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
		public string CheckerPageInfo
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
		public string CheckerReliablePage
		{
			get
			{
				return m_Props [2].Val;
			}
			set
			{		
				m_Props [2].Val = value;
			}
		}
		public string CheckerRemarksPage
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
		/// <summary>
		/// Slot 4 is a plain string like every other slot, whatever kind of value it carries.
		/// </summary>
		public string ContinCurrent		// System.String
		{
			get
			{
				return m_Props[4].Val;
			}
			set
			{
				m_Props[4].Val = value;
			}
		}
		public string FromElement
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
		public string Interrupting
		{
			get
			{
				return m_Props [6].Val;
			}
			set
			{		
				m_Props [6].Val = value;
			}
		}
		/// <summary>
		/// Status in slot 7 is a separate value from StatusA, StatusB and StatusC; setting one
		/// never changes the others.
		/// </summary>
		public string Status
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
		public string ToElement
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
		public string EquipDesc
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
		public string EquipName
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
		public string FDRTag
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
		/// <summary>
		/// Name in slot 12 is a separate slot from EquipName in slot 10, so the two can hold
		/// different text.
		/// </summary>
		public string Name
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
		public string Voltage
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
		public string FailureRate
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
		public string LibRating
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
		public string LibSource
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
		public string LibType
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
		public string LoadSector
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
		public string MTTR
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
		public string NoOfLoads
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
		public string OutageRate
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
		public string OutageTime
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
		public string PermFailureRate
		{
			get
			{
				return m_Props [23].Val;
			}
			set
			{		
				m_Props [23].Val = value;
			}
		}
		public string ReplaceTime
		{
			get
			{
				return m_Props [24].Val;
			}
			set
			{		
				m_Props [24].Val = value;
			}
		}
		public string SpareAvail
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
		public string SwitchTime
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
		public string UnitLength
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
		/// <summary>
		/// StatusA, StatusB and StatusC take the last three slots, 28 to 30, in that order.
		/// </summary>
		public string StatusA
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
		public string StatusB
		{
			get
			{
				return m_Props [29].Val;
			}
			set
			{		
				m_Props [29].Val = value;
			}
		}
		public string StatusC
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
	}
}
