namespace FenbeRex
{
    using LorraTix;

    /// <summary>
    /// The fault arrow of a DC device (DC breaker, DC fuse): a fault arrow whose label shows the
    /// DC fault values (<see cref="FaultLabelValues"/>).
    /// </summary>
    public class FaultArrowElement : CFaultArrow
    {
        public FaultArrowElement(CGraphElement Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType)
            : base(Owner, Properties, FaultID, TripFaultType, FaultArrowType)
        {
        }

        public FaultArrowElement(CGraphElement Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : base(Owner, Properties, FaultID, TripFaultType, FaultArrowType, ArrowLocation)
        {
        }

        public FaultArrowElement(GraphElementGroup Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType)
            : base(Owner, Properties, FaultID, TripFaultType, FaultArrowType)
        {
        }

        public FaultArrowElement(GraphElementGroup Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : base(Owner, Properties, FaultID, TripFaultType, FaultArrowType, ArrowLocation)
        {
        }
    }

    /// <summary>The label lines of a DC fault arrow: its id and its current (a DC fault has no symmetry or kV line).</summary>
    internal static class FaultLabelValues
    {
        internal static string[] GetDefaultValues()
        {
            return new string[] { ArrowLabel.IdTemplate, "{CurrentKiloAmps} kA" };
        }
    }
}
