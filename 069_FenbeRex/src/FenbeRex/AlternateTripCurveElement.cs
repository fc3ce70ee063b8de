/*
 * Builds a trip curve element whose minimum and maximum limits are AlternateTripCurveBand objects.
 * The base constructor calls the overridden CreateTripLimits, so these bands exist from
 * construction onward.
 */
using LorraTix;
using System.Drawing.Drawing2D;

namespace FenbeRex {
    public class AlternateTripCurveElement : TripCurveElement3
    {
        public AlternateTripCurveElement(CLVSST ParentSST) : base(ParentSST)
        {
        }

        internal override object Clone()
        {
            return null;
        }

        protected override void CreateTripLimits(ProtectionCoordinationElement ParentSST)
        {
            m_MinimumTrip = new AlternateTripCurveBand(ParentSST, this);
            m_MaximumTrip = new AlternateTripCurveBand(ParentSST, this);
        }
    }
}
