/*
 * Three WPF validation rules check text entered for a binding: a non-negative int, a non-negative
 * float, and an int within Min and Max. Each rule accepts blank input, parses with TryParse and
 * returns an error message on failure.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// The rule checks, if the text value is a valid positive int value.
    /// </summary>
    public class IsPositiveIntegerRule : ValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // The as-cast yields null for anything that isn't a string, so such values pass like
            // empty text. Parsing below uses the current culture, not the cultureInfo argument.
            if (String.IsNullOrEmpty(value as String))
                return new ValidationResult(true, null);

            int intValue;
            if (!Int32.TryParse(value.ToString(), out intValue))
                return new ValidationResult(false, "'" + value.ToString() + "' ist no positive integer (>=0).");

            if (intValue < 0)
                return new ValidationResult(false, "Value can't be smaller than 0.");

            return new ValidationResult(true, null);
        }
    }

    public class IsPositiveFloatRule : ValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            if (String.IsNullOrEmpty(value as String))
                return new ValidationResult(true, null);

            float floatValue;
            // A negative number such as "-1.5" parses but fails the sign check below, while "abc"
            // fails here.
            if (!float.TryParse(value.ToString(), out floatValue))
                return new ValidationResult(false, "'" + value.ToString() + "' ist no positive float (>=0).");

            if (floatValue < 0)
                return new ValidationResult(false, "Value can't be smaller than 0.");

            return new ValidationResult(true, null);
        }
    }

    public class IsInRangeIntRule : ValidationRule
    {
        private Int32 _min;
        private Int32 _max;

        public Int32 Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public Int32 Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            if (String.IsNullOrEmpty(value as String))
                return new ValidationResult(true, null);

            int intValue;
            if (!Int32.TryParse(value.ToString(), out intValue))
                return new ValidationResult(false, "'" + value.ToString() + "' ist no valid integet.");

            // Both bounds are inclusive: with Min 1 and Max 10, "10" passes and "11" fails. Min
            // and Max default to 0, so unless they are set, only "0" passes.
            if (intValue < _min || intValue > _max)
                return new ValidationResult(false, "Value not in range");

            return new ValidationResult(true, null);
        }
    }
}
