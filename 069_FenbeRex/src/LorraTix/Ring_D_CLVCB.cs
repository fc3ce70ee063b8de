using System;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
	/// <summary>
	/// A low-voltage circuit breaker: its trip type picks the phase and ground trip devices
	/// (solid-state, thermal-magnetic, electro-mechanical or motor circuit protector) that draw
	/// its curves; AC and DC breakers derive from it.
	/// </summary>
	public partial class CLVCB : ProtectiveDeviceElement2
	{
		public enum CBTripTypeEnum
		{
			Unknown = -1,
			SolidStateTrip,
			ThermalMagnetic,
			ElectroMechanical,
			MotorCircuitProtector
		}

		internal static readonly string s_DeviceName = "LV Circuit Breaker";

		protected CBTripTypeEnum m_TripType = CBTripTypeEnum.Unknown;
		protected LVCBVoltageEnum m_ACDC;
		protected ITripDevice m_PhTripDevice;
		protected ITripDevice m_GrdTripDevice;

		public CLVCB()
			: this(LVCBVoltageEnum.AC)
		{
		}

		public CLVCB(LVCBVoltageEnum ACDC)
			: this(CGraphProperties.DefaultGraphElementProperty(s_DeviceName), ACDC)
		{
		}

		public CLVCB(CGraphElementProperties Properties, LVCBVoltageEnum ACDC)
			: base(Properties)
		{
			m_ACDC = ACDC;
			InitializeSubElements();
		}

		internal virtual void InitializeSubElements()
		{
		}

		public virtual CBTripTypeEnum TripType
		{
			get { return m_TripType; }
			set { m_TripType = value; }
		}

		/// <summary>The phase fault current the breaker shows: calculated or user-defined.</summary>
		[Editable]
		public override float DisplayedPhasekA
		{
			get { return PhasekA; }
		}

		/// <summary>Reads the breaker's short-circuit values from the project again.</summary>
		protected override void UpdateShortCircuit()
		{
			UpdateShortCircuitValues();
		}

		internal override ITripDevice PhTripDevice
		{
			get { return m_PhTripDevice; }
			set { m_PhTripDevice = value; }
		}

		internal override ITripDevice GrdTripDevice
		{
			get { return m_GrdTripDevice; }
			set { m_GrdTripDevice = value; }
		}
	}
}
