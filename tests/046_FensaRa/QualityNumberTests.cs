using System;
using FensaRa;
using Xunit;

namespace FensaRa.Tests
{
    /// <summary>
    /// Quality-carrying numbers, the quality rules under them, and the irradiance calculator.
    /// </summary>
    public class QualityNumberTests
    {
        private const ushort Good = ILSData.OPC_QUALITY_GOOD;
        private const ushort Uncertain = ILSData.OPC_QUALITY_UNCERTAIN;
        private const ushort Bad = ILSData.OPC_QUALITY_BAD;

        [Fact]
        public void ArithmeticKeepsTheWorstInputQuality()
        {
            OFloat sum = new OFloat(10f, Good) + new OFloat(5f, Uncertain);
            Assert.Equal(15f, sum.GetFloatValue());
            Assert.Equal(Uncertain, sum.Quality());
            OFloat product = sum * new OFloat(3f, Bad);
            Assert.Equal(45f, product.GetFloatValue());
            Assert.Equal(Bad, product.Quality());
            Assert.Equal(ILSData.PSMS_CALC_MEASUREMENT, new OFloat(2f).Quality());
            Assert.Equal("7", new OInteger(7, Good).ToString());
            Assert.EndsWith("Insufficient quality.", new OInteger(7, Bad).ToString());
        }

        [Fact]
        public void QualityRules()
        {
            Assert.True(ILSData.IsQualityOK(Good));
            Assert.True(ILSData.IsQualityOK(ILSData.PSMS_CALC_MEASUREMENT));
            Assert.True(ILSData.IsQualityOK(ILSData.OPC_QUALITY_LOCAL_OVERRIDE));
            Assert.False(ILSData.IsQualityOK(Uncertain));
            Assert.False(ILSData.IsQualityOK(ILSData.PSMS_ILS_NOT_INITIALIZED));
            Assert.False(ILSData.IsQualityOK(ILSData.PSMS_BAD_MEASUREMENT));
            Assert.True(ILSData.CompareQualities(Good, Uncertain) > 0);
            Assert.True(ILSData.CompareQualities(Uncertain, ILSData.OPC_QUALITY_LAST_KNOWN) > 0);
            Assert.Equal(0, ILSData.CompareQualities(Good, ILSData.PSMS_CALC_MEASUREMENT));
            Assert.Equal(Uncertain, ILSData.WorstQuality(Good, Uncertain));
            Assert.Equal(ILSData.OPC_QUALITY_LAST_KNOWN, ILSData.WorstQuality(ILSData.OPC_QUALITY_LAST_KNOWN, Good));
        }

        [Fact]
        public void MathFunctions()
        {
            Assert.Equal(3600.0, OMath.kW(10, 400, 90));
            Assert.Equal(5.0, OMath.MVA(3, 4));
            OFloat root = OMath.Sqrt(new OFloat(16f, Uncertain));
            Assert.Equal(4f, root.GetFloatValue());
            Assert.Equal(Uncertain, root.Quality());
            OFloat good = new OFloat(1f, Good), uncertain = new OFloat(2f, Uncertain);
            Assert.Same(good, OMath.RedundantSource(uncertain, good));
            Assert.Same(uncertain, OMath.RedundantSource(uncertain, new OFloat(3f, Bad)));
            Assert.Equal(0f, OMath.Log(new OFloat(-1f, Good)).GetFloatValue());
            Assert.Equal(2f, OMath.Log(new OFloat(100f, Good), new OFloat(10f, Good)).GetFloatValue(), 4);
        }

        [Fact]
        public void DoubleLogarithmsKeepDoublePrecisionAndRange()
        {
            Assert.Equal(-50.0, OMath.Log10(new ODouble(1e-50, Good)).GetDoubleValue(), 12);
            Assert.Equal(50.0 * Math.Log(10.0), OMath.Log(new ODouble(1e50, Good)).GetDoubleValue(), 12);
            Assert.Equal(Math.Log(2.0000001), OMath.Log(new ODouble(2.0000001, Good)).GetDoubleValue(), 15);
        }

        [Fact]
        public void IrradianceCountsTheMinutesOfAHalfHourZone()
        {
            // 28.6 N, 77.2 E (longitude counts west): UTC+5:30 against UTC+5:00, day 80
            CIrradianceCalc halfHour = new CIrradianceCalc(28.6f, -77.2f, 5, 30, 12, 30, 0, 80);
            CIrradianceCalc wholeHour = new CIrradianceCalc(28.6f, -77.2f, 5, 0, 12, 0, 0, 80);
            Assert.Equal(wholeHour.CalcSunriseTime() + 0.5f, halfHour.CalcSunriseTime(), 3);
            Assert.Equal(wholeHour.CalcSunsetTime() + 0.5f, halfHour.CalcSunsetTime(), 3);
            // 12:30 at UTC+5:30 is the instant of 12:00 at UTC+5:00
            Assert.Equal(wholeHour.CalcIrradiance(), halfHour.CalcIrradiance(), 1);
        }

        [Fact]
        public void IrradianceSunriseSunsetAndAirMass()
        {
            // equator at local noon near the equinox: sun almost overhead, 12-hour day
            CIrradianceCalc noon = new CIrradianceCalc(0f, 0f, 0, 0, 12, 0, 0, 80);
            Assert.InRange(noon.CalcIrradiance(), 950f, 980f);
            Assert.InRange(noon.CalcAirMass(), 1f, 1.01f);
            Assert.InRange(noon.CalcSunriseTime(), 6f, 6.2f);
            Assert.InRange(noon.CalcSunsetTime(), 18.1f, 18.3f);
            Assert.Equal("", noon.Message);
            // 40 N, 75 W (longitude counts west), UTC-5, midsummer
            CIrradianceCalc summer = new CIrradianceCalc(40f, 75f, -5, 0, 12, 0, 0, 172);
            Assert.InRange(summer.CalcIrradiance(), 880f, 950f);
            Assert.InRange(summer.CalcSunriseTime(), 4.4f, 4.7f);
            Assert.InRange(summer.CalcSunsetTime(), 19.4f, 19.7f);
            // midnight and polar night
            Assert.Equal(0f, new CIrradianceCalc(0f, 0f, 0, 0, 0, 0, 0, 80).CalcIrradiance());
            CIrradianceCalc polar = new CIrradianceCalc(80f, 0f, 0, 0, 12, 0, 0, 355);
            Assert.Equal(0f, polar.CalcIrradiance());
            Assert.Equal(-1f, polar.CalcSunriseTime());
            Assert.Equal(-1f, polar.CalcSunsetTime());
        }
    }
}
