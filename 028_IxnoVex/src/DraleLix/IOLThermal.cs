/* ********************************************************************************************************
   Interface used establish relay OverLoad (OL) LoadAmpBase and ListOf (Post35, Pre35, Fault) CurveTypes 
******************************************************************************************************** */
using System.Collections.Generic;

namespace DraleLix
{
    /// <summary>
    /// Thermal overload element, described only by its list of curves.
    /// </summary>
    public interface IOLThermal
    {
        //Post35, Pre35, Fault
        List<IOLCurveType> CurveTypeList { get; set; } //type of curve like POST, PRE_35 POST2/ THERMAL, _PRE35, FAULT
    }
}
