using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Setting element of a solid-state trip (ProtectionCoordinationElement): it knows its
	/// owning trip, set when the owner is assigned, and the multiplier its currents are scaled by.
	/// </summary>
	public abstract partial class dc : TripCurvePair
	{
		protected ProtectionCoordinationElement m_SSTtop;
		protected MultiplierEnum m_MultiplierKind = MultiplierEnum.Trip;

		protected dc(ProtectionCoordinationElement ParentSST)
			: base(null == ParentSST ? null : ParentSST.Properties)
		{
			m_SSTtop = ParentSST;
		}

		internal void CopyFromSetting(dc Other)
		{
			base.Copy(Other);
			m_MultiplierKind = Other.m_MultiplierKind;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is dc)
			{
				CopyFromSetting((dc)Other);
				return;
			}
			base.Copy(Other);
		}

		/// <summary>The owning trip.</summary>
		internal ProtectionCoordinationElement GetOwningTrip()
		{
			return m_SSTtop;
		}

		/// <summary>Sets the multiplier the element's currents are scaled by.</summary>
		internal void AssignMultiplierKind(MultiplierEnum Kind)
		{
			m_MultiplierKind = Kind;
		}

		internal override CompositeGraphElement Parent
		{
			get { return m_SSTtop; }
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				m_SSTtop = value as ProtectionCoordinationElement;
			}
		}
	}

	/// <summary>
	/// A pickup setting of a solid-state trip: a minimum and a maximum trip band, shown with one
	/// handle when both bands can be dragged together.
	/// </summary>
	public abstract class PickupElement : di
	{
		protected bool m_UseSimpleHandle;

		protected PickupElement(ProtectionCoordinationElement ParentSST)
			: base(ParentSST)
		{
		}

		internal void CopyFrom(PickupElement Other)
		{
			CopyFromSetting(Other);
			CGraphElement.Copy(m_MinimumTrip, Other.m_MinimumTrip);
			CGraphElement.Copy(m_MaximumTrip, Other.m_MaximumTrip);
			m_UseSimpleHandle = Other.m_UseSimpleHandle;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is PickupElement)
			{
				CopyFrom((PickupElement)Other);
				return;
			}
			base.Copy(Other);
		}

		/// <summary>Limits the band from the neighbouring curves; false when no limit is set.</summary>
		protected virtual bool SetBandLimit()
		{
			return false;
		}

		/// <summary>Both bands move with one handle when both show one.</summary>
		protected virtual void SetSimpleHandle()
		{
			if (null != m_MinimumTrip && null != m_MaximumTrip && m_MinimumTrip.HasVisibleHandle() && m_MaximumTrip.HasVisibleHandle())
			{
				UseSimpleHandle(true);
			}
		}

		protected void UseSimpleHandle(bool Value)
		{
			m_UseSimpleHandle = Value;
		}

		internal bool IsSimpleHandle
		{
			get { return m_UseSimpleHandle; }
		}

		/// <summary>Lower limit of the pickup: the setting of the minimum trip band.</summary>
		internal float MinimumPickup
		{
			get { return null == m_MinimumTrip ? CGraphElement.UnknownValue : m_MinimumTrip.Pickup; }
		}

		/// <summary>Upper limit of the pickup: the setting of the maximum trip band.</summary>
		internal float MaximumPickup
		{
			get { return null == m_MaximumTrip ? CGraphElement.UnknownValue : m_MaximumTrip.Pickup; }
		}

		/// <summary>The current at which the pickup trips at the latest.</summary>
		internal virtual float TripLimit
		{
			get { return null == m_MaximumTrip ? CGraphElement.UnknownValue : m_MaximumTrip.LocalScaledCurrentValue; }
		}
	}

	/// <summary>Band setting of a solid-state trip (band curves driven by settings or equations).</summary>
	public abstract class TripBandBase : dc
	{
		protected TripBandBase(ProtectionCoordinationElement ParentSST)
			: base(ParentSST)
		{
		}

		internal void CopyFrom(TripBandBase Other)
		{
			CopyFromSetting(Other);
		}
	}

	/// <summary>
	/// The short-time horizontal (definite time) band of a solid-state trip: selected by name or
	/// set by value together with the short-time band, dragged vertically.
	/// </summary>
	public partial class TripBand : TripBandElement
	{
		public TripBand(ProtectionCoordinationElement ParentSST)
			: base(ParentSST)
		{
		}

		internal override object Clone()
		{
			TripBand band = new TripBand(null);
			band.CopyFrom(this);
			return band;
		}

		/// <summary>True when a band is selected that exists in the band list.</summary>
		internal bool a()
		{
			return IsActiveBandValid();
		}

		/// <summary>Selects the band by name.</summary>
		internal void SelectBandByName(string Name)
		{
			BandName = Name;
		}

		/// <summary>Sets the continuous band value.</summary>
		internal void SetContinuousBandValue(float Value)
		{
			ApplyValue(Value);
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				if (null != m_SSTtop)
				{
					m_SizeHandles = new SizeHandleControl[] { new VerticalResizeHandle(m_SSTtop, new RefreshRequestHandler(m_SSTtop.StartSelectShortTimeHorizontalBand)) };
				}
			}
		}
	}
}
