using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UdmEngineLib;
using UdmEngineLib.Blocks;
using UdmEngineLib.MathRelated;
using UdmEngineLib.Sorting;
using UdmScriptEditor;
using Xunit;

namespace UdmEngineLib.Tests
{
    // The engine is static: every test initializes it first, as the host does.
    public class UdmEngineTests : IDisposable
    {
        private const string Model = @"using System; using System.Collections.Generic; using UdmEngineLib.Interfaces; using UdmScriptEditor;
namespace UdmEngineLib {
public class UserClass : IUdmExciter {
 public string SourceFile { get; set; } public string LookupTableFile { get; set; } public int TypeID { get; set; }
 public SortedDictionary<int, Tuple<string, string>> BlockInfos { get; set; } public Dictionary<int, IUserCode> ScriptBlocks { get; set; }
 public List<UdmConstBlockCs> ConstantBlocks { get; set; } public List<Scope> Scopes { get; set; }
 public double Ka; public double Vref; public double Efd;
 public UserClass() {
  this.Ka = 50; // ConstantBlockWithVariableParameter
 }
 public void Set_Ka(double v) { Ka = v; }
 public double InitializeSimulation(double Efd0, double Vt0, double a, double b, double c, double d, double e, double f, double g, double h, double i, double j, double k, double l, int m) { Efd = Efd0; Vref = Vt0 + Efd0 / Ka; return 0; }
 public double MainMode(double Efd0, double Vt, double a, double b, double c, double d, double e, double f, double g, double h, double i, double j, double k, double l, int m) { Efd += Settings.StepSize / 0.05 * (Ka * (Vref - Vt) - Efd); return Efd; }
 public void UpdateGV(int tsini) { } public void ReadConstBlockInputs() { }
 public Scope FindScopeByName(string name) { return Scopes.Find(s => s.Name == name); }
 public double[] GetScopeData() { return new[] { Efd }; } public double GetScopeData(int i) { return Efd; }
}}";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "udmtest" + Guid.NewGuid().ToString("N"));

        public UdmEngineTests()
        {
            Directory.CreateDirectory(dir);
            UdmEngine.Scopes.Clear();
        }

