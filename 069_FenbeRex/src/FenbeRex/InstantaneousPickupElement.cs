/*
 * Pickup element for the instantaneous band: it builds its upper and lower smoothing curves and,
 * once given an owner element, a single horizontal resize handle that starts instantaneous-pickup
 * selection on the owning trip.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
    public class InstantaneousPickupElement : PickupElementBase
    {
        internal InstantaneousPickupElement(LorraTix.ElectroMechanicalTrip ParentEM, VoidHandler Notify)
            : base(ParentEM, Notify)
        { }

        internal override object Clone()
        {
            return null;
        }

        internal override void InitializeCurves()
        {
            UpperCurve = new SmoothingCurve(GetPrimarySizeHandle(), this);
            LowerCurve = new SmoothingCurve(GetPrimarySizeHandle(), this);
        }

        internal override LorraTix.CGraphElement OwnerElement
        {
            set
            {
                base.OwnerElement = value;
                // Runs after the base setter and overwrites m_SizeHandles, so the element ends up
                // with exactly one handle.
                m_SizeHandles = new SizeHandleControl[] { new HorizontalResizeHandle(OwnerEm, new RefreshRequestHandler(OwnerEm.StartSelectInstantaneousPickup)) };
            }
        }
    }
}
