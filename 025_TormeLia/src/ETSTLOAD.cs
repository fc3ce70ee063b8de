/*
 * Gives an STLOAD record the same property-over-slot treatment as ETSTATICVAR. The constructor
 * passes "STLOAD" to the base InitProps. Each string property then gets or sets the Val of the
 * m_Props entry whose index is its member's position in this class's own private PropIndex, from
 * Amps at 0 to LoadType at 62, 63 members in all. Many names repeat ETSTATICVAR's, yet most land
 * on different slots, because each enum is counted on its own. No property converts or checks its
 * value.
 */
namespace TormeLia
{
	public class ETSTLOAD : ETCommonProps
	{
		/// <summary>
		/// Implicit values follow the listed order. Moving or inserting a member shifts every later
		/// slot; for example, a new member placed before KW would move KW from 18 to 19 and break
		/// each property after it unless m_Props shifts the same way.
		/// </summary>
		private enum PropIndex
		{
			Amps,
			Bus,
			CheckerHarmonicPage,
			CheckerPageFour,
			CheckerPageModel,
			CheckerPageOne,
			CheckerPageReliable,
			CheckerPageThree,
			CheckerPageTwo,
			ContDF,
			GroundingConnection,
			HarmType,
			HeaterR,
			InterDF,
			KV,
			KVA,
			KVAButton,
			Kvar,
			KW,
			/// <summary>
			/// PercentLoad0 through PercentLoad9 take ten consecutive slots, 19 to 28, so each slot
			/// is 19 plus the digit. PercentLoad4, for instance, is 23.
			/// </summary>
			PercentLoad0,
			PercentLoad1,
			PercentLoad2,
			PercentLoad3,
			PercentLoad4,
			PercentLoad5,
			PercentLoad6,
			PercentLoad7,
			PercentLoad8,
			PercentLoad9,
			PF,
			Phase,
			PhaseConnection,
			Quantity,
			SP3Wire,
			SpareDF,
			UseDMF,
			ValidEquipmentCable,
			DataType,
			Description,
			DeviceType,
			EquipName,
			FDRTag,
			HarmonicSourceID,
			HeaterLibName,
			LibAccess,
			MfrModelID,
			Priority,
			SourceType,
			/// <summary>
			/// FailureRate through UnitLength, at 48 to 61, share their names with ETSTATICVAR's
			/// slots 67 to 80, offset by 19.
			/// </summary>
			FailureRate,
			LibRating,
			LibSource,
			LibType,
			LoadSector,
			MTTR,
			NoOfLoads,
			OutageRate,
			OutageTime,
			PermFailureRate,
			ReplaceTime,
			SpareAvail,
			SwitchTime,
			UnitLength,
			/// <summary>
			/// LoadType is last at 62, the highest index the properties use, so m_Props needs at
			/// least 63 entries.
			/// </summary>
			LoadType
		}

		/// <summary>
		/// The base InitProps call with the tag "STLOAD" is the only setup here. Every accessor
		/// below indexes m_Props and depends on the entries that call leaves in place.
		/// </summary>
		public ETSTLOAD()
		{
			base.InitProps("STLOAD");
		}

