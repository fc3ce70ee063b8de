namespace TormeLia
{
	using System.Windows.Forms;

	public class ETSPFEEDER : ETCommonProps
	{		
		public ETSPFEEDER()
		{
			InitProps ("SPFEEDER");
		}
		~ETSPFEEDER()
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
		public string PhaseConnection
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
		public string ThreePhaseBus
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
		public string Description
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
		public string EquipmentName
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
		/// <summary>
		/// Unlike the other properties, SP3Wire exposes the whole RalreVik in slot 5 rather than
		/// its Val. Setting it replaces the slot's object itself.
		/// </summary>
		public RalreVik SP3Wire
		{
			get
			{
				return m_Props [5];
			}
			set
			{		
				m_Props [5] = value;
			}
		}
	}
}
