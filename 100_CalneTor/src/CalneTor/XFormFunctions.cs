/*
 * Two stateless transformer tap formulas, each tagged with a FunctionsInfo name, call form and
 * description.
 */
using System;
using System.Xml.Serialization;

namespace CalneTor
{
    public class XFormFunctions : BaseFunctions
    {
        [CalneTor.FunctionsInfo("CalcPercentTap", "CalcPercentTap( nomkV, tapkV )", "Return the tap in percent when given nominal voltage (nomkV) and tap voltage (tapkV)")]
        public Double CalcPercentTap(Double nomkV, Double tapkV)
        {
            if (nomkV > 0)
            {
                // Example: 13.8 kV nominal with a 14.49 kV tap gives 5 %; a nominal of zero or
                // less returns 0.
                return 100.0 * (tapkV - nomkV) / nomkV;
            }
            return 0;
        }
        [CalneTor.FunctionsInfo("CalcPercentTapStep", "CalcPercentTapStep( Taps, MinStep, MaxStep )", "Return the tap step in percent when given the number of steps, min percent tap in percent, and max percent tap in percent")]
        public Double CalcPercentTapStep(Double taps, Double minStep, Double maxStep)
        {
            // Taps counts positions, so there are taps − 1 steps: 33 taps from −10 to 10 give
            // 0.625.
            return (maxStep - minStep) / (taps - 1.0);
        }
    }
}
