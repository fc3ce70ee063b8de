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
        List<ICurveType> CurveTypeList { get; }
        /// <summary>
        /// Curve labels as plain strings, kept separately from CurveTypeList.
        /// </summary>
        List<string> CurveType { get; } //type of curve like _PRE35, Phase_FAULT etc
        List<string> PickupRange { get; }
        DiscreteContinuous PikupType { get; } 
        IStep Pickup { get; }
        List<IPickupRangePickup> PickupClass { get; }   
        IPickupRangePickup TimeDial { get; } 
    }
}
