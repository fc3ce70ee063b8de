using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;

namespace FenbeRex
{
    /// <summary>
    /// One equation compiled into a static method: the text is a C# expression over the named
    /// arguments (Math's members may be used without the "Math." prefix). Parse compiles it
    /// (in memory, once); EvaluateFloat and EvaluateFunction call it with the argument values in order.
    /// </summary>
    public class CompiledExpression
    {
        private static int s_Counter;
        private readonly FunctionCall m_Function;
        private MethodInfo m_Method;
        private string m_ParseError = string.Empty;
        private bool m_Parsed;

        public CompiledExpression(Type returnType, string expression, string functionName, params ExpressionArgument[] args)
        {
            m_Function = new FunctionCall(returnType, expression, functionName, args ?? new ExpressionArgument[0]);
        }

        public string Expression
        {
            get { return m_Function.Expression; }
        }

        /// <summary>
        /// Compiles the expression; false when it does not compile (ParseError tells why).
        /// </summary>
        public bool Parse()
        {
            if (m_Parsed)
            {
                return m_Method != null;
            }
            m_Parsed = true;
            string className = "CompiledExpression" + System.Threading.Interlocked.Increment(ref s_Counter).ToString(CultureInfo.InvariantCulture);
            StringBuilder source = new StringBuilder();
            source.AppendLine("using System;");
            source.AppendLine("using static System.Math;");
            source.AppendFormat("public static class {0} {{ public static {1} {2}(", className, m_Function.ResultType.FullName, m_Function.FunctionName);
            for (int i = 0; i < m_Function.Arguments.Length; i++)
            {
                if (i > 0) source.Append(", ");
                source.AppendFormat("{0} {1}", m_Function.Arguments[i].ArgumentType.FullName, m_Function.Arguments[i].ArgumentName);
            }
            source.AppendFormat(") {{ return ({0})({1}); }} }}", m_Function.ResultType.FullName, m_Function.Expression);
            source.AppendLine();

            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateInMemory = true;
            parameters.GenerateExecutable = false;
            parameters.ReferencedAssemblies.Add("System.dll");
            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source.ToString());
                if (results.Errors.HasErrors)
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendFormat("Error in equation \"{0}\":", m_Function.Expression);
                    foreach (CompilerError error in results.Errors)
                    {
                        if (!error.IsWarning) message.AppendLine().Append(error.ErrorText);
                    }
                    m_ParseError = message.ToString();
                    return false;
                }
                m_Method = results.CompiledAssembly.GetType(className).GetMethod(m_Function.FunctionName);
            }
            return true;
        }

        public string ParseError()
        {
            return m_ParseError;
        }

        /// <summary>
        /// Evaluates as float (the curve classes' unit).
        /// </summary>
        public float EvaluateFloat(string functionName, object[] args)
        {
            return Convert.ToSingle(Invoke(functionName, args), CultureInfo.InvariantCulture);
        }

        public double EvaluateFunction(string functionName, object[] args)
        {
            return Convert.ToDouble(Invoke(functionName, args), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Arguments are given in declaration order; trailing ones not given are 0.
        /// </summary>
        private object Invoke(string functionName, object[] args)
        {
            if (functionName != m_Function.FunctionName)
            {
                throw new ArgumentException("No function " + functionName + " in " + m_Function.Expression);
            }
            if (!Parse())
            {
                throw new InvalidOperationException(m_ParseError);
            }
            ExpressionArgument[] declared = m_Function.Arguments;
            object[] values = new object[declared.Length];
            for (int i = 0; i < declared.Length; i++)
            {
                object value = (args != null && i < args.Length && args[i] != null) ? args[i] : 0;
                values[i] = Convert.ChangeType(value, declared[i].ArgumentType, CultureInfo.InvariantCulture);
            }
            try
            {
                return m_Method.Invoke(null, values);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
