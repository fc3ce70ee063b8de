/*
 * Bus arc-flash fault arrow that adds nothing to its base class; the constructor passes all five
 * arguments on unchanged.
 */
namespace FenbeRex
{
    public class BusArcFlashArrow : LorraTix.CBusArcFlashFaultArrow
    {
        public BusArcFlashArrow(LorraTix.CBus Owner, LorraTix.CGraphElementProperties Properties, string FaultID, LorraTix.CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType) : 
            base( Owner,  Properties,  FaultID,  TripFaultType,  FaultArrowType)
        {}
    }
}
