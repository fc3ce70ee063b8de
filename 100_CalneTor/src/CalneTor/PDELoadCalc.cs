using System;
using System.Linq;

namespace CalneTor
{
    /// <summary>
    /// Derives missing motor and load ratings from partial nameplate data. Power factor and
    /// efficiency are percentages (0–100) throughout, kV is kilovolts, and currents are in amps.
    /// </summary>
    public abstract class PDELoadCalc
    {
       

        /// <summary>
        /// Enumeration of possibilities for missing field cases in Transformer.
        /// </summary>
        protected enum MissingPropCase
        {
            None,
            Missing_FLA_HPKVPF100EFF100_Present,
            Missing_EFF100_HPKVPF100FLA_Present,
            Missing_PF100_HPKVEFF100FLA_Present,
            Missing_KV_HPPF100EFF100FLA_Present,
            Missing_HP_KVPF100EFF100FLA_Present,
            Missing_HPKV_PF100EFF100FLA_Present,
            Missing_KVPF100_HPEFF100FLA_Present,
            Missing_KVEFF100_HPPF100FLA_Present,
            Missing_KVFLA_HPEFF100PF100_Present,
            Missing_EFF100FLA_HPPF100KV_Present,
            Missing_PF100FLA_HPKVEFF100_Present,
            Missing_PF100EFF100_HPKVFLA_Present,
            Missing_HPAndAnyOtherProp,
            Missing_KV,
            Missing_PFRated,
            Missing_KW_KVAPF_Present,
            Missing_KVA_KWKVAR_Present,
            Missing_AMP_KVAKV_Present,
            Missing_KVA_PFKW_Present,
            Missing_KVAR_KVAKW_Present,
        }

        /// <summary>
        /// The power factor
        /// </summary>
        protected double _pfr;

        /// <summary>
        /// The rated hp
        /// </summary>
        protected double _hp;

        /// <summary>
        /// The rated kW
        /// </summary>
        protected double _kw;

        /// <summary>
        /// The rated kV.
        /// </summary>
        protected double _kv;

        /// <summary>
        /// The loading amp.
        /// </summary>
        protected double _amp;

        /// <summary>
        /// The loading kVAR.
        /// </summary>
        protected double _kvar;

        /// <summary>
        /// The loading kVA.
        /// </summary>
        protected double _kva;

        /// <summary>
        /// The rated power factor.
        /// </summary>
        protected double _pf100;
        //rated motor

        /// <summary>
        /// The rated efficiency at 100% load.
        /// </summary>
        protected double _eff100;

        /// <summary>
        /// The rated full load amp.
        /// </summary>
        protected double _fla;

        /// <summary>
        /// The intrinsic mva at rated pf and kV
        /// </summary>
        protected double _mva;//·Determine the load real power in MW by multiplying the MVA by power factor.


        //CalcMotor Vars
        /// <summary>
        /// Determines whether the hp is in kw or in hp
        /// </summary>
        protected Boolean hp_kw;

        /// <summary>
        /// The upstream bus kv
        /// </summary>
        protected double _upstreamBuskV;

        protected bool roundTrip;

        /// <summary>
        /// Calculates the working kw from the kva and the power factor.
        /// </summary>
        /// <param name="kva">the kva</param>
        /// <param name="pf">the power factor</param>
        /// <returns></returns>
        public double CalcKW(double kva, double pf)
        {
            // pf is a percentage. Example: 100 kVA at pf 85 gives 85 kW.
            return kva * (pf / 100.0);
        }

        /// <summary>
        /// Calculates the working kva from the kw and the kvar
        /// </summary>
        /// <param name="kw">the kw</param>
        /// <param name="kvar">the kvar</param>
        /// <returns></returns>
        public double CalcKVA(double kw, double kvar)
        {
            // Magnitude of the power triangle. Example: 80 kW and 60 kVAR give 100 kVA.
            return Math.Sqrt(Math.Pow(kw, 2) + Math.Pow(kvar, 2));
        }

        /// <summary>
        /// Calculates the kva from the pf and the kw
        /// </summary>
        /// <param name="pf">the power factor</param>
        /// <param name="kw">the kw</param>
        /// <returns></returns>
        protected double CalcKVA_PFKW(double pf, double kw)
        {
            // pf is a percentage, so 85 kW at pf 85 gives 100 kVA. A pf of 0 gives infinity, not
            // an exception, because this is double division.
            return kw / (pf / 100.0);
        }

