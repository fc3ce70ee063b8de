namespace LorraTix
{
    // Load, motor and generator results of a device seen through its pickup curve
    // (IAutoStarPdCurve), as the bus, cable and transformer results take it; typed object so that
    // a CGraphElement or a null device still takes the CGraphElement constructors.
    public partial class LoadResult
    {
        public LoadResult(CGraphElement Element, object Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, string.Empty, ProtectionType, Status, Condition) { }
        public LoadResult(CGraphElement Element, object Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, Location, ProtectionType, Status, Condition) { }
    }

    public partial class MotorResult
    {
        public MotorResult(CGraphElement Element, object Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, string.Empty, ProtectionType, Status, Condition) { }
        public MotorResult(CGraphElement Element, object Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, Location, ProtectionType, Status, Condition) { }
    }

    public partial class GeneratorResult
    {
        public GeneratorResult(CGraphElement Element, object Pd, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, string.Empty, ProtectionType, Status, Condition) { }
        public GeneratorResult(CGraphElement Element, object Pd, string Location, string ProtectionType, RuleResultStatus Status, string Condition)
            : base(Element, Pd as IAutoStarPdCurve, Location, ProtectionType, Status, Condition) { }
    }
}
