/*
 * Gives the slot list set up by InitProps with the "RELAY32" key named string properties, one per
 * slot index from 0 to 28. No setter validates or trims input, so any string, including null or
 * empty, goes straight into the slot's Val. Each name is bound to its slot by a hard-coded
 * constant, so adding a property in the middle means renumbering every later index to keep names
 * and slots aligned.
 */
namespace TormeLia
{
	using System.Windows.Forms;

	public class ETRELAY32 : ETCommonProps
	{	
		/// <summary>
		/// InitProps has to provide at least 29 slots here, because the highest index any accessor
		/// uses is 28.
		/// </summary>
		public ETRELAY32()
		{
			InitProps ("RELAY32");
		}
		~ETRELAY32()
		{
		}
		public string CheckerPageInfo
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
		public string CheckerPageInfo2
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
		public string CheckerPageRemarks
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
		public string OverDelay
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
		public string OverPower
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
		public string OverPU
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
		public string Setting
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
		public string SettingValue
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
		public string UnderDelay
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
		public string UnderPower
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
		public string UnderPU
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
		/// <summary>
		/// Description sits at slot 11 in this class, not at the index other classes use, because
		/// each class keeps its own slot layout.
		/// </summary>
		public string Description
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
		/// DevAction1 to DevAction5 use slots 12 to 16, DevGID1 to DevGID5 slots 17 to 21, and
		/// DevIID1 to DevIID5 slots 22 to 26. Member n of a group is at the group's start plus n
		/// minus 1; for example DevGID3 is 17 + 3 - 1 = 19.
		/// </summary>
		public string DevAction1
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
		public string DevAction2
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
		public string DevAction3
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
		public string DevAction4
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
		public string DevAction5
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
		public string DevGID1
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
		public string DevGID2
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
		public string DevGID3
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
		public string DevGID4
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
		public string DevGID5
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
		public string DevIID1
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
		public string DevIID2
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
		public string DevIID3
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
		public string DevIID4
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
		public string DevIID5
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
		public string EquipmentName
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
		/// FdrTag holds slot 28, the last one this class uses.
		/// </summary>
		public string FdrTag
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
	}
}
