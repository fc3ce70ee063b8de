/*
 * Declares what a governor adds to IUdmModel: an initialization with starting powers, step, speed
 * and status, a MainMode returning a double, and DrpFlag get/set.
 */
using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    /// <summary>
    /// Interface for governors
    /// </summary>
    public interface IUdmGovernor : IUdmModel
    {
        void InitializeSimulation(double _Pm, double _Pe, double _Psh, double _delt, double _W, int GenSta0);
        double MainMode(double Pe, double Psh, double W);

        double GetDrpFlag();

        void SetDrpFlag(double drpFlag);

    }
}
