using System;
using System.Globalization;

namespace TelmeRo
{
    /// <summary>
    /// Works out the arithmetic that the report metadata writes around row numbers and field
    /// values, e.g. "28+1" gives "29" and "120*1.5" gives "180". Numbers are read and written with
    /// the invariant "." decimal, as the field values are made. Text that is no arithmetic
    /// expression comes back as it is.
    /// </summary>
    public static class FormulaGenerator
    {
        public static string EvaluationResult(string Expression)
        {
            if (Expression == null)
            {
                return string.Empty;
            }
            int pos = 0;
            double result;
            if (!TryExpression(Expression, ref pos, out result) || !AtEnd(Expression, ref pos))
            {
                return Expression;
            }
            return result.ToString(CultureInfo.InvariantCulture);
        }

        // expression := term { ('+'|'-') term }
        private static bool TryExpression(string s, ref int pos, out double value)
        {
            if (!TryTerm(s, ref pos, out value))
            {
                return false;
            }
            while (true)
            {
                char op = Peek(s, ref pos);
                if (op != '+' && op != '-')
                {
                    return true;
                }
                pos++;
                double right;
                if (!TryTerm(s, ref pos, out right))
                {
                    return false;
                }
                value = op == '+' ? value + right : value - right;
            }
        }

        // term := factor { ('*'|'/') factor }
        private static bool TryTerm(string s, ref int pos, out double value)
        {
            if (!TryFactor(s, ref pos, out value))
            {
                return false;
            }
            while (true)
            {
                char op = Peek(s, ref pos);
                if (op != '*' && op != '/')
                {
                    return true;
                }
                pos++;
                double right;
                if (!TryFactor(s, ref pos, out right))
                {
                    return false;
                }
                value = op == '*' ? value * right : value / right;
            }
        }

        // factor := number | '-' factor | '+' factor | '(' expression ')'
        private static bool TryFactor(string s, ref int pos, out double value)
        {
            value = 0d;
            char c = Peek(s, ref pos);
            if (c == '-' || c == '+')
            {
                pos++;
                if (!TryFactor(s, ref pos, out value))
                {
                    return false;
                }
                if (c == '-')
                {
                    value = -value;
                }
                return true;
            }
            if (c == '(')
            {
                pos++;
                if (!TryExpression(s, ref pos, out value) || Peek(s, ref pos) != ')')
                {
                    return false;
                }
                pos++;
                return true;
            }
            int start = pos;
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
            {
                pos++;
            }
            return pos > start && double.TryParse(s.Substring(start, pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
        }

        private static char Peek(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
            return pos < s.Length ? s[pos] : '\0';
        }

        private static bool AtEnd(string s, ref int pos)
        {
            return Peek(s, ref pos) == '\0';
        }
    }
}