		/// <summary>
		/// Slot 0. The getter returns the entry's Val, and the setter passes the incoming string on
		/// as given, with no parsing or check. Every property in this class repeats that shape with
		/// its own slot.
		/// </summary>
		public string Amps
		{
			get
			{
				return m_Props[(int)PropIndex.Amps].Val;
			}
            set
            {
				m_Props[(int)PropIndex.Amps].Val = value;
            }
        }
		/// <summary>
		/// Slot 1. It matches ETSTATICVAR only because both enums list Bus second.
		/// </summary>
		public string Bus
		{
			get
			{
				return m_Props[(int)PropIndex.Bus].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Bus].Val = value;
			}
		}
		public string CheckerHarmonicPage
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerHarmonicPage].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerHarmonicPage].Val = value;
			}
		}
		/// <summary>
		/// Slot 3, even though the name says Four. The CheckerPage slots follow the enum's listed
		/// order, not the page numbers: CheckerPageOne is 5, CheckerPageThree 7 and CheckerPageTwo
		/// 8.
		/// </summary>
		public string CheckerPageFour
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageFour].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageFour].Val = value;
			}
		}
		public string CheckerPageModel
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageModel].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageModel].Val = value;
			}
		}
		public string CheckerPageOne
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageOne].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageOne].Val = value;
			}
		}
		public string CheckerPageReliable
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageReliable].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageReliable].Val = value;
			}
		}
		public string CheckerPageThree
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageThree].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageThree].Val = value;
			}
		}
		public string CheckerPageTwo
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageTwo].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageTwo].Val = value;
			}
		}
		public string ContDF
		{
			get
			{
				return m_Props[(int)PropIndex.ContDF].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ContDF].Val = value;
			}
		}
		public string GroundingConnection
		{
			get
			{
				return m_Props[(int)PropIndex.GroundingConnection].Val;
			}
			set
			{
				m_Props[(int)PropIndex.GroundingConnection].Val = value;
			}
		}
		public string HarmType
		{
			get
			{
				return m_Props[(int)PropIndex.HarmType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.HarmType].Val = value;
			}
		}
		public string HeaterR
		{
			get
			{
				return m_Props[(int)PropIndex.HeaterR].Val;
			}
			set
			{
				m_Props[(int)PropIndex.HeaterR].Val = value;
			}
		}
		public string InterDF
		{
			get
			{
				return m_Props[(int)PropIndex.InterDF].Val;
			}
			set
			{
				m_Props[(int)PropIndex.InterDF].Val = value;
			}
		}
		/// <summary>
		/// Slot 14 here and 31 in ETSTATICVAR.
		/// </summary>
		public string KV
		{
			get
			{
				return m_Props[(int)PropIndex.KV].Val;
			}
			set
			{
				m_Props[(int)PropIndex.KV].Val = value;
			}
		}
		/// <summary>
		/// KVA, KVAButton, Kvar and KW take slots 15 to 18. Each is stored on its own, and nothing
		/// here keeps them consistent with one another or with PF at slot 29.
		/// </summary>
		public string KVA
		{
			get
			{
				return m_Props[(int)PropIndex.KVA].Val;
			}
			set
			{
				m_Props[(int)PropIndex.KVA].Val = value;
			}
		}
		public string KVAButton
		{
			get
			{
				return m_Props[(int)PropIndex.KVAButton].Val;
			}
			set
			{
				m_Props[(int)PropIndex.KVAButton].Val = value;
			}
		}
		public string Kvar
		{
			get
			{
				return m_Props[(int)PropIndex.Kvar].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Kvar].Val = value;
			}
		}
		public string KW
		{
			get
			{
				return m_Props[(int)PropIndex.KW].Val;
			}
			set
			{
				m_Props[(int)PropIndex.KW].Val = value;
			}
		}
		/// <summary>
		/// Slot 19. Each of the ten PercentLoad properties names its own enum member, so no index
		/// is computed at run time.
		/// </summary>
		public string PercentLoad0
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad0].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad0].Val = value;
			}
		}
		public string PercentLoad1
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad1].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad1].Val = value;
			}
		}
		public string PercentLoad2
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad2].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad2].Val = value;
			}
		}
		public string PercentLoad3
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad3].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad3].Val = value;
			}
		}
		public string PercentLoad4
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad4].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad4].Val = value;
			}
		}
		public string PercentLoad5
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad5].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad5].Val = value;
			}
		}
		/// <summary>
		/// Slot 25. Prefixing the enum with ETSTLOAD names the same nested enum the neighbouring
		/// properties use unqualified, so the index is unchanged.
		/// </summary>
		public string PercentLoad6
		{
			get
			{
				return m_Props[(int)ETSTLOAD.PropIndex.PercentLoad6].Val;
			}
			set
			{
				m_Props[(int)ETSTLOAD.PropIndex.PercentLoad6].Val = value;
			}
		}
		public string PercentLoad7
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad7].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad7].Val = value;
			}
		}
		public string PercentLoad8
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad8].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad8].Val = value;
			}
		}
		public string PercentLoad9
		{
			get
			{
				return m_Props[(int)PropIndex.PercentLoad9].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PercentLoad9].Val = value;
			}
		}
		/// <summary>
		/// Slot 29. PF is kept as a string like the rest, so no range is checked here.
		/// </summary>
		public string PF
		{
			get
			{
				return m_Props[(int)PropIndex.PF].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PF].Val = value;
			}
		}
		public string Phase
		{
			get
			{
				return m_Props[(int)PropIndex.Phase].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Phase].Val = value;
			}
		}
		public string PhaseConnection
		{
			get
			{
				return m_Props[(int)PropIndex.PhaseConnection].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PhaseConnection].Val = value;
			}
		}
		public string Quantity
		{
			get
			{
				return m_Props[(int)PropIndex.Quantity].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Quantity].Val = value;
			}
		}
		public string SP3Wire
		{
			get
			{
				return m_Props[(int)PropIndex.SP3Wire].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SP3Wire].Val = value;
			}
		}
		public string SpareDF
		{
			get
			{
				return m_Props[(int)PropIndex.SpareDF].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SpareDF].Val = value;
			}
		}
		public string UseDMF
		{
			get
			{
				return m_Props[(int)PropIndex.UseDMF].Val;
			}
			set
			{
				m_Props[(int)PropIndex.UseDMF].Val = value;
			}
		}
		public string ValidEquipmentCable
		{
			get
			{
				return m_Props[(int)PropIndex.ValidEquipmentCable].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ValidEquipmentCable].Val = value;
			}
		}
		/// <summary>
		/// Slot 37 here against 22 in ETSTATICVAR.
		/// </summary>
		public string DataType
		{
			get
			{
				return m_Props[(int)PropIndex.DataType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.DataType].Val = value;
			}
		}
		public string Description
		{
			get
			{
				return m_Props[(int)PropIndex.Description].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Description].Val = value;
			}
		}
		public string DeviceType
		{
			get
			{
				return m_Props[(int)PropIndex.DeviceType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.DeviceType].Val = value;
			}
		}
		/// <summary>
		/// Slot 40. ETSTATICVAR has no EquipName; it has a separate property named EquipmentName at
		/// slot 25.
		/// </summary>
		public string EquipName
		{
			get
			{
				return m_Props[(int)PropIndex.EquipName].Val;
			}
			set
			{
				m_Props[(int)PropIndex.EquipName].Val = value;
			}
		}
		public string FDRTag
		{
			get
			{
				return m_Props[(int)PropIndex.FDRTag].Val;
			}
			set
			{
				m_Props[(int)PropIndex.FDRTag].Val = value;
			}
		}
		/// <summary>
		/// Slot 42, followed by HeaterLibName at 43.
		/// </summary>
		public string HarmonicSourceID
		{
			get
			{
				return m_Props[(int)PropIndex.HarmonicSourceID].Val;
			}
			set
			{
				m_Props[(int)PropIndex.HarmonicSourceID].Val = value;
			}
		}
		public string HeaterLibName
		{
			get
			{
				return m_Props[(int)PropIndex.HeaterLibName].Val;
			}
			set
			{
				m_Props[(int)PropIndex.HeaterLibName].Val = value;
			}
		}
		public string LibAccess
		{
			get
			{
				return m_Props[(int)PropIndex.LibAccess].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LibAccess].Val = value;
			}
		}
		public string MfrModelID
		{
			get
			{
				return m_Props[(int)PropIndex.MfrModelID].Val;
			}
			set
			{
				m_Props[(int)PropIndex.MfrModelID].Val = value;
			}
		}
		public string Priority
		{
			get
			{
				return m_Props[(int)PropIndex.Priority].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Priority].Val = value;
			}
		}
		public string SourceType
		{
			get
			{
				return m_Props[(int)PropIndex.SourceType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SourceType].Val = value;
			}
		}
		/// <summary>
		/// Slot 48, the start of the run that shares names with ETSTATICVAR's slots 67 to 80.
		/// </summary>
		public string FailureRate
		{
			get
			{
				return m_Props[(int)PropIndex.FailureRate].Val;
			}
			set
			{
				m_Props[(int)PropIndex.FailureRate].Val = value;
			}
		}
		public string LibRating
		{
			get
			{
				return m_Props[(int)PropIndex.LibRating].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LibRating].Val = value;
			}
		}
		public string LibSource
		{
			get
			{
				return m_Props[(int)PropIndex.LibSource].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LibSource].Val = value;
			}
		}
		public string LibType
		{
			get
			{
				return m_Props[(int)PropIndex.LibType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LibType].Val = value;
			}
		}
		public string LoadSector
		{
			get
			{
				return m_Props[(int)PropIndex.LoadSector].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LoadSector].Val = value;
			}
		}
		public string MTTR
		{
			get
			{
				return m_Props[(int)PropIndex.MTTR].Val;
			}
			set
			{
				m_Props[(int)PropIndex.MTTR].Val = value;
			}
		}
		public string NoOfLoads
		{
			get
			{
				return m_Props[(int)PropIndex.NoOfLoads].Val;
			}
			set
			{
				m_Props[(int)PropIndex.NoOfLoads].Val = value;
			}
		}
		public string OutageRate
		{
			get
			{
				return m_Props[(int)PropIndex.OutageRate].Val;
			}
			set
			{
				m_Props[(int)PropIndex.OutageRate].Val = value;
			}
		}
		public string OutageTime
		{
			get
			{
				return m_Props[(int)PropIndex.OutageTime].Val;
			}
			set
			{
				m_Props[(int)PropIndex.OutageTime].Val = value;
			}
		}
		public string PermFailureRate
		{
			get
			{
				return m_Props[(int)PropIndex.PermFailureRate].Val;
			}
			set
			{
				m_Props[(int)PropIndex.PermFailureRate].Val = value;
			}
		}
		public string ReplaceTime
		{
			get
			{
				return m_Props[(int)PropIndex.ReplaceTime].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ReplaceTime].Val = value;
			}
		}
		public string SpareAvail
		{
			get
			{
				return m_Props[(int)PropIndex.SpareAvail].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SpareAvail].Val = value;
			}
		}
		public string SwitchTime
		{
			get
			{
				return m_Props[(int)PropIndex.SwitchTime].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SwitchTime].Val = value;
			}
		}
		/// <summary>
		/// Slot 61, one below LoadType.
		/// </summary>
		public string UnitLength
		{
			get
			{
				return m_Props[(int)PropIndex.UnitLength].Val;
			}
			set
			{
				m_Props[(int)PropIndex.UnitLength].Val = value;
			}
		}
		/// <summary>
		/// Slot 62, the highest index in this class. Like PercentLoad6, it qualifies the enum with
		/// ETSTLOAD, which names the same enum as the other properties.
		/// </summary>
		public string LoadType
		{
			get
			{
				return m_Props[(int)ETSTLOAD.PropIndex.LoadType].Val;
			}
			set
			{
				m_Props[(int)ETSTLOAD.PropIndex.LoadType].Val = value;
			}
		}

		~ETSTLOAD()
		{

		}
	}
}
