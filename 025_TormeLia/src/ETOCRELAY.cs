/*
 * Wraps the base property store, set up under the tag "OCRELAY", as nine named string properties
 * on slots 0 through 8. Each getter returns that slot's Val and each setter overwrites it, with no
 * parsing or checks. The constructor runs InitProps first, so the store is set up before any
 * accessor can be reached.
 */
namespace TormeLia
{
	/// <summary>
	/// Summary description for ETOCRELAY.
	/// </summary>
	public class ETOCRELAY : ETCommonProps
	{
		public ETOCRELAY()
		{
			// Slot numbers are local to each class: Description is slot 6 here but 11 in ETPANEL,
			// so a new accessor must follow this class's own numbering.
			this.InitProps("OCRELAY"); 
		}
		public string CB1 
		{
			get
			{
				return this.m_Props[0].Val; 
			}
			set
			{
				this.m_Props[0].Val = value;			
			}	
		}
		public string CB2 
		{
			get
			{
				return this.m_Props[1].Val; 
			}
			set
			{
				this.m_Props[1].Val = value;	
			}		
		}
		public string CB3 
		{
			get
			{
				return this.m_Props[2].Val; 
			}
			set
			{
				this.m_Props[2].Val = value;			
			}	
		}
		public string CheckerPageInfo 
		{
			get
			{
				return this.m_Props[3].Val; 
			}
			set
			{
				this.m_Props[3].Val = value;			
			}	
		}
		public string CheckerPageRemarks 
		{
			get
			{
				return this.m_Props[4].Val; 
			}
			set
			{
				this.m_Props[4].Val = value;			
			}	
		}
		public string TripDeviceType 
		{
			get
			{
				return this.m_Props[5].Val; 
			}
			set
			{
				this.m_Props[5].Val = value;			
			}	
		}
		public string Description 
		{
			get
			{
				return this.m_Props[6].Val; 
			}
			set
			{
				this.m_Props[6].Val = value;			
			}	
		}
		public string EquipmentName 
		{
			get
			{
				return this.m_Props[7].Val; 
			}
			set
			{
				this.m_Props[7].Val = value;			
			}	
		}
		public string FDRTag 
		{
			get
			{
				return this.m_Props[8].Val; 
			}
			set
			{
				this.m_Props[8].Val = value;			
			}	
		}
		~ETOCRELAY()
		{
		}
	}
}
