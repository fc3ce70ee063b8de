/*
 * Holds two lists of IOLPickupRangePickup entries for an instantaneous element: pickups and
 * delays.
 */
using System.Collections.Generic;

namespace VelneNia
{
    #region IOLInstantn
    public interface IOLInstantn
    {
        List<IOLPickupRangePickup> PickupClass { get; set; }
        List<IOLPickupRangePickup> DelayClass { get; set; }
    }
    #endregion
}
