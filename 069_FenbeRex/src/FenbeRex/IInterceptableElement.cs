/*
 * Lets an element find its next intercept with another CurveElement2 between StartX and EndX,
 * returning it through a ref point.
 */
using System.Drawing;

namespace FenbeRex
{
    public interface IInterceptableElement
    {
        bool VisibleElementOverride { get; set; }
        bool CalculateNextIntercept(CurveElement2 Other, float StartX, float EndX, ref PointF NextPoint);
        bool IsCopy { get; set; }
    }
}
