/* ********************************************************************************************************
   Interface used establish relay overload (OL) Pickup RANGE and PICKUP classes and their corresspoinding values
   containing pickup list or range of a curve type
******************************************************************************************************** */
using System.Collections.Generic;
using DraleLix;

namespace DraleLix
{
    /// <summary>
    /// Overload pickup definition. It has the same shape as IPickupRangePickup, plus Burden.
    /// </summary>
    public interface IOLPickupRangePickup
    {
        /// <summary>
        /// Decides whether Pickup (discrete values) or PickupRange (continuous range) describes the
        /// settings.
        /// </summary>
        DiscreteContinuous PikupType { get; set; } 
        IStep PickupRange { get; set; }
        float Burden { get; set; }
        List<string> Pickup { get; set; }
    }
}
