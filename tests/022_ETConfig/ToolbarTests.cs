using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class ToolbarTests
    {
        // A button added on the Online Toolbar page, with Overwrite ticked, is written by Apply
        // into OnlineViewer\OnlineToolbar.xaml beside the OPC demo data.
        [Fact]
        public void ToolbarButton_Apply_WritesOnlineToolbarXaml()
        {
            string dir = NewDir();
            string xaml = null;
            ApplyTests.WithEnv(dir, () => OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    TabControl tabs = Get<TabControl>(f, "tabControl1");
                    tabs.SelectedTab = Get<TabPage>(f, "tabPage_OnlineToolbar");
                    Application.DoEvents();
                    SqlPaths(f, dir);
                    Click(f, "button_add_Click");
                    BindingSource buttons = Get<BindingSource>(f, "OLBinding");
                    OnlineToolbarData b = (OnlineToolbarData)buttons[buttons.Count - 1];
                    b.ButtonPosition = "button3";
                    b.DisplayName = "Trend";
                    b.Tooltip = "Open the trend";
                    b.Command = "pscmd_shellexecute";
                    b.AdditionalParam = "EtTrend.exe";
                    Get<ComboBox>(f, "comboBox_column").SelectedItem = "11";
                    Get<ComboBox>(f, "comboBox_row").SelectedItem = "2";
                    Get<CheckBox>(f, "checkbox_overwrite").Checked = true;
                    // the OPC demo data file as set on the system page, in this machine's form
                    Get<ConfigState>(f, "currentConfigState").opcDemoTxt = Path.Combine(dir, "Example-RT", "Example-RTDemoData.txt");
                    Click(f, "buttonApply_Click");
                    string opcDemo = Get<ConfigState>(f, "currentConfigState").opcDemoTxt;
                    xaml = Path.GetDirectoryName(opcDemo) + "\\OnlineViewer\\OnlineToolbar.xaml";
                    Assert.Contains("Processing " + xaml, Log(f));
                }
                finally { f.Close(); }
            }));
            XmlDocument doc = new XmlDocument();
            doc.Load(xaml);
            XmlElement button = (XmlElement)doc.SelectSingleNode("//*[@CommandText='pscmd_shellexecute']");
            Assert.True(button != null, doc.OuterXml);
            Assert.Contains("Trend", button.OuterXml);
            Assert.Contains("EtTrend.exe", button.OuterXml);
            Assert.Equal("0", button.GetAttribute("Grid.Row"));     // button3: top row, second column
            Assert.Equal("1", button.GetAttribute("Grid.Column"));
        }

        // A two-row toolbar with only button3 set: the filler for slot 2 spans both rows of the
        // last column, as button2 itself would, and a small color value is written as a full brush.
        [Fact]
        public void ToolbarXaml_Slot2FillerInLastColumn_SmallColorPadded()
        {
            string xaml = Path.Combine(NewDir(), "OnlineToolbar.xaml");
            ConfigState cs = new ConfigState();
            cs.olToolbar.RowNum = "2";
            cs.olToolbar.ColumnNum = "3";
            cs.olToolbar.ButtonConfig.Add(new OnlineToolbarData { ButtonPosition = "button3", BgColor = "255" });
            OnlineToolbarData.ProcessXamlFile(xaml, cs);
            XmlDocument doc = new XmlDocument();
            doc.Load(xaml);
            XmlElement filler = (XmlElement)doc.SelectSingleNode("//*[@Name='button2']");
            Assert.Equal(new[] { "0", "2", "2" }, new[] { filler.GetAttribute("Grid.Row"), filler.GetAttribute("Grid.Column"), filler.GetAttribute("Grid.RowSpan") });
            Assert.Equal("#0000FF", ((XmlElement)doc.SelectSingleNode("//*[@Name='button3']")).GetAttribute("Background"));
        }
    }
}
