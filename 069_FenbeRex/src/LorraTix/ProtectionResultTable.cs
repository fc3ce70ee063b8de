using System.Collections;

namespace LorraTix
{
    /// <summary>
    /// A report table of protection results (bus, cable, transformer, load, motor, generator):
    /// the report form sorts it and reads its results as ProtectionResult.
    /// </summary>
    public interface ProtectionResultTable : IResultTable, IEnumerable
    {
        /// <summary>Puts the results in their compare order (ProtectionResult.CompareTo).</summary>
        void Sort();
    }

    public partial class BusTable : ProtectionResultTable { }
    public partial class CableTable : ProtectionResultTable { }
    public partial class TransformerTable : ProtectionResultTable { }
    public partial class LoadTable : ProtectionResultTable { }
    public partial class MotorTable : ProtectionResultTable { }
    public partial class GeneratorTable : ProtectionResultTable { }
}
