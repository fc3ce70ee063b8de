/*
 * Groups an overcurrent section and an instantaneous section, each with its own bool flag; nothing
 * ties a flag to its object being set.
 */
namespace VelneNia
{
    #region IOCRFunction
    public interface IOCRFunction
    {
        bool IsOverCurrent { get; set; }
        bool IsInstantn { get; set; }

        IOverCurrent  OverCurrent { get; set; }
        IInstantn Instantn { get; set; }
    }
    #endregion
}
