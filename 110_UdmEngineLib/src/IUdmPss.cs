/*
 * Declares what a PSS adds to IUdmModel: an initialization with powers, Vt, W, Fre, Ang and step,
 * then a MainMode returning one double.
 */
using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    /// <summary>
    /// Interface for PSS
    /// </summary>
    public interface IUdmPss : IUdmModel
    {
        void InitializeSimulation(double Pm, double Pe, double Vt, double W, double Fre, double Ang, double delt);

        double MainMode(double Pm, double Pe, double Vt, double Ang, double W, double Fre);
    }
}
