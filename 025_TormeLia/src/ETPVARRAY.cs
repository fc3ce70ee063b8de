/*
 * Maps the base property store, set up under the tag "PVARRAY", onto named string properties whose
 * getters return a slot's Val and whose setters overwrite it. The numbering starts at 10 and skips
 * 55. Slots 10 to 54 and 56 to 69 have accessors, 59 properties in all, while slots 0 to 9 and 55
 * are reached in this class only through m_Props itself. With no access modifier the class is
 * internal, unlike the public element classes beside it. The constructor's InitProps call comes
 * before any accessor, since every one of them indexes m_Props.
 */
namespace TormeLia
{
	/// <summary>
	/// Summary description for ETPVARRAY.
	/// </summary>
	class ETPVARRAY : ETCommonProps
	{
		public ETPVARRAY()
		{
			// Every accessor below uses a fixed index. The entries InitProps sets up for "PVARRAY"
			// therefore have to extend at least to slot 69 for the last one, UnitLength, to
			// resolve.
			this.InitProps("PVARRAY");
		}
		/// <summary>
		/// BVocTemp is the first exposed slot, 10. The getter returns whatever string that slot's
		/// Val holds, with no conversion to a number and no default.
		/// </summary>
		public string BVocTemp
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
		/// <summary>
		/// Slots 11 to 16 hold the six Checker page strings, one per slot, in consecutive order.
		/// </summary>
		public string CheckerGenerationPage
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
		public string CheckerInfoPage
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
		public string CheckerPhysicalPage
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
		public string CheckerRatingPage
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
		public string CheckerReliablePage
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
		public string CheckerSCPage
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
		public string DeltaIrradiance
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
		public string ExternalL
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
		public string ExternalR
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
		public string GenerationCategory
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
		public string Impp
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
		public string InServiceState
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
		public string InverterIncluded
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
		/// <summary>
		/// Isc, IscFromLib and IscUD sit in adjacent slots 24, 25 and 26, as do Voc, VocFromLib and
		/// VocUD in 37, 38 and 39. Each is an independent string, and setting one never updates the
		/// others.
		/// </summary>
		public string Isc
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
		public string IscFromLib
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
		public string IscUD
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
		public string LibModified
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
		public string MppTracker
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
		public string NOCTemp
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
		/// <summary>
		/// NumPanelParallel and NumPanelSeries are stored as text in slots 30 and 31. Any count a
		/// caller needs has to be parsed from the string by that caller.
		/// </summary>
		public string NumPanelParallel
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
		public string NumPanelSeries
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
		public string PVAPower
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
		public string PVAPowerTol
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
		public string RevCtrl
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
		public string SCModel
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
		public string Vmpp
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
		public string Voc
		{
			get
			{
				return this.m_Props[37].Val;
			}
			set
			{
				this.m_Props[37].Val = value;
			}
		}
		public string VocFromLib
		{
			get
			{
				return this.m_Props[38].Val;
			}
			set
			{
				this.m_Props[38].Val = value;
			}
		}
		public string VocUD
		{
			get
			{
				return this.m_Props[39].Val;
			}
			set
			{
				this.m_Props[39].Val = value;
			}
		}
		/// <summary>
		/// DataType through WidthPanel take slots 40 to 54 without a gap.
		/// </summary>
		public string DataType
		{
			get
			{
				return this.m_Props[40].Val;
			}
			set
			{
				this.m_Props[40].Val = value;
			}
		}
		public string DepthPanel
		{
			get
			{
				return this.m_Props[41].Val;
			}
			set
			{
				this.m_Props[41].Val = value;
			}
		}
		public string Description
		{
			get
			{
				return this.m_Props[42].Val;
			}
			set
			{
				this.m_Props[42].Val = value;
			}
		}
		/// <summary>
		/// EquipmentName, Description and FDRTag sit at 43, 42 and 44 here. The same names use
		/// slots 7, 6 and 8 in ETOCRELAY, so an index taken from one class does not carry over to
		/// another; values must be moved through the named properties.
		/// </summary>
		public string EquipmentName
		{
			get
			{
				return this.m_Props[43].Val;
			}
			set
			{
				this.m_Props[43].Val = value;
			}
		}
		public string FDRTag
		{
			get
			{
				return this.m_Props[44].Val;
			}
			set
			{
				this.m_Props[44].Val = value;
			}
		}
		public string LengthPanel
		{
			get
			{
				return this.m_Props[45].Val;
			}
			set
			{
				this.m_Props[45].Val = value;
			}
		}
		public string Priority
		{
			get
			{
				return this.m_Props[46].Val;
			}
			set
			{
				this.m_Props[46].Val = value;
			}
		}
		public string PVAMFR
		{
			get
			{
				return this.m_Props[47].Val;
			}
			set
			{
				this.m_Props[47].Val = value;
			}
		}
		public string PVAModel
		{
			get
			{
				return this.m_Props[48].Val;
			}
			set
			{
				this.m_Props[48].Val = value;
			}
		}
		public string PVANumCells
		{
			get
			{
				return this.m_Props[49].Val;
			}
			set
			{
				this.m_Props[49].Val = value;
			}
		}
		public string PVASize
		{
			get
			{
				return this.m_Props[50].Val;
			}
			set
			{
				this.m_Props[50].Val = value;
			}
		}
		public string PVAType
		{
			get
			{
				return this.m_Props[51].Val;
			}
			set
			{
				this.m_Props[51].Val = value;
			}
		}
		public string PVAVDC
		{
			get
			{
				return this.m_Props[52].Val;
			}
			set
			{
				this.m_Props[52].Val = value;
			}
		}
		public string WeightPanel
		{
			get
			{
				return this.m_Props[53].Val;
			}
			set
			{
				this.m_Props[53].Val = value;
			}
		}
		public string WidthPanel
		{
			get
			{
				return this.m_Props[54].Val;
			}
			set
			{
				this.m_Props[54].Val = value;
			}
		}
		/// <summary>
		/// FailureRate jumps from 54 to 56, leaving slot 55 without an accessor in this class. From
		/// here to UnitLength at 69, the fourteen properties use the same names and order as
		/// ETREACTOR's slots 17 to 30, offset by 39, so MTTR is 61 here and 22 there.
		/// </summary>
		public string FailureRate
		{
			get
			{
				return this.m_Props[56].Val;
			}
			set
			{
				this.m_Props[56].Val = value;
			}
		}
		public string LibRating
		{
			get
			{
				return this.m_Props[57].Val;
			}
			set
			{
				this.m_Props[57].Val = value;
			}
		}
		public string LibSource
		{
			get
			{
				return this.m_Props[58].Val;
			}
			set
			{
				this.m_Props[58].Val = value;
			}
		}
		public string LibType
		{
			get
			{
				return this.m_Props[59].Val;
			}
			set
			{
				this.m_Props[59].Val = value;
			}
		}
		public string LoadSector
		{
			get
			{
				return this.m_Props[60].Val;
			}
			set
			{
				this.m_Props[60].Val = value;
			}
		}
		public string MTTR
		{
			get
			{
				return this.m_Props[61].Val;
			}
			set
			{
				this.m_Props[61].Val = value;
			}
		}
		public string NoOfLoads
		{
			get
			{
				return this.m_Props[62].Val;
			}
			set
			{
				this.m_Props[62].Val = value;
			}
		}
		public string OutageRate
		{
			get
			{
				return this.m_Props[63].Val;
			}
			set
			{
				this.m_Props[63].Val = value;
			}
		}
		public string OutageTime
		{
			get
			{
				return this.m_Props[64].Val;
			}
			set
			{
				this.m_Props[64].Val = value;
			}
		}
		public string PermFailureRate
		{
			get
			{
				return this.m_Props[65].Val;
			}
			set
			{
				this.m_Props[65].Val = value;
			}
		}
		public string ReplaceTime
		{
			get
			{
				return this.m_Props[66].Val;
			}
			set
			{
				this.m_Props[66].Val = value;
			}
		}
		public string SpareAvail
		{
			get
			{
				return this.m_Props[67].Val;
			}
			set
			{
				this.m_Props[67].Val = value;
			}
		}
		public string SwitchTime
		{
			get
			{
				return this.m_Props[68].Val;
			}
			set
			{
				this.m_Props[68].Val = value;
			}
		}
		/// <summary>
		/// UnitLength at 69 is the highest index used. The same name appears in ETPANEL (slot 36)
		/// and ETREACTOR (slot 30), each in its own numbering.
		/// </summary>
		public string UnitLength
		{
			get
			{
				return this.m_Props[69].Val;
			}
			set
			{
				this.m_Props[69].Val = value;
			}
		}	
		/// <summary>
		/// The finalizer body is empty and releases nothing itself.
		/// </summary>
		~ETPVARRAY()
		{
		}
	}
}
