/*
 * Exposes a fixed set of named string values for a STATICVAR record as properties over the
 * per-instance m_Props collection inherited from ETCommonProps. The constructor hands the tag
 * "STATICVAR" to the base InitProps. After that, every property reads or writes the Val of one
 * m_Props entry, picked by the position of its name in the private PropIndex enum. No property
 * converts, validates or caches anything: a get returns whatever that entry's Val holds at the
 * time. The lookup goes by position rather than by name, so the enum order is what ties each
 * property to its entry in m_Props.
 */
namespace TormeLia
{
	public class ETSTATICVAR : ETCommonProps
	{
		/// <summary>
		/// Each member's implicit value is its position counted from zero, from CSDGroup at 0 to
		/// UnitLength at 80, 81 members in all, and that value is the m_Props slot the matching
		/// property uses. Inserting a member before Xc would move Xc from 66 to 67 and every later
		/// property with it, so additions and reorders have to keep step with how m_Props is laid
		/// out.
		/// </summary>
		private enum PropIndex
		{
			CSDGroup,
			Bus,
			CheckerPageComment,
			CheckerPageHarmonic,
			CheckerPageInfo,
			CheckerPageModel,
			CheckerPageRating,
			CheckerPageReliability,
			CheckerPageRemarks,
			ContDF,
			InterDF,
			Phase,
			PhaseConnection,
			Quantity,
			SLC,
			SLL,
			SP3Wire,
			SpareDF,
			Alpha,
			BC,
			Beta,
			BL,
			DataType,
			Description,
			DeviceType,
			EquipmentName,
			FDRTag,
			IC,
			ICMax,
			IL,
			ILMax,
			KV,
			LibAccess,
			LibOrCalc,
			MaxOrder,
			MfrModelID,
			ModelType,
			Number_Of_Pulse,
			Priority,
			QC,
			QCMax,
			QL,
			QLMax,
			ShiftAngle,
			SourceType,
			/// <summary>
			/// The Type_ members run from Type_A1 at 45 to Type_Xsl at 62, which is 18 consecutive
			/// slots.
			/// </summary>
			Type_A1,
			Type_A2,
			Type_Bset,
			Type_K,
			Type_Ks,
			Type_Ksr,
			Type_T,
			Type_T1,
			Type_T2,
			Type_Tb,
			Type_TBMax,
			Type_TBMin,
			Type_Td,
			Type_Tm,
			Type_Ts,
			Type_VSRMax,
			Type_VSRMin,
			Type_Xsl,
			VMaxPercent,
			VMinPercent,
			VRefPercent,
			Xc,
			/// <summary>
			/// FailureRate at 67 through UnitLength at 80 are the last 14 slots. The same names
			/// appear in ETSTLOAD, but there they sit at 48 to 61, because each class counts its
			/// own private PropIndex.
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
			UnitLength
		}

		/// <summary>
		/// Every accessor indexes m_Props, which this class never fills itself. The base InitProps
		/// call with the tag "STATICVAR" is the only setup here, and it runs before caller code can
		/// reach any property of a new instance.
		/// </summary>
		public ETSTATICVAR()
		{
			base.InitProps("STATICVAR");
		}

		// Destructor
		~ETSTATICVAR()
		{

		}

