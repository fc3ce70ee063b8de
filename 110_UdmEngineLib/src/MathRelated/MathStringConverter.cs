using System;
using System.Collections.Generic;
using System.Text;

namespace UdmEngineLib.MathRelated
{
    /// <summary>
    /// Converts a block's math expression (numbers, + - * / ^, parentheses, functions such as sin or exp)
    /// into C#: numbers become double literals, a^b becomes Math.Pow(a,b), functions and constants map to Math.
    /// Malformed text throws FormatException; unknown names are passed on unchanged.
    /// </summary>
    public class MathStringConverter
    {
        private static readonly Dictionary<string, string> functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sin", "Math.Sin" }, { "cos", "Math.Cos" }, { "tan", "Math.Tan" },
            { "asin", "Math.Asin" }, { "acos", "Math.Acos" }, { "atan", "Math.Atan" }, { "atan2", "Math.Atan2" },
            { "sinh", "Math.Sinh" }, { "cosh", "Math.Cosh" }, { "tanh", "Math.Tanh" },
            { "exp", "Math.Exp" }, { "ln", "Math.Log" }, { "log", "Math.Log" }, { "log10", "Math.Log10" },
            { "sqrt", "Math.Sqrt" }, { "abs", "Math.Abs" }, { "pow", "Math.Pow" },
            { "min", "Math.Min" }, { "max", "Math.Max" }, { "floor", "Math.Floor" }, { "ceil", "Math.Ceiling" },
            { "sign", "Math.Sign" }, { "round", "Math.Round" },
        };
        private static readonly Dictionary<string, string> constants = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "pi", "Math.PI" }, { "e", "Math.E" },
        };

        private string text;
        private int pos;

        public string ConvertToCsharpMathString(string mathString)
        {
            text = mathString ?? "";
            pos = 0;
            string result = Expression();
            SkipBlanks();
            if (pos < text.Length) throw Error();
            return result;
        }

        private string Expression()
        {
            string left = Term();
            while (Peek() == '+' || Peek() == '-')
                left += text[pos++] + Term();
            return left;
        }

        private string Term()
        {
            string left = Unary();
            while (Peek() == '*' || Peek() == '/')
                left += text[pos++] + Unary();
            return left;
        }

        private string Unary()
        {
            if (Peek() == '-' || Peek() == '+')
                return text[pos++] + "(" + Unary() + ")";
            string b = Primary();
            if (Peek() != '^') return b;
            pos++;
            return "Math.Pow(" + b + "," + Unary() + ")";
        }

        private string Primary()
        {
            char c = Peek();
            if (c == '(')
            {
                pos++;
                string inner = Expression();
                Expect(')');
                return "(" + inner + ")";
            }
            int start = pos;
            if (char.IsDigit(c) || c == '.')
            {
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
                if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
                {
                    pos++;
                    if (pos < text.Length && (text[pos] == '+' || text[pos] == '-')) pos++;
                    while (pos < text.Length && char.IsDigit(text[pos])) pos++;
                }
                return text.Substring(start, pos - start) + "d";
            }
            if (char.IsLetter(c) || c == '_')
            {
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_')) pos++;
                string name = text.Substring(start, pos - start);
                if (Peek() != '(')
                    return constants.ContainsKey(name) ? constants[name] : name;
                pos++;
                StringBuilder call = new StringBuilder(functions.ContainsKey(name) ? functions[name] : name).Append('(');
                if (Peek() != ')')
                {
                    call.Append(Expression());
                    while (Peek() == ',') { pos++; call.Append(',').Append(Expression()); }
                }
                Expect(')');
                return call.Append(')').ToString();
            }
            throw Error();
        }

        private char Peek()
        {
            SkipBlanks();
            return pos < text.Length ? text[pos] : '\0';
        }

        private void SkipBlanks()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private void Expect(char c)
        {
            if (Peek() != c) throw Error();
            pos++;
        }

        private FormatException Error()
        {
            return new FormatException(String.Format("Invalid math expression \"{0}\" at position {1}.", text, pos));
        }
    }
}
