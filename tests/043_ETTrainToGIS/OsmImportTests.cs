using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneVo;
using ETTrainToGIS;
using Xunit;

namespace ETTrainToGIS.Tests
{
    public class OsmImportTests : IDisposable
    {
        const string Osm =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><osm version=\"0.6\">" +
            "<node id=\"1\" lat=\"46.0\" lon=\"7.0\"/><node id=\"2\" lat=\"46.005\" lon=\"7.01\"/><node id=\"3\" lat=\"46.01\" lon=\"7.02\"/>" +
            "<node id=\"4\" lat=\"46.006\" lon=\"7.011\"><tag k=\"railway\" v=\"station\"/><tag k=\"name\" v=\"Alpdorf\"/></node>" +
            "<node id=\"5\" lat=\"46.0061\" lon=\"7.0111\"/><node id=\"6\" lat=\"46.0061\" lon=\"7.0115\"/><node id=\"7\" lat=\"46.0062\" lon=\"7.0115\"/>" +
            "<way id=\"100\"><nd ref=\"1\"/><nd ref=\"2\"/><nd ref=\"3\"/><tag k=\"railway\" v=\"rail\"/><tag k=\"usage\" v=\"main\"/></way>" +
            "<way id=\"101\"><nd ref=\"5\"/><nd ref=\"6\"/><nd ref=\"7\"/><nd ref=\"5\"/><tag k=\"railway\" v=\"platform\"/><tag k=\"name\" v=\"1\"/></way>" +
            "<way id=\"102\"><nd ref=\"1\"/><nd ref=\"3\"/><tag k=\"highway\" v=\"residential\"/></way>" +
            "<way id=\"103\"><nd ref=\"2\"/><nd ref=\"99\"/><tag k=\"railway\" v=\"rail\"/></way>" +
            "<way id=\"104\"><nd ref=\"6\"/><nd ref=\"7\"/><tag k=\"building\" v=\"house\"/></way>" +
            "</osm>";

        readonly string dir = Path.Combine(Path.GetTempPath(), "ETTrainToGIS.Tests." + Guid.NewGuid().ToString("N"));
        readonly string osmFile;

        public OsmImportTests()
        {
            Directory.CreateDirectory(dir);
            osmFile = Path.Combine(dir, "lines.osm");
            File.WriteAllText(osmFile, Osm);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Puts a mapping tool that ends with the exit code on the PATH, shows the dialog, imports
        /// the OSM file and returns whether the dialog closed.
        /// </summary>
        bool Import(int exitCode)
        {
            string tool = Path.Combine(dir, "tool");
            Directory.CreateDirectory(tool);
            string exe = Path.Combine(tool, "Universal_DataX_Mapping.exe");
            File.WriteAllText(exe, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(dir, "args.txt") + "\"\n" +
                "for a in \"$@\"; do echo \"$a\"; done > \"" + Path.Combine(dir, "argv.txt") + "\"\nexit " + exitCode + "\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", tool + Path.PathSeparator + path);
            NewTrainDlg dlg = new NewTrainDlg();
            try
            {
                dlg.Show();
                ((RadioButton)dlg.Controls.Find("osmDataRadio", true)[0]).Checked = true;
                dlg.Controls.Find("addressTB", true)[0].Text = osmFile;
                ((Button)dlg.Controls.Find("importBtn", true)[0]).PerformClick();
                Application.DoEvents();
                Assert.StartsWith("-mOSM -d", File.ReadAllText(Path.Combine(dir, "args.txt")));
                return dlg.IsDisposed;
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                if (!dlg.IsDisposed)
                {
                    dlg.Close();
                    dlg.Dispose();
                }
            }
        }

        [System.Runtime.InteropServices.DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        // A project folder and name with spaces (on the command line the dialog reads, set through
        // the runtime) reach the mapping tool as one argument each.
        [Fact]
        public void ProjectWithSpacesReachesMappingToolWhole()
        {
            string[] saved = Environment.GetCommandLineArgs();
            string project = Path.Combine(dir, "my projects");
            string[] args = { "ETTrainToGIS.exe", "-d" + project, "-nRail Net" };
            mono_runtime_set_main_args(args.Length, args);
            try
            {
                Import(3);
            }
            finally
            {
                mono_runtime_set_main_args(saved.Length, saved);
            }
            Assert.Equal(new[] { "-mOSM", "-d" + project, "-nRail Net" }, File.ReadAllLines(Path.Combine(dir, "argv.txt")));
        }

        // The OSM import job: the mapping tool ends well, the railway is written as the traction
        // layout (beside the OSM file, as the test runner names no project) and the dialog closes.
        [Fact]
        public void ImportWritesTractionLayoutAndCloses()
        {
            Assert.True(Import(0));
            PDEGIS gis = new PDEGIS().LoadNorritixXml(Path.Combine(dir, "lines_pde.xml"));
            Assert.Equal(1, gis.Traction);
            Assert.Equal(new[] { "4", "100", "101" }, gis.TractionLayout.Structures.Select(s => s.ID).ToArray());
        }

        [Fact]
        public void FailedMappingToolLeavesDialogOpen()
        {
            Assert.False(Import(3));
            Assert.False(File.Exists(Path.Combine(dir, "lines_pde.xml")));
        }

        // Points in web-mercator metres (EPSG:900913 the same as 3857); closed ways are polygons;
        // ways of other features or with fewer than two known nodes are left out.
        [Fact]
        public void RailFeaturesAreProjectedAndTyped()
        {
            Train train = new Train(osmFile);
            train.m_Projection = Train.DATUM.EPSG_900913;
            string file = train.ProcessXML();
            Assert.Equal(Path.Combine(dir, "lines_pde.xml"), file);
            PDEGIS gis = new PDEGIS().LoadNorritixXml(file);
            Structures[] s = gis.TractionLayout.Structures.ToArray();
            Assert.Equal("station", s[0].ElementType);
            Assert.Equal("Alpdorf", s[0].FigureObj.TrainStation);
            Assert.Equal("Point", s[0].FigureObj.Type);
            Assert.Equal("railway", s[1].NorritixFeature);
            Assert.Equal("Polyline", s[1].FigureObj.Type);
            Assert.Equal("main", s[1].FigureObj.TrackType);
            double x = 0, y = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(7.02, 46.01), ref x, ref y);
            GisPoint last = s[1].FigureObj.Points.LastPoint();
            Assert.Equal(x, last.XCoordinate, 6);
            Assert.Equal(y, last.YCoordinate, 6);
            Assert.Equal(x, gis.Distrib.Ceiling.XCoordinate, 6);
            Assert.Equal("Polygon", s[2].FigureObj.Type);
            Assert.Equal("1", s[2].FigureObj.Platform);
        }
    }
}