		/// <summary>
		/// Slot 0. The getter hands back the entry's Val as it stands, and the setter passes the
		/// given string on with no parsing, trimming or range check, so null or empty strings go
		/// through as given at this level. Every property below follows the same pattern with its
		/// own slot.
		/// </summary>
		public string CSDGroup
		{
			get
			{
				return m_Props[(int)PropIndex.CSDGroup].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CSDGroup].Val = value;
			}
		}
		/// <summary>
		/// Slot 1. Bus is also slot 1 in ETSTLOAD, but only because both enums list it second; the
		/// two indices are not shared.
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
		/// <summary>
		/// CheckerPageComment through CheckerPageRemarks take slots 2 to 8, in the order the enum
		/// lists them.
		/// </summary>
		public string CheckerPageComment
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageComment].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageComment].Val = value;
			}
		}
		public string CheckerPageHarmonic
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageHarmonic].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageHarmonic].Val = value;
			}
		}
		public string CheckerPageInfo
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageInfo].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageInfo].Val = value;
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
		public string CheckerPageRating
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageRating].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageRating].Val = value;
			}
		}
		public string CheckerPageReliability
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageReliability].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageReliability].Val = value;
			}
		}
		public string CheckerPageRemarks
		{
			get
			{
				return m_Props[(int)PropIndex.CheckerPageRemarks].Val;
			}
			set
			{
				m_Props[(int)PropIndex.CheckerPageRemarks].Val = value;
			}
		}
		/// <summary>
		/// Slot 9 for ContDF, and slot 10 for InterDF below. ETSTLOAD uses 9 and 13 for the same
		/// two names.
		/// </summary>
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
		/// <summary>
		/// Slot 14. SLL follows at 15 and SP3Wire at 16.
		/// </summary>
		public string SLC
		{
			get
			{
				return m_Props[(int)PropIndex.SLC].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SLC].Val = value;
			}
		}
		public string SLL
		{
			get
			{
				return m_Props[(int)PropIndex.SLL].Val;
			}
			set
			{
				m_Props[(int)PropIndex.SLL].Val = value;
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
		public string Alpha
		{
			get
			{
				return m_Props[(int)PropIndex.Alpha].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Alpha].Val = value;
			}
		}
		public string BC
		{
			get
			{
				return m_Props[(int)PropIndex.BC].Val;
			}
			set
			{
				m_Props[(int)PropIndex.BC].Val = value;
			}
		}
		public string Beta
		{
			get
			{
				return m_Props[(int)PropIndex.Beta].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Beta].Val = value;
			}
		}
		public string BL
		{
			get
			{
				return m_Props[(int)PropIndex.BL].Val;
			}
			set
			{
				m_Props[(int)PropIndex.BL].Val = value;
			}
		}
		/// <summary>
		/// Slot 22. The same name maps to slot 37 in ETSTLOAD, so values cannot be carried between
		/// the two classes by raw index.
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
		/// Slot 25. ETSTLOAD has no property of this name; its EquipName is a separate property at
		/// slot 40, so code handling both classes cannot use one property name for both.
		/// </summary>
		public string EquipmentName
		{
			get
			{
				return m_Props[(int)PropIndex.EquipmentName].Val;
			}
			set
			{
				m_Props[(int)PropIndex.EquipmentName].Val = value;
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
		public string IC
		{
			get
			{
				return m_Props[(int)PropIndex.IC].Val;
			}
			set
			{
				m_Props[(int)PropIndex.IC].Val = value;
			}
		}
		public string ICMax
		{
			get
			{
				return m_Props[(int)PropIndex.ICMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ICMax].Val = value;
			}
		}
		public string IL
		{
			get
			{
				return m_Props[(int)PropIndex.IL].Val;
			}
			set
			{
				m_Props[(int)PropIndex.IL].Val = value;
			}
		}
		public string ILMax
		{
			get
			{
				return m_Props[(int)PropIndex.ILMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ILMax].Val = value;
			}
		}
		/// <summary>
		/// Slot 31 here and slot 14 in ETSTLOAD.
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
		public string LibOrCalc
		{
			get
			{
				return m_Props[(int)PropIndex.LibOrCalc].Val;
			}
			set
			{
				m_Props[(int)PropIndex.LibOrCalc].Val = value;
			}
		}
		public string MaxOrder
		{
			get
			{
				return m_Props[(int)PropIndex.MaxOrder].Val;
			}
			set
			{
				m_Props[(int)PropIndex.MaxOrder].Val = value;
			}
		}
		/// <summary>
		/// Slot 35. Writing the enum as ETSTATICVAR.PropIndex names the same nested enum the other
		/// properties use unqualified, so the index is the same as it would be without the prefix.
		/// </summary>
		public string MfrModelID
		{
			get
			{
				return m_Props[(int)ETSTATICVAR.PropIndex.MfrModelID].Val;
			}
			set
			{
				m_Props[(int)ETSTATICVAR.PropIndex.MfrModelID].Val = value;
			}
		}
		public string ModelType
		{
			get
			{
				return m_Props[(int)PropIndex.ModelType].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ModelType].Val = value;
			}
		}
		/// <summary>
		/// Slot 37. ModelType just above is 36, and Priority just below is 38.
		/// </summary>
		public string Number_Of_Pulse
		{
			get
			{
				return m_Props[(int)PropIndex.Number_Of_Pulse].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Number_Of_Pulse].Val = value;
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
		public string QC
		{
			get
			{
				return m_Props[(int)PropIndex.QC].Val;
			}
			set
			{
				m_Props[(int)PropIndex.QC].Val = value;
			}
		}
		public string QCMax
		{
			get
			{
				return m_Props[(int)PropIndex.QCMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.QCMax].Val = value;
			}
		}
		public string QL
		{
			get
			{
				return m_Props[(int)PropIndex.QL].Val;
			}
			set
			{
				m_Props[(int)PropIndex.QL].Val = value;
			}
		}
		public string QLMax
		{
			get
			{
				return m_Props[(int)PropIndex.QLMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.QLMax].Val = value;
			}
		}
		public string ShiftAngle
		{
			get
			{
				return m_Props[(int)PropIndex.ShiftAngle].Val;
			}
			set
			{
				m_Props[(int)PropIndex.ShiftAngle].Val = value;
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
		/// Slot 45, the first of the 18 Type_ slots that end with Type_Xsl at 62.
		/// </summary>
		public string Type_A1
		{
			get
			{
				return m_Props[(int)PropIndex.Type_A1].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_A1].Val = value;
			}
		}
		public string Type_A2
		{
			get
			{
				return m_Props[(int)PropIndex.Type_A2].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_A2].Val = value;
			}
		}
		public string Type_Bset
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Bset].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Bset].Val = value;
			}
		}
		public string Type_K
		{
			get
			{
				return m_Props[(int)PropIndex.Type_K].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_K].Val = value;
			}
		}
		public string Type_Ks
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Ks].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Ks].Val = value;
			}
		}
		public string Type_Ksr
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Ksr].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Ksr].Val = value;
			}
		}
		public string Type_T
		{
			get
			{
				return m_Props[(int)PropIndex.Type_T].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_T].Val = value;
			}
		}
		public string Type_T1
		{
			get
			{
				return m_Props[(int)PropIndex.Type_T1].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_T1].Val = value;
			}
		}
		public string Type_T2
		{
			get
			{
				return m_Props[(int)PropIndex.Type_T2].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_T2].Val = value;
			}
		}
		public string Type_Tb
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Tb].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Tb].Val = value;
			}
		}
		/// <summary>
		/// Slot 55, with Type_TBMin below at 56. The two are separate strings, and nothing here
		/// compares them or keeps one above the other.
		/// </summary>
		public string Type_TBMax
		{
			get
			{
				return m_Props[(int)PropIndex.Type_TBMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_TBMax].Val = value;
			}
		}
		public string Type_TBMin
		{
			get
			{
				return m_Props[(int)PropIndex.Type_TBMin].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_TBMin].Val = value;
			}
		}
		public string Type_Td
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Td].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Td].Val = value;
			}
		}
		public string Type_Tm
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Tm].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Tm].Val = value;
			}
		}
		public string Type_Ts
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Ts].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Ts].Val = value;
			}
		}
		/// <summary>
		/// Slot 60, with Type_VSRMin at 61. As with the TB pair, no ordering between the max and
		/// min strings is enforced here.
		/// </summary>
		public string Type_VSRMax
		{
			get
			{
				return m_Props[(int)PropIndex.Type_VSRMax].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_VSRMax].Val = value;
			}
		}
		public string Type_VSRMin
		{
			get
			{
				return m_Props[(int)PropIndex.Type_VSRMin].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_VSRMin].Val = value;
			}
		}
		public string Type_Xsl
		{
			get
			{
				return m_Props[(int)PropIndex.Type_Xsl].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Type_Xsl].Val = value;
			}
		}
		/// <summary>
		/// Slots 63, 64 and 65 hold VMaxPercent, VMinPercent and VRefPercent. They are plain
		/// strings, so no range check and no relation among the three is applied here.
		/// </summary>
		public string VMaxPercent
		{
			get
			{
				return m_Props[(int)PropIndex.VMaxPercent].Val;
			}
			set
			{
				m_Props[(int)PropIndex.VMaxPercent].Val = value;
			}
		}
		public string VMinPercent
		{
			get
			{
				return m_Props[(int)PropIndex.VMinPercent].Val;
			}
			set
			{
				m_Props[(int)PropIndex.VMinPercent].Val = value;
			}
		}
		public string VRefPercent
		{
			get
			{
				return m_Props[(int)PropIndex.VRefPercent].Val;
			}
			set
			{
				m_Props[(int)PropIndex.VRefPercent].Val = value;
			}
		}
		/// <summary>
		/// Slot 66, the last slot before the FailureRate block.
		/// </summary>
		public string Xc
		{
			get
			{
				return m_Props[(int)PropIndex.Xc].Val;
			}
			set
			{
				m_Props[(int)PropIndex.Xc].Val = value;
			}
		}
		/// <summary>
		/// Slot 67 here and 48 in ETSTLOAD.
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
		/// <summary>
		/// Slot 72. NoOfLoads, OutageRate and OutageTime follow at 73, 74 and 75.
		/// </summary>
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
		/// Slot 80 is the highest index this class uses, so m_Props needs at least 81 entries for
		/// every property to be reachable.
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
	}
}
