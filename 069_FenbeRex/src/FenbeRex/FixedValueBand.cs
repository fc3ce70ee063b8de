/*
 * Provides a trip band element with a vertical resize handle that calls StartSelectBand on
 * m_SSTtop cast to CLVSST. Its BandNominal hides the base property: the getter reads the slope of
 * the minimum limit, and the setter sends the value to both limits through SmoothingRadius.
 */
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
	{
    public class FixedValueBand : TripBandElement
        {
        public FixedValueBand(ProtectionCoordinationElement ParentSST) : base (ParentSST)
            {
            }

        internal override object Clone ()
            {
            FixedValueBand band = new FixedValueBand(null);
            band.CopyFrom (this);
            return band;
            }

		internal override CGraphElement OwnerElement
			{
			set
			{
			base.OwnerElement = value;
			m_SizeHandles = new SizeHandleControl[]{new VerticalResizeHandle(m_SSTtop,new RefreshRequestHandler(((CLVSST)m_SSTtop).StartSelectBand))};
			}
			}

        public new float BandNominal
            {
            get
                {
                return ((LineEquationElement)minimumTripElement).GetSlope();
                }
            set
                {
                // The equation-driven and modified flags are cleared first, so the base members
                // that check isEquationDriven then take the band-array path. Both casts require
                // the limits to be LineEquationElement objects.
                isEquationDriven = false;
                isModified = false;
                ((LineEquationElement)minimumTripElement).SmoothingRadius(value);
                ((LineEquationElement)maximumTripElement).SmoothingRadius(value);
                }
            }
        }
	}
