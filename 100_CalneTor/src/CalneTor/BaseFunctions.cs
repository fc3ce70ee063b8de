using System;
using System.Text.RegularExpressions;

namespace CalneTor
{
    /// <summary>
    /// A collection of functions that are to be used in all classes.
    /// </summary>
    /// <remarks>All calculations for these functions are in the Configure Database Functions section of the Adapter Datasheet Help File.</remarks>
    public class BaseFunctions
    {
        #region Trigonometric

        /// <summary>
        /// An Inverse Cosine function to return Acos of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Acos.</param>
        /// <returns>The calculated Acos value.</returns>
        public string Acos(double value)
        {
            // Logic.InvokeOperator returns a string, so the result is parsed back to a double
            // before conversion; a result that does not parse (for example an input outside -1 to
            // 1) gives an empty string rather than a number.
            double d;
            // The operator yields radians and the result is reported in degrees, so acos(0.5)
            // gives about 60.
            if (double.TryParse(Logic.InvokeOperator("acos", value), out d))
                return RadToDegree(d).ToString();
            // An empty string is the failure result; callers must treat it as "no value" rather
            // than zero.
            return string.Empty;
        }

        /// <summary>
        /// An Inverse Sine function to return Asin of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Asin.</param>
        /// <returns>The calculated Asin value.</returns>
        public string Asin(double value)
        {
            // Same pattern as Acos: the string result is parsed, converted from radians to
            // degrees, and an unparsable result yields an empty string.
            double d;
            if (double.TryParse(Logic.InvokeOperator("asin", value), out d))
                return RadToDegree(d).ToString();
            // An empty string is the failure result, never a numeric sentinel.
            return string.Empty;
        }

        /// <summary>
        /// An Inverse Tan function to return Atan of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Atan.</param>
        /// <returns>The calculated Atan value.</returns>
        public string Atan(double value)
        {
            // Same pattern as Acos; asin(1) gives about 90 after conversion.
            double d;
            if (double.TryParse(Logic.InvokeOperator("atan", value), out d))
                return RadToDegree(d).ToString();
            // An empty string is the failure result.
            return string.Empty;
        }

        /// <summary>
        /// The cosine of a specified angle.
        /// </summary>
        /// <param name="value">A double angle meassured in degree that is to be used to calculate Cos.</param>
        /// <returns>The calculated Cos value.</returns>
        public string Cos(double value)
        {
            // The input is in degrees and is converted to radians first, so Cos(60) evaluates
            // cos(1.0472...) and gives about 0.5; the operator's string is returned unparsed.
            return Logic.InvokeOperator("cos", DegreeToRad(value));
        }

        /// <summary>
        /// The sine of the specified angle.
        /// </summary>
        /// <param name="value">A double angle meassured in degree that is to be used to calculate Sin.</param>
        /// <returns>The calculated Sin value.</returns>
        public string Sin(double value)
        {
            // The angle is converted from degrees to radians before the operator runs; Sin(30)
            // gives about 0.5.
            return Logic.InvokeOperator("sin", DegreeToRad(value));
        }

        /// <summary>
        /// The tangent of the specified angle.
        /// </summary>
        /// <param name="value">A double angle meassured in degree that is to be used to calculate Tan.</param>
        /// <returns>The calculated Tan value.</returns>
        public string Tan(double value)
        {
            // The angle is converted from degrees to radians; near 90 degrees the result grows
            // very large instead of failing.
            return Logic.InvokeOperator("tan", DegreeToRad(value));
        }

        #endregion Trigonometric

        #region BaseOptions

        /// <summary>
        /// An Hypot function to return Hypot of the values.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Hypot.</param>
        /// <param name="value2">A double value that is to be used to calculate Hypot.</param>
        /// <returns>The calculated Hypot value.</returns>
        public string Hypot(double value, double value2)
        {
            // The squares are formed locally so the operator only has to take one square root:
            // Hypot(3, 4) gives sqrt(9 + 16) = 5.
            value = value * value;
            value2 = value2 * value2;

            // Negative inputs give the same result as positive ones because only their squares are
            // used.
            return Logic.InvokeOperator("sqrt", value + value2);
        }

