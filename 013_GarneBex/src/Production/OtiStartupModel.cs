using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Production
{
    /// <summary>
    /// Startup model whose three curves each point back to this model.
    /// </summary>
    public class OtiStartupModel: OtiIdentifiedObject
    {
        public AbsoluteDateTime startupDate;
        public ActivePower stbyAuxPowerMW;
        /// <summary>
        /// These references and ThermalGeneratingUnit start as null.
        /// </summary>
        public OtiStartIgnFuelCurve StartIgnFuelCurve;
        public OtiStartMainFuelCurve StartMainFuelCurve;
        public OtiStartRampCurve StartRampCurve;
        public OtiThermalGeneratingUnit ThermalGeneratingUnit;
    }
}