        /// <summary>
        /// Calculates the kvar from the kva and the kw
        /// </summary>
        /// <param name="kva"></param>
        /// <param name="kw"></param>
        /// <returns></returns>
        protected double CalcKVAR(double kva, double kw)
        {
            // Abs keeps Sqrt from returning NaN when kw exceeds kva, as rounded input data can
            // produce.
            return Math.Sqrt(Math.Abs((Math.Pow(kva, 2) - Math.Pow(kw, 2))));
        }

        /// <summary>
        /// Calculates the working kva from the hp, the pf, and the efficiency.
        /// </summary>
        /// <param name="hp">the hp</param>
        /// <param name="hp_kw">whether the hp is in hp or in kw</param>
        /// <param name="pf">the powerfactor</param>
        /// <param name="eff">the efficiency</param>
        /// <returns></returns>
        public double CalcKVA(double hp, Boolean hp_kw, double pf, double eff)
        {
            //for cases where we only have a horsepower we do the conversions from http://www.electrical-knowhow.com/2012/01/conversion-factors-between-horsepower.html
            double conversionToKilowatt = 1;
            // hp_kw true means the rating is already in kW. Otherwise horsepower is converted at
            // 0.7457 kW per hp.
            if (!hp_kw)
                conversionToKilowatt = 0.7457;
            double KVA = 0;
            // A zero or negative pf or efficiency yields 0 rather than a division by zero.
            // Example: 10 hp, pf 85, eff 90 gives 7.457 / 0.765 ≈ 9.75 kVA.
            if (pf > 0 && eff > 0)
                KVA = (hp * conversionToKilowatt) / ((pf / 100) * (eff / 100));
            return KVA;
        }

        /// <summary>
        /// Calculates the working kVA from the rated hp, power factor and efficiency.
        /// </summary>
        /// <param name="hp_kw">Specifies whether the rated hp are in horsepower or in kilowatt.</param>
        /// <returns></returns>
        protected double CalcKVA(Boolean hp_kw)
        {
            // Works on the stored rated fields. Any of them being zero returns 0, so 0 here means
            // "cannot derive", not a zero rating.
            if (_hp != 0 && _pf100 != 0 && _eff100 != 0)
            {
                //for cases where we only have a horsepower we do the conversions from http://www.electrical-knowhow.com/2012/01/conversion-factors-between-horsepower.html
                double conversionToKilowatt = 1;
                if (!hp_kw)
                    conversionToKilowatt = 0.7457;
                double KVA = 0;
                if (_pf100 > 0 && _eff100 > 0)
                    KVA = (_hp * conversionToKilowatt) / ((_pf100 / 100) * (_eff100 / 100));
                return KVA;
            }
            return 0;
        }

        /// <summary>
        /// Calculates the full load amps from the kV and the calculatedKVA.
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="hp_kw"></param>
        /// <param name="pf"></param>
        /// <param name="eff"></param>
        /// <param name="kv"></param>
        /// <param name="phase"></param>
        /// <returns></returns>
        protected double CalcFLA(double hp, Boolean hp_kw, double pf, double eff, double kv, String phase)
        {
            double FLA = 0;
            // kv of 0 or less returns 0. Any phase string other than exactly "1" is treated as
            // three-phase. Example: 9.75 kVA at 0.48 kV, three-phase, gives 9.75 / (1.732 × 0.48)
            // ≈ 11.7 A.
            if (kv > 0)
                FLA = CalcKVA(hp, hp_kw, pf, eff) / ((phase == "1" ? 1 : Math.Sqrt(3)) * kv);
            return FLA;
        }

        /// <summary>
        /// Calculates the hp from the FLA, efficiency and pf
        /// </summary>
        /// <param name="Fla"></param>
        /// <param name="pf"></param>
        /// <param name="eff"></param>
        /// <param name="kv"></param>
        /// <param name="phase"></param>
        /// <returns></returns>
        protected double CalcHP(double Fla, double pf, double eff, double kv, String phase)
        {
            double hp = 0;
            //phase factorization
            hp = Fla * kv * (phase == "1" ? 1 : Math.Sqrt(3)) * ((pf / 100) * (eff / 100));
            return hp;
        }

