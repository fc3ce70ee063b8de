using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The overload (49) relay of a universal relay or an inline overload relay.
	/// </summary>
	public partial class COverloadRelay : RelayElement
	{
		public COverloadRelay(CUniversalRelay ParentRelay)
			: this(ParentRelay.GetSubFunctionProperties(URSubFunctionEnum.OverloadPhase))
		{
			SetOwner(ParentRelay);
		}

		public COverloadRelay(InlineOLR ParentRelay, URSubFunctionEnum SubFunction)
			: base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
		{
			SetOwner(ParentRelay);
		}

		public COverloadRelay(CGraphElementProperties Props)
			: base(Props, URSubFunctionEnum.OverloadPhase)
		{
		}
	}

	/// <summary>
	/// The acceleration (locked-rotor during start) function of an overload relay.
	/// </summary>
	public partial class COverloadRelayAccel : COverloadRelay50
	{
		public COverloadRelayAccel(CUniversalRelay ParentRelay)
			: base(ParentRelay, URSubFunctionEnum.OverloadAcceleration)
		{
		}

		public COverloadRelayAccel(InlineOLR ParentRelay)
			: base(ParentRelay, URSubFunctionEnum.OverloadAcceleration)
		{
		}

		internal COverloadRelayAccel(COverloadRelay OverloadRelay, CGraphElementProperties Props)
			: base(OverloadRelay, Props, URSubFunctionEnum.OverloadAcceleration)
		{
		}
	}
}
