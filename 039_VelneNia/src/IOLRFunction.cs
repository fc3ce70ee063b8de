/*
 * Mirrors IOCRFunction, with a thermal section in place of overcurrent; each section has its own
 * bool flag.
 */
namespace VelneNia
{
    #region IOLRFunction
    public interface IOLRFunction
    {
        bool IsThermal { get; set; }
        bool IsInstantn { get; set; }

        IOLThermal Thermal { get; set; }
        IOLInstantn Instantn { get; set; }
    }
    #endregion
}
