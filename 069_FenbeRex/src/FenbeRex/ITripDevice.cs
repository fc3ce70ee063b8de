using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A trip device of a low-voltage breaker (solid-state, thermal-magnetic, electro-mechanical,
	/// motor circuit protector): a composite of curves for one fault type, phase or ground, built
	/// on that fault type's child of the breaker's properties.
	/// </summary>
	public abstract class ITripDevice : ElementCopyBase
	{
		protected CoordinationFaultEnum m_TripFaultType;

		public ITripDevice(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties)
		{
			m_TripFaultType = TripFaultType;
		}

		/// <summary>The fault type this trip device answers (m_TripFaultType).</summary>
		protected CoordinationFaultEnum TripFaultKind
		{
			get { return m_TripFaultType; }
		}

		/// <summary>
		/// The properties of the trip device for a fault type: given a breaker's properties, its
		/// phase (first) or ground (second) trip device child; any other properties (a trip
		/// device's own, or a breaker without that child) are used as they are.
		/// </summary>
		internal static CGraphElementProperties SelectFaultProperties(CGraphElementProperties Props, CoordinationFaultEnum TripFaultType)
		{
			if (null == Props || null == Props.m_ElementType || !typeof(CLVCB).IsAssignableFrom(Props.m_ElementType))
				return Props;
			int index = (CoordinationFaultEnum.Ground == TripFaultType) ? 1 : 0;
			return (index < Props.ChildCount) ? Props.GetChild(index) : Props;
		}

		/// <summary>The trip device properties taken from a low-voltage breaker's properties.</summary>
		internal static CGraphElementProperties LVCBProperties(CGraphElementProperties Props, CoordinationFaultEnum TripFaultType)
		{
			return SelectFaultProperties(Props, TripFaultType);
		}

		/// <summary>Takes the settings of another trip device of the same kind and its owner.</summary>
		internal void Initialize(ITripDevice Other)
		{
			Copy(Other);
			SetOwner(Other.OwnerElement);
		}

		/// <summary>The scale of a multiplier kind in amps; a kind the device has not scales by 1.</summary>
		internal override float GetMultiplier(MultiplierEnum MultEnum)
		{
			return 1;
		}

		/// <summary>The default properties of this kind of trip device.</summary>
		internal virtual CGraphElementProperties DefaultTripProperties()
		{
			return DefaultProperties();
		}

		/// <summary>The backup path of a property or label: the name and the fault type.</summary>
		internal virtual string GetIndexPathBackup()
		{
			return string.Format("{0}.{1}", m_Name, ValueFormatter.FaultIndexNames[(int)m_TripFaultType]);
		}

		/// <summary>Brings the curves' scale factors in line with the settings.</summary>
		protected virtual void UpdateScaleFactors()
		{
		}

		/// <summary>The curves are laid out on scale factors brought in line with the settings first.</summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if (null == Blocker)
				UpdateScaleFactors();
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
		}

		/// <summary>
		/// Adjusts the chain end points of the breaker's instantaneous override line; a device
		/// without an override keeps them.
		/// </summary>
		internal virtual void VerifyCBOverridePoints(CBOverrideLine Line, ref PointF ChainStartpoint, ref PointF ChainEndpoint)
		{
		}

		/// <summary>The setting nearest to Value; a device without discrete settings takes Value.</summary>
		public virtual float NearestPickup(float Value)
		{
			return Value;
		}

		public virtual float NextGreaterPickup()
		{
			return UnknownValue;
		}

		public virtual float NextLowerPickup()
		{
			return UnknownValue;
		}

		/// <summary>The ground fault current the device's cable is protected for; none by default.</summary>
		internal virtual float CableGFI
		{
			get { return UnknownValue; }
		}

		/// <summary>Takes the settings and fault type of another trip device.</summary>
		internal void CopyTripDevice(ITripDevice Other)
		{
			CopyFrom(Other);
			m_TripFaultType = Other.m_TripFaultType;
		}

		/// <summary>The fault-type part of the device's host attribute names: Ph or Grd.</summary>
		internal string FaultTypeAttributePart()
		{
			return (CoordinationFaultEnum.Ground == m_TripFaultType) ? "Grd" : "Ph";
		}

		/// <summary>
		/// The multiplier a library text names, by number or by name; an unknown text gives Trip.
		/// </summary>
		internal MultiplierEnum ParseLibraryMultiplier(string Text)
		{
			int n;
			MultiplierEnum multiplier;
			if (null == Text)
				return MultiplierEnum.Trip;
			if (int.TryParse(Text.Trim(), out n))
				return (MultiplierEnum)n;
			if (Enum.TryParse<MultiplierEnum>(Text.Trim(), true, out multiplier))
				return multiplier;
			return MultiplierEnum.Trip;
		}
	}
}
