/*
 * Creates FensaRa.CTriggerCalc objects through ITriggerCalcInterface in one of three ways: by
 * loading an assembly by name, from an already loaded assembly, or by compiling C# source in
 * memory with CodeDom. It derives from MarshalByRefObject and never lets its lease expire, so
 * callers in another application domain can keep using it. BuildAssembly reports progress and
 * failures through IEngineCallbacks.PutMessage. On compile errors it hands off to
 * OutputCompilerErrors, which maps compiler line numbers back to the user's declaration and
 * calculation sections.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Remoting;
using FensaRa;
using System.Reflection.Emit;
using System.Reflection;
using Microsoft.CSharp;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace TellaTec
{
    // RemoteLoader implements the methods that the client of the Host will use to manage the execution of the
    // host and load Rule Assemblies.
    public class RemoteLoader : MarshalByRefObject
    {
        public RemoteLoader()
        {
        }

        // Prevent the lifetime lease from expiring by overriding InitializeLifetimeService
        public override Object InitializeLifetimeService()
        {
            // A null lease means the object is never collected by lease expiry and lives as long
            // as its application domain.
            return null;
        }

        public ITriggerCalcInterface LoadAssembly(string fullname)
        {
            string dirstring = Path.GetDirectoryName(fullname);
            string namestring = Path.GetFileNameWithoutExtension(fullname);

            System.Reflection.Assembly tAssembly;
            // Only the file name without extension is passed, so the assembly is resolved by name
            // through normal probing, not from the given folder; "C:\rules\Calc.dll" loads "Calc".
            tAssembly = Assembly.Load(namestring);
            ITriggerCalcInterface T;
            // The result is null if the type is missing or does not implement the interface.
            T = tAssembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;

            return T;
        }

        public ITriggerCalcInterface LoadAssembly(System.Reflection.Assembly assembly)
        {
            ITriggerCalcInterface T;
            T = assembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;
            return T;
        }

        public ITriggerCalcInterface BuildAssembly(
            CTriggerCalcGenerator Generator, 
            IEngineCallbacks Callbacks,
            string Code,
            int[] UserCodeOffsets,
            int[] UserDeclOffsets)
        {
            CompilerParameters compilerparams = new CompilerParameters();
            compilerparams.ReferencedAssemblies.Add("system.dll");
            // These references are looked up in the application's startup folder.
            compilerparams.ReferencedAssemblies.Add(Application.StartupPath + @"\ILSUtils64.dll");
            compilerparams.ReferencedAssemblies.Add(Application.StartupPath + @"\RenvaRex64.dll");
            compilerparams.ReferencedAssemblies.Add(Application.StartupPath + @"\ObsaNo64.dll");
            compilerparams.GenerateExecutable = false;
            compilerparams.GenerateInMemory = true;
            // /checked makes integer overflow in the generated code throw, and /unsafe allows
            // pointer code in it.
            compilerparams.CompilerOptions = "/unsafe /checked";
            compilerparams.CompilerOptions += " /optimize";
            CodeDomProvider compiler = new CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerResults compilerresults = null;

            Callbacks.PutMessage(0, "Compiling ILS Logic...");
            const int MaxRetriesCountOnIOException = 3;
            // Compiling uses temporary files, so an exception of any kind on an attempt resets the
            // result and tries again, for up to three attempts in all.
            for (int i = 0; i < MaxRetriesCountOnIOException; i++)
            {
                try
                {
                    compilerresults = compiler.CompileAssemblyFromSource(compilerparams, new String[] { Code });
                }
                catch
                {
                    compilerresults = null;
                    continue;
                }
                break;
            }
            // Null here means every attempt threw.
            if (compilerresults == null)
            {
                Callbacks.PutMessage(0, "Unable to create equation evaluator.  Unable to create temporary file.");
                return null;
            }
            // HasErrors ignores warnings, so code that only has warnings still builds.
            if (compilerresults.Errors.HasErrors)
            {
                OutputCompilerErrors(Callbacks, compilerresults.Errors, Code, UserDeclOffsets, UserCodeOffsets);
                return null;
            }

            Callbacks.PutMessage(0, "ILS Logic compiled...");
            System.Reflection.Assembly tAssembly;
            ITriggerCalcInterface T;
            tAssembly = compilerresults.CompiledAssembly;
            T = tAssembly.CreateInstance("FensaRa.CTriggerCalc") as ITriggerCalcInterface;
            return T;
        }

        internal void OutputCompilerErrors(
            IEngineCallbacks Callbacks,
            CompilerErrorCollection Errors,
            String Code,
            int[] UserDeclOffsets,
            int[] UserCalcOffsets
            )
        {
            // Compiler line numbers start at 1, so compiler line N is CodeLines[N - 1].
            String[] CodeLines = Code.Split("\n".ToCharArray());
            StringBuilder sb = new StringBuilder();

            foreach (CompilerError err in Errors)
            {
                if (sb.Length > 0)
                    sb.Append("\n");
                if ((err.Line >= UserCalcOffsets[0]) && (err.Line <= UserCalcOffsets[1]))
                {
                    sb.AppendFormat("Error in line {0} at position {1}: ", err.Line - (UserCalcOffsets[0]) + (UserDeclOffsets[1] - UserDeclOffsets[0]+1), err.Column);
                    sb.Append("\n");
                    sb.Append(CodeLines[err.Line - 1]);
                    sb.Append("\n");
                }
                else if ((err.Line >= UserDeclOffsets[0]) && (err.Line <= UserDeclOffsets[1]))
                {
                    sb.AppendFormat("Error in line {0} at position {1}: ", err.Line - UserDeclOffsets[0], err.Column);
                    sb.Append("\n");
                    sb.Append(CodeLines[err.Line - 1]);
                    sb.Append("\n");
                }
                // An error outside both ranges shows only its text, with no line or source.
                sb.AppendFormat("   {0}\n", err.ErrorText);
            }
            // All errors are sent together in one message.
            Callbacks.PutMessage(0, sb.ToString());
        }

    }

}