        /// <summary>
        /// Calculates the motor voltage given several values.
        /// </summary>
        /// <param name="hpOrkW"></param>
        /// <param name="hp_kw"></param>
        /// <param name="Is1Phase"></param>
        /// <param name="FLA"></param>
        /// <param name="kVA"></param>
        /// <param name="pf"></param>
        /// <param name="eff"></param>
        /// <returns></returns>
        protected double CalcMotorVoltage(double hpOrkW, Boolean hp_kw, String Is1Phase, double FLA, double kVA, double pf, double eff)
        {
            // Voltage is kVA over (phase factor × FLA), so without an FLA there is nothing to
            // divide by.
            if (FLA == 0)//here we cant find the kv so we just return 0
                return 0;
            //regardless we can't determine the voltage
            //ex, you cannot not have hp, pf, eff,to figure out the kva, but you can have the fla, the kva and then calculate the motor voltage
            if (kVA == 0 && hpOrkW == 0)//here basically fls becomes useless from here since we cant calculate from hp eff and pf to kva, we cant do anything
                return 0;
            // Only the exact string "1" counts as single-phase here. CalcPF100 instead tests
            // Contains("1").
            double phaseMultiplier = Is1Phase == "1" ? 1 : Math.Sqrt(3);
            double conversionToKilowatt = (!hp_kw ? 0.7457 : 1);
            if (kVA == 0)
            {
                if (pf == 0 || eff == 0)//theres no value for kva since pf and efficiency would be 0
                    return 0;
                kVA = (hpOrkW * conversionToKilowatt) / ((pf / 100) * (eff / 100.0));
            }
            // Rounded to two decimals in kV. Example: 9.75 kVA and 11.7 A three-phase gives 9.75 /
            // (1.732 × 11.7) ≈ 0.48 kV.
            return Math.Round((kVA / (phaseMultiplier * FLA)), 2);
        }

        /// <summary>
        /// Calculates the efficiency at 100% load given several values.
        /// </summary>
        /// <param name="hpOrkW"></param>
        /// <param name="hp_kw"></param>
        /// <param name="Is1Phase"></param>
        /// <param name="FLA"></param>
        /// <param name="kVA"></param>
        /// <param name="kv"></param>
        /// <param name="pf"></param>
        /// <returns></returns>
        protected double CalcEFF100(double hpOrkW, Boolean hp_kw, String Is1Phase, double FLA, double kVA, double kv, double pf)
        {
            // The guards mirror CalcMotorVoltage: no FLA, or neither kVA nor a rating, returns 0
            // as "cannot derive".
            if (FLA == 0)
                return 0;
            if (kVA == 0 && hpOrkW == 0)
                return 0;
            double phaseMultiplier = Is1Phase == "1" ? 1 : Math.Sqrt(3);//if its 1 phase, we just need to get the kVA
            double conversionToKilowatt = (!hp_kw ? 0.7457 : 1);
            if (kVA == 0)
            {
                // A zero kv or pf would divide by zero in the step below, so 0 is returned
                // instead.
                if (kv == 0 || pf == 0)//theres no value for kva since pf and efficiency would be 0
                    return 0;
                kVA = phaseMultiplier * kv * FLA;
            }
            return Math.Round((hpOrkW * conversionToKilowatt) / (kVA * (pf / 100)) * 100, 2);
        }

        /// <summary>
        /// Calculates the power factor at rated load given several values.
        /// </summary>
        /// <param name="hpOrkW"></param>
        /// <param name="hp_kw"></param>
        /// <param name="Is1Phase"></param>
        /// <param name="FLA"></param>
        /// <param name="kVA"></param>
        /// <param name="kv"></param>
        /// <param name="eff"></param>
        /// <returns></returns>
        protected double CalcPF100(double hpOrkW, Boolean hp_kw, String Is1Phase, double FLA, double kVA, double kv, double eff)
        {
            if (FLA == 0)
                return 0;
            if (kVA == 0 && hpOrkW == 0)
                return 0;
            // Contains("1") also matches strings such as "1ph" and throws when Is1Phase is null,
            // unlike the equality test in the other methods.
            double phaseMultiplier = Is1Phase.Contains("1") ? 1 : Math.Sqrt(3);
            double conversionToKilowatt = (!hp_kw ? 0.7457 : 1);
            if (kVA == 0)
            {
                // A zero kv or efficiency would divide by zero in the step below, so 0 is
                // returned instead.
                if (kv == 0 || eff == 0)//theres no value for kva since pf and efficiency would be 0
                    return 0;
                kVA = phaseMultiplier * kv * FLA;
            }
            return Math.Round((hpOrkW * conversionToKilowatt) / (kVA * (eff / 100.0)) * 100, 2);
        }

