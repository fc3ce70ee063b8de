using System;

namespace FenbeRex
{
    /// <summary>
    /// Base of the stored property values (colours, locations) that the defaults compare and copy;
    /// each value type implements ICloneable and IComparable itself, these forward to it.
    /// </summary>
    [Serializable]
    public abstract class CurveValue
    {
        public object Clone()
        {
            return ((ICloneable)this).Clone();
        }

        public int CompareTo(object obj)
        {
            return ((IComparable)this).CompareTo(obj);
        }
    }
}
