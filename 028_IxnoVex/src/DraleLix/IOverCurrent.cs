/* ********************************************************************************************************
   Interface used establish relay OverCurrent (OC) and ListOf CurveType classes  
******************************************************************************************************** */
using System.Collections.Generic;

namespace DraleLix
{
    /// <summary>
    /// Overcurrent element. It holds per-curve definitions in CurveTypeList alongside element-level
    /// pickup and time dial data.
    /// </summary>
    public interface IOverCurrent
    {
        //_PRE35, Phase, Ground, Neutral, NegGround, SeqGround
        List<ICurveType> CurveTypeList { get; set; }
        /// <summary>
        /// Curve labels as plain strings, kept separately from CurveTypeList.
        /// </summary>
        List<string> CurveType { get; set; } //type of curve like _PRE35, Phase_FAULT etc
        List<string> PickupRange { get; set; }
        DiscreteContinuous PikupType { get; set; } 
        IStep Pickup { get; set; }
        List<IPickupRangePickup> PickupClass { get; set; }   
        IPickupRangePickup TimeDial { get; set; } 
    }
}
