/*
 * Holds two lists of pickup-range entries for an instantaneous element: pickups and delays.
 */
using System.Collections.Generic;

namespace VelneNia
{
    #region IInstantn
    public interface IInstantn
    {
        List<IPickupRangePickup> PickupClass { get; set; }
        List<IPickupRangePickup> DelayClass { get; set; }
    }
    #endregion // IInstantn
}
