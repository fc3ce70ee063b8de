using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;

namespace TalreRix
{
    // Converters named by TalreRixData for the settings whose stored type is a plain int or string.

    public class NetworkPinsConverter : Int32Converter { }
    public class IECMeshMethodConverter : Int32Converter { }
    public class AutoStarEvaluationSymbolThemeConverter : Int32Converter { }
    public class AutoStarBusLevel : Int32Converter { }
    public class AutoStarBusLevelsAwayForThroughFault : Int32Converter { }
    public class AutoStarMaxNumberOfUpstreamContributingBranches : Int32Converter { }
    public class UseETAPCableLibraryBaseAmpacityForNECStandard : Int32Converter { }
    public class FileLocationConverter : StringConverter { }
    public class ReportFormatConverter : StringConverter { }

    /// <summary>English or Metric, picked from a list.</summary>
    public class EnglishMetricConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "English", "Metric" });
        }
    }

    /// <summary>A typeface name, picked from the installed font families.</summary>
    public class TypefaceConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                return new StandardValuesCollection(Array.ConvertAll(fonts.Families, f => f.Name));
            }
        }
    }
}
