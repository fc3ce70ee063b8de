using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// The graph base (the plot control CTCCGraph and RxcGraph derive from). This part holds the
    /// number formatting the elements use for their labels, tool tips and messages: values are
    /// shown with four significant digits (whole numbers stay whole), no exponent.
    /// </summary>
    public partial class ValueFormatter : UserControl
    {
        private const int SignificantDigits = 4;

        /// <summary>
        /// value rounded to the given number of significant digits
        /// </summary>
        public static double RoundToSignificant(double value, int digits)
        {
            if (0 == value || double.IsNaN(value) || double.IsInfinity(value))
            {
                return value;
            }
            double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value))) + 1 - digits);
            return Math.Round(value / scale) * scale;
        }

        /// <summary>
        /// text of value with the given number of significant digits; digits before the decimal
        /// point are never dropped and trailing zeros after it are
        /// </summary>
        public static string FormatValue(float value, int digits)
        {
            return SignificantString(value, digits);
        }

        private static string SignificantString(double value, int digits)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            if (0 == value)
            {
                return "0";
            }
            int decimals = Math.Max(0, digits - 1 - (int)Math.Floor(Math.Log10(Math.Abs(value))));
            decimals = Math.Min(decimals, 15);
            string text = Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.CurrentCulture);
            string point = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (0 < decimals && text.Contains(point))
            {
                text = text.TrimEnd('0');
                if (text.EndsWith(point)) text = text.Substring(0, text.Length - point.Length);
            }
            return text;
        }

        private static string DecimalsString(double value, int decimals)
        {
            return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        // Numbers: currents, settings, impedances, energies.
        public static string GetSigDigString(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatValue(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatNumber(float value) { return SignificantString(value, SignificantDigits); }
        public static string Format(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatActual(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatLargeNumber(float value) { return SignificantString(value, SignificantDigits); }
        public static string GetString(float value) { return SignificantString(value, SignificantDigits); }
        public static string ConvertNumToString(float value) { return SignificantString(value, SignificantDigits); }
        public static string LFormat(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatFloatToShortString(float value) { return SignificantString(value, SignificantDigits); }
        public static string DoubleToString(double value) { return SignificantString(value, SignificantDigits); }
        public static string DoubleTostring(double value) { return SignificantString(value, SignificantDigits); }
        public static string DoubleToString40(double value) { return SignificantString(value, SignificantDigits); }
        public static string FormatFactor(float value) { return SignificantString(value, SignificantDigits); }
        public static string FormatMultiplier(float value) { return SignificantString(value, SignificantDigits); }
        public static string ToMultiplierStringLF(float value) { return SignificantString(value, SignificantDigits); }

        // Currents in amperes; kA from amperes.
        public static string FormatAmps(float amps) { return SignificantString(amps, SignificantDigits); }
        public static string FormatCurrent(float amps) { return SignificantString(amps, SignificantDigits); }
        public static string CurrentToString(float amps) { return SignificantString(amps, SignificantDigits); }
        public static string FormatAmpsToKAmps(float amps) { return SignificantString(amps / 1000.0, SignificantDigits); }
        public static string TenthsAmps(float amps) { return DecimalsString(amps, 1); }

        /// <summary>
        /// a non-positive value (not set) shows as empty text
        /// </summary>
        public static string FormatPositiveValue(float value)
        {
            return 0 < value ? SignificantString(value, SignificantDigits) : string.Empty;
        }

        // Voltages in kV.
        public static string FormatKv(float kV) { return SignificantString(kV, SignificantDigits); }
        public static string FormatkV(float kV) { return SignificantString(kV, SignificantDigits); }
        public static string FormatKilovolts(float kV) { return SignificantString(kV, SignificantDigits); }
        public static string FormatKiloVolts(float kV) { return SignificantString(kV, SignificantDigits); }
        public static string VoltageToString(float kV) { return SignificantString(kV, SignificantDigits); }

        /// <summary>
        /// a reference voltage cut (not rounded) to three decimals, e.g. 13.8049 → "13.804"
        /// </summary>
        public static string TruncateReferencekV(float kV)
        {
            double cut = Math.Truncate((double)kV * 1000.0) / 1000.0;
            return SignificantString(cut, 15);
        }

        // Times in seconds (cycles for the arc-flash points).
        public static string FormatTime(float seconds) { return SignificantString(seconds, SignificantDigits); }
        public static string FormattedTripTime(float seconds) { return SignificantString(seconds, SignificantDigits); }
        public static string FormatCycleTime(float cycles) { return SignificantString(cycles, SignificantDigits); }
        public static string FormatSecondToMilliSeconds(float seconds) { return SignificantString(seconds * 1000.0, SignificantDigits); }

        // Fixed decimals.
        public static string OneDecimalPlace(float value) { return DecimalsString(value, 1); }
        public static string TwoDecimalPlaces(float value) { return DecimalsString(value, 2); }
        public static string Round2DecimalPlaces(float value) { return Math.Round(value, 2).ToString(CultureInfo.CurrentCulture); }

        /// <summary>
        /// the known (named) colour of the same ARGB value, or the colour itself when none is
        /// </summary>
        public static Color ToNamedColor(Color color)
        {
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color candidate = Color.FromKnownColor(known);
                if (!candidate.IsSystemColor && candidate.ToArgb() == color.ToArgb())
                {
                    return candidate;
                }
            }
            return color;
        }
    }
}
