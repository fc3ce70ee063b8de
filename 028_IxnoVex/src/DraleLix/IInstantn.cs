/* ********************************************************************************************************
   Interface used establish relay Overcurrent (OC) INSTANTN delay and pickup classes and their corresspoinding values
******************************************************************************************************** */
using System.Collections.Generic;
using DraleLix;
namespace DraleLix
{
    /// <summary>
    /// Instantaneous overcurrent element, whose pickups and delays each use the pickup definition
    /// shape.
    /// </summary>
    public interface IInstantn
    {
        List<IPickupRangePickup> PickupClass { get; set; }
        /// <summary>
        /// Delay settings reuse the pickup definition shape.
        /// </summary>
        List<IPickupRangePickup> DelayClass { get; set; } 
    }
}
