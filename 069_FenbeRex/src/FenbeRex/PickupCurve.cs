/*
 * Pickup-element trip curve band that is never measured, always reports itself as not obscured,
 * and reads its device type from its pickup owner.
 */
namespace FenbeRex
{
	public class PickupCurve: TripCurveBand
	{
		public PickupCurve(ProtectionCoordinationElement ParentShape, PickupElement PickupElement): base(ParentShape, PickupElement)
		{
		}
		override internal object Clone()
		{
			ProtectionCoordinationElement genDev = parentShape as ProtectionCoordinationElement ;
			// A PickupCurve copy is built only when the parent uses keep-lowest curves; otherwise
			// the base class clone is returned.
			if (genDev != null && genDev.UseKeepLowestCurve)
			{
				PickupCurve datacurve = new PickupCurve(parentShape as ProtectionCoordinationElement, pickupOwner);
				datacurve.CopyFrom(this);
				return datacurve;
			}
			else
				return base.Clone();
		}

		override internal bool IncludeForMeasurement()
		{
			return false;
		}
		internal override bool IsObscured
		{
			get {return false;}
			set
			{
				m_IsObscured = value;
				if (m_IsObscured)
				{
					float y = (float)GetYAxisMaxValue() * TripCurveBand.DefaultChainFactor;
					// Data points are recalculated only when the chain end height actually
					// changes.
					if (ChainEndValue.Y != y)
					{
						ChainEndValue.Y = y;
						CalculateDataPoints(StdOffset, false);					
					}
				}
			}
		}

		#region IDevice Members
		public override LorraTix.ProtectionDeviceType AutoStarPdType
		{
			get
			{
				return this.pickupOwner.AutoStarPdType;
			}
			// Assigned values are discarded, so the type always follows the owner.
			set
			{
			}
		}
		#endregion
	}
}
