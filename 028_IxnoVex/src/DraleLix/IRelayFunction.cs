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
    public interface IRelayPhase : IOverCurrent {};
    public interface IRelayGround : IOverCurrent {};
    public interface IRelayNeutral: IOverCurrent {};
    public interface IRelayNegGround : IOverCurrent {};
    public interface IRelaySeqGround : IOverCurrent {};
    public interface IRelayOLGround : IOLThermal {};

    /// <summary>
    /// Overcurrent relay function. The Is flags say whether each part is in use, independent of
    /// whether its object exists.
    /// </summary>
    public interface IOCRFunction
    {
        bool IsOverCurrent { get; } //function maybe disable
        bool IsInstantn { get; }
        IOverCurrent OverCurrent { get; }
        IInstantn Instantn { get; }
    }
    public interface IRelayOLInstns : IOLInstantn { };
    public interface IRelayOLThermal: IOLThermal { };

    /// <summary>
    /// Overload relay function, mirroring IOCRFunction with thermal in place of time overcurrent.
    /// </summary>
    public interface IOLRFunction
    {
        bool IsThermal { get; } //function maybe disable
        bool IsInstantn { get; }
        IOLThermal Thermal { get; }
        IOLInstantn Instantn { get; }
    }
}
