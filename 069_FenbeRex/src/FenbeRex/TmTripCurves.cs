using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The thermal trip of a thermal-magnetic trip element: the trip setting chosen from the
	/// valid thermal values (one discrete setting), drawn as the minimum and maximum points.
	/// </summary>
	public partial class FixedTripParent
	{
		protected IDiscreteSetting m_ValidTripValues;
		protected float m_TripSetting = UnknownValue;

		internal override object Clone()
		{
			return MemberwiseClone();
		}

		internal void CopyFrom(FixedTripParent Other)
		{
			base.CopyFrom(Other);
			m_ValidTripValues = Other.m_ValidTripValues;
			m_TripSetting = Other.m_TripSetting;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is FixedTripParent)
			{
				CopyFrom((FixedTripParent)Other);
				return;
			}
			base.Copy(Other);
		}

		internal void SetValidTripValues(IDiscreteSetting Values)
		{
			m_ValidTripValues = Values;
		}

		internal IDiscreteSetting GetValidTripValues()
		{
			return m_ValidTripValues;
		}

		internal override bool DiscreteSelection
		{
			get { return null != m_ValidTripValues && m_ValidTripValues.IsDiscrete(); }
		}

		internal float GetTrip()
		{
			return m_TripSetting;
		}

		/// <summary>The trip setting, brought to a valid value when valid values are given.</summary>
		internal void SetTrip(float Value)
		{
			m_TripSetting = (null == m_ValidTripValues) ? Value : m_ValidTripValues.Round(Value);
		}

		/// <summary>The name of the valid value the trip stands at; empty when it stands at none.</summary>
		internal string GetSelectedName()
		{
			int index = IndexOf(m_TripSetting);
			return (0 > index || null == m_ValidTripValues.Names || index >= m_ValidTripValues.Names.Length) ? string.Empty : m_ValidTripValues.Names[index];
		}

		/// <summary>Sets the trip to the valid value of that name; an unknown name keeps it.</summary>
		internal void SetSelectedName(string Name)
		{
			if (null == m_ValidTripValues || null == m_ValidTripValues.Names)
			{
				return;
			}
			int index = Array.IndexOf(m_ValidTripValues.Names, Name);
			if (0 <= index && index < m_ValidTripValues.Values.Length)
			{
				m_TripSetting = m_ValidTripValues.Values[index];
			}
		}

		/// <summary>The valid value nearest to Value (on a tie the lower); Value without valid values.</summary>
		internal float NearestPickup(float Value)
		{
			if (null == m_ValidTripValues)
			{
				return Value;
			}
			if (!m_ValidTripValues.IsDiscrete() || null == m_ValidTripValues.Values || 0 == m_ValidTripValues.Values.Length)
			{
				return m_ValidTripValues.Limit(m_ValidTripValues.Round(Value));
			}
			float nearest = m_ValidTripValues.Values[0];
			foreach (float v in m_ValidTripValues.Values)
			{
				if (Math.Abs(Value - v) < Math.Abs(Value - nearest))
				{
					nearest = v;
				}
			}
			return nearest;
		}

		internal float NextGreaterPickup()
		{
			return (null == m_ValidTripValues) ? UnknownValue : m_ValidTripValues.GetNextValue(m_TripSetting);
		}

		internal float NextLowerPickup()
		{
			return (null == m_ValidTripValues) ? UnknownValue : m_ValidTripValues.GetPreviousValue(m_TripSetting);
		}

		/// <summary>Whether the trip setting is one the valid values allow; any is without them.</summary>
		internal bool IsValidForSpecifiedRange()
		{
			return null == m_ValidTripValues || m_ValidTripValues.IsValidValue(m_TripSetting);
		}

		private int IndexOf(float Value)
		{
			if (null == m_ValidTripValues || null == m_ValidTripValues.Values)
			{
				return -1;
			}
			for (int i = 0; i < m_ValidTripValues.Values.Length; i++)
			{
				if (CMathLib.FloatEqual(m_ValidTripValues.Values[i], Value))
				{
					return i;
				}
			}
			return -1;
		}
	}

	/// <summary>
	/// The adjustable magnetic pickup of a thermal-magnetic trip: a pickup chosen from the valid
	/// magnetic values (or a fixed band), drawn as two vertical lines at the tolerance limits of
	/// the selected setting, in the unit of the multiplier.
	/// </summary>
	public partial class TmAdjustedPdCurve
	{
		protected ValueSelector m_Pickup;
		protected float m_FixedMinimum = UnknownValue;
		protected float m_FixedMaximum = UnknownValue;

		internal override object Clone()
		{
			return MemberwiseClone();
		}

		internal void CopyFrom(TmAdjustedPdCurve Other)
		{
			CopyMultiplierFrom(Other);
			m_Pickup.CopyFrom(Other.m_Pickup);
			m_FixedMinimum = Other.m_FixedMinimum;
			m_FixedMaximum = Other.m_FixedMaximum;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is TmAdjustedPdCurve)
			{
				CopyFrom((TmAdjustedPdCurve)Other);
				return;
			}
			base.Copy(Other);
		}

		private void PickupChanged()
		{
		}

		/// <summary>The valid values replace the fixed band; null leaves no valid values.</summary>
		internal void SetValidTripValues(IFloatSetting[] Values)
		{
			m_Pickup.SetValues(Values);
		}

		internal IFloatSetting[] GetValidTripValues()
		{
			return m_Pickup.GetValues();
		}

		internal void SetFixedMinimum(float Value)
		{
			m_FixedMinimum = Value;
		}

		internal void SetFixedMaximum(float Value)
		{
			m_FixedMaximum = Value;
		}

		private bool HasFixedBand
		{
			get { return !m_Pickup.HasValues() && CMathLib.ValidLogFloat(m_FixedMinimum); }
		}

		internal override bool DiscreteSelection
		{
			get { return m_Pickup.HasValues() && m_Pickup.HasDiscreteValues(); }
		}

		public override bool ContinuousSelection
		{
			get { return m_Pickup.HasValues() && !m_Pickup.HasDiscreteValues(); }
		}

		/// <summary>The pickup; with a fixed band its lower limit.</summary>
		internal float GetPickup()
		{
			return HasFixedBand ? m_FixedMinimum : m_Pickup.GetCurrentValue();
		}

		internal void SetPickup(float Value)
		{
			m_Pickup.SetCurrentValue(Value);
		}

		/// <summary>Stores the pickup as it is: no rounding, no notification.</summary>
		internal void SetPickupSilently(float Value)
		{
			m_Pickup.SetRawValue(Value);
		}

		/// <summary>The highest pickup; with a fixed band its upper limit.</summary>
		internal float GetPickupMax()
		{
			return HasFixedBand ? (CMathLib.ValidLogFloat(m_FixedMaximum) ? m_FixedMaximum : m_FixedMinimum) : m_Pickup.GetMaxValue();
		}

		internal string GetSelectedName()
		{
			return m_Pickup.GetSelectedName();
		}

		internal void SetSelectedName(string Name)
		{
			m_Pickup.SetSelectedName(Name);
		}

		internal float NearestPickup(float Value)
		{
			return m_Pickup.RoundToNearest(Value);
		}

		internal float NextGreaterPickup()
		{
			return m_Pickup.GetNextValue();
		}

		internal float NextLowerPickup()
		{
			return m_Pickup.GetPreviousValue();
		}

		/// <summary>
		/// Whether the pickup lies in the range of the valid values (their lowest minimum to their
		/// highest maximum); a fixed band or no values is always valid.
		/// </summary>
		internal bool IsValidForSpecifiedRange()
		{
			IFloatSetting[] values = m_Pickup.GetValues();
			if (null == values || 0 == values.Length)
			{
				return true;
			}
			float pickup = m_Pickup.GetCurrentValue();
			foreach (IFloatSetting setting in values)
			{
				if (CMathLib.FloatGE(pickup, setting.MinimumValue) && CMathLib.FloatLE(pickup, setting.MaximumValue))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The selected setting: the one of the selected name, else the only one.</summary>
		private IFloatSetting SelectedSetting()
		{
			IFloatSetting[] values = m_Pickup.GetValues();
			if (null == values || 0 == values.Length)
			{
				return null;
			}
			string name = m_Pickup.GetSelectedName();
			foreach (IFloatSetting setting in values)
			{
				if (setting.Name == name)
				{
					return setting;
				}
			}
			return (1 == values.Length) ? values[0] : null;
		}

		/// <summary>The lines stand at the tolerance limits of the pickup, scaled to amps.</summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			float minimum;
			float maximum;
			if (HasFixedBand)
			{
				minimum = m_FixedMinimum;
				maximum = CMathLib.ValidLogFloat(m_FixedMaximum) ? m_FixedMaximum : m_FixedMinimum;
			}
			else
			{
				float pickup = m_Pickup.GetCurrentValue();
				IFloatSetting setting = SelectedSetting();
				minimum = (null == setting) ? pickup : setting.GetMinimumValue(pickup);
				maximum = (null == setting) ? pickup : setting.GetMaximumValue(pickup);
			}
			m_MinimumCurve.CurrentValue = minimum * ScaleFactor;
			m_MaximumCurve.CurrentValue = maximum * ScaleFactor;
		}
	}
}
