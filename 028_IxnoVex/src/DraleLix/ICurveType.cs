/* ********************************************************************************************************
   Interface used establish relay OverCurrent (OC) Curve Name and Pickup(s) classes and their values
   it is used for Phase, Ground, Neutral(not used), NegGround, SeqGround is within CurveTypeList of IOverCurrent
******************************************************************************************************** */
using System.Collections.Generic;

namespace DraleLix
{
    /// <summary>
    /// Overcurrent curve for one element, holding its name and pickup definitions.
    /// </summary>
    public interface ICurveType
    {
        /// <summary>
        /// Curve label that identifies this curve within the element's list.
        /// </summary>
        string CurveName { get; set; }

        //Pickup and pickup range and pickup type: Discrete/Continuous are within PickupClass of IPickupRangePickup
        List<IPickupRangePickup> PickupClass { get; set; }   
    }
}
