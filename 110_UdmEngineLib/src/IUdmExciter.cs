using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    /// <summary>
    /// Interface for exciters
    /// </summary>
    public interface IUdmExciter : IUdmModel
    {
        /// <summary>
        /// For exciters InitializeSimulation() has a return value for Vs (Stabilinzing input) which other 
        /// models may need other the normal modes InitialiazeSimulation methods. types: (double)
        /// </summary>
        double InitializeSimulation(double Efd0, double Vt0, double ReVt0, double ImVt0, double EIt0, double ReIt0, double ImIt0, double Pe0, double Qe0, double Ifd0, double Vs0, double Fre0, double PF0, double Udelt, int GenSta0);

        /// <summary>
        /// Main mode for exciters returns a double for Efd to be used by the flow control and other models
        /// </summary>
        double MainMode(double Efd0, double Vt, double ReVt0, double ImVt0, double EIt0, double ReIt0, double ImIt0, double Pe0, double Qe0, double Ifd0, double Vs0, double Fre0, double PF0, double Udelt, int GenSta0);
    }
}
