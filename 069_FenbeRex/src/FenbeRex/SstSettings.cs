using LorraTix;

namespace FenbeRex
{
	/// <summary>Multiplier conversion of a solid-state trip setting: multiples of the owner's scale to amps.</summary>
	public abstract partial class dc
	{
		/// <summary>The multiplier kind the element's currents are scaled by.</summary>
		internal MultiplierEnum CurrentMultiplierKind()
		{
			return m_MultiplierKind;
		}

		/// <summary>The scale of a multiplier kind in amps, taken from the owning trip.</summary>
		internal float GetScale(MultiplierEnum Kind)
		{
			return null == m_SSTtop ? 1 : m_SSTtop.GetMultiplier(Kind);
		}

		/// <summary>A setting in multiples of the kind, in amps (the library value).</summary>
		internal float MultipleToAmps(float Value, MultiplierEnum Kind)
		{
			return Value * GetScale(Kind);
		}

		/// <summary>The displayed value of a setting in multiples of the kind: its current in amps.</summary>
		internal float DisplayedAmps(float Value, MultiplierEnum Kind)
		{
			return MultipleToAmps(Value, Kind);
		}

		/// <summary>The scale of this element's multiplier in amps.</summary>
		internal float MultiplierScale()
		{
			return GetScale(m_MultiplierKind);
		}
	}

	/// <summary>The pickup setting of a sized solid-state trip element, chosen from its valid values or set freely.</summary>
	public abstract partial class di
	{
		protected ValueSelector m_Setting = new ValueSelector(null, CGraphElement.UnknownValue);

		internal override bool DiscreteSelection
		{
			get { return m_Setting.HasValues() && m_Setting.HasDiscreteValues(); }
		}

		public override bool ContinuousSelection
		{
			get { return m_Setting.HasValues() && !m_Setting.HasDiscreteValues(); }
		}

		/// <summary>The pickup in multiples.</summary>
		internal float GetPickupMultiple()
		{
			return m_Setting.GetCurrentValue();
		}

		/// <summary>Stores the pickup as it is, with no rounding.</summary>
		internal void StorePickupMultiple(float Value)
		{
			m_Setting.SetRawValue(Value);
		}

		/// <summary>Sets the pickup in multiples.</summary>
		internal void SetPickupMultiple(float Value)
		{
			m_Setting.SetCurrentValue(Value);
		}

		/// <summary>Selects the pickup by its setting name.</summary>
		internal void SelectPickupByName(string Name)
		{
			m_Setting.SetSelectedName(Name);
		}

		/// <summary>The valid pickup values.</summary>
		internal void SetPickupValues(IFloatSetting[] Values)
		{
			m_Setting.SetValues(Values);
		}

		internal IFloatSetting[] GetValidValues()
		{
			return m_Setting.GetValues();
		}

		internal string GetSelectedName()
		{
			return m_Setting.GetSelectedName();
		}

		/// <summary>The pickup in amps.</summary>
		internal float PickupInAmps()
		{
			return MultipleToAmps(GetPickupMultiple(), m_MultiplierKind);
		}

		/// <summary>Sets the pickup from amps.</summary>
		internal void SetPickupAmps(float Amps)
		{
			SetPickupMultiple(Amps / MultiplierScale());
		}

		/// <summary>Stores the pickup from amps as it is.</summary>
		internal void StorePickupAmps(float Amps)
		{
			StorePickupMultiple(Amps / MultiplierScale());
		}
	}
}

namespace FenbeRex
{
	/// <summary>The valid values of the short-time horizontal band, offered when it is selected by name.</summary>
	public partial class TripBand
	{
		protected IFloatSetting[] m_ValidValues;

		internal void SetTripBandValues(IFloatSetting[] Values)
		{
			m_ValidValues = Values;
		}

		internal IFloatSetting[] GetValidValues()
		{
			return m_ValidValues;
		}
	}
}

namespace FenbeRex
{
	/// <summary>The valid values of the instantaneous band and the selection of one of them.</summary>
	public partial class dr
	{
		protected IFloatSetting[] m_ValidValues;

		internal void SetBandValues(IFloatSetting[] Values)
		{
			m_ValidValues = Values;
		}

		internal IFloatSetting[] GetValidValues()
		{
			return m_ValidValues;
		}

		/// <summary>Selects the band at Index.</summary>
		internal void SelectBandAt(int Index)
		{
			ActiveBand = Index;
		}
	}
}
