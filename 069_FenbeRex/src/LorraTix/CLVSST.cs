using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A low-voltage solid-state trip device: long-time, short-time and instantaneous elements of
	/// one fault type (phase or ground) of its breaker.
	/// </summary>
	public partial class CLVSST : ProtectionCoordinationElement
	{
		/// <summary>The maintenance settings a solid-state trip can switch in.</summary>
		public enum Maints
		{
			ShortTime,
			Instantaneous
		}

		internal static readonly string s_DeviceName = "LV Solid State Trip";

		protected float m_LongTimeBand = CGraphElement.UnknownValue;
		protected string m_LongTimeBandName = string.Empty;

		public CLVSST()
			: this(CGraphProperties.DefaultGraphElementProperty(s_DeviceName), CoordinationFaultEnum.Phase)
		{
		}

		public CLVSST(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: this(ITripDevice.SelectFaultProperties(OwnerElement.Properties, TripFaultType), TripFaultType)
		{
			SetOwner(OwnerElement);
		}

		public CLVSST(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}
	
		/// <summary>The long-time band (time setting of the long-time delay).</summary>
		public override float LongTimeBand
		{
			get { return m_LongTimeBand; }
			set
			{
				m_LongTimeBand = value;
				CalculateDataPoints(StdOffset, true);
				RaisePropertyValueChangedEvent("LongTimeBand", m_LongTimeBand);
			}
		}

		/// <summary>The name of the long-time band setting, as the library lists it.</summary>
		public override string LongTimeBandName
		{
			get { return m_LongTimeBandName; }
			set { m_LongTimeBandName = value ?? string.Empty; }
		}

		/// <summary>The long-time band is dragged at the long-time curve's handle.</summary>
		internal override System.Drawing.Point CalculateLongTimeBandSizeHandleLocation()
		{
			if (null != LongTimeElement && LongTimeElement.Enabled)
			{
				return LongTimeElement.CalculateSizeHandleLocation();
			}
			return System.Drawing.Point.Empty;
		}

		protected float m_Ithr = UnknownValue;
		protected float m_RatingPlug = UnknownValue;
		protected float m_Sensor = UnknownValue;

		/// <summary>The instantaneous threshold current in kA.</summary>
		[Editable]
		public float Ithr
		{
			get { return m_Ithr; }
			set { m_Ithr = value; }
		}

		/// <summary>The rating plug in amps.</summary>
		[Editable]
		public float RatingPlug
		{
			get { return m_RatingPlug; }
			set { m_RatingPlug = value; }
		}

		/// <summary>The sensor rating in amps.</summary>
		[Editable]
		public float Sensor
		{
			get { return m_Sensor; }
			set { m_Sensor = value; }
		}
	}
}
