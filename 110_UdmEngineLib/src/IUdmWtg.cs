/*
 * Declares the IUdmWtg contract on IUdmModel: like IUdmLoad, except MainMode also takes Vc, Pgen,
 * Qgen and Ws; results come through getters.
 */
using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    public interface IUdmWtg : IUdmModel
    {
        void InitializeSimulation(double delta);

        void MainMode(double Vt, double Vc, double ReVt0, double ImVt0, double Pgen, double Qgen, double Fre, double Ws);

        double GetPe();
        double GetQe();
        double GetOutputType();
        double GetItcRe();
        double GetItcIm();
    }
}
