using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Globalization;
using FenbeRex;
using Xunit;

namespace AlneBex.Tests
{
    // Element labels: EquationSetBase fills "{Name}" templates from the element's public
    // properties (floats through ValueFormatter's significant-digit text) and hides the lines
    // of a tag switched off.
    public class LabelTemplateTests : System.IDisposable
    {
        private readonly CultureInfo m_Culture = Thread.CurrentThread.CurrentCulture;

        public void Dispose() { Thread.CurrentThread.CurrentCulture = m_Culture; }

        public class Source : IProjectNode
        {
            public string Name { get { return "R1"; } }
            public float Pickup { get { return 123.456f; } }
            public float Delay { get { return 0.0512345f; } }
            public string GetProjectValue(string TagName) { return null; }
            public bool UpdateProjectValue(string TagName) { return false; }
            public bool Equals(IProjectNode Other) { return ReferenceEquals(this, Other); }
            public bool IsRelatedTo(IProjectNode Other) { return false; }
            public bool IsDisabled(string Tag) { return false; }
            public string ID { get { return Name; } }
        }

        [Fact]
        public void TemplatesAreFilledAndTaggedLinesHidden()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            EquationSetBase labels = new EquationSetBase(new ArrayList { "{Name} {Name}", "Pickup {Pickup} A", "TD {Delay} s", "plain text" });
            labels.UpdateSource(new Source());
            Assert.Equal(new[] { "R1 R1", "Pickup 123.5 A", "TD 0.05123 s", "plain text" }, labels.DisplayStrings);

            labels.SetTagAndUpdate("Pickup", false);
            Assert.Equal(new[] { "R1 R1", "TD 0.05123 s", "plain text" }, labels.DisplayStrings);
            labels.SetTagAndUpdate("Pickup", true);
            Assert.Equal(4, labels.DisplayStrings.Length);
        }

        [Fact]
        public void MissingPropertyShowsNullAndSetValueReformats()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            EquationSetBase labels = new EquationSetBase(new ArrayList { "{Missing}/{Pickup}" });
            labels.UpdateSource(new Source());
            Assert.Equal("null/123.5", labels.DisplayStrings[0]);
            labels.SetPropertyValue("Pickup", 2000.4f);
            Assert.Equal("null/2000", labels.DisplayStrings[0]);
        }

        [Fact]
        public void CopiedTagTextKeepsACustomColour()
        {
            // a colour that is not a named one is kept by its hex ARGB name
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            LorraTix.CTagTextProperties tag = new LorraTix.CTagTextProperties();
            Color custom = Color.FromArgb(255, 18, 52, 86);
            typeof(LorraTix.CTagTextProperties).GetMethod("SetColor", all).Invoke(tag, new object[] { custom });
            object copy = typeof(LorraTix.CTagTextProperties).GetMethod("Clone", all).Invoke(tag, null);
            SolidBrush brush = (SolidBrush)typeof(LorraTix.CTagTextProperties).GetProperty("BrushValue", all).GetValue(copy, null);
            Assert.Equal(custom.ToArgb(), brush.Color.ToArgb());
        }
    }
}
