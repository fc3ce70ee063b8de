using System;
using System.Windows.Data;

namespace RaldeLia
{
    // used to convert a bool value to a string for display
    // Assumes database has TRUE for a YES and FALSE for a NO
    [ValueConversion(typeof(bool), typeof(String))]
    public class ActiveConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Unboxing throws if value is null or not a bool.
            bool value1 = (bool)value;

            if (value1)
                return "Active";
            return "Not Active";
        }

        // Converts a value.
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            string value1 = (string)value;
            // Only the exact, case-sensitive text "Active" gives true; anything else, null
            // included, gives false.
            if (value1 == "Active")
                return true;

            return false;
        }
    }
}
