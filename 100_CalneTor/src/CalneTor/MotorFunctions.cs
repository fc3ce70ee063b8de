/*
 * Stateless motor formulas, each a public method tagged with a FunctionsInfo attribute that gives
 * a function name, a call form and a description. The methods share no state and compute a Double
 * straight from their arguments with no checks, so a zero divisor yields infinity or NaN. Percent
 * inputs are divided by 100 first, and 0.7457 converts horsepower to kW in the three-phase power
 * √3·kV·A.
 */
using System;
using System.Xml.Serialization;

namespace CalneTor
{
    public class MotorFunctions :BaseFunctions
    {
        [CalneTor.FunctionsInfo("CalcMotorPoles", "CalcMotorPoles( freq, RPM )", "Return the number of poles when given frequency (freq) in Hz and the revolutions per minute (RPM)")]
        public Double CalcMotorPoles(Double freq, Double rpm)
        {
            // Example: 60 Hz at 1800 RPM gives 7200 / 1800 = 4 poles.
            return (120.0 * freq) / rpm;
        }
        [CalneTor.FunctionsInfo("CalcMotorRPM", "CalcMotorRPM( freq, poles )", "Return the revolutions per minute (RPM) when given frequency (freq) in Hz and the number of poles.")]
        public Double CalcMotorRPM(Double freq, Double poles)
        {
            // The same relation solved for speed: 60 Hz with 4 poles gives 1800 RPM.
            return (120.0 * freq) / poles;
        }
        [CalneTor.FunctionsInfo("CalcMotorEFF", "CalcMotorEFF( HP, kV, FLA, PF )", "Return the motor efficiency in % when given Horsepower (HP), full load current (FLA), voltage (kV), and power factor (PF) in %.")]
        public Double CalcMotorEFF(Double hp, Double kv, Double fla, Double pf)
        {
            // Output kW over input √3·kV·A·pf, as a percent: 100 HP, 0.46 kV, 124 A and 85 % pf
            // give 7457 / 83.97 ≈ 88.8 %.
            return ((hp * 0.7457) * 100.0) /  (Math.Sqrt(3.0) * kv * fla  * (pf/100.0));
        }
        [CalneTor.FunctionsInfo("CalcMotorHP", "CalcMotorHP( kV, FLA, EFF, PF )", "Return the motor Horsepower (HP) when given full load current (FLA), voltage (kV), efficiency (EFF) in %, and power factor (PF) in %.")]
        public Double CalcMotorHP(Double kv, Double fla, Double eff, Double pf)
        {
            return (Math.Sqrt(3.0) * kv * fla * (eff / 100.0) * (pf/100.0)) / 0.7457;
        }
        [CalneTor.FunctionsInfo("CalcMotorFLA", "CalcMotorFLA( HP, kV, EFF, PF )", "Return the motor rated full load current (FLA) in amperes when given Horsepower (HP), voltage (kV), efficiency (EFF) in %, and power factor (PF) in %.")]
        public Double CalcMotorFLA(Double hp, Double kv, Double eff, Double pf)
        {
            // Inverse of CalcMotorEFF: 100 HP, 0.46 kV, 88.8 % efficiency and 85 % pf give about
            // 124 A.
            return (hp * 0.7457) / (Math.Sqrt(3.0) * kv * (eff / 100.0) * (pf / 100.0));
        }

        [CalneTor.FunctionsInfo("CalcMotorLRC", "CalcMotorLRC( Xdp, LRXoverR )", "Return the motor locked rotor current (LRC) in % of full load current. Given positive sequence transient reactance X” (Xdp) in % and machine base, and locked rotor X/R ratio (LRXoverR) in %.")]
        public Double CalcMotorLRC(Double xdp, Double lrxOverR)
        {
            // Atan turns the X/R value, used as a plain ratio, into an angle whose sine is X over
            // Z; X/R 10 and Xdp 20 give 99.5 / 0.2 ≈ 497.5.
            return (Math.Sin(Math.Atan(lrxOverR)) * 100.0) / (xdp/100.0);
        }
        [CalneTor.FunctionsInfo("CalcMotorLRpf", "CalcMotorLRpf( Xdp, LRXoverR )", "Return the motor locked rotor power factor in %. Given transient reactance in % and machine base (Xdp), and locked rotor X/R ratio in % (LRXoverR)")]
        public Double CalcMotorLRpf(Double xdp, Double lrxOverR)
        {
            // The cosine of the same angle: X/R 10 gives about 9.95.
            return (Math.Cos(Math.Atan(lrxOverR)) * 100.0);
        }
        [CalneTor.FunctionsInfo("CalcMotorXscSubtrans", "CalcMotorXscSubtrans( HP, RPM, LRC )", "Return the ANSI Short-Circuit subtransient reactance (1/2 cy) in % and machine base. Given HP, RPM, and locked rotor current (LRC) in amperes.")]
        public Double CalcMotorXscSubtrans(Double hp, Double rpm, Double lrc)
        {
            // Bands are tested in order and the first match wins; the second band needs rpm to
            // equal 3600 exactly. Example: 300 HP at 1800 RPM fails both and takes 12000 / lrc.
            if (hp > 1000 && rpm <= 1800)
            {
                return 10000.0 / lrc;
            }
            else if (hp > 250 && rpm == 3600)
            {
                return 10000.0 / lrc;
            }
            else if (hp >= 50)
            {
                return 12000.0 / lrc;
            }

            return 16700.0 / lrc;
        }
        [CalneTor.FunctionsInfo("CalcMotorXscTrans", "CalcMotorXscTrans( HP, RPM, LRC )", "Return the ANSI Short-Circuit transient reactance (1.5 to 4 cy) in % and machine base. Given HP, RPM, and locked rotor current (LRC) in amperes.")]
        public Double CalcMotorXscTrans(Double hp, Double rpm, Double lrc)
        {
            if (hp > 1000 && rpm <= 1800)
            {
                return 15000.0 / lrc;
            }
            else if (hp > 250 && rpm == 3600)
            {
                return 15000.0 / lrc;
            }
            else if (hp >= 50)
            {
                return 30000.0 / lrc;
            }
            // Below 50 HP no ratio is computed and the fixed value 9999 is returned.
            return 9999;
        }
        
    }
}
