// Host side of 110_UdmEngineLib: the main application drives the static UdmEngine API
// (settings, compile, scopes, reflection calls, math check) and sorts block diagrams with UdmModel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UdmEngineLib;
using UdmEngineLib.Blocks;
using UdmEngineLib.Interfaces;
using UdmEngineLib.Sorting;
using UdmScriptEditor;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// udm &lt;model.cs&gt;… [tstop dt steps] [options]: initializes the engine, compiles each model and
        /// applies the options in order to every model.
        /// Options: -scope name:signals (a data plotter of each model, as the translator adds it),
        /// -set field=value, -get field, -call Method[:a,b,…] (once), -run Method[:a,b,…] (every simulation step),
        /// -expr "math expression", -snippet "block library signature line", -graph diagram.txt
        /// (lines "block name type [in|out]" and "line source dest…").
        /// </summary>
        public static int udm(string[] args)
        {
            List<string> files = new List<string>();
            List<double> numbers = new List<double>();
            List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();
            List<Scope> scopes = new List<Scope>();
            for (int i = 0; i < args.Length; i++)
            {
                double d;
                if (args[i].StartsWith("-") && i + 1 < args.Length && !double.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    options.Add(new KeyValuePair<string, string>(args[i], args[++i]));
                else if (double.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    numbers.Add(d);
                else
                    files.Add(Path.GetFullPath(args[i]));
            }
            foreach (var o in options.Where(o => o.Key == "-scope"))
            {
                string[] p = o.Value.Split(':');
                scopes.Add(new Scope(p[0], int.Parse(p[1])));
            }
            foreach (string f in files)
            {
                string className = Path.GetFileNameWithoutExtension(f).ChangeToValidFileName();
                UdmEngine.Scopes[className] = scopes.Select(s => new Scope(s.Name, s.SignalCount)).ToList();
            }
            if (!scopes.Any()) UdmEngine.Scopes.Clear();

            UdmEngine.Initialize(numbers.Count > 0 ? numbers[0] : 1.0, numbers.Count > 1 ? numbers[1] : 0.01, numbers.Count > 2 ? (int)numbers[2] : 20000);
            Console.WriteLine("settings: tstop={0} dt={1} plot steps={2} simulation steps={3}; block library: {4} lines",
                Settings.StopTime, Settings.StepSize, Settings.NumPlotSteps, Settings.NumSimulationSteps, Settings.LibFileData.Length);

            int failures = 0;
            for (int i = 0; i < files.Count; i++)
            {
                try
                {
                    UdmEngine.ClearPreviousSourceFiles();
                    UdmEngine.AddSourceFile(i + 1, files[i]);
                    UdmEngine.CompileSourceFiles();
                }
                catch (Exception ex)
                {
                    failures++;
                    Console.WriteLine("{0}: {1}", Path.GetFileName(files[i]), ex.Message);
                }
            }

            foreach (IUdmModel model in UdmEngine.AllUdmModels)
            {
                string kind = model is IUdmExciter ? "exciter" : model is IUdmGovernor ? "governor" : model is IUdmPss ? "pss" : model is IUdmLoad ? "load" : "wtg";
                string className = Path.GetFileNameWithoutExtension(model.SourceFile).ChangeToValidFileName();
                Console.WriteLine("model {0}: {1} {2}, lookup table {3}", model.TypeID, kind, model.SourceFile, model.LookupTableFile);
                foreach (UdmConstBlockCs c in model.ConstantBlocks)
                    Console.WriteLine("  variable constant {0} = {1} (set by {2})", c.SignalName, c.DefaultValue, c.SetValue.Name);
                foreach (Scope s in model.Scopes)
                {
                    Scope found = UdmEngine.FindScopeByName(className, s.Name);
                    Console.WriteLine("  scope {0}: {1} signals from index {2}, {3} plot steps each", found.Name, found.SignalCount, found.DataStartIndex, found.Data[0].Length);
                }
                foreach (var o in options)
                {
                    try
                    {
                        RunModelOption(model, o.Key, o.Value);
                    }
                    catch (Exception ex)
                    {
                        failures++;
                        Console.WriteLine("  {0} {1}: {2}", o.Key, o.Value, (ex is TargetInvocationException ? ex.InnerException : ex).Message);
                    }
                }
            }

            foreach (var o in options)
            {
                try
                {
                    if (o.Key == "-expr")
                    {
                        UdmEngine.TestMathExpression(o.Value, 10);
                        Console.WriteLine("expression {0}: ok", o.Value);
                    }
                    else if (o.Key == "-snippet")
                        Console.WriteLine(string.Join(Environment.NewLine, UdmEngine.FindCodeSnippetInBlockLibrary(o.Value)));
                    else if (o.Key == "-graph")
                        SortDiagram(o.Value);
                }
                catch (Exception ex)
                {
                    failures++;
                    Console.WriteLine("{0} {1}: {2}", o.Key, o.Value, ex.Message);
                }
            }
            return failures == 0 ? 0 : 2;
        }

        private static void RunModelOption(IUdmModel model, string option, string value)
        {
            if (option == "-set")
            {
                string[] p = value.Split('=');
                UdmEngine.Reflection_SetGlobalDoubleVar(model, p[0], double.Parse(p[1], CultureInfo.InvariantCulture));
                Console.WriteLine("  set {0} = {1}", p[0], p[1]);
            }
            else if (option == "-get")
                Console.WriteLine("  {0} = {1}", value, UdmEngine.Reflection_GetGlobalDoubleVar(model, value));
            else if (option == "-call" || option == "-run")
            {
                string[] p = value.Split(new[] { ':' }, 2);
                MethodInfo method = model.GetType().GetMethod(p[0]);
                string[] texts = p.Length > 1 ? p[1].Split(',') : new string[0];
                object[] callArgs = method == null ? null : method.GetParameters()
                    .Select((par, k) => Convert.ChangeType(texts[k], par.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                int times = option == "-run" ? Settings.NumSimulationSteps : 1;
                object result = null;
                for (int k = 0; k < times; k++)
                    result = UdmEngine.Reflection_CallFunction(model, p[0], callArgs);
                Console.WriteLine("  {0} x{1} -> {2}", p[0], times, result ?? "(void)");
            }
        }

        /// <summary>Reads a block diagram, sorts it (loops cut, then reconnected) and prints the order.</summary>
        private static void SortDiagram(string path)
        {
            List<Block> blocks = new List<Block>();
            List<Line> lines = new List<Line>();
            foreach (string[] w in File.ReadAllLines(path).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 0))
            {
                if (w[0] == "block")
                    blocks.Add(new Block(w[1], w[2], w.Length > 3 && w[3] == "in", w.Length > 3 && w[3] == "out"));
                else if (w[0] == "line")
                    lines.Add(new Line(blocks.First(b => b.Name == w[1]), w.Skip(2).Select(n => blocks.First(b => b.Name == n)).ToArray()));
            }
            UdmModel diagram = new UdmModel(blocks, lines, path);
            List<Line> cut = diagram.SortStep1_FindAndDisconnectGraphLinks();
            Console.WriteLine("loop lines cut: {0}", string.Join(" ", cut));
            diagram.SortStep2_Sort();
            Console.WriteLine("order: {0} | {1} | {2}", string.Join(" ", diagram.SortedBlocksGroup1), string.Join(" ", diagram.SortedBlocksGroup2), string.Join(" ", diagram.SortedBlocksGroup3));
            diagram.SortStep3_ReconnectedGraphLinks();
            Console.WriteLine("reconnected: {0}", lines.All(l => l.IsConnected));
        }
    }
}
