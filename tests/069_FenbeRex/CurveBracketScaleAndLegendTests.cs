using System;
using System.Reflection;
using Xunit;

namespace AlneBex.Tests
{
    // Curve arithmetic and defaults: the bisection bracket of a curve intercept takes a new point
    // across the root, a curve's own scale converts its values, and the blank legend that a
    // conversion without defaults falls back on carries the graph title format.
    public class CurveBracketScaleAndLegendTests
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static object Point(Type type, float start, float value, float other)
        {
            return type.GetConstructor(All, null, new[] { typeof(float), typeof(float), typeof(float) }, null).Invoke(new object[] { start, value, other });
        }

        [Fact]
        public void BisectionBracket_TakesAPointAcrossTheRootWithALargerDifference()
        {
            // both stored points lie above the other curve (differences +1 and +2); the new point lies
            // below it by 5: the bracket keeps the nearer point (+1 at 100 A) and takes the new one
            Type type = typeof(FenbeRex.CurveElement2).Assembly.GetType("FenbeRex.BisectionHelper");
            object last = Point(type, 100f, 3f, 2f), current = Point(type, 50f, 4f, 2f), probe = Point(type, 200f, 1f, 6f);
            type.GetMethod("UpdateBracket", All).Invoke(probe, new[] { last, current });
            FieldInfo difference = type.GetField("Difference", All), start = type.GetField("Start", All);
            Assert.Equal(1f, (float)difference.GetValue(last));
            Assert.Equal(100f, (float)start.GetValue(last));
            Assert.Equal(-5f, (float)difference.GetValue(current));
            Assert.Equal(200f, (float)start.GetValue(current));
        }

        [Fact]
        public void CurveScale_ConvertsTheCurvesValuesAndStaysOnACopy()
        {
            // the curve's own scale (2) differs from its band scale (1): 10 multiples are 20 A on the axis
            FenbeRex.CurveElement2 curve = new FenbeRex.CurveElement2(new LorraTix.CGraphElementProperties());
            curve.CurveScaleFactor = 2f;
            MethodInfo toAxis = typeof(FenbeRex.CurveElement2).GetMethod("NominalToAxis", All);
            MethodInfo toNominal = typeof(FenbeRex.CurveElement2).GetMethod("AxisToNominal", All);
            Assert.Equal(20f, (float)toAxis.Invoke(curve, new object[] { 10f }));
            Assert.Equal(10f, (float)toNominal.Invoke(curve, new object[] { 20f }));
            Assert.Equal(1f, curve.ScaleFactor);

            FenbeRex.CurveElement2 copy = new FenbeRex.CurveElement2(new LorraTix.CGraphElementProperties());
            typeof(FenbeRex.CurveElement2).GetMethod("CopyFrom", All, null, new[] { typeof(FenbeRex.CurveElement2) }, null).Invoke(copy, new object[] { curve });
            Assert.Equal(20f, (float)toAxis.Invoke(copy, new object[] { 10f }));
        }

        [Fact]
        public void LegendConversionWithoutDefaults_KeepsTheDefaultTitle()
        {
            // a legend saved at version 5 with the default title, converted with no new or original
            // defaults: it is compared with the blank legend, whose title is the same
            LorraTix.CLegendProperties legend = new LorraTix.CLegendProperties();
            typeof(LorraTix.CLegendProperties).GetField("m_Version", All).SetValue(legend, 5f);
            object title = typeof(LorraTix.CLegendProperties).GetField("m_TitleTextProperties", All).GetValue(legend);
            typeof(LorraTix.CTagTextProperties).GetField("m_Version", All).SetValue(title, 5f);
            object[] args = { null, null, false };
            typeof(LorraTix.CLegendProperties).GetMethod("ConvertLegendStyles", All).Invoke(legend, args);
            Assert.False((bool)args[2]);
            Assert.Equal(new object[] { "{STARName}" }, ((LorraTix.CTagTextProperties)title).m_FormatText.ToArray());
        }
    }
}
