/*
 * Sorts PointF values by angle around a fixed center for non-generic sorts such as ArrayList.Sort.
 * Points are split into two half-planes first, then ordered within a half by the sign of a cross
 * product.
 */
using System.Collections;
using System.Drawing;

namespace FenbeRex
{
    /// <summary>
    /// Orders points by their turn direction around a center point.
    /// </summary>
    public class PointOrderComparer : IComparer
    {
        private PointF m_Center;

        public PointOrderComparer(PointF Center)
        {
            m_Center = Center;
        }

        public int Compare(object x, object y)
        {
            PointF first = (PointF)x;
            PointF second = (PointF)y;
            // Half 1 holds points with smaller Y than the center, plus points level with it on the
            // left. Half 1 always sorts ahead of half 0.
            int firstHalf = (first.Y < m_Center.Y || (first.Y == m_Center.Y && first.X < m_Center.X)) ? 1 : 0;
            int secondHalf = (second.Y < m_Center.Y || (second.Y == m_Center.Y && second.X < m_Center.X)) ? 1 : 0;
            if (firstHalf != secondHalf)
            {
                return firstHalf > secondHalf ? -1 : 1;
            }
            // A negative cross product puts first ahead of second. Points on the same ray, at any
            // distance, return 0.
            float cross = (first.X - m_Center.X) * (second.Y - m_Center.Y) - (first.Y - m_Center.Y) * (second.X - m_Center.X);
            if (cross < 0f)
            {
                return -1;
            }
            if (cross > 0f)
            {
                return 1;
            }
            return 0;
        }
    }
}
