/* ********************************************************************************************************
   Interface used establish relay Overload (OL) INSTANTN delay and pickup classes and their corresspoinding values
******************************************************************************************************** */
using System.Collections.Generic;
using DraleLix;
namespace DraleLix
{
    /// <summary>
    /// Overload counterpart of IInstantn, built on IOLPickupRangePickup so that burden is carried.
    /// </summary>
    public interface IOLInstantn
    {
        List<IOLPickupRangePickup> PickupClass { get; set; }
        /// <summary>
        /// Delay settings, in the same shape as the pickups.
        /// </summary>
        List<IOLPickupRangePickup> DelayClass { get; set; } 
    }
}
