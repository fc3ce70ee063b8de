using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using PelleDex;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace PelleDex.Tests
{
    public class TemplateLibraryTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "pelledex-" + Guid.NewGuid().ToString("N"));
        public TemplateLibraryTests() { Directory.CreateDirectory(Path.Combine(m_dir, "xaml")); }
        public void Dispose() { try { Directory.Delete(m_dir, true); } catch (IOException) { } }

        private static ElementTemplate Template(string name, string type, uint gid, string xaml, params string[] tags)
        {
            ElementTemplate t = new ElementTemplate { templateName = name, elementType = type, elementTypeGid = gid, xamlFile = xaml, initialSize = new Size(800, 600) };
            foreach (string tag in tags) t.AddOrUpdateTag(new TagTemplate { varName = tag, testValue = "1.5" });
            return t;
        }

        // Job: the template library (the editor itself is WPF-bound, so the test starts behind
        // it, at the library the host hands to it and writes on OK).
        [Fact]
        public void LibraryCopiesTemplatesAndWritesThemBackWithRelativeXamlPaths()
        {
            string file = Path.Combine(m_dir, "templates.xml");
            CTemplateLibrary_data_CLR data = new CTemplateLibrary_data_CLR();
            data.SetTemplateLibraryName(file);
            Assert.False(data.ReadTemplates(false));
            Assert.True(data.ReadTemplates(true));
            ElementTemplateSet set = data.Templates();
            set.SetTemplateFilePath(m_dir);
            set.AddOrUpdateTemplate(Template("Breaker", "Switch", 7, Path.Combine(m_dir, "xaml", "breaker.xaml"), "Amps", "State"));
            // A copy as the editor's Copy button makes it: a unique name within the column limit.
            ElementTemplate copy = new ElementTemplate(data.Templates().FindByName("breaker"));
            copy.templateName = set.UniqueName(copy.templateName, 25);
            set.AddOrUpdateTemplate(copy);
            copy.AddOrUpdateTag(new TagTemplate { varName = "Volts" });
            Assert.True(data.WriteTemplates());
            Assert.Contains(@".\xaml\breaker.xaml", File.ReadAllText(file));
            Assert.DoesNotContain(m_dir, File.ReadAllText(file));

            CTemplateLibrary_CLR lib = new CTemplateLibrary_CLR(file);
            ElementTemplate read = lib.GetTemplateGivenName("Breaker1");
            Assert.NotNull(read);
            Assert.Equal(new[] { "Amps", "State", "Volts" }, Array.ConvertAll(read.Tags, t => t.varName));
            Assert.Equal(2, lib.GetTemplateSet().Items.Length);
            Assert.Equal(2, lib.GetTemplateGivenName("Breaker").Tags.Length);
            File.WriteAllText(Path.Combine(m_dir, "xaml", "breaker.xaml"), "<Grid/>");
            Assert.True(File.Exists(lib.GetXamlPathForTemplate(read)));
            Assert.Equal(new[] { "Breaker", "Breaker1" }, lib.GetTemplateSet().GetItemNamesForGid(7));
            Assert.Empty(lib.GetTemplateSet().GetItemNamesForGid(8));
        }
    }

    public class TagTemplateTests
    {
        // Job: a stored tag without an I/O type takes it from its isInputOrMonitor flag.
        [Fact]
        public void TagWithoutIoTypeReadsItsInputOrMonitorFlag()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TagTemplate));
            TagTemplate tag = (TagTemplate)serializer.Deserialize(new StringReader("<TagTemplate varName=\"Amps\" isInputOrMonitor=\"false\" />"));
            Assert.Equal("Rep", tag.ioType);
        }
    }

    public class MeterAndPickerTests
    {
        private static List<meterData_clr> Meters()
        {
            return new List<meterData_clr>
            {
                new meterData_clr { meterName = "M2", meterType = "G", area = "North", zone = "Z1", region = "R1", Template = "Gen" },
                new meterData_clr { meterName = "M1", meterType = "L", area = "South", zone = "Z1", region = "R1", Template = "Load" },
                new meterData_clr { meterName = "M3", meterType = "F", area = "North", zone = "Z2", region = "R1", Template = "Line", isSourceMeter = true },
            };
        }

        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        // Job: meter definitions: an area filter hides its meters; the flags set on the selected
        // rows and a check box click reach the meters GetDataList returns.
        [Fact]
        public void MeterEditorFiltersByAreaAndReturnsTheEditedFlags()
        {
            List<meterData_clr> meters = Meters();
            using (MeterDefinitionEditor dlg = new MeterDefinitionEditor())
            {
                dlg.AreaList.Add("North"); dlg.AreaList.Add("South");
                dlg.ZoneList.Add("Z1"); dlg.ZoneList.Add("Z2");
                dlg.RegionList.Add("R1");
                dlg.SetDataList(meters);
                dlg.Show();
                GridControl grid = Find<GridControl>(dlg, "gridControl");
                // Load sorts by meter ID.
                Assert.Equal("M1", grid[1, 1].Text);
                CheckedListBox areas = Find<CheckedListBox>(dlg, "listBoxAreas");
                areas.SetItemChecked(areas.Items.IndexOf("South"), false);
                dlg.ApplyAllFilter();
                Assert.True(grid.HideRows[1]);
                Assert.False(grid.HideRows[2]);
                Assert.False(grid.HideRows[3]);

                grid.Selections.Add(GridRangeInfo.Cells(2, 0, 3, 0));
                CheckBox boundary = Find<CheckBox>(dlg, "checkBoxBoundary");
                // A click toggles the box (to checked) and sets the flag on the selected rows.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(boundary, new object[] { EventArgs.Empty });
                grid.RaiseCheckBoxClick(2, 5);
                dlg.Close();
            }
            List<meterData_clr> edited = meters;
            Assert.True(edited[0].isBoundary);
            Assert.False(edited[2].isBoundary); // a source meter keeps its boundary flag
            Assert.True(edited[0].isITS);
            Assert.False(edited[1].isITS);
        }

        // Job: a bulk option applied to a row selection that takes in the header row reaches
        // every meter below it.
        [Fact]
        public void MeterEditorOptionOnRowsFromTheHeaderSetsEveryMeter()
        {
            List<meterData_clr> meters = Meters();
            using (MeterDefinitionEditor dlg = new MeterDefinitionEditor())
            {
                dlg.SetDataList(meters);
                dlg.Show();
                Find<GridControl>(dlg, "gridControl").Selections.Add(GridRangeInfo.Cells(0, 0, 3, 0));
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Find<CheckBox>(dlg, "checkBoxITS"), new object[] { EventArgs.Empty });
                dlg.Close();
            }
            Assert.All(meters, m => Assert.True(m.isITS));
        }

        // Job: the type picker sets the template's element type to the chosen entry.
        [Fact]
        public void TypePickerSetsTheChosenElementType()
        {
            ElementTemplate t = new ElementTemplate { templateName = "New", elementType = "Bus", elementTypeGid = 3 };
            using (TemplateTypePicker picker = new TemplateTypePicker())
            {
                picker.elementTypes = new[] { new ElementGidEntry { name = "Bus", gid = 3 }, new ElementGidEntry { name = "Meter", gid = 9 } };
                picker.elemTemplate = t;
                picker.Show();
                ComboBox combo = Find<ComboBox>(picker, "comboBox1");
                Assert.Equal(0, combo.SelectedIndex);
                combo.SelectedIndex = 1;
                Find<Button>(picker, "buttonOK").PerformClick();
                picker.Close();
            }
            Assert.Equal("Meter", t.elementType);
            Assert.Equal(9u, t.elementTypeGid);
        }
    }
}
