/*
 * Presents the base property store, set up under the tag "REACTOR", as 31 string properties on
 * slots 0 through 30. Each getter returns the slot's Val and each setter replaces it. The
 * constructor's InitProps call is the only setup step and runs before any accessor can be reached.
 * Values such as KV, ZPos or Tolerance are held and handed back as text; nothing here converts,
 * range-checks or links them.
 */
namespace TormeLia
{
	/// <summary>
	/// Summary description for ETREACTOR.
	/// </summary>
	public class ETREACTOR : ETCommonProps
	{
		public ETREACTOR()
		{
			// The indices below run from 0 to 30 in declaration order with no gaps, so the store
			// for this tag needs at least 31 entries.
			this.InitProps("REACTOR");
		}

		public string Amp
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
		public string Checker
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
		public string CheckerReliablePage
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
		public string CheckerRemarksPage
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
		public string FromBus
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
		/// <summary>
		/// KV is in capitals here, while ETPANEL uses kV. They are distinct members of different
		/// classes, each backed by its own slot: 5 here, 16 there.
		/// </summary>
		public string KV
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
		public string Phase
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
		public string RevCtrl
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
		public string ToBus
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
		public string Tolerance
		{
			get
			{
				return this.m_Props[9].Val;
			}
			set
			{
				this.m_Props[9].Val = value;
			}
		}
		/// <summary>
		/// XRPos, XRZero, ZPos and ZZero occupy slots 10 to 13. Each is read and written on its
		/// own, so changing one leaves its neighbours as they were.
		/// </summary>
		public string XRPos
		{
			get
			{
				return this.m_Props[10].Val;
			}
			set
			{
				this.m_Props[10].Val = value;
			}
		}
		public string XRZero
		{
			get
			{
				return this.m_Props[11].Val;
			}
			set
			{
				this.m_Props[11].Val = value;
			}
		}
		public string ZPos
		{
			get
			{
				return this.m_Props[12].Val;
			}
			set
			{
				this.m_Props[12].Val = value;
			}
		}
		public string ZZero
		{
			get
			{
				return this.m_Props[13].Val;
			}
			set
			{
				this.m_Props[13].Val = value;
			}
		}
		public string Description
		{
			get
			{
				return this.m_Props[14].Val;
			}
			set
			{
				this.m_Props[14].Val = value;
			}
		}
		public string EquipmentName
		{
			get
			{
				return this.m_Props[15].Val;
			}
			set
			{
				this.m_Props[15].Val = value;
			}
		}
		public string FDRTag
		{
			get
			{
				return this.m_Props[16].Val;
			}
			set
			{
				this.m_Props[16].Val = value;
			}
		}
		/// <summary>
		/// FailureRate through UnitLength (slots 17 to 30) repeat the names and order of
		/// ETPVARRAY's slots 56 to 69, so OutageRate is 24 here and 63 there.
		/// </summary>
		public string FailureRate
		{
			get
			{
				return this.m_Props[17].Val;
			}
			set
			{
				this.m_Props[17].Val = value;
			}
		}
		public string LibRating
		{
			get
			{
				return this.m_Props[18].Val;
			}
			set
			{
				this.m_Props[18].Val = value;
			}
		}
		public string LibSource
		{
			get
			{
				return this.m_Props[19].Val;
			}
			set
			{
				this.m_Props[19].Val = value;
			}
		}
		public string LibType
		{
			get
			{
				return this.m_Props[20].Val;
			}
			set
			{
				this.m_Props[20].Val = value;
			}
		}
		public string LoadSector
		{
			get
			{
				return this.m_Props[21].Val;
			}
			set
			{
				this.m_Props[21].Val = value;
			}
		}
		public string MTTR
		{
			get
			{
				return this.m_Props[22].Val;
			}
			set
			{
				this.m_Props[22].Val = value;
			}
		}
		public string NoOfLoads
		{
			get
			{
				return this.m_Props[23].Val;
			}
			set
			{
				this.m_Props[23].Val = value;
			}
		}
		public string OutageRate
		{
			get
			{
				return this.m_Props[24].Val;
			}
			set
			{
				this.m_Props[24].Val = value;
			}
		}
		public string OutageTime
		{
			get
			{
				return this.m_Props[25].Val;
			}
			set
			{
				this.m_Props[25].Val = value;
			}
		}
		public string PermFailureRate
		{
			get
			{
				return this.m_Props[26].Val;
			}
			set
			{
				this.m_Props[26].Val = value;
			}
		}
		public string ReplaceTime
		{
			get
			{
				return this.m_Props[27].Val;
			}
			set
			{
				this.m_Props[27].Val = value;
			}
		}
		public string SpareAvail
		{
			get
			{
				return this.m_Props[28].Val;
			}
			set
			{
				this.m_Props[28].Val = value;
			}
		}
		public string SwitchTime
		{
			get
			{
				return this.m_Props[29].Val;
			}
			set
			{
				this.m_Props[29].Val = value;
			}
		}
		public string UnitLength
		{
			get
			{
				return this.m_Props[30].Val;
			}
			set
			{
				this.m_Props[30].Val = value;
			}
		}	
		/// <summary>
		/// The finalizer does nothing, but because it is declared the runtime still has to run it
		/// before an instance's memory can be reclaimed.
		/// </summary>
		~ETREACTOR()
		{
		}
	}
}
