using System;
using System.Collections.Generic;
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
    public partial class IntegratedShape
    {
        /// <summary>Every curve element added to the shape (min, max or both sides), each once.</summary>
        internal readonly HashSet<CGraphElement> m_Elements = new HashSet<CGraphElement>();

        /// <summary>Set by a coordination rule that refers to the max curve of this shape.</summary>
        private bool m_UseMaxCurveToConsiderForAmpRanges;

        internal bool UseMaxCurveToConsiderForAmpRanges
        {
            get { return m_UseMaxCurveToConsiderForAmpRanges; }
        }

        internal void SetUseMaxCurveToConsiderForAmpRanges()
        {
            m_UseMaxCurveToConsiderForAmpRanges = true;
        }

        /// <summary>
        /// true when both shapes combine the same curve elements.
        /// </summary>
        internal bool HasSameElements(IntegratedShape Other)
        {
            return null != Other && m_Elements.SetEquals(Other.m_Elements);
        }

        /// <summary>
        /// Largest clip current of the two curves; float.MaxValue when neither curve is clipped.
        /// </summary>
        internal float GetMaxClippingCurrent()
        {
            float minClip = MinCurve.MaxClipCurrent;
            float maxClip = MaxCurve.MaxClipCurrent;
            if (minClip == float.MaxValue)
            {
                return maxClip;
            }
            if (maxClip == float.MaxValue)
            {
                return minClip;
            }
            return Math.Max(minClip, maxClip);
        }

        /// <summary>
        /// The device the context menu acts on: the top of the curve hit last, else the first device.
        /// </summary>
        internal IGraphElement GetContextMenuElement()
        {
            // the curves' hit test hands back the source element under the mouse
            CGraphElement hit = TrueMouseElement as CGraphElement;
            if (null != hit)
            {
                return hit.VeryTop ?? hit;
            }
            return 0 < m_TopCurves.Count ? m_TopCurves[0] : this;
        }

        /// <summary>
        /// Nearest points (by time) between the max curve of this shape and another curve:
        /// element 0 lies on this shape, element 1 on the other curve.
        /// </summary>
        internal bool GetNearestMaxPointsY(CGraphElement OtherCurve, out PointF[] NearestPoints, out IntegratedCurveSegment NearCurve)
        {
            return MaxCurve.GetNearestPointsY(OtherCurve, 1.0, out NearestPoints, out NearCurve);
        }
    }
}
