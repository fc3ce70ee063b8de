using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CalneTor;
using Xunit;

namespace CalneTor.Tests
{
    public class LogicTests
    {
        static MappedObject StaticLoad(Dictionary<string, string> props)
        {
            MappedObject obj = new MappedObject();
            obj.NorritixTableName = "StaticLoad";
            obj.PropDict = props;
            return obj;
        }

        // The job: the test dialog that Logic.Main opens evaluates an equation over grid rows.
        [Fact]
        public void TestDialogEvaluatesSqrtOverTwoGridProperties()
        {
            using (LogicParserTest form = new LogicParserTest())
            {
                BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                T Field<T>(string name) => (T)typeof(LogicParserTest).GetField(name, f).GetValue(form);
                form.CreateControl();
                Field<ComboBox>("cmbFunctions").SelectedItem = "StaticLoad";
                Field<TextBox>("textBox1").Text = "sqrt(db(RatedActiveLoad)*db(RatedActiveLoad)+db(RatedReactiveLoad)*db(RatedReactiveLoad))";
                DataGridView grid = Field<DataGridView>("dataGridView1");
                grid.Rows.Add("RatedActiveLoad", "8");
                grid.Rows.Add("RatedReactiveLoad", "6");
                typeof(LogicParserTest).GetMethod("btnEvaluate_Click", f).Invoke(form, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("10", Field<Label>("lblResult").Text);
            }
        }

        [Fact]
        public void BaseFunctionsReachMathThroughInvokeOperator()
        {
            var obj = StaticLoad(new Dictionary<string, string> { { "a", "3" }, { "b", "5" } });
            Assert.Equal("5", Logic.Parse("StaticLoad", "hypot(db(a),4)", obj));
            Assert.Equal("4", Logic.Parse("StaticLoad", "imaginary(db(a),db(b))", obj));
            // An overloaded Math method is picked by the number of arguments.
            Assert.Equal("5", Logic.Parse("StaticLoad", "max(db(a),db(b))", obj));
        }

        [Fact]
        public void OperatorPrecedenceIsKept()
        {
            var obj = StaticLoad(new Dictionary<string, string> { { "a", "2" } });
            Assert.Equal("14", Logic.Parse("StaticLoad", "db(a)+3*4", obj));
            Assert.Equal("20", Logic.Parse("StaticLoad", "(db(a)+3)*4", obj));
        }

        [Fact]
        public void EqualPrecedenceOperatorsRunLeftToRight()
        {
            var obj = StaticLoad(new Dictionary<string, string> { { "a", "8" } });
            Assert.Equal("4", Logic.Parse("StaticLoad", "(db(a)-3-1)", obj));
        }

        [Fact]
        public void CaseInsideAWordWithoutAnOpeningParenIsLeftAsIs()
        {
            Assert.Equal("db(Showcase)", Logic.TranslateCase("db(Showcase)"));
        }

        [Fact]
        public void CapacitorKvarPerBankFromBankNumberAndMvarAlone()
        {
            Assert.Equal(600, new CapacitorFunctions().CalckvarPerBank(new double[] { 2, 1.2 }));
        }

        [Fact]
        public void UnknownPropertyGivesNoResult()
        {
            var obj = StaticLoad(new Dictionary<string, string> { { "a", "2" } });
            Assert.Null(Logic.Parse("StaticLoad", "db(missing)+1", obj));
        }

        // The MultiSpeak 3.0 model that the GIS import reads: a document with a line and a
        // located device.
        [Fact]
        public void MultiSpeakDocumentIsRead()
        {
            string xml = "<MultiSpeak xmlns='http://www.multispeak.org/Version_3.0'>"
                + "<ohPrimaryLine objectID='L1'><phaseCode>AB</phaseCode></ohPrimaryLine>"
                + "<transformerBank objectID='T1'><mapLocation><coord><X>1.5</X><Y>2.5</Y></coord></mapLocation></transformerBank>"
                + "</MultiSpeak>";
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MultiSpeak));
            MultiSpeak doc = (MultiSpeak)serializer.Deserialize(new System.IO.StringReader(xml));
            Assert.Equal(documentType.incremental, doc.documentType);
            ohPrimaryLine line = Assert.IsType<ohPrimaryLine>(doc.Items[0]);
            Assert.Equal("L1", line.objectID);
            Assert.Equal(phaseCd.AB, line.phaseCode);
            transformerBank bank = Assert.IsType<transformerBank>(doc.Items[1]);
            CoordType coord = Assert.IsType<CoordType>(bank.mapLocation.Item);
            Assert.Equal(1.5m, coord.X);
            Assert.Equal(2.5m, coord.Y);
        }

        [Fact]
        public void MappingElementWithoutANameLeavesLookupsWorking()
        {
            ETAPMapping mapping = new ETAPMapping();
            mapping.Elements.ElementList.Add(new Element());
            mapping.Elements.ElementList.Add(new Element { ThirdPartyElement = "ohPrimaryLine", EtapElement = "Cable" });
            Assert.Equal("Cable", mapping.GetEtapElement("ohPrimaryLine"));
        }

        [Fact]
        public void UnitOnAPropertyValueIsDropped()
        {
            var obj = StaticLoad(new Dictionary<string, string> { { "len", "400.0 m" } });
            Assert.Equal("800", Logic.Parse("StaticLoad", "db(len)*2", obj));
        }
    }
}
