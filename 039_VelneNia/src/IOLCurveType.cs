/*
 * Pairs a curve name with its list of IOLPickupRangePickup entries.
 */
using System.Collections.Generic;

namespace VelneNia
{
    #region IOLCurveType
    public interface IOLCurveType
    {
        string CurveName { get; set; }
        List<IOLPickupRangePickup> PickupClass { get; set; }
    }
    #endregion
}
