namespace FenbeRex
{
    public abstract partial class IntegratedCurveElement
    {
        protected partial class CurvePoint
        {
            /// <summary>
            /// Sorts the points of the integration along the curve: by their coordinates
            /// (CompareCoordinates), points at the same place in the order they were found.
            /// </summary>
            public int CompareTo(object obj)
            {
                CurvePoint other = obj as CurvePoint;
                if (null == other)
                {
                    return 1;
                }
                int result = CompareCoordinates(this.Position, other.Position);
                return 0 != result ? result : this.Order.CompareTo(other.Order);
            }
        }
    }
}
