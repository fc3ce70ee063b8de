/*
 * Pickup element for the short-time band; unlike the instantaneous element it does not override
 * InitializeCurves, and its single resize handle starts short-time pickup selection on the owning
 * trip.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
    public class ShortTimePickupElement : PickupElementBase
    {
        internal ShortTimePickupElement(LorraTix.ElectroMechanicalTrip ParentEM, VoidHandler Notify)
            : base(ParentEM, Notify)
        { }

        internal override object Clone()
        {
            return null;
        }

        internal override LorraTix.CGraphElement OwnerElement
        {
            set
            {
                base.OwnerElement = value;
                // Assigned after base.OwnerElement, so any earlier handle array is discarded.
                m_SizeHandles = new SizeHandleControl[] { new HorizontalResizeHandle(OwnerEm, new RefreshRequestHandler(OwnerEm.StartSelectShortTimePickup)) };
            }
        }
    }
}
