/*
 * Turns a pointer position on the relay chart into a current setting, read from the delay curve
 * after its time is reduced by the recloser interrupt time and then held between the element's
 * bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenbeRex
{
    public class RelayCurveElement : HcDelayElement
    {
        internal RelayCurveElement(LorraTix.RecloserRelay Parent, LorraTix.CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate) : base(Parent, Properties, DelayDelegate) { }
        public override bool Available { get { return m_Available; } set { m_Available = value; } }
        internal override float CurrentValue { get { return StoredLineValue; } set { StoredLineValue = value; } }

        internal override float GetAdjustmentValue(PointF pt)
        {
            var Offset = StdOffset;
            var AdjustedY = YAxis.j(pt.Y - Offset.Height);
            var NomCurrent = AxisToNominal(AdjustedY);
            // The curve time at this current, less the interrupt time; for example, 2.0 s on the
            // curve with a 0.5 s interrupt gives 1.5 s.
            var InvTime = ((DelayCurveElement)this).TimeAtCurrent(NomCurrent) - recloserLevel.InterruptTimeSeconds;
            NomCurrent = ((DelayCurveElement)this).CurrentAtTime(InvTime);
            // Clamp to the range from LowerBound to UpperBound before rounding.
            if (NomCurrent < LowerBound) NomCurrent = LowerBound;
            else if (NomCurrent > UpperBound) NomCurrent = UpperBound;
            NomCurrent = CleanNumber(NomCurrent);
            return NomCurrent;
        }
    }
}
