using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The inverse-time (51) curve of an overcurrent relay: its pickup and time dial follow the
	/// owner relay's settings; the owner is told when the user drags either.
	/// </summary>
	public partial class CRelay51 : CurveElement2
	{
		protected CRelay m_OwnerRelay;
		protected RefreshRequestHandler m_PickupDelegate;
		protected RefreshRequestHandler m_TimeDialDelegate;

		public CRelay51(CRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
			: base(Properties)
		{
			m_OwnerRelay = Owner;
			m_PickupDelegate = PickupDelegate;
			m_TimeDialDelegate = TimeDialDelegate;
			if (null != Owner)
			{
				SetOwner(Owner);
			}
		}

		/// <summary>The overcurrent relay this curve belongs to.</summary>
		internal CRelay OwnerRelay
		{
			get { return m_OwnerRelay; }
		}
	}

	/// <summary>
	/// The short-time (second inverse-time) curve of an overcurrent relay.
	/// </summary>
	public partial class CRelay51ST : CRelay51
	{
		public CRelay51ST(CRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate)
		{
		}
	}

	/// <summary>
	/// The voltage-restrained 51 curve: the 51 curve of the same relay with its pickup scaled by
	/// the restraint voltage.
	/// </summary>
	public partial class CRelay51VR : CRelay51
	{
		protected CRelay51 m_Relay51;

		public CRelay51VR(CRelay51 Relay51)
			: base(Relay51.OwnerRelay, Relay51.Properties, null, null)
		{
			m_Relay51 = Relay51;
		}
	}

	/// <summary>
	/// The voltage-controlled 51 curve: the relay's 51 curve, active with the controlled pickup
	/// when the voltage falls below its setting.
	/// </summary>
	public partial class CRelay51VC : CRelay51
	{
		public CRelay51VC(CRelay Owner)
			: base(Owner, Owner.Relay51.Properties, null, null)
		{
		}
	}
}
