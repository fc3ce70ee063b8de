// Host stand-in for 049 (ILSUtils) and 046: plays the native load-shedding engine. It reads a
// logic description, builds the logic through CTriggerCalcGenerator (compiled in the
// "ILSCustomEngine" AppDomain), lays out the tag records and the trigger/CB/source/sensitivity/
// weighting arrays in unmanaged memory, runs one calculation cycle and prints the results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FensaRa;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// ils logic.txt|ILSLogic.dll cycle.txt: builds the logic (or loads a prebuilt one), runs one
        /// cycle on the cycle's inputs and prints per trigger LoadToShedMW, SpinReserve,
        /// ContingencySpinReserve and AssociatedMW.
        /// </summary>
        public static unsafe int ils(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp ils <logic.txt|ILSLogic.dll> <cycle.txt>");
                return 1;
            }
            IlsEngine engine = new IlsEngine();
            float percent = 0f;
            int nTriggers = 0, nCBs = 0, nSources = 0;
            CTriggerCalcGenerator generator = null;
            Loader loader = null;
            ITriggerCalcInterface calc;
            if (args[0].EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                // prebuilt logic (a hand-coded ILSLogic.dll in the application folder)
                loader = new Loader();
                calc = loader.LoadAssembly(args[0]);
                if (calc == null)
                {
                    Console.WriteLine("no FensaRa.CTriggerCalc in " + args[0]);
                    return 2;
                }
                calc.SetEngineCallbacks(engine);
            }
            else
            {
                generator = new CTriggerCalcGenerator();
                generator.Initialize();
                StringBuilder declarations = new StringBuilder();
                StringBuilder code = new StringBuilder();
                StringBuilder section = null;
                bool logDebug = false;

                foreach (string line in File.ReadAllLines(args[0]))
                {
                    if (line.Trim() == "[declarations]") { section = declarations; continue; }
                    if (line.Trim() == "[code]") { section = code; continue; }
                    if (section != null) { section.Append(line).Append('\n'); continue; }
                    string[] f = IlsEngine.Fields(line);
                    if (f.Length == 0) continue;
                    switch (f[0])
                    {
                        case "percent": percent = IlsEngine.F(f[1]); break;
                        case "log": engine.LogFileName = f[1]; logDebug = true; break;
                        case "append": engine.AppendLog = true; break;
                        case "fast": generator.AddFastTrigger(f[1], IlsEngine.Id(f, 2)); nTriggers++; break;
                        case "genshed": generator.AddGenShedTrigger(f[1], IlsEngine.Id(f, 2)); nTriggers++; break;
                        case "overload":
                            generator.AddOverloadTrigger(f[1], IlsEngine.Id(f, 2), int.Parse(f[4]), int.Parse(f[5]),
                                                         int.Parse(f[6]), int.Parse(f[7]), int.Parse(f[8]));
                            nTriggers++;
                            break;
                        case "cb": generator.AddCB(f[1], IlsEngine.Id(f, 2), f[4], IlsEngine.Id(f, 5)); nCBs++; break;
                        case "source": generator.AddSource(f[1], IlsEngine.Id(f, 2), f[4], IlsEngine.Id(f, 5), f[7]); nSources++; break;
                        case "floattag": generator.AddFloatTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "inttag": generator.AddIntTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "floatreport": generator.AddFloatReportTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "intreport": generator.AddIntReportTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "floatcontrol": generator.AddFloatControlTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "digitalcontrol": generator.AddDigitalControlTag(f[1], f[2], IlsEngine.Id(f, 3), f[5]); break;
                        case "floatprop": generator.AddFloatProperty(f[1], f[2], IlsEngine.Id(f, 3), f[5], f[6]); break;
                        case "intprop": generator.AddIntProperty(f[1], f[2], IlsEngine.Id(f, 3), f[5], f[6]); break;
                        case "stringprop": generator.AddStringProperty(f[1], f[2], IlsEngine.Id(f, 3), f[5], f[6]); break;
                        default: Console.WriteLine("unknown logic line: " + line); return 1;
                    }
                }
                generator.AddTriggerCalculation(declarations.ToString(), code.ToString(), logDebug);

                calc = generator.Attach(engine);
                if (calc == null)
                {
                    Console.WriteLine("logic not built");
                    return 2;
                }
            }

            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] f = IlsEngine.Fields(line);
                if (f.Length < 2) continue;
                if (f[0] == "trigger") nTriggers = Math.Max(nTriggers, int.Parse(f[1]));
                if (f[0] == "cb") nCBs = Math.Max(nCBs, int.Parse(f[1]));
                if (f[0] == "source") nSources = Math.Max(nSources, int.Parse(f[1]));
                if (f[0] == "percent") percent = IlsEngine.F(f[1]);
            }
            calc.ContingencySpinReservePercent = percent;
            CTriggerCalcData* triggers = (CTriggerCalcData*)IlsEngine.Zeroed(nTriggers * sizeof(CTriggerCalcData));
            CCBData* cbs = (CCBData*)IlsEngine.Zeroed(Math.Max(1, nCBs) * sizeof(CCBData));
            CSourceData* sources = (CSourceData*)IlsEngine.Zeroed(Math.Max(1, nSources) * sizeof(CSourceData));
            CSourceSensitivity* sens = (CSourceSensitivity*)IlsEngine.Zeroed(Math.Max(1, nTriggers * nSources) * sizeof(CSourceSensitivity));
            NNWFData* nnwf = (NNWFData*)IlsEngine.Zeroed(Math.Max(1, nTriggers * nCBs) * sizeof(NNWFData));
            int nSens = 0;

            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] f = IlsEngine.Fields(line);
                if (f.Length == 0) continue;
                switch (f[0])
                {
                    case "tag": engine.SetTag(f); break;
                    case "percent": break;
                    case "trigger":
                        {
                            CTriggerCalcData* t = &triggers[int.Parse(f[1]) - 1];
                            t->Subsystem = ushort.Parse(f[2]);
                            if (f.Length > 3) t->StatusFlags = ushort.Parse(f[3]);
                            if (f.Length > 4) t->AssociatedMW = IlsEngine.F(f[4]);
                            break;
                        }
                    case "cb":
                        {
                            CCBData* c = &cbs[int.Parse(f[1]) - 1];
                            c->PolarityFlag = IlsEngine.F(f[2]);
                            c->ActiveInPLC = f.Length > 3 ? byte.Parse(f[3]) : (byte)1;
                            if (f.Length > 4) c->GenShed = byte.Parse(f[4]);
                            if (f.Length > 5) c->StudyCaseLoadMW = IlsEngine.F(f[5]);
                            break;
                        }
                    case "source":
                        {
                            CSourceData* s = &sources[int.Parse(f[1]) - 1];
                            s->PolarityFlag = IlsEngine.F(f[2]);
                            s->Status = f.Length > 3 ? byte.Parse(f[3]) : (byte)1;
                            break;
                        }
                    case "sens":
                        {
                            CSourceSensitivity* s = &sens[nSens++];
                            s->TriggerNumber = int.Parse(f[1]) - 1;
                            s->mmDBID.gid = uint.Parse(f[2]);
                            s->mmDBID.iid = uint.Parse(f[3]);
                            s->PowerLimit = IlsEngine.F(f[4]);
                            s->SensitivityFactor = IlsEngine.F(f[5]);
                            break;
                        }
                    case "nnwf":
                        nnwf[(int.Parse(f[1]) - 1) * nCBs + int.Parse(f[2]) - 1].nnwf = byte.Parse(f[3]);
                        break;
                    default: Console.WriteLine("unknown cycle line: " + line); return 1;
                }
            }

            ulong pT = (ulong)triggers, pC = (ulong)cbs, pS = (ulong)sources, pSens = (ulong)sens, pN = (ulong)nnwf;
            bool ok = calc.Initialize(pT, pC, pS, pN);
            calc.StartCycle(DateTime.Now);
            ok = calc.CalculateTriggerValues(pT, pC, pS, pSens, pN) && ok;
            calc.EndCycle();

            Console.WriteLine("cycle " + (ok ? "ok" : "failed"));
            for (int i = 0; i < nTriggers; i++)
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "trigger {0}: LoadToShedMW={1} SpinReserve={2} ContingencySpinReserve={3} AssociatedMW={4}",
                    i + 1, triggers[i].LoadToShedMW, triggers[i].SpinReserve, triggers[i].ContingencySpinReserve, triggers[i].AssociatedMW));
            }
            for (int i = 0; i < nCBs; i++)
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "cb {0}: status={1} subsystem={2} TagLoadMW={3} SheddableLoadMW={4}",
                    i + 1, cbs[i].CB_Status, cbs[i].Subsystem, cbs[i].TagLoadMW, cbs[i].SheddableLoadMW));
            }
            if (generator != null)
                generator.Detach(calc);
            else
                loader.Unload();
            return ok ? 0 : 3;
        }
    }

    /// <summary>
    /// The engine side of IEngineCallbacks: tag records (FensaRa.ILSData) in unmanaged memory that
    /// a 32-bit handle can address, messages and tag writes printed.
    /// </summary>
    public class IlsEngine : MarshalByRefObject, IEngineCallbacks
    {
        public string LogFileName = string.Empty;
        public bool AppendLog;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Writes = new List<string>();
        private readonly Dictionary<string, IntPtr> m_Tags = new Dictionary<string, IntPtr>();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal static string[] Fields(string line)
        {
            int hash = line.IndexOf('#');
            if (hash >= 0) line = line.Substring(0, hash);
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        internal static float F(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static LordelinDBID Id(string[] f, int i)
        {
            return new LordelinDBID(uint.Parse(f[i]), uint.Parse(f[i + 1]));
        }

        private static string Key(string id, LordelinDBID dbid, string var)
        {
            return id + "|" + dbid.gid + ":" + dbid.iid + "|" + var;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc", SetLastError = true)]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        private const int LowPoolSize = 1 << 16;
        private static IntPtr s_LowPool = IntPtr.Zero;
        private static int s_LowUsed;

        /// <summary>
        /// Zeroed unmanaged memory. The engine hands tag records over as an int, so on a 64-bit
        /// process they come from a pool mapped below 2 GB (address hints to mmap).
        /// </summary>
        internal static IntPtr Zeroed(int size, bool low = false)
        {
            if (low && IntPtr.Size == 8)
            {
                if (s_LowPool == IntPtr.Zero)
                {
                    foreach (long hint in new long[] { 0x10000000, 0x20000000, 0x40000000, 0x60000000 })
                    {
                        // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS: anonymous pages are zeroed
                        IntPtr p = mmap(new IntPtr(hint), (UIntPtr)(uint)LowPoolSize, 3, 0x02 | 0x20, -1, IntPtr.Zero);
                        if (p != new IntPtr(-1) && p.ToInt64() + LowPoolSize < int.MaxValue)
                        {
                            s_LowPool = p;
                            break;
                        }
                        if (p != new IntPtr(-1))
                            munmap(p, (UIntPtr)(uint)LowPoolSize);
                    }
                    if (s_LowPool == IntPtr.Zero)
                        throw new OutOfMemoryException("no memory below 2 GB for tag records");
                }
                if (s_LowUsed + size > LowPoolSize)
                    throw new OutOfMemoryException("tag record pool full");
                IntPtr r = new IntPtr(s_LowPool.ToInt64() + s_LowUsed);
                s_LowUsed += (size + 7) & ~7;
                return r;
            }
            IntPtr m = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) Marshal.WriteByte(m, i, 0);
            return m;
        }

        /// <summary>
        /// tag ID gid iid var float|int value [quality [subsystem]]
        /// </summary>
        internal unsafe void SetTag(string[] f)
        {
            string key = Key(f[1], Id(f, 2), f[4]);
            IntPtr p;
            if (!m_Tags.TryGetValue(key, out p))
            {
                p = Zeroed(sizeof(ILSData), true);
                m_Tags[key] = p;
            }
            ILSData* d = (ILSData*)p;
            if (f[5] == "int")
            {
                d->datatype = (uint)ILSData.Flags.INTEGER;
                d->valI = int.Parse(f[6]);
                d->valF = d->valI;
            }
            else
            {
                d->datatype = (uint)ILSData.Flags.FLOAT;
                d->valF = F(f[6]);
            }
            d->opcQuality = f.Length > 7 ? Convert.ToUInt16(f[7], 16) : ILSData.OPC_QUALITY_GOOD;
            d->subsystem = f.Length > 8 ? ushort.Parse(f[8]) : (ushort)1;
        }

        public void PutMessage(uint level, string message)
        {
            string m = "[" + level + "] " + message;
            Messages.Add(m);
            Console.WriteLine(m);
        }

        public int GetTagDataHandle(string ID, LordelinDBID dbid, string VarName, ref int handle)
        {
            IntPtr p;
            if (!m_Tags.TryGetValue(Key(ID, dbid, VarName), out p))
                return 1;
            handle = p.ToInt32();
            return 0;
        }

        public unsafe ushort GetSubsystemForDBID(LordelinDBID dbid)
        {
            string suffix = "|" + dbid.gid + ":" + dbid.iid + "|";
            foreach (KeyValuePair<string, IntPtr> t in m_Tags)
                if (t.Key.Contains(suffix))
                    return ((ILSData*)t.Value)->subsystem;
            return 0;
        }

        private bool Write(string kind, string ID, LordelinDBID dbid, string VarName, object value)
        {
            string w = string.Format(CultureInfo.InvariantCulture, "{0} {1}|{2} = {3}", kind, ID, VarName, value);
            Writes.Add(w);
            Console.WriteLine(w);
            return true;
        }

        public bool WriteControlTag_Digital(string ID, LordelinDBID dbid, string VarName, bool value)
        {
            return Write("control", ID, dbid, VarName, value);
        }

        public bool WriteControlTag_Float(string ID, LordelinDBID dbid, string VarName, float value)
        {
            return Write("control", ID, dbid, VarName, value);
        }

        public bool WriteReportTag_Float(string ID, LordelinDBID dbid, string VarName, float value)
        {
            return Write("report", ID, dbid, VarName, value);
        }

        public bool WriteReportTag_Int(string ID, LordelinDBID dbid, string VarName, int value)
        {
            return Write("report", ID, dbid, VarName, value);
        }

        public string DebugLogFileName()
        {
            return LogFileName;
        }

        public bool AppendDebugLogFile()
        {
            return AppendLog;
        }
    }
}
