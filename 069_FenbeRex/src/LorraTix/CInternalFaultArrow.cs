using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The fault arrow an element keeps as its own part (a user curve's arrow), whose properties
    /// the owner stores as its internal property 0. The arrow kind comes as its number
    /// (FaultArrowKind; -1 for undefined); it stands at the first location.
    /// </summary>
    public class CInternalFaultArrow : CFaultArrow
    {
        public CInternalFaultArrow(CGraphElement Owner, string FaultID, CoordinationFaultEnum TripFaultType, int FaultArrowType)
            : base(Owner, FaultID, TripFaultType, (FaultArrowKind)FaultArrowType, ArrowLocationKind.First)
        {
        }
    }
}