        /// <summary>
        /// Calculates the power factor given the hp, number of poles and rpm using the nec method.
        /// </summary>
        /// <param name="hp">the hp</param>
        /// <param name="hp_kw">whether it is in hp or kw </param>
        /// <param name="polesStr">the number of poles</param>
        /// <param name="RPMStr">the rpm</param>
        /// <returns></returns>
        protected double calcNECPF(double hp, Boolean hp_kw, String polesStr, String RPMStr)
        {
            // Convert.ToInt32 gives 0 for null and throws on text that is not an integer. A zero
            // pole count falls to the fixed default below.
            int poles = Convert.ToInt32(polesStr);
            int RPM = Convert.ToInt32(RPMStr);
            // This curve works in horsepower, so a kW rating is converted to hp first.
            if (hp_kw)
                hp = hp / 0.7457;
            double m;
            double b;
            double PF;

            // Each branch picks a slope and intercept for a curve of PF against the natural log of
            // hp, using the hp size and the pole count.
            if (hp > 0 && poles > 0)
            {
                if (hp > 100)
                {
                    if (poles <= 4)
                    {
                        m = 0.0041249999776482582;
                        b = 0.89520001411438;
                    }
                    else if (poles <= 6)
                    {
                        m = 0.0041249999776482582;
                        b = 0.88999998569488525;
                    }
                    else if (poles <= 8)
                    {
                        m = 0.0041249999776482582;
                        b = 0.88400000333786011;
                    }
                    else if (poles <= 10)
                    {
                        m = 0.015790000557899475;
                        b = 0.78680002689361572;
                    }
                    else if (poles <= 12)
                    {
                        m = 0.021169999614357948;
                        b = 0.73059999942779541;
                    }
                    else if (poles <= 16)
                    {
                        m = 0.019929999485611916;
                        b = 0.71960002183914185;
                    }
                    else
                    {
                        m = 0.024199999868869781;
                        b = 0.63709998130798340;
                    }
                }
                else
                {
                    if (poles <= 4)
                    {
                        m = 0.023877000436186790;
                        b = 0.810446023941040;
                    }
                    else
                    {
                        // Above four poles, for 100 hp or less, the coefficients come from the
                        // speed. An RPM of 0 makes Math.Log return negative infinity, which turns
                        // PF into a non-finite value that the clamps below do not catch.
                        m = 80.434997558593750 * Math.Pow(RPM, -1.09);
                        b = 0.424913 * Math.Log(RPM) - 2.246;
                    }
                }

                // Example: 50 hp with 4 poles gives 0.023877 × ln 50 + 0.8104 ≈ 0.904, which
                // becomes 90.4 after scaling.
                PF = m * Math.Log(hp) + b;
            }
            else
            {
                // With no usable hp or poles the result falls back to about 90 percent.
                PF = 0.89999997615814209;
            }

            // The curve gives a fraction, and callers expect a percentage, so it is scaled and
            // then clamped to ±100.
            PF *= 100;
            if (PF > 100)
                PF = 100;
            if (PF < -100)
                PF = -100;

            return PF;
        }

