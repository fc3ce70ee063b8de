namespace CalneTor
{
    /// <summary>
    /// Enum order sets underlying values; reordering changes any stored or cast integers.
    /// </summary>
    public enum FuncType { BaseFunctions, CableFunctions, CapacitorFunctions, LoadFunctions, MotorFunctions, SynchronousGeneratorFunctions, UtilityFunctions, XFormFunctions };
    public enum SubType { Bus, Source, Load, Branch, PD, Edge, Track };
    
}
