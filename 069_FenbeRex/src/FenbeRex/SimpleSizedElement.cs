/*
 * Pickup element with a minimum and a maximum trip band tied to the parent, and a single
 * horizontal resize handle rebuilt whenever its owner element is set.
 */
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	public class SimpleSizedElement : PickupElement
	{
		public SimpleSizedElement(ProtectionCoordinationElement ParentSST)
		: base(ParentSST)
		{
			m_MinimumTrip = new TripCurveBand(ParentSST, this);
			m_MaximumTrip = new TripCurveBand(ParentSST, this);
		}
		internal override object Clone()
		{
			return null;
		}

		internal void CopyFrom(SimpleSizedElement other)
		{
			base.CopyFrom(other);
		}
		internal override void Copy(LorraTix.CGraphElement Other)
		{
			if (Other is SimpleSizedElement)
				CopyFrom((SimpleSizedElement)Other);
			else
				base.Copy(Other);
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker Block = Blocker;
			if (Block == null) {
				// Points are refreshed through SetSimpleHandle only when the setting has a valid
				// index and the keep-lowest-curve mode is off; otherwise nothing is recomputed.
				if (m_Setting.HasValidIndex() && !m_SSTtop.IsKeepLowestCurveActive()) {
					SetSimpleHandle();
				}
			}
			else
				Block.SetBlocked(true);
		}
		internal override CGraphElement OwnerElement {
			set {
				base.OwnerElement = value;
				// The handle acts on m_SSTtop and calls its StartSelectShortTimePickup before a
				// move starts.
				m_SizeHandles = new SizeHandleControl[] {
               new HorizontalResizeHandle(m_SSTtop, new RefreshRequestHandler(m_SSTtop.StartSelectShortTimePickup))
            };
			}
		}
	}
}
