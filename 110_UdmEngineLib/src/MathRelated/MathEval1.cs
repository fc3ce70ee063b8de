using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Text;
using Microsoft.CSharp;

namespace UdmEngineLib.MathRelated
{
    /// <summary>
    /// Evaluates a C# math expression (as given by MathStringConverter) by compiling it.
    /// </summary>
    public class MathEval1
    {
        public double Evaluate(string csharpExpression)
        {
            string source = "using System; public static class MathEval1Expression { public static double Value() { return (double)(" + csharpExpression + "); } }";
            CompilerParameters parameters = new CompilerParameters() { GenerateInMemory = true };
            parameters.ReferencedAssemblies.Add("System.dll");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            if (results.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CompilerError err in results.Errors) sb.AppendLine(err.ErrorText);
                throw new FormatException(sb.ToString());
            }
            object value = results.CompiledAssembly.GetType("MathEval1Expression").GetMethod("Value").Invoke(null, null);
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
