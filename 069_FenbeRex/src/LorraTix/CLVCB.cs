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
		internal static readonly string s_ElementType = s_DeviceName;
		internal static readonly string s_ElementTypeDisplay = ResourceText.GetText("LV_Circuit_Breaker");

		protected CBTripTypeEnum m_TripType = CBTripTypeEnum.Unknown;
		protected LVCBVoltageEnum m_ACDC;
		protected ITripDevice m_PhTripDevice;
		protected ITripDevice m_GrdTripDevice;
		protected System.Collections.ArrayList m_Maintenance = new System.Collections.ArrayList();

		protected CFaultArrow[] m_FaultArrows = new CFaultArrow[0];
		protected CFaultArrow m_FaultArrowPh;
		protected CFaultArrow m_FaultArrowLG;
		protected CFaultArrow m_FaultArrowPhMin;
		protected CFaultArrow m_FaultArrowLGMin;

		protected float m_TotalAsymPhasekA = UnknownValue;
		protected float m_TotalAsymLGkA = UnknownValue;
		protected float m_TotalSymPhasekA = UnknownValue;
		protected float m_TotalSymLGkA = UnknownValue;
		protected float m_TotalSymPhasekAMin = UnknownValue;
		protected float m_TotalSymLGkAMin = UnknownValue;
		protected float m_UDBasekV = UnknownValue;
		protected float m_UDPhasekA = UnknownValue;
		protected float m_UDGroundkA = UnknownValue;
		protected float m_UDPhasekAMin = UnknownValue;
		protected float m_UDGroundkAMin = UnknownValue;

		protected int m_ElectricalStandard = -1;
		protected string m_TripDeviceSizeID = string.Empty;
		protected string m_LibHeaderData = string.Empty;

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
			faultArrows = m_FaultArrows;
			faultArrow3Phase = m_FaultArrowPh;
			faultArrow3PhaseMin = m_FaultArrowPhMin;
		}

		/// <summary>The four fault arrows (phase, ground, and their minimum-fault forms) on the fault-arrow defaults.</summary>
		internal virtual void InitializeSubElements()
		{
			m_FaultArrowPh = new CFaultArrow(this, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, "Fault", CoordinationFaultEnum.Phase, 0);
			m_FaultArrowLG = new CFaultArrow(this, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, "Fault", CoordinationFaultEnum.Ground, FaultArrowKind.Ground);
			m_FaultArrowPhMin = new CFaultArrow(this, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, "Fault", CoordinationFaultEnum.Phase, 0, 0);
			m_FaultArrowLGMin = new CFaultArrow(this, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, "Fault", CoordinationFaultEnum.Ground, FaultArrowKind.Ground, 0);
			m_FaultArrows = new CFaultArrow[] { m_FaultArrowPh, m_FaultArrowLG, m_FaultArrowPhMin, m_FaultArrowLGMin };
			m_FaultArrowPhMin.SelectionIndexOffset = 1;
			m_FaultArrowLGMin.SelectionIndexOffset = 1;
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
			set
			{
				SetCurve(m_PhTripDevice, value);
				m_PhTripDevice = value;
			}
		}

		internal override ITripDevice GrdTripDevice
		{
			get { return m_GrdTripDevice; }
			set
			{
				SetCurve(m_GrdTripDevice, value);
				m_GrdTripDevice = value;
			}
		}

		/// <summary>The breaker's trip devices, phase first, as they are set.</summary>
		protected System.Collections.ArrayList m_Curves = new System.Collections.ArrayList();
		/// <summary>The short-time delayed and ground delayed elements, where the breaker has them.</summary>
		protected CGraphElement m_ShortDelayed;
		protected CGraphElement m_GroundDelayed;

		private void SetCurve(ITripDevice Old, ITripDevice New)
		{
			int i = (null == Old) ? -1 : m_Curves.IndexOf(Old);
			if (null == New)
			{
				if (0 <= i)
					m_Curves.RemoveAt(i);
				return;
			}
			New.SetOwner(this);
			if (0 <= i)
				m_Curves[i] = New;
			else
				m_Curves.Add(New);
		}

		/// <summary>AC or DC breaker.</summary>
		internal virtual LVCBVoltageEnum ACDC
		{
			get { return m_ACDC; }
			set { m_ACDC = value; }
		}

		/// <summary>The library record of the breaker, as the host hands it in.</summary>
		public virtual string LibHeaderData
		{
			get { return m_LibHeaderData; }
			set { m_LibHeaderData = value ?? string.Empty; }
		}

		/// <summary>The electrical standard of the breaker (StandardEnum value, -1 unknown).</summary>
		public int ElectricalStandard
		{
			get { return m_ElectricalStandard; }
			set { m_ElectricalStandard = value; }
		}

		public string TripDeviceSizeID
		{
			get { return m_TripDeviceSizeID; }
			set { m_TripDeviceSizeID = value ?? string.Empty; }
		}

		/// <summary>The thermal-magnetic phase trip, when the breaker has one.</summary>
		private ThermalMagneticTripElement ThermalMagnetic
		{
			get { return m_PhTripDevice as ThermalMagneticTripElement; }
		}

		/// <summary>The magnetic trip of the thermal-magnetic phase trip; -1 without one.</summary>
		public float ThermalMagMagTrip
		{
			get { return null == ThermalMagnetic ? -1f : ThermalMagnetic.MagneticTrip; }
			set { if (null != ThermalMagnetic) ThermalMagnetic.MagneticTrip = value; }
		}

		public string ThermalMagMagTrip_Label
		{
			get { return null == ThermalMagnetic ? string.Empty : ThermalMagnetic.MagneticTripName; }
			set { if (null != ThermalMagnetic) ThermalMagnetic.MagneticTripName = value; }
		}

		/// <summary>The thermal trip of the thermal-magnetic phase trip; -1 without one.</summary>
		public float ThermalMagThermalTrip
		{
			get { return null == ThermalMagnetic ? -1f : ThermalMagnetic.Trip; }
			set { if (null != ThermalMagnetic) ThermalMagnetic.Trip = value; }
		}

		/// <summary>The properties of the breaker's child at Index (trip devices, then fault arrows).</summary>
		internal CGraphElementProperties GetChildProperties(int Index)
		{
			return (0 <= Index && Index < m_Properties.ChildCount) ? m_Properties.GetChild(Index) : null;
		}

		/// <summary>Starts the maintenance elements anew with Element.</summary>
		internal void AddMaintenanceElement(CGraphElement Element)
		{
			m_Maintenance.Clear();
			AppendMaintenanceElement(Element);
		}

		/// <summary>Adds a maintenance element after those already there.</summary>
		internal void AppendMaintenanceElement(CGraphElement Element)
		{
			if (null != Element)
			{
				Element.SetOwner(this);
				m_Maintenance.Add(Element);
			}
		}

		/// <summary>The first maintenance element, or null.</summary>
		internal CGraphElement FirstMaintenance()
		{
			return 0 < m_Maintenance.Count ? (CGraphElement)m_Maintenance[0] : null;
		}

		/// <summary>The second maintenance element, or null.</summary>
		internal CGraphElement SecondMaintenance()
		{
			return 1 < m_Maintenance.Count ? (CGraphElement)m_Maintenance[1] : null;
		}

		/// <summary>A copy of this breaker built on Props, with this breaker's settings.</summary>
		internal virtual object Clone(CGraphElementProperties Props)
		{
			CLVCB retval = new CLVCB(Props, m_ACDC);
			retval.CopyFrom(this);
			return retval;
		}

		/// <summary>Takes the breaker settings and fault values of Other.</summary>
		internal void CopyFrom(CLVCB Other)
		{
			base.CopyFrom(Other);
			m_ACDC = Other.m_ACDC;
			m_TripType = Other.m_TripType;
			m_TotalAsymPhasekA = Other.m_TotalAsymPhasekA;
			m_TotalAsymLGkA = Other.m_TotalAsymLGkA;
			m_TotalSymPhasekA = Other.m_TotalSymPhasekA;
			m_TotalSymLGkA = Other.m_TotalSymLGkA;
			m_TotalSymPhasekAMin = Other.m_TotalSymPhasekAMin;
			m_TotalSymLGkAMin = Other.m_TotalSymLGkAMin;
			m_UDBasekV = Other.m_UDBasekV;
			m_UDPhasekA = Other.m_UDPhasekA;
			m_UDGroundkA = Other.m_UDGroundkA;
			m_UDPhasekAMin = Other.m_UDPhasekAMin;
			m_UDGroundkAMin = Other.m_UDGroundkAMin;
			m_ElectricalStandard = Other.m_ElectricalStandard;
			m_TripDeviceSizeID = Other.m_TripDeviceSizeID;
			m_LibHeaderData = Other.m_LibHeaderData;
		}

		/// <summary>
		/// How far the fault arrows' properties sit from where the default properties have them;
		/// a breaker laid out as its defaults has none.
		/// </summary>
		internal override int FaultArrowDefaultPropertyOffset(CGraphElementProperties DefaultProps)
		{
			return 0;
		}

		protected string m_TripDeviceTypeName = string.Empty;
		protected string m_TripDeviceMFR = string.Empty;
		protected string m_TripDeviceModel = string.Empty;
		protected string m_MaxkV = string.Empty;

		/// <summary>The library's trip device type, manufacturer and model.</summary>
		public string TripDeviceTypeName
		{
			get { return m_TripDeviceTypeName; }
			set { m_TripDeviceTypeName = value ?? string.Empty; }
		}

		public string TripDeviceMFR
		{
			get { return m_TripDeviceMFR; }
			set { m_TripDeviceMFR = value ?? string.Empty; }
		}

		public string TripDeviceModel
		{
			get { return m_TripDeviceModel; }
			set { m_TripDeviceModel = value ?? string.Empty; }
		}

		/// <summary>The breaker's maximum kV, as the library gives it.</summary>
		public string MaxkV
		{
			get { return m_MaxkV; }
			set { m_MaxkV = value ?? string.Empty; }
		}

		/// <summary>Forgets the library trip device (type, manufacturer, model and size).</summary>
		internal void ClearTripDevice()
		{
			m_TripDeviceTypeName = string.Empty;
			m_TripDeviceMFR = string.Empty;
			m_TripDeviceModel = string.Empty;
			m_TripDeviceSizeID = string.Empty;
		}

		/// <summary>
		/// The host's one-line data of the breaker (its trip type picks the trip devices), then the
		/// library data of the trip devices it picked and their own one-line data; then the curves
		/// are laid out anew.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			if (null == StarOwner)
				return false;
			StarOwner.ApplyOLElementData(this);
			ApplyLibraryData(StarOwner);
			bool changed = base.ApplyOLElementData(StarOwner);
			OnLayoutChanged();
			return changed;
		}

		/// <summary>The measurement limits of the breaker itself, without a trip device's.</summary>
		internal float BaseMaximumMeasurementXValue()
		{
			return base.MaximumMeasurementXValue;
		}

		internal float BaseMinimumMeasurementXValue()
		{
			return base.MinimumMeasurementXValue;
		}
	}
}
