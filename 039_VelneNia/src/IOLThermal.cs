/*
 * Holds the list of IOLCurveType curves that make up a thermal element.
 */
using System.Collections.Generic;

namespace VelneNia
{
    #region IOLThermal
    public interface IOLThermal
    {
        List<IOLCurveType> CurveTypeList { get; set; }
    }
    #endregion
}
