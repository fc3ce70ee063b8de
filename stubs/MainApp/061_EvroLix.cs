// Host stand-in for 061 (EvroLix composite tags) and 084 (ObsaNo contract): plays the online
// engine. Tag records (ObsaNo.ILSData) live in unmanaged memory; the engine's compile service
// (IRemoteCodeFactory) compiles the evaluator with CodeDOM and creates it as an IExecuteCode,
// which then runs one pass over the tags.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ObsaNo;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// composite_tags tags.txt evaluator.cs [typeName [passes]]: compiles the evaluator (a
        /// CTagEvaluatorBase subclass), runs ExecuteCode and prints every tag record afterwards.
        /// </summary>
        public static int composite_tags(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp composite_tags <tags.txt> <evaluator.cs> [typeName [passes]]");
                return 1;
            }
            string typeName = args.Length > 2 ? args[2] : "Evaluator";
            int passes = args.Length > 3 ? int.Parse(args[3]) : 1;
            TagEngine engine = new TagEngine();
            engine.Load(args[0]);

            CompileService factory = new CompileService();
            LordelinCompilerParameters cp = new LordelinCompilerParameters();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add(Path.Combine(dir, "RenvaRex.dll"));
            cp.ReferencedAssemblies.Add(Path.Combine(dir, "ObsaNo.dll"));
            cp.OutputAssembly = Path.Combine(Path.GetTempPath(), "CompositeTags_" + Guid.NewGuid().ToString("N") + ".dll");
            if (factory.CompileCodeFromFile(args[1], cp, engine) != 0)
                return 2;
            IExecuteCode code = factory.Create(cp.OutputAssembly, typeName, engine);
            if (code == null)
                return 2;

            int hr = 0;
            for (int i = 0; i < passes; i++)
                hr = code.ExecuteCode(engine, engine);
            Console.WriteLine(string.Format("ExecuteCode: 0x{0:x8}", hr));
            engine.Print();
            return hr == 0 ? 0 : 3;
        }
    }

    /// <summary>
    /// The engine's compile service: CodeDOM C# into an assembly file, then the named type created
    /// from it.
    /// </summary>
    public class CompileService : MarshalByRefObject, IRemoteCodeFactory
    {
        public int CompileCode(string src, LordelinCompilerParameters cp, IReportErrors log)
        {
            using (CodeDomProvider provider = new Microsoft.CSharp.CSharpCodeProvider())
                return Report(provider.CompileAssemblyFromSource(cp, src), log);
        }

        public int CompileCodeFromFile(string fileName, LordelinCompilerParameters cp, IReportErrors log)
        {
            using (CodeDomProvider provider = new Microsoft.CSharp.CSharpCodeProvider())
                return Report(provider.CompileAssemblyFromFile(cp, fileName), log);
        }

        private static int Report(CompilerResults results, IReportErrors log)
        {
            int errors = 0;
            foreach (CompilerError err in results.Errors)
            {
                if (err.IsWarning) continue;
                errors++;
                log.ReportError(0, string.Format("line {0}: {1}", err.Line, err.ErrorText));
            }
            return errors;
        }

        public IExecuteCode Create(string assemFile, string typeName, IReportErrors log)
        {
            try
            {
                IExecuteCode code = Assembly.LoadFrom(assemFile).CreateInstance(typeName) as IExecuteCode;
                if (code == null)
                    log.ReportError(0, typeName + " is not an IExecuteCode in " + assemFile);
                return code;
            }
            catch (Exception e)
            {
                log.ReportError(0, e.Message);
                return null;
            }
        }
    }

    /// <summary>
    /// Live tag records, the engine dictionary and flags, and the message sink.
    /// </summary>
    public class TagEngine : MarshalByRefObject, IResolveReferences, IReportErrors
    {
        public uint EngineFlags = 1;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Updated = new List<string>();
        public readonly List<string> Writes = new List<string>();
        private readonly Dictionary<string, string> m_Dictionary = new Dictionary<string, string>();
        private readonly Dictionary<string, IntPtr> m_Tags = new Dictionary<string, IntPtr>();
        private readonly Dictionary<string, string> m_Types = new Dictionary<string, string>();

        private static string Key(string compName, uint dbid, uint dbiid, string varName)
        {
            return compName + "|" + dbid + ":" + dbiid + "|" + varName;
        }

        /// <summary>
        /// flags N | dict key value | tag ID gid iid var float|double|int|int64|datetime value [qualityhex]
        /// </summary>
        public unsafe void Load(string file)
        {
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.IndexOf('#') >= 0 ? raw.Substring(0, raw.IndexOf('#')) : raw;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0) continue;
                if (f[0] == "flags") { EngineFlags = uint.Parse(f[1]); continue; }
                if (f[0] == "dict") { m_Dictionary[f[1]] = f.Length > 2 ? f[2] : string.Empty; continue; }
                string key = Key(f[1], uint.Parse(f[2]), uint.Parse(f[3]), f[4]);
                IntPtr p = Marshal.AllocHGlobal(sizeof(ILSData));
                *(ILSData*)p = new ILSData();
                ILSData* d = (ILSData*)p;
                string v = f[6];
                switch (f[5])
                {
                    case "double": d->datatype = 0x10000000u; d->valDouble = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "int": d->datatype = 0x2000u; d->valI = int.Parse(v); break;
                    case "int64": d->datatype = 0x04000000u; d->valI64 = long.Parse(v); break;
                    case "datetime":
                        {
                            d->datatype = 0x8000u;
                            long ft = DateTime.Parse(v, CultureInfo.InvariantCulture).ToUniversalTime().ToFileTimeUtc();
                            d->valSoETime.dwLowDateTime = (uint)(ft & 0xFFFFFFFF);
                            d->valSoETime.dwHighDateTime = (uint)(ft >> 32);
                            break;
                        }
                    default: d->datatype = 0x1000u; d->valF = float.Parse(v, CultureInfo.InvariantCulture); break;
                }
                d->opcQuality = f.Length > 7 ? Convert.ToUInt16(f[7], 16) : FensaRa.ILSData.OPC_QUALITY_GOOD;
                long now = DateTime.UtcNow.ToFileTimeUtc();
                d->observationTime.dwLowDateTime = (uint)(now & 0xFFFFFFFF);
                d->observationTime.dwHighDateTime = (uint)(now >> 32);
                m_Tags[key] = p;
                m_Types[key] = f[5];
            }
        }

        public unsafe string Value(string key)
        {
            ILSData* d = (ILSData*)m_Tags[key];
            string v;
            switch (m_Types[key])
            {
                case "double": v = d->valDouble.ToString(CultureInfo.InvariantCulture); break;
                case "int": v = d->valI.ToString(CultureInfo.InvariantCulture); break;
                case "int64": v = d->valI64.ToString(CultureInfo.InvariantCulture); break;
                case "datetime":
                    v = DateTime.FromFileTimeUtc(((long)d->valSoETime.dwHighDateTime << 32) | d->valSoETime.dwLowDateTime).ToString("u");
                    break;
                default: v = d->valF.ToString(CultureInfo.InvariantCulture); break;
            }
            return string.Format("{0} = {1} quality 0x{2:x4}", key, v, d->opcQuality);
        }

        public void Print()
        {
            foreach (string key in m_Tags.Keys)
                Console.WriteLine(Value(key));
        }

        public IntPtr ResolveTag(string compName, uint dbid, uint dbiid, string varName)
        {
            IntPtr p;
            return m_Tags.TryGetValue(Key(compName, dbid, dbiid, varName), out p) ? p : IntPtr.Zero;
        }

        public void TagUpdated(string compName, uint dbid, uint dbiid, string varName)
        {
            Updated.Add(Key(compName, dbid, dbiid, varName));
            Console.WriteLine("updated " + Key(compName, dbid, dbiid, varName));
        }

        public string GetDictionaryValue(string key)
        {
            string v;
            return m_Dictionary.TryGetValue(key, out v) ? v : null;
        }

        public void SetDictionaryValue(string key, string value)
        {
            m_Dictionary[key] = value;
            Console.WriteLine("dictionary " + key + " = " + value);
        }

        private bool Write(string compName, uint dbid, uint dbiid, string varName, object value)
        {
            string w = string.Format(CultureInfo.InvariantCulture, "control {0} = {1}", Key(compName, dbid, dbiid, varName), value);
            Writes.Add(w);
            Console.WriteLine(w);
            return true;
        }

        public bool WriteControlTag_Digital(string compName, uint dbid, uint dbiid, string varName, int value)
        {
            return Write(compName, dbid, dbiid, varName, value);
        }

        public bool WriteControlTag_Float(string compName, uint dbid, uint dbiid, string varName, float value)
        {
            return Write(compName, dbid, dbiid, varName, value);
        }

        public bool WriteControlTag_Int64(string compName, uint dbid, uint dbiid, string varName, long value)
        {
            return Write(compName, dbid, dbiid, varName, value);
        }

        public bool WriteControlTag_Double(string compName, uint dbid, uint dbiid, string varName, double value)
        {
            return Write(compName, dbid, dbiid, varName, value);
        }

        public uint GetEngineFlags()
        {
            return EngineFlags;
        }

        public void LaunchExternalProcess(string exeName, string args, int secondsToWaitForExeToExit)
        {
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, args))
            {
                if (secondsToWaitForExeToExit != 0)
                    p.WaitForExit(secondsToWaitForExeToExit < 0 ? -1 : secondsToWaitForExeToExit * 1000);
            }
        }

        public void ReportError(uint destination, string msg)
        {
            Messages.Add(msg);
            Console.WriteLine("[" + destination + "] " + msg);
        }
    }
}