        /// <summary>
        /// Calculates the full load amp from the hp and the kv.
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="kv"></param>
        /// <param name="hp_kw"></param>
        /// <returns></returns>
        protected double IflFromNEC(double hp, double kv, Boolean hp_kw)
        {
            //hp_low and hp_high are initialized at 0 since we dont know if we would need hp_low
            double hp_low = 0;
            double hp_high = 0;
            double fla_low = 0;
            double fla_high = 0;
            double interpolated = 0;
            double value = 0;
            double returnFLA = 0;

            //assuming its motor load kvs
            //assuming lowest is 1000V //385

            if (hp_kw)
                hp /= 0.7457000017166138;
            // Table lookup by hp band. The fla_low and fla_high locals hold the hp band limits,
            // and hp_low and hp_high hold the current values at those limits.
            if (hp <= 0.5)
            {
                hp_low = 2.3;
                hp_high = 2.3;
                fla_low = 0;
                fla_high = 0.5;
            }
            else if (hp <= 0.75)
            {
                hp_low = 2.3;
                hp_high = 3.2;
                fla_low = 0.5;
                fla_high = 0.75;
            }
            else if (hp <= 1)
            {
                hp_low = 3.2;
                hp_high = 4.1;
                fla_low = 0.75;
                fla_high = 1;
            }
            else if (hp <= 1.5)
            {
                hp_low = 4.1;
                hp_high = 6;
                fla_low = 1;
                fla_high = 1.5;
            }
            else if (hp <= 2)
            {
                hp_low = 6;
                hp_high = 7.8;
                fla_low = 1.5;
                fla_high = 2;
            }
            else if (hp <= 3)
            {
                hp_low = 7.8;
                hp_high = 11;
                fla_low = 2;
                fla_high = 3;
            }
            else if (hp <= 5)
            {
                hp_low = 11;
                hp_high = 17.5;
                fla_low = 3;
                fla_high = 5;
            }
            else if (hp <= 7.5)
            {
                hp_low = 17.5;
                hp_high = 25.3;
                fla_low = 5;
                fla_high = 7.5;
            }
            else if (hp <= 10)
            {
                hp_low = 25.3;
                hp_high = 32.2;
                fla_low = 7.5;
                fla_high = 10;
            }
            else if (hp <= 15)
            {
                hp_low = 32.2;
                hp_high = 48.3;
                fla_low = 10;
                fla_high = 15;
            }
            else if (hp <= 20)
            {
                hp_low = 48.3;
                hp_high = 62.1;
                fla_low = 15;
                fla_high = 20;
            }
            else if (hp <= 25)
            {
                hp_low = 62.1;
                hp_high = 78.2;
                fla_low = 20;
                fla_high = 25;
            }
            else if (hp <= 30)
            {
                hp_low = 78.2;
                hp_high = 92;
                fla_low = 25;
                fla_high = 30;
            }
            else if (hp <= 40)
            {
                hp_low = 92;
                hp_high = 119.6;
                fla_low = 30;
                fla_high = 40;
            }
            else if (hp <= 50)
            {
                hp_low = 119.6;
                hp_high = 149.5;
                fla_low = 40;
                fla_high = 50;
            }
            else if (hp <= 60)
            {
                hp_low = 149.5;
                hp_high = 177.1;
                fla_low = 50;
                fla_high = 60;
            }
            else if (hp <= 75)
            {
                hp_low = 177.1;
                hp_high = 220.8;
                fla_low = 60;
                fla_high = 75;
            }
            else if (hp <= 100)
            {
                hp_low = 220.8;
                hp_high = 285.2;
                fla_low = 75;
                fla_high = 100;
            }
            else if (hp <= 125)
            {
                hp_low = 285.2;
                hp_high = 358.8;
                fla_low = 100;
                fla_high = 125;
            }
            else if (hp <= 150)
            {
                hp_low = 358.8;
                hp_high = 414;
                fla_low = 125;
                fla_high = 150;
            }
            else if (hp <= 200)
            {
                hp_low = 414;
                hp_high = 552;
                fla_low = 150;
                fla_high = 200;
            }
            else
                return _fla;

            // This is linear interpolation within the band. Example: 4 hp lies in the 3–5 band (11
            // to 17.5), giving 3.25 × (4 − 3) + 11 = 14.25.
            if (hp_low != 0)
            {
                value = fla_high - fla_low;
                if (value > 0)
                    interpolated = ((((hp_high - hp_low) / value) * (hp - fla_low)) + hp_low);
                // The interpolated value is scaled by 0.2 / kv, and a kv of 0 or less leaves the
                // result at 0. Example: 14.25 at 0.46 kV gives ≈ 6.2 A.
                if (kv > 0)
                    returnFLA = (interpolated * 0.20000000298023220) / kv; ///////if kv is in kv
            }
            return returnFLA;
        }

        /// <summary>
        /// Calculates the amp given the kva and kv.
        /// </summary>
        /// <param name="kva"></param>
        /// <param name="kv"></param>
        /// <param name="phase3"></param>
        /// <returns></returns>
        protected double CalcAmp(double kva, double kv, bool phase3)
        {
            // A kv of 0 gives infinity rather than an exception, since this is double division.
            // Example: 100 kVA at 0.48 kV three-phase gives ≈ 120 A.
            if (phase3)
                return kva / (Math.Sqrt(3) * kv);
            return kva / kv;
        }
    }
}
