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

    }
}
