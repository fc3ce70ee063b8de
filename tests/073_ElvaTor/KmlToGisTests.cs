using System;
using System.IO;
using System.Linq;
using BelneVo;
using ElvaTor;
using Xunit;

namespace ElvaTor.Tests
{
    public class KmlToGisTests
    {
        static string Placemark(string name, string geometry, string style = null)
        {
            return "<Placemark><name>" + name + "</name>" + (style == null ? "" : "<styleUrl>" + style + "</styleUrl>") + geometry + "</Placemark>";
        }

        static string Point(string lonLat)
        {
            return "<Point><coordinates>" + lonLat + ",0</coordinates></Point>";
        }

        static string Line(string coordinates)
        {
            return "<LineString><coordinates>" + coordinates + "</coordinates></LineString>";
        }

        static string Folder(string name, params string[] placemarks)
        {
            return "<Folder><name>" + name + "</name>" + string.Concat(placemarks) + "</Folder>";
        }

        /// <summary>Runs the program on the KML document body and returns the layout it wrote.</summary>
        static PDEGIS Convert(string documentBody)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ElvaTor.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string kml = Path.Combine(dir, "net.kml");
                File.WriteAllText(kml, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document><name>Feeder</name>" + documentBody + "</Document></kml>");
                string mapping = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataExRes", "UniversalMapping", "KML.xml");
                string output = Path.Combine(dir, "net.xml");
                object rc = typeof(KmlType).Assembly.EntryPoint.Invoke(null, new object[] { new[] { kml, mapping, output } });
                Assert.Equal(0, rc);
                return new PDEGIS().LoadNorritixXml(output);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // The KML to GIS job: folders of points and lines become junctions and edges in metres,
        // joined by coordinate, and the load on a cable beside a shared breaker is moved behind it.
        [Fact]
        public void KmlNetworkBecomesConnectedGisLayout()
        {
            PDEGIS gis = Convert(
                Folder("Buses", Placemark("B1", Point("7.0,46.0"))) +
                Folder("Breakers", Placemark("CB1", Point("7.0,46.0"))) +
                Folder("Lines", Placemark("L1", Line("7.0,46.0,0 7.01,46.0,0"))) +
                Folder("Cables", Placemark("C1", Line("7.0,46.0,0 7.0,46.01,0"))) +
                Folder("Loads", Placemark("LD1", Point("7.0,46.01"))) +
                Folder("Fuses", Placemark("F1", Point("7.01,46.0"))) +
                Folder("Transformers", Placemark("T1", Point("7.02,46.0"))) +
                Folder("Photos", Placemark("P1", Point("7.03,46.0"))));
            Distrib d = gis.Distrib;
            Assert.Equal(1, gis.Distribution);

            double x = 0, y = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(7.0, 46.0), ref x, ref y);
            Junction bus = d.Junctions.Junctions.Single(j => j.ID == "B1");
            Assert.Equal(x, bus.XCoordinate, 6);
            Assert.Equal(y, bus.YCoordinate, 6);
            Assert.Equal("BUS", bus.Owns.Display.DisplayElementType);

            Assert.Equal(new[] { "E_CB1", "E_L1", "E_C1", "E_LD1", "E_F1", "E_T1" }, d.ListOfEdges.Edges.Select(e => e.ID).ToArray());
            Assert.DoesNotContain(d.Junctions.Junctions, j => j.ID == "P1");
            Assert.True(d.GetEdge("E_LD1").IsEdgeLumpedLoad());

            // Padded bounds enclose every point.
            double maxX = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(7.02, 46.0), ref maxX, ref y);
            Assert.True(d.Ceiling.XCoordinate > maxX + 1);
            Assert.True(d.Floor.XCoordinate < x);

            Distr_Connection breaker = d.GetConnectionForEdge("E_CB1");
            Assert.Equal("B1", breaker.FromId);
            // The line without a load stays at the bus; the cable feeding the load hangs from the
            // breaker's far end.
            Assert.Equal("B1", d.GetConnectionForEdge("E_L1").FromId);
            Distr_Connection cable = d.GetConnectionForEdge("E_C1");
            Assert.Equal(breaker.ToId, cable.FromId);
            Distr_Connection load = d.GetConnectionForEdge("E_LD1");
            Assert.Equal(cable.ToId, load.FromId);
            Assert.Equal(d.GetConnectionForEdge("E_L1").ToId, d.GetConnectionForEdge("E_F1").FromId);
        }

        // A repeated name takes the placemark's styleUrl, then a generated name; a multi-geometry
        // gives its first line; a placemark outside any mapped folder is skipped.
        [Fact]
        public void RepeatedNamesAndMultiGeometries()
        {
            PDEGIS gis = Convert(
                Placemark("X", Point("7.05,46.0")) +
                Folder("Lines",
                    Placemark("L", Line("7.0,46.0 7.01,46.0")),
                    Placemark("L", Line("7.01,46.0 7.02,46.0"), "#red"),
                    Placemark("L", Line("7.02,46.0 7.03,46.0"), "#red"),
                    Placemark("M", "<MultiGeometry><Point><coordinates>7.0,46.1</coordinates></Point>" + Line("7.0,46.0 7.0,46.02") + Line("7.0,46.0 7.0,46.03") + "</MultiGeometry>"),
                    Placemark("S", Line("7.0,46.0"))));
            Distrib d = gis.Distrib;
            Assert.Equal(new[] { "L", "#red", "Edge0", "M" }, d.ListOfEdges.Edges.Select(e => e.GUID_GIS).ToArray());
            Assert.Equal(2, d.GetEdge("M").Points.PointList.Count);
            double x = 0, y = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(7.0, 46.02), ref x, ref y);
            Assert.Equal(y, d.GetEdge("M").Points.LastPoint().YCoordinate, 6);
            Assert.Empty(d.Junctions.Junctions);
        }

        // A folder without a name is skipped, and line tuples may be parted by newlines, tabs and
        // several spaces.
        [Fact]
        public void UnnamedFoldersAndWrappedCoordinatesAreRead()
        {
            PDEGIS gis = Convert(
                "<Folder>" + Placemark("U", Point("7.05,46.0")) + "</Folder>" +
                Folder("Lines", Placemark("L", Line("\n  7.0,46.0,0\n\t7.01,46.0,0  7.02,46.0,0\n"))));
            Assert.Equal(3, gis.Distrib.ListOfEdges.Edges.Single(e => e.GUID_GIS == "L").Points.PointList.Count);
        }
    }
}