        public void Dispose()
        {
            UdmEngine.Scopes.Clear();
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private IUdmExciter Compile(string path)
        {
            UdmEngine.AddSourceFile(7, path);
            UdmEngine.CompileSourceFiles();
            return UdmEngine.Exciters[7];
        }

        [Fact]
        public void CompilesExciterModelAndRejectsBadSource()
        {
            UdmEngine.Initialize(1, 0.01, 100);
            IUdmExciter model = Compile(Write("Exc1.cs", Model));
            Assert.Same(model, UdmEngine.AllUdmModels.Single());
            Assert.Equal(7, model.TypeID);
            Assert.Equal(Path.Combine(dir, "Exc1.lk"), model.LookupTableFile);

            UdmEngine.Initialize(1, 0.01, 100);
            UdmEngine.AddSourceFile(1, Write("Bad.cs", "namespace UdmEngineLib { public class UserClass { int x = ; } }"));
            Assert.Equal("Could not compile model.", Assert.Throws<InvalidOperationException>(() => UdmEngine.CompileSourceFiles()).Message);
            Assert.Empty(UdmEngine.Exciters);
        }

        [Fact]
        public void MarkedConstantBecomesVariableBlockAndNeedsSetter()
        {
            UdmEngine.Initialize(1, 0.01, 100);
            UdmConstBlockCs block = Compile(Write("Exc2.cs", Model)).ConstantBlocks.Single();
            Assert.Equal("Ka", block.SignalName);
            Assert.Equal(50.0, block.DefaultValue);
            Assert.Equal("Set_Ka", block.SetValue.Name);

            UdmEngine.Initialize(1, 0.01, 100);
            UdmEngine.AddSourceFile(1, Write("Exc3.cs", Model.Replace("Set_Ka", "Set_Kx")));
            Assert.Contains("Ka", Assert.Throws<InvalidOperationException>(() => UdmEngine.CompileSourceFiles()).Message);
        }

        [Fact]
        public void MarkedConstantWithADotIsReadUnderACommaDecimalCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                UdmEngine.Initialize(1, 0.01, 100);
                Assert.Equal(1.5, Compile(Write("Exc5.cs", Model.Replace("Ka = 50", "Ka = 1.5"))).ConstantBlocks.Single().DefaultValue);
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void AssembliesOfEveryFilesScriptBlocksAreReferenced()
        {
            UdmEngine.AddScriptBlockFromTranslator("Other", 1, "return 0;", "");
            UdmEngine.AddScriptBlockFromTranslator("Exc6", 1, "return 0;", "System.Drawing.dll");
            try
            {
                UdmEngine.Initialize(1, 0.01, 100);
                Compile(Write("Exc6.cs", Model.Replace("public double Ka;", "public System.Drawing.Color C; public double Ka;")));
            }
            finally { UdmEngine.ScriptBlocks.Clear(); }
        }

        [Fact]
        public void InitializeFillsSettingsAndReadsBlockLibrary()
        {
            UdmEngine.Initialize(2, 0.01, 500);
            Assert.True(Settings.Enabled);
            Assert.Equal(200, Settings.NumSimulationSteps);
            Assert.Equal(500, Settings.NumPlotSteps);
            string[] gain = UdmEngine.FindCodeSnippetInBlockLibrary("        public double Gain(double u, double k)");
            Assert.Contains("return k * u;", gain[2]);
            Assert.Contains("// End Sub", gain.Last());
            Assert.Throws<InvalidOperationException>(() => UdmEngine.FindCodeSnippetInBlockLibrary("public double Gain(double u, double k)"));
        }

        [Fact]
        public void SortCutsTheLoopAndOrdersHiddenBlocksByLevel()
        {
            Block vt = new Block("Vt", "In", isGroup1: true), sum = new Block("Sum", "Sum"), lag = new Block("Lag", "Lag"),
                fb = new Block("Fb", "Gain"), efd = new Block("Efd", "Out", isGroup3: true);
            Line back = new Line(fb, sum);
            List<Line> lines = new List<Line> { new Line(vt, sum), new Line(sum, lag), new Line(lag, efd, fb), back };
            UdmModel diagram = new UdmModel(new List<Block> { vt, fb, lag, efd, sum }, lines);

            Assert.Equal(new[] { back }, diagram.SortStep1_FindAndDisconnectGraphLinks());
            Assert.False(back.IsConnected);
            diagram.SortStep2_Sort();
            Assert.Equal(new[] { "Sum", "Lag", "Fb" }, diagram.SortedBlocksGroup2.Select(b => b.Name));
            diagram.SortStep3_ReconnectedGraphLinks();
            Assert.True(lines.All(l => l.IsConnected));

            Assert.Throws<InvalidOperationException>(() => new UdmModel(new List<Block> { new Block("A", "Gain"), new Block("A", "Sum") }, new List<Line>()));
        }

        [Fact]
        public void ReflectionActsOnModelAndScopeStorageFollowsPlotSteps()
        {
            UdmEngine.Scopes["Exc4"] = new List<Scope> { new Scope("Vt", 2), new Scope("Efd", 1) };
            UdmEngine.Initialize(1, 0.01, 300);
            IUdmExciter model = Compile(Write("Exc4.cs", Model));
            object[] args = { 1.0, 1.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 1 };
            UdmEngine.Reflection_CallFunction(model, "InitializeSimulation", args);
            Assert.Equal(1.02, UdmEngine.Reflection_GetGlobalDoubleVar(model, "Vref"), 9);
            UdmEngine.Reflection_SetGlobalDoubleVar(model, "Ka", 100.0);
            Assert.Equal(100.0, UdmEngine.Reflection_GetGlobalDoubleVar(model, "Ka"));
            Assert.Equal(0.0, UdmEngine.Reflection_GetGlobalDoubleVar(model, "NoSuchField"));

            Scope efd = UdmEngine.FindScopeByName("Exc4", "Efd");
            Assert.Same(model, efd.ParentModel);
            Assert.Equal(2, efd.DataStartIndex);
            Assert.Equal(300, efd.Data.Single().Length);
        }

        [Fact]
        public void MathExpressionIsCheckedByEvaluatingIt()
        {
            UdmEngine.TestMathExpression("2*u1+1");
            UdmEngine.TestMathExpression("sin(u2)^2+max(u1,3)", 3);
            Assert.Throws<InvalidOperationException>(() => UdmEngine.TestMathExpression("foo(u1)"));
            Assert.Throws<FormatException>(() => UdmEngine.TestMathExpression("2*u1+"));
            // real division and right-associative power
            Assert.Equal(512.5, new MathEval1().Evaluate(new MathStringConverter().ConvertToCsharpMathString("1/2+2^3^2")));
        }
    }
}
