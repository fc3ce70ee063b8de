/*
 * Exposes the base property store under the tag "PANEL" as named properties. Slots 0 through 36
 * are read and written as strings through the Val of the object held in each slot. Slot 37 is the
 * exception: its accessor hands out and replaces the whole object. InitProps runs in the
 * constructor before any accessor is reachable, and every accessor depends on m_Props holding at
 * least 38 entries.
 */
namespace TormeLia
{
	/// <summary>
	/// Summary description for ETPANEL.
	/// </summary>
	public class ETPANEL : ETCommonProps
	{
		public ETPANEL()
		{
			// The tag is the only input here. The slot numbers used below (0 to 37) are fixed in
			// this class and are not looked up by name, so reordering what the store holds for
			// "PANEL" would shift every accessor.
			this.InitProps("PANEL");
		}
		/// <summary>
		/// Slots 0 to 4 hold the Checker strings. Like every string accessor here, the getter
		/// passes Val back unchanged and the setter stores value as given.
		/// </summary>
		public string CheckerPageInfo 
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
		public string CheckerPageRating 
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
		public string CheckerRemarksPage 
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
		public string CheckerSchedulePage 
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
		public string CheckerSummaryPage 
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
		public string FromBus 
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
		/// <summary>
		/// From Amp at slot 7 to UnitLength at slot 36 the indices rise by one per property, 30
		/// string accessors in all.
		/// </summary>
		public string Amp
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
		public string Circuits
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
		public string ConnectionPhase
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
		public string DataType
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
		public string Description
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
		public string Enclosure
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
		public string EquipmentName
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
		public string FDRTag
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
		public string Feed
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
		public string kV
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
		public string Layout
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
		public string LibModified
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
		public string LoadingCat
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
		/// <summary>
		/// Main and the seven main-PD strings after it occupy slots 20 to 27, separate from slot
		/// 37. Replacing the object through Main_PD_Accessor leaves these eight slots untouched.
		/// </summary>
		public string Main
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
		public string Main_PD_MFR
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
		public string Main_PD_Model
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
		public string MainPDBIAC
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
		public string MainPDCurrent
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
		public string MainPDMaking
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
		public string MainPDVoltage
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
		public string MainPF_TRV_MD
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
		public string Mounting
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
		public string PhaseArrange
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
		public string PhaseOrder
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
		public string Priority
		{
			get
			{
				return this.m_Props[31].Val;
			}
			set
			{
				this.m_Props[31].Val = value;
			}
		}
		public string SP3Wire
		{
			get
			{
				return this.m_Props[32].Val;
			}
			set
			{
				this.m_Props[32].Val = value;
			}
		}
		public string SPWireType
		{
			get
			{
				return this.m_Props[33].Val;
			}
			set
			{
				this.m_Props[33].Val = value;
			}
		}
		public string Standard
		{
			get
			{
				return this.m_Props[34].Val;
			}
			set
			{
				this.m_Props[34].Val = value;
			}
		}
		public string TPWireType
		{
			get
			{
				return this.m_Props[35].Val;
			}
			set
			{
				this.m_Props[35].Val = value;
			}
		}
		/// <summary>
		/// UnitLength at slot 36 is the last string accessor. Slot 37 follows and is typed as the
		/// element itself.
		/// </summary>
		public string UnitLength
		{
			get
			{
				return this.m_Props[36].Val;
			}
			set
			{
				this.m_Props[36].Val = value;
			}
		}
		/// <summary>
		/// Unlike every other accessor, this one returns the whole RalreVik in slot 37 rather than
		/// its Val. The setter therefore replaces the object held in the slot. A reference taken
		/// earlier keeps pointing at the old object and no longer reflects what the store holds.
		/// </summary>
		public RalreVik Main_PD_Accessor
		{
			get
			{
				return this.m_Props[37];
			}
			// Only this slot can be replaced wholesale. The string setters keep the existing
			// object in their slot and change its Val instead.
			set
			{
				this.m_Props[37] = value;
			}
		}
		/// <summary>
		/// The finalizer body is empty, but declaring it still puts each instance on the runtime's
		/// finalization queue before its memory is reclaimed.
		/// </summary>
		~ETPANEL()
		{
		}
	}
}
