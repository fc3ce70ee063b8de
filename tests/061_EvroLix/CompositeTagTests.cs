using System;
using System.IO;
using MainApp;
using ObsaNo;
using Xunit;

namespace RenvaRex.Tests
{
    /// <summary>
    /// Composite tags as the engine stand-in runs them: tag records, the evaluator compiled by the
    /// compile service, one ExecuteCode pass.
    /// </summary>
    public class CompositeTagTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "i19ct_" + Guid.NewGuid().ToString("N"));

        public CompositeTagTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { try { Directory.Delete(m_Dir, true); } catch (Exception) { } }

        private const string Evaluator = @"
using EvroLix;
using RenvaRex;
public class Evaluator : CTagEvaluatorBase
{
    public CTag_float F1 = new CTag_float(""Feeder1"", new DBID(7, 1), ""kW"");
    public CTag_float F2 = new CTag_float(""Feeder2"", new DBID(7, 2), ""kW"");
    public CTag_float_ctl Set = new CTag_float_ctl(""Gen1"", new DBID(7, 9), ""MWset"");
    public class Sum : CCompositeTag_float
    {
        Evaluator e;
        public Sum(Evaluator e) : base(""Plant"", new DBID(8, 1), ""TotalMW"") { this.e = e; }
        protected override bool EvaluateTagExpression() { Value = (e.F1 + e.F2) / 1000f; e.Set.Val = Value; return true; }
    }
    public class Loop : CCompositeTag_float
    {
        public Loop Other;
        public Loop(uint iid, string v) : base(""Plant"", new DBID(8, iid), v) { }
        protected override bool EvaluateTagExpression() { Value = Other + 1f; return true; }
    }
    public class Silent : CCompositeTag_float
    {
        public Silent() : base(""Plant"", new DBID(8, 5), ""Silent"") { }
        protected override bool EvaluateTagExpression() { return true; }
    }
    public Evaluator()
    {
        Loop a = new Loop(3, ""LoopA""), b = new Loop(4, ""LoopB"");
        a.Other = b; b.Other = a;
        m_Tags = new CTag[] { F1, F2, Set };
        m_CompositeTags = new CCompositeTag[] { new Sum(this), a, b, new Silent() };
    }
}";

        private const string StampEvaluator = @"
using EvroLix;
using RenvaRex;
public class Evaluator : CTagEvaluatorBase
{
    public CTag_float F1 = new CTag_float(""Feeder1"", new DBID(7, 1), ""kW"");
    public class Stamp : CCompositeTag_DateTime
    {
        public Stamp() : base(""Plant"", new DBID(8, 6), ""Stamp"") { }
        protected override bool EvaluateTagExpression() { return true; }
    }
    public class Total : CCompositeTag_float
    {
        Evaluator e;
        public Total(Evaluator e) : base(""Plant"", new DBID(8, 1), ""TotalMW"") { this.e = e; }
        protected override bool EvaluateTagExpression() { Value = e.F1 / 1000f; return true; }
    }
    public Evaluator()
    {
        m_Tags = new CTag[] { F1 };
        m_CompositeTags = new CCompositeTag[] { new Stamp(), new Total(this) };
    }
}";

        private TagEngine Run(string feeder2Quality, string evaluator = Evaluator)
        {
            string tags = Path.Combine(m_Dir, "tags.txt");
            File.WriteAllLines(tags, new[]
            {
                "tag Feeder1 7 1 kW float 400",
                "tag Feeder2 7 2 kW float 250 " + feeder2Quality,
                "tag Plant 8 1 TotalMW float 0",
                "tag Plant 8 3 LoopA float 0",
                "tag Plant 8 4 LoopB float 0",
                "tag Plant 8 5 Silent float 0",
                "tag Plant 8 6 Stamp datetime 2026-01-01",
            });
            TagEngine engine = new TagEngine();
            engine.Load(tags);
            CompileService factory = new CompileService();
            LordelinCompilerParameters cp = new LordelinCompilerParameters();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add(Path.Combine(dir, "RenvaRex.dll"));
            cp.ReferencedAssemblies.Add(Path.Combine(dir, "ObsaNo.dll"));
            cp.OutputAssembly = Path.Combine(m_Dir, "eval" + Guid.NewGuid().ToString("N") + ".dll");
            Assert.Equal(0, factory.CompileCode(evaluator, cp, engine));
            IExecuteCode code = factory.Create(cp.OutputAssembly, "Evaluator", engine);
            Assert.NotNull(code);
            Assert.Equal(0, code.ExecuteCode(engine, engine));
            return engine;
        }

        [Fact]
        public void CompositeTagsAreEvaluatedAndWrittenBack()
        {
            TagEngine engine = Run("c0");
            Assert.Equal("Plant|8:1|TotalMW = 0.65 quality 0x00c0", engine.Value("Plant|8:1|TotalMW"));
            Assert.Contains("Plant|8:1|TotalMW", engine.Updated);
            Assert.Contains("control Gen1|7:9|MWset = 0.65", engine.Writes);
        }

        [Fact]
        public void BadInputMakesTheResultUncertain()
        {
            TagEngine engine = Run("00");
            Assert.Equal("Plant|8:1|TotalMW = 0.65 quality 0x0040", engine.Value("Plant|8:1|TotalMW"));
        }

        [Fact]
        public void CircularReferenceAndMissingAssignmentGiveConfigError()
        {
            TagEngine engine = Run("c0");
            Assert.Equal("Plant|8:3|LoopA = NaN quality 0x0004", engine.Value("Plant|8:3|LoopA"));
            Assert.Equal("Plant|8:4|LoopB = NaN quality 0x0004", engine.Value("Plant|8:4|LoopB"));
            Assert.Contains("Error: circular reference in tag [[t:Plant|LoopA]]", engine.Messages);
            Assert.EndsWith("quality 0x0004", engine.Value("Plant|8:5|Silent"));
        }

        [Fact]
        public void ADateTagThatAssignsNothingGetsConfigErrorAndTheNextTagsAreWritten()
        {
            TagEngine engine = Run("c0", StampEvaluator);
            Assert.EndsWith("quality 0x0004", engine.Value("Plant|8:6|Stamp"));
            Assert.Equal("Plant|8:1|TotalMW = 0.4 quality 0x00c0", engine.Value("Plant|8:1|TotalMW"));
        }
    }
}
