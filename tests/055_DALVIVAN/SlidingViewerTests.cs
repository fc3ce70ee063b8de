using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DALVIVAN.Tests
{
    public class SlidingViewerTests
    {
        [Fact]
        public void StepButtonsStopAtTheSliderEndsAndActionsToggleTheGrid()
        {
            // the viewer loads its button bitmaps from the working directory, as in the program's folder
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(CDistRelaySlidingViewer).Assembly.Location);
            Form host = new Form();
            try
            {
                CDistRelaySlidingViewer viewer = new CDistRelaySlidingViewer();
                host.Controls.Add(viewer);
                host.Show();
                Func<string, string> click = name =>
                {
                    ((Button)viewer.Controls.Find(name, true)[0]).PerformClick();
                    return viewer.Controls.Find(name.StartsWith("FaultLoc") ? "FaultLocTB" : "FaultResistTB", true)[0].Text;
                };
                Assert.Equal("0%", click("FaultLocLeftBTN"));
                Assert.Equal("1%", click("FaultLocRightBTN"));
                Assert.Equal("100%", click("FaultLocEndBTN"));
                Assert.Equal("100%", click("FaultLocRightBTN"));
                Assert.Equal("99%", click("FaultLocLeftBTN"));
                Assert.Equal("0%", click("FaultLocStartBTN"));
                Assert.Equal("30 ohm", click("FaultResistEndBTN"));
                Assert.Equal("30 ohm", click("FaultResistRightBTN"));
                Assert.Equal("29 ohm", click("FaultResistLeftBTN"));

                Control grid = viewer.Controls.Find("DeviceActionDGV", true)[0];
                Assert.False(grid.Visible);
                click("DeviceActionBTN");
                Assert.True(grid.Visible);
                click("DeviceActionBTN");
                Assert.False(grid.Visible);
            }
            finally
            {
                host.Dispose();
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
