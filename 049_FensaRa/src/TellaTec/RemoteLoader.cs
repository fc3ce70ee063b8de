/*
 * Compiles generated C# source in memory, or loads an existing assembly, and returns an instance
 * of the class named FensaRa.CTriggerCalc as ITriggerCalcInterface. Progress and error messages go
 * to the caller through IEngineCallbacks.PutMessage. When compilation fails, OutputCompilerErrors
 * converts compiler line numbers into line numbers relative to the user's declaration and
 * calculation sections, using the offsets the caller passes to BuildAssembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Text;
using RenvaRex;
using FensaRa;

namespace TellaTec
{
    /// <summary>
    /// Deriving from MarshalByRefObject means callers in another AppDomain work with this object
    /// through a proxy instead of a copy.
    /// </summary>
    public class RemoteLoader : MarshalByRefObject
    {
        public RemoteLoader()
        {
            // constructor
        }

        /// <summary>
        /// A null lease never expires, so remoting does not disconnect the proxy after a period
        /// without calls.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // We want this object to live forever
            return null;
        }

        public ITriggerCalcInterface LoadAssembly(string fullname)
        {
            string dir = Path.GetDirectoryName(fullname);
            string name = Path.GetFileNameWithoutExtension(fullname);
            // Assembly.Load takes an assembly name rather than a path, so the assembly is found by
            // the runtime's normal probing.
            Assembly assembly = Assembly.Load(name);
            // The result is null if CreateInstance finds no such type, or if the type does not
            // implement ITriggerCalcInterface.
            ITriggerCalcInterface calc = assembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;
            return calc;
        }

        public ITriggerCalcInterface LoadAssembly(Assembly assembly)
        {
            ITriggerCalcInterface calc = assembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;
            return calc;
        }

        public ITriggerCalcInterface BuildAssembly(CTriggerCalcGenerator Generator, IEngineCallbacks Callbacks, string Code, int[] UserCodeOffsets, int[] UserDeclOffsets)
        {
            Microsoft.CSharp.CSharpCodeProvider CompileProvider;
            CompilerResults CompileResults = null;
            int i;

            CompilerParameters CompileParams = new CompilerParameters();

            CompileParams.ReferencedAssemblies.Add("System.dll");
            CompileParams.ReferencedAssemblies.Add(Application.StartupPath + "\\ILSUtils.dll");
            CompileParams.ReferencedAssemblies.Add(Application.StartupPath + "\\RenvaRex.dll");
            CompileParams.ReferencedAssemblies.Add(Application.StartupPath + "\\ObsaNo.dll");
            
            CompileParams.GenerateExecutable = false;
            CompileParams.GenerateInMemory = true;

            // /unsafe lets the generated code use pointers, and /checked makes integer overflow
            // throw at run time instead of wrapping.
            CompileParams.CompilerOptions = "/unsafe /checked";
            CompileParams.CompilerOptions += " /optimize";

            CompileProvider = new Microsoft.CSharp.CSharpCodeProvider();

            Callbacks.PutMessage(0u, "Compiling ILS Logic...");
        
            // The loop retries only when the compile call itself throws. Errors in the source come
            // back in CompileResults.Errors without an exception, so they end the loop at the
            // first attempt.
            for (i = 0; i < 3; i++)
            {
                try
                {
                    CompileResults = CompileProvider.CompileAssemblyFromSource(CompileParams, Code);
                }
                catch
                {
                    CompileResults = null;
                    continue;
                }

                break;
            }

            // CompileResults is null here only after all three attempts threw.
            if (CompileResults == null)
            {
                Callbacks.PutMessage(0u, "Unable to create equation evaluator.  Unable to create temporary file.");
                return null;
            }

            // Check the results 
            if (CompileResults.Errors.HasErrors)
            {
                OutputCompilerErrors(Callbacks, CompileResults.Errors, Code, UserDeclOffsets, UserCodeOffsets);
                return null;
            }

            Callbacks.PutMessage(0u, "ILS Logic compiled...");

            Assembly assembly = CompileResults.CompiledAssembly;
            ITriggerCalcInterface calc = assembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;

            return calc;
        }

        /// <summary>
        /// Offsets are [first, last] compiler line ranges. Declaration lines are numbered from zero
        /// at UserDeclOffsets[0]. Calculation lines are numbered so that they follow on from the
        /// declaration lines.
        /// </summary>
        internal void OutputCompilerErrors(IEngineCallbacks Callbacks, CompilerErrorCollection Errors, string Code, int[] UserDeclOffsets, int[] UserCalcOffsets)
        {
            string[] Lines = Code.Split("\n".ToCharArray());

            StringBuilder sbError = new StringBuilder();

            foreach (CompilerError err in Errors)
            {
                if (sbError.Length > 0)
                    sbError.Append("\n");

                if (err.Line >= UserCalcOffsets[0] && err.Line <= UserCalcOffsets[1])
                {
                    sbError.AppendFormat("Error in line {0} at position {1}: "
                                            , err.Line - UserCalcOffsets[0] + UserDeclOffsets[1] - UserDeclOffsets[0] + 1
                                            , err.Column);
                    sbError.Append("\n");
                    // Compiler line numbers start at 1, but the array index starts at 0.
                    sbError.Append(Lines[err.Line - 1]);
                    sbError.Append("\n");
                }
                else if (err.Line >= UserDeclOffsets[0] && err.Line <= UserDeclOffsets[1])
                {
                    sbError.AppendFormat("Error in line {0} at position {1}: "
                                            , err.Line - UserDeclOffsets[0]
                                            , err.Column);
                    sbError.Append("\n");
                    sbError.Append(Lines[err.Line - 1]);
                    sbError.Append("\n");
                }
                // Every entry gets its text, including entries outside both user ranges, which get
                // no line number or source line.
                sbError.AppendFormat("   {0}\n", err.ErrorText);

            }

            // All entries are sent to the caller in one message.
            Callbacks.PutMessage(0u, sbError.ToString());
        }
    }
}