        /// <summary>
        /// An Imaginary function to return Imaginary of the values.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Imaginary.</param>
        /// <param name="value2">A double value that is to be used to calculate Imaginary.</param>
        /// <returns>The calculated Imaginary value.</returns>
        public string Imaginary(double value, double value2)
        {
            // The second argument is the larger side: Imaginary(3, 5) gives sqrt(25 - 9) = 4, and
            // swapping the arguments puts a negative number under the root.
            value = value*value;
            value2 = value2*value2;

            // The order matters here; value is subtracted from value2, not the other way round.
            return Logic.InvokeOperator("sqrt", value2 - value);
        }

        /// <summary>
        /// An Inverse function to return Inverse of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Inverse.</param>
        /// <returns>The calculated Inverse value.</returns>
        public string Inverse(double value)
        {
            // A zero input gives infinity in double arithmetic rather than an exception, and the
            // text of that infinity is returned.
            return (1/value).ToString();
        }

        /// <summary>
        /// A Log function to return Log of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Log.</param>
        /// <returns>The calculated Log value.</returns>
        public string Log(double value)
        {
            // Base-10 logarithm; Log(1000) gives 3.
            return Logic.InvokeOperator("log10", value);
        }

        /// <summary>
        /// A Ln function to return Ln of the value.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Ln.</param>
        /// <returns>The calculated Ln value.</returns>
        public string Ln(double value)
        {
            // Natural logarithm, because the operator name "log" is used here and "log10" is used
            // for Log.
            return Logic.InvokeOperator("log", value);
        }

        /// <summary>
        /// A Real function to return Real of the values.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Real.</param>
        /// <param name="value2">A double value that is to be used to calculate Real.</param>
        /// <returns>The calculated Real value.</returns>
        public string Real(double value, double value2)
        {
            // The body is the same as Imaginary: Real(4, 5) gives sqrt(25 - 16) = 3, so value2
            // must be the larger magnitude.
            value = value*value;
            value2 = value2*value2;

            return Logic.InvokeOperator("sqrt", value2 - value);
        }

        /// <summary>
        /// A Root function to return Root of the values.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate Root.</param>
        /// <param name="value2">A double value that is to be used to calculate Root.</param>
        /// <returns>The calculated Root value.</returns>
        public string Root(double value, double value2)
        {
            // The n-th root is taken as a power of 1/n: Root(27, 3) gives pow(27, 0.3333...) = 3;
            // a zero value2 makes the exponent infinite.
            value2 = 1/value2;
            return Logic.InvokeOperator("pow", value, value2);
        }

        /// <summary>
        /// A Degree to Rad function.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate the value.</param>
        /// <returns>The conversion.</returns>
        public double DegreeToRad(double value)
        {
            // pi * value / 180, so 180 degrees gives pi.
            return Math.PI*value/180;
        }

        /// <summary>
        /// A Rad to Degree function.
        /// </summary>
        /// <param name="value">A double value that is to be used to calculate the value.</param>
        /// <returns>The conversion.</returns>
        public double RadToDegree(double value)
        {
            // value * 180 / pi, so pi radians gives 180.
            return value*180/Math.PI;
        }

        /// <summary>
        /// A Squared function.
        /// </summary>
        /// <param name="value">A double value that is to be squared.</param>
        /// <returns>The calculated Square value.</returns>
        public double Sq(double value)
        {
            // Sq(-3) gives 9; the sign is lost.
            return Math.Pow(value, 2);
        }

