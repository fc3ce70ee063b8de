// Block library of the UDM engine: the code of the standard blocks that translated models copy in.
// Embedded as the resource UdmEngineLib.UdmEngineLibBlockScripts.cs; UdmEngine.FindCodeSnippetInBlockLibrary
// returns a method from its signature line (blanks included) through the line marked "// End Sub".
using System;

namespace UdmEngineLib
{
    public class UdmEngineLibBlockScripts
    {
        public double Gain(double u, double k)
        {
            return k * u;
        } // End Sub

        public double Limiter(double u, double min, double max)
        {
            return Math.Max(min, Math.Min(max, u));
        } // End Sub

        public double Integrator(ref double state, double uOld, double u, double k, double dt)
        {
            state += k * dt * (u + uOld) / 2.0;
            return state;
        } // End Sub

        public double Lag(ref double state, double uOld, double u, double k, double t, double dt)
        {
            if (t <= 0.0) { state = k * u; return state; }
            double a = dt / (2.0 * t);
            state = (state * (1.0 - a) + k * a * (u + uOld)) / (1.0 + a);
            return state;
        } // End Sub

        public double LeadLag(ref double state, ref double xOld, double uOld, double u, double t1, double t2, double dt)
        {
            double x = Lag(ref xOld, uOld, u, 1.0, t2, dt);
            state = t2 <= 0.0 ? u : x + t1 / t2 * (u - x);
            return state;
        } // End Sub
    }
}
