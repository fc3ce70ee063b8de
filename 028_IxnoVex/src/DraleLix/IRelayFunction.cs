/* ********************************************************************************************************
   Following interfaces are used to define Relay Functions.
   It contains all methods that can be calling by lib assembly. IRelayFunction interface combining all methods to retrieve information from LORDELIN lib.
******************************************************************************************************** */
using System.Linq;


namespace DraleLix
{
    /// <summary>
    /// Empty marker interfaces that let a single FunctionOCR be typed as any one element in
    /// OCLevels.
    /// </summary>
    public interface IRelayPhase : IOCRFunction {};
    public interface IRelayGround : IOCRFunction {};
    public interface IRelayNeutral: IOCRFunction {};
    public interface IRelayNegGround : IOCRFunction {};
    public interface IRelaySeqGround : IOCRFunction {};
    public interface IRelayOLGround : IOLRFunction {};

    /// <summary>
    /// Overcurrent relay function. The Is flags say whether each part is in use, independent of
    /// whether its object exists.
    /// </summary>
    public interface IOCRFunction
    {
        bool IsOverCurrent { get; set; } //function maybe disable
        bool IsInstantn { get; set; }
        IOverCurrent OverCurrent { get; set; }
        IInstantn Instantn { get; set; }
    }
    public interface IRelayOLInstns : IOLRFunction { };
    public interface IRelayOLThermal: IOLRFunction { };

    /// <summary>
    /// Overload relay function, mirroring IOCRFunction with thermal in place of time overcurrent.
    /// </summary>
    public interface IOLRFunction
    {
        bool IsThermal { get; set; } //function maybe disable
        bool IsInstantn { get; set; }
        IOLThermal Thermal { get; set; }
        IOLInstantn Instantn { get; set; }
    }
}
