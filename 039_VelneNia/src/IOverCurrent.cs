/*
 * Holds a list of curves plus one TimeDial entry kept beside the list rather than per curve.
 */
using System.Collections.Generic;

namespace VelneNia
{
    #region IOverCurrent
    public interface IOverCurrent
    {
        List<ICurveType> CurveTypeList { get; set; }
        IPickupRangePickup TimeDial { get; set; }
    }
    #endregion // IOverCurrent
}
