/*
 * Declares what a load adds to IUdmModel: MainMode takes voltage parts and Fre but returns
 * nothing, so its results are exposed through the five getters.
 */
using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    /// <summary>
    /// Interface for loads
    /// </summary>
    public interface IUdmLoad : IUdmModel
    {
        void InitializeSimulation(double delta);

        void MainMode(double Vt, double ReVt0, double ImVt0, double Fre);
        
        double GetPe();
        double GetQe();
        double GetOutputType();
        double GetItcRe();
        double GetItcIm();
    }
}
