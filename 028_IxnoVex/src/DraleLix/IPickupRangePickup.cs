/* ********************************************************************************************************
   Interface used establish relay OverCurrent (OC) Pickup RANGE and PICKUP classes and their corresspoinding values
   containing pickup list or range of a curve type
******************************************************************************************************** */
using System.Collections.Generic;
using DraleLix;

namespace DraleLix
{
    /// <summary>
    /// Pickup definition, given either as discrete values in Pickup or as a continuous PickupRange.
    /// </summary>
    public interface IPickupRangePickup
    {
        /// <summary>
        /// Selects which of PickupRange or Pickup holds the settings.
        /// </summary>
        DiscreteContinuous PikupType { get; set; } 
        IStep PickupRange { get; set; }
        List<string> Pickup { get; set; }
    }
}