        /// <summary>
        /// An If function to return if the given database field is equal to the true field.
        /// </summary>
        /// <param name="evaluate">A string with the given databse field to evaluate.</param>
        /// <param name="trueOption">The conditional true field/value.</param>
        /// <param name="falseOption">The conditional false value.</param>
        [FunctionsInfo("If", "If ( field = true, valueTrue, valueFalse )", "Insert an if logical statement to check the given field, and if it is equal to the true field, return valueTrue; if not, return valueFalse.")]
        public string If(string evaluate, string trueOption, string falseOption)
        {
            // Only the first '=' splits the expression; text after it, including any further '=',
            // belongs to the right-hand side.
            var index = evaluate.IndexOf('=');
            // With no '=' there is nothing to compare, so the true option is returned
            // unconditionally.
            if (index == -1)
                return trueOption;

            // Both sides are trimmed so that "a = b" and "a=b" compare the same.
            var left = evaluate.Substring(0, index).Trim();
            var right = evaluate.Substring(index + 1).Trim();
            double leftValue, rightValue;

            // A numeric left side is compared numerically, so "1.0 = 1" is true; a non-numeric
            // right side makes it false.
            if (double.TryParse(left, out leftValue))
                return double.TryParse(right, out rightValue) && leftValue == rightValue ? trueOption : falseOption;

            // A '(' marks the left side as a function call that is evaluated before the
            // comparison.
            if (left.IndexOf("(") != -1)
            {
                // The evaluated result replaces the left text, so the final string comparison
                // below uses the evaluated value.
                left = Logic.Invoke(Logic.FunctionType, left, false);
                // If the evaluated left side is numeric, the comparison is numeric, as above.
                if (double.TryParse(left, out leftValue))
                    return double.TryParse(right, out rightValue) && leftValue == rightValue ? trueOption : falseOption;

                // A non-numeric left result compared with a numeric right side can never be equal.
                if (double.TryParse(right, out rightValue))
                    return falseOption;

                // The right side is evaluated too only when it also looks like a function call.
                if (right.IndexOf("(") != -1)
                {
                    // The evaluated text replaces the right side for the final comparison.
                    right = Logic.Invoke(Logic.FunctionType, right, false);
                    // A numeric right result cannot equal the non-numeric left result, so the
                    // answer is false.
                    if (double.TryParse(right, out rightValue))
                        return falseOption;
                }
            }

            // The final comparison is an exact, case-sensitive ordinal match of the two strings.
            return left.Equals(right) ? trueOption : falseOption;
        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case2", "Case2( field, Condition1, valueTrue1, Condition2, valueTrue2, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 2 Conditions and a Default."
            )]
        public void Case2(string field, string cond0, string val0, string cond1, string val1, string def)
        {

        }
        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case3", "Case3( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 3 Conditions and a Default."
            )]
        public void Case3(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case4", "Case4( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4,  Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 4 Conditions and a Default."
            )]
        public void Case4(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case5", "Case5( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5,  Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 5 Conditions and a Default."
            )]
        public void Case5(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case6", "Case6( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6,  Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 6 Conditions and a Default."
            )]
        public void Case6(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case7", "Case7( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 7 Conditions and a Default."
            )]
        public void Case7(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case8", "Case8( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 8 Conditions and a Default."
            )]
        public void Case8(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case9", "Case9( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 9 Conditions and a Default."
            )]
        public void Case9(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case10", "Case10( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 10 Conditions and a Default."
            )]
        public void Case10(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case11", "Case11( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 11 Conditions and a Default."
            )]
        public void Case11(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case12", "Case12( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 12 Conditions and a Default."
            )]
        public void Case12(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case13", "Case13( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 13 Conditions and a Default."
            )]
        public void Case13(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case14", "Case14( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 14 Conditions and a Default."
            )]
        public void Case14(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case15", "Case15( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 15 Conditions and a Default."
            )]
        public void Case15(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="cond15">The sixteenth condition to compare.</param>
        /// <param name="val15">The sixteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case16", "Case16( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Condition16, valueTrue16, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 16 Conditions and a Default."
            )]
        public void Case16(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string cond15, string val15, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="cond15">The sixteenth condition to compare.</param>
        /// <param name="val15">The sixteenth condition result.</param>
        /// <param name="cond16">The seventeenth condition to compare.</param>
        /// <param name="val16">The seventeenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case17", "Case17( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Condition16, valueTrue16, Condition17, valueTrue17, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 17 Conditions and a Default."
            )]
        public void Case17(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string cond15, string val15, string cond16, string val16, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="cond15">The sixteenth condition to compare.</param>
        /// <param name="val15">The sixteenth condition result.</param>
        /// <param name="cond16">The seventeenth condition to compare.</param>
        /// <param name="val16">The seventeenth condition result.</param>
        /// <param name="cond17">The eighteenth condition to compare.</param>
        /// <param name="val17">The eighteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case18", "Case18( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Condition16, valueTrue16, Condition17, valueTrue17, Condition18, valueTrue18, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 18 Conditions and a Default."
            )]
        public void Case18(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string cond15, string val15, string cond16, string val16, string cond17, string val17, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="cond15">The sixteenth condition to compare.</param>
        /// <param name="val15">The sixteenth condition result.</param>
        /// <param name="cond16">The seventeenth condition to compare.</param>
        /// <param name="val16">The seventeenth condition result.</param>
        /// <param name="cond17">The eighteenth condition to compare.</param>
        /// <param name="val17">The eighteenth condition result.</param>
        /// <param name="cond18">The nineteenth condition to compare.</param>
        /// <param name="val18">The nineteenth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case19", "Case19( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Condition16, valueTrue16, Condition17, valueTrue17, Condition18, valueTrue18, Condition19, valueTrue19, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 19 Conditions and a Default."
            )]
        public void Case19(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string cond15, string val15, string cond16, string val16, string cond17, string val17, string cond18, string val18, string def)
        {

        }

        /// <summary>
        /// A Case function to return a database field if it meets one of the conditional fields.
        /// </summary>
        /// <param name="field">The field to compare with the provided conditions.</param>
        /// <param name="cond0">The first condition to compare.</param>
        /// <param name="val0">The first condition result.</param>
        /// <param name="cond1">The second condition to compare.</param>
        /// <param name="val1">The second condition result.</param>
        /// <param name="cond2">The third condition to compare.</param>
        /// <param name="val2">The third condition result.</param>
        /// <param name="cond3">The fourth condition to compare.</param>
        /// <param name="val3">The fourth condition result.</param>
        /// <param name="cond4">The fifth condition to compare.</param>
        /// <param name="val4">The fifth condition result.</param>
        /// <param name="cond5">The sixth condition to compare.</param>
        /// <param name="val5">The sixth condition result.</param>
        /// <param name="cond6">The seventh condition to compare.</param>
        /// <param name="val6">The seventh condition result.</param>
        /// <param name="cond7">The eighth condition to compare.</param>
        /// <param name="val7">The eighth condition result.</param>
        /// <param name="cond8">The ninth condition to compare.</param>
        /// <param name="val8">The ninth condition result.</param>
        /// <param name="cond9">The tenth condition to compare.</param>
        /// <param name="val9">The tenth condition result.</param>
        /// <param name="cond10">The eleventh condition to compare.</param>
        /// <param name="val10">The eleventh condition result.</param>
        /// <param name="cond11">The twelfth condition to compare.</param>
        /// <param name="val11">The twelfth condition result.</param>
        /// <param name="cond12">The thirteenth condition to compare.</param>
        /// <param name="val12">The thirteenth condition result.</param>
        /// <param name="cond13">The fourteenth condition to compare.</param>
        /// <param name="val13">The fourteenth condition result.</param>
        /// <param name="cond14">The fifteenth condition to compare.</param>
        /// <param name="val14">The fifteenth condition result.</param>
        /// <param name="cond15">The sixteenth condition to compare.</param>
        /// <param name="val15">The sixteenth condition result.</param>
        /// <param name="cond16">The seventeenth condition to compare.</param>
        /// <param name="val16">The seventeenth condition result.</param>
        /// <param name="cond17">The eighteenth condition to compare.</param>
        /// <param name="val17">The eighteenth condition result.</param>
        /// <param name="cond18">The nineteenth condition to compare.</param>
        /// <param name="val18">The nineteenth condition result.</param>
        /// <param name="cond19">The twentieth condition to compare.</param>
        /// <param name="val19">The twentieth condition result.</param>
        /// <param name="def">The default value result.</param>
        [FunctionsInfo("Case20", "Case20( field, Condition1, valueTrue1, Condition2, valueTrue2, Condition3, valueTrue3, Condition4, valueTrue4, Condition5, valueTrue5, Condition6, valueTrue6, Condition7, valueTrue7, Condition8, valueTrue8, Condition9, valueTrue9, Condition10, valueTrue10, Condition11, valueTrue11, Condition12, valueTrue12, Condition13, valueTrue13, Condition14, valueTrue14, Condition15, valueTrue15, Condition16, valueTrue16, Condition17, valueTrue17, Condition18, valueTrue18, Condition19, valueTrue19, Condition20, valueTrue20, Default )",
            "Insert a case condition to check the given field, and if it is equal to the Condition field(s), return valueTrue. If the give field does not match any of the Condition fields, then return the Default field. This function allows 20 Conditions and a Default."
            )]
        public void Case20(string field, string cond0, string val0, string cond1, string val1, string cond2, string val2, string cond3, string val3, string cond4, string val4, string cond5, string val5, string cond6, string val6, string cond7, string val7, string cond8, string val8, string cond9, string val9, string cond10, string val10, string cond11, string val11, string cond12, string val12, string cond13, string val13, string cond14, string val14, string cond15, string val15, string cond16, string val16, string cond17, string val17, string cond18, string val18, string cond19, string val19, string def)
        {

        }

        /// <summary>
        /// A function to return the units on a database property.
        /// </summary>
        /// <param name="str">The unit string field (ie. kV, MW).</param>
        /// <returns>The string without the numeric.</returns>
        [FunctionsInfo("GetUnits", "GetUnits( field )",
            "Return the units of measurement when a third-party database property dbProperty which contains both a numeric value and a text string indicating the units of measurement. For example, if a database property Volts stories \"13.8 kV\", the function GetUnits(db(Volts)) will return \"kV\"."
            )]
        public string GetUnits(string str)
        {
            // Null or empty input has no units.
            if (string.IsNullOrEmpty(str))
                return string.Empty;

            // A string that is entirely a number has no unit part.
            double d;
            // This test runs before trimming, so a number with surrounding spaces is still
            // recognised as having no units.
            if (double.TryParse(str, out d)) //Only a value
                return string.Empty;

            // Trimming removes leading spaces before the search, so the first space found is the
            // one between the number and the unit.
            str = str.Trim();

            // With a space, everything after the first space is the unit: "13.8 kV" gives "kV",
            // and "13.8 k V" gives "k V".
            int index;
            // A string ending in its first space has no unit text after it, so an empty string is
            // returned.
            if ((index = str.IndexOf(' ')) != -1)
                return index + 1 < str.Length ? str.Substring(index + 1) : string.Empty;

            // The pattern matches a leading run of digits, dots and commas, so "13.8kV" gives
            // "kV". Every part is optional, so the match always succeeds, possibly with an empty
            // value.
            var pattern = "^(\\d*\\.*\\,*\\d*)";
            var reg = new Regex(pattern, RegexOptions.IgnoreCase);
            var match = reg.Match(str);

            // If the match is empty, IndexOf returns 0 and the whole string is returned, so "kV"
            // gives "kV".
            return match.Success ? str.Substring(str.IndexOf(match.Value) + match.Value.Length) : string.Empty;
        }

        /// <summary>
        /// A function to return the SystemMVA.
        /// </summary>
        /// <param name="DBName">The database path to the transmission lines database.</param>
        /// <returns>The system base MVA of the third-party database.</returns>
        [FunctionsInfo("GetSystemMVA", "GetSystemMVA( DBName)",
            "Return the system base MVA of the third-party database. Note that ETAP's system base is 100 MVA."
            )]
        public double GetSystemMVA(string DBName)
        {
            // This always returns 100 whatever the database; the name is not read.
            return 100.0;
        }

        /// <summary>
        /// A function to return the SystemFrequency.
        /// </summary>
        /// <param name="DBName">The database path to the transmission lines database.</param>
        /// <returns>The system frequency in Hz of the third-party database.</returns>
        [FunctionsInfo("GetSystemFreq", "GetSystemFreq( DBName)",
            "Return the system frequency in Hz of the third-party database. If not specified in the database, the default is 60 Hz."
            )]
        public double GetSystemFreq(string DBName)
        {
            // This always returns 60 Hz; the name is not read.
            return 60.0;
        }

        /// <summary>
        /// A function to return the Check0or1.
        /// </summary>
        /// <param name="field">The database field being checked.</param>
        /// <param name="value0">The string not checked.</param>
        /// <param name="value1">The string checked.</param>
        /// <returns>Return Check0or1.</returns>
        [FunctionsInfo("Check0or1", "Check0or1( field, value0, value1 )",
            "Check the field if it is 0 or 1. Value0 is returned if the field is 0; value1 is returned if the field is 1. If checking a database property, replace field with db() and enclosed property. Values may be defined as text with operator text()."
            )]
        public string Check0or1(string field, string value0, string value1)
        {
            // Only the exact text "0" selects value0; any other text, such as "1", "0.0" or
            // "false", selects value1. A null field throws.
            if (field.Equals("0"))
                return value0;

            // Everything except "0" falls through to value1.
            return value1;
        }

        /// <summary>
        /// A function to return the CheckTrueFalse.
        /// </summary>
        /// <param name="field">The database field being checked.</param>
        /// <param name="valueTrue">The string if True.</param>
        /// <param name="valueFalse">The string if False.</param>
        /// <returns>Return CheckTrueFalse.</returns>
        [FunctionsInfo("CheckTrueFalse", "CheckTrueFalse( field, valueTrue, valueFalse )",
            "Check the field if it is true or false. valueTrue is returned if the field is “true�?; valueFalse is returned if the field is “false�?. Values may be defined as text with operator text()."
            )]
        public string CheckTrueFalse(string field, string valueTrue, string valueFalse)
        {
            // Only "true" in any letter case selects valueTrue; anything else, including "1" or
            // "yes", selects valueFalse.
            if (field.Equals("True", StringComparison.OrdinalIgnoreCase))
                return valueTrue;

            // Everything that is not "true" falls through to valueFalse.
            return valueFalse;
        }

        #endregion BaseOptions

        #region CalculationOptions

        /// <summary>
        /// A function to return the CalcResistance.
        /// </summary>
        /// <param name="z">A double value that is to be used to calculate CalcResistance.</param>
        /// <param name="XoverR">A double value of the X over R ratio.</param>
        /// <returns>The calculated CalcResistance value.</returns>
        [FunctionsInfo("CalcResistance", "CalcResistance( Z, XoverR )",
            "Return resistance (R) when given total impedance (Z) and the X over R ratio (XoverR). Units returned will be the same as Z.")]
        public double CalcResistance(double z, double XoverR)
        {
            // R = Z / sqrt(1 + (X/R)^2). For Z = 10 and XoverR = 3 this gives 10 / sqrt(10), about
            // 3.162.
            return z / Math.Sqrt(1 + Math.Pow(XoverR, 2));
        }

        /// <summary>
        /// A function to return the CalcReactance.
        /// </summary>
        /// <param name="z">A double value that is to be used to calculate CalcReactance.</param>
        /// <param name="XoverR">A double value of the X over R ratio.</param>
        /// <returns>The calculated CalcReactance value.</returns>
        [FunctionsInfo("CalcReactance", "CalcReactance( Z, XoverR )",
            "Return reactance (X) when given total impedance (Z) and the X over R ratio (XoverR). Units returned will be the same as Z.")]
        public double CalcReactance(double z, double XoverR)
        {
            // X = Z / sqrt(1 + 1/(X/R)^2). For Z = 10 and XoverR = 3 this gives about 9.487. An
            // XoverR of 0 makes the divisor infinite and gives 0.
            return z / Math.Sqrt(1 + 1 / Math.Pow(XoverR, 2));
        }

        /// <summary>
        /// A function to return the CalcSusceptance.
        /// </summary>
        /// <param name="c">A double value of capacitance (microfarads).</param>
        /// <param name="freq">A double value of system frequency (Hz).</param>
        /// <returns>The calculated CalcSusceptance value.</returns>
        [FunctionsInfo("CalcSusceptance", "CalcSusceptance( C, freq )",
            "Return susceptance (Y) in Siemens when given the capacitance (C) in microfarads, and frequency (freq) in Hz.")]
        public double CalcSusceptance(double c, double freq)
        {
            // B = 2*pi*f*C, and the factor 1e-6 turns microfarads into farads. For 60 Hz and 10 uF
            // this gives about 0.00377 S.
            return (2 * Math.PI * freq * c) * .000001;
        }

        /// <summary>
        /// A function to return the CalcXoverR.
        /// </summary>
        /// <param name="r">A double value that is to be used to calculate CalcXoverR.</param>
        /// <param name="x">A double value of the reactance.</param>
        /// <returns>The calculated CalcXoverR value.</returns>
        [FunctionsInfo("CalcXoverR", "CalcXoverR( R, X )",
            "Return the X over R ratio (XoverR) when given resistance (R) and reactance (X). The maximum allowable value for the field will be returned if R is zero.")]
        public double CalcXOverR(double r, double x)
        {
            // If R is zero or negative the result is 0, not a maximum value. For R = 2 and X = 10
            // it gives 5.
            return r > 0 ? x / r : 0.0;
        }

        /// <summary>
        /// A function to return the Power Factor.
        /// </summary>
        /// <param name="kW">A double value of real power (kW).</param>
        /// <param name="kVar">A double value of reactive power (kvar).</param>
        /// <param name="kVA">A double value of total power (kVA).</param>
        /// <returns>The percentage of real power to the total power (Pf).</returns>
        [FunctionsInfo("CalcPowerFactor", "CalcPowerFactor( kW, kvar, kVA )",
            "Return the power factor (PF) in percent when given real power, (kW), reactive power (kvar), or total power (kVA). Requires two fields, uses kW and kvar by default."
            )]
        public double CalcPowerFactor(double kW, double kVar, double kVA)
        {
            // With kVA unknown (0), PF comes from kW and kvar: 80 kW and 60 kvar give 80/100*100 =
            // 80. If all three are zero the result is NaN.
            if (kVA == 0) return kW / Math.Sqrt(Math.Pow(kW, 2) + Math.Pow(kVar, 2)) * 100;
            // With kvar unknown, kW/kVA is used directly: 80 kW over 100 kVA gives 80.
            if (kVar == 0) return kW / kVA * 100;
            // With kW unknown, it is rebuilt from kVA and kvar: 100 kVA and 60 kvar give
            // sqrt(100^2 - 60^2) = 80, so PF is 80. This gives NaN if kvar is larger than kVA.
            if (kW == 0) return Math.Sqrt(Math.Pow(kVA, 2) - Math.Pow(kVar, 2)) * 100 / kVA;
            // When all three are given, kVA is ignored and kW and kvar decide the result.
            return kW / Math.Sqrt(Math.Pow(kW, 2) + Math.Pow(kVar, 2)) * 100;
        }

        /// <summary>
        /// Return the Grounding Impedance type.
        /// </summary>
        /// <param name="type">The grounding type from the database (input(2) or database field)).</param>
        /// <param name="r">The input or database resistance value Grounding (ohm).</param>
        /// <param name="x">The input or database reactance value Grounding (ohm).</param>
        /// <returns>The noded grounding impedance enumerator value.</returns>
        [FunctionsInfo("CalcWyeGroundType", "CalcWyeGroundType( gndtype, R, X )",
            "Check the grounding type gndtype, and return the Wye grounding type Wye-Open if 0. Else, return grounding type based on resistance R (ohms) and reactance X (ohms) values."
            )]
        public double CalcWyeGroundType(int type, double r, double x)
        {
            // Type 0 returns 0 at once without looking at R or X. The codes returned are 0, 1, 2
            // and 3.
            if (type == 0) //Wye-Open
                return 0.0;
            // Zero R and zero X, meaning a solid ground, gives code 1.
            if (r == 0 && x == 0)
                return 1.0;
            // Resistance is the main part when it is more than ten times X, giving code 2.
            if (r > 10 * x) //R>10X
                return 2.0;
            // Reactance is the main part when it is more than ten times R, giving code 3.
            if (x > 10 * r) //X>10R
                return 3.0;
            // Mixed R and X that meet neither tenfold rule fall back to code 2, the same as the
            // resistive case.
            return 2.0;
        }

        /// <summary>
        /// A function to return the CalcGroundCurrent.
        /// </summary>
        /// <param name="kV">A double value of voltage (V) measured in kV.</param>
        /// <param name="r">A double value of grounding resistance (ohm).</param>
        /// <param name="x">A double value of the grounding reactance (ohm).</param>
        /// <returns>The calculated CalcGroundCurrent value.</returns>
        [FunctionsInfo("CalcGroundCurrent", "CalcGroundCurrent( kV, R, X )",
            "Return the grounding resistor or reactor rating in amperes (A) if given rated voltage (kV), grounding resistance (R) in ohms, and grounding reactance (X) in ohms.")]
        public double CalcGroundCurrent(double kV, double r, double x)
        {
            // I = V_LL / (sqrt(3) * |Z|), with kV turned into volts. For 13.8 kV and R = 8, X = 0
            // this gives 13800/(8*1.732), about 996 A. If R and X are both zero the result is
            // infinite.
            return kV * 1000 / (Math.Sqrt(Math.Pow(r, 2) + Math.Pow(x, 2)) * Math.Sqrt(3.0));
        }

        /// <summary>
        /// A function to return the CalcTotalkVA.
        /// </summary>
        /// <param name="kW">A double value of real power (kW).</param>
        /// <param name="kVar">A double value of reactive power (kvar).</param>
        /// <returns>The square root of the sum of squares for the specified values P (kW) and Q (kvar).</returns>
        [FunctionsInfo("CalcTotalkVA", "CalcTotalkVA( kW, kvar )",
            "Return the square root of the sum of squares for the specified values P (kw) and Q (kvar)")]
        public double CalcTotalkVA(double kW, double kVar)
        {
            // S = sqrt(P^2 + Q^2): 80 kW and 60 kvar give 100 kVA.
            return Math.Sqrt((Math.Pow(kW, 2)) + (Math.Pow(kVar, 2)));
        }

        #endregion CalculationOptions
    }
}
