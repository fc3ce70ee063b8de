/* ********************************************************************************************************
   Interface used establish relay overload (OL) Curve Name and Pickup(s) classes and their values
   it is used for THERMAL OR INSTANTN
******************************************************************************************************** */
using System.Collections.Generic;
using DraleLix;

namespace DraleLix
{
    /// <summary>
    /// Overload curve: the name plus one or more pickup definitions.
    /// </summary>
    public interface IOLCurveType
    {
        /// <summary>
        /// Curve type label, used to tell one overload curve from another.
        /// </summary>
        string CurveName { get; set; } 

        //Pickup and pickup range and pickup type: Discrete/Continuous are within PickupClass of IPickupRangePickup
        List<IOLPickupRangePickup> PickupClass { get; set; }
    }
}
