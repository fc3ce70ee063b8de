using System;
using System.ComponentModel;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Converter of AxisTicStyleEnum (named on the enum): shows and parses the style names.
    /// </summary>
    public class TicStyleConverter : EnumConverter
    {
        public TicStyleConverter() : base(typeof(AxisTicStyleEnum)) { }

        public TicStyleConverter(Type type) : base(type) { }
    }

    /// <summary>
    /// Converter of AxisMinorTicDisplayEnum (named on the enum); Format turns the text chosen in
    /// the properties dialog into the value CAxisProperties.MinorTicDisplayString reads.
    /// </summary>
    public class MinorTicFormatter : EnumConverter
    {
        public MinorTicFormatter() : base(typeof(AxisMinorTicDisplayEnum)) { }

        public MinorTicFormatter(Type type) : base(type) { }

        public static string Format(string displayText)
        {
            object value = new MinorTicFormatter().ConvertFromString(displayText);
            return ((AxisMinorTicDisplayEnum)value).ToString();
        }
    }
}
