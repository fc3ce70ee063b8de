/*
 * Pairs a curve name with the list of pickup-range entries that belong to that curve.
 */
using System.Collections.Generic;
using libAcc = DraleLix;
namespace VelneNia
{
    #region ICurveType
    public interface ICurveType
    {
        string CurveName { get; set; }
        List<IPickupRangePickup> PickupClass { get; set; }
    }
    #endregion //  ICurveType

}
