using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A recloser controller: its levels (operations), each drawn by RecloserRelay curves.
	/// </summary>
	public partial class CompositeRecloserRelay : RelayElement
	{
		public CompositeRecloserRelay(CGraphElementProperties Properties)
			: base(Properties, URSubFunctionEnum.Phase)
		{
		}
	}

	/// <summary>
	/// One level (operation sequence entry) of a recloser controller.
	/// </summary>
	public partial class RecloserLevel
	{
		public enum RecloserUnitsEnum
		{
			Seconds,
			Cycles
		}

		protected CompositeRecloserRelay m_OwnerElement;

		public RecloserLevel(CompositeRecloserRelay OwnerElement)
		{
			m_OwnerElement = OwnerElement;
		}

		internal CompositeRecloserRelay OwnerElement { get { return m_OwnerElement; } }
	}

	/// <summary>
	/// A recloser level's relay that clears the fault (the base of the coordination relay).
	/// </summary>
	public partial class RecloserClearingRelay : RecloserRelay
	{
		public RecloserClearingRelay(CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName)
			: base(Properties, SubFunction, DisplayName)
		{
		}

		public RecloserClearingRelay(RecloserLevel Parent, CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName)
			: base(Parent, Properties, SubFunction, DisplayName)
		{
		}
	}

	/// <summary>
	/// The inverse-time curve of a recloser relay.
	/// </summary>
	public partial class RecloserCurve : CRelay51
	{
		public RecloserCurve(RecloserRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate, string RelayTypeString)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate)
		{
		}
	}

	/// <summary>
	/// The coordination curve of a recloser's coordination relay.
	/// </summary>
	public partial class RecloserCoordinationCurve : RecloserCurve
	{
		public RecloserCoordinationCurve(RecloserCoordinationRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate, string RelayTypeString)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate, RelayTypeString)
		{
		}
	}

	/// <summary>
	/// The high-current trip of a recloser relay.
	/// </summary>
	public partial class RecloserHC : CRelay50
	{
		public RecloserHC(RecloserRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler InstantaneousDelegate)
			: base(Owner, Properties, InstantaneousDelegate)
		{
		}
	}
}
