using System;
using System.IO;
using System.Linq;
using BelneVo;
using Xunit;

namespace BelneVo.Tests
{
    public class BelneVoTests
    {
        static Junction J(string id, double x, double y)
        {
            return new Junction { ID = id, GUID_GIS = id, XCoordinate = x, YCoordinate = y };
        }

        static Edge E(string id, params double[] xy)
        {
            Edge e = new Edge { ID = id, GUID_GIS = id, ElementType = "DISTLINE" };
            for (int i = 0; i < xy.Length; i += 2)
                e.Points.PointList.Add(new GisPoint(xy[i], xy[i + 1]));
            return e;
        }

        // The GIS layout job: a network written as a DISTRIBUTION file and read back.
        [Fact]
        public void LayoutRoundTripsWithOrderedBounds()
        {
            PDEGIS gis = new PDEGIS { Distribution = 1, Distrib = new Distrib() };
            gis.Distrib.MapUnit = 9;
            gis.Distrib.Floor.XCoordinate = 10;
            gis.Distrib.Ceiling.XCoordinate = 4;
            gis.Distrib.Floor.YCoordinate = 1;
            gis.Distrib.Ceiling.YCoordinate = 8;
            gis.Distrib.AddJunction(J("J1", 0, 0));
            gis.Distrib.AddJunction(J("J2", 100, 0));
            gis.Distrib.AddEdge(E("L1", 0, 0, 100, 0));
            gis.Distrib.AddConnection("J1", "J2", "L1");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dat");
            string written = Path.ChangeExtension(path, ".xml");
            try
            {
                Assert.True(gis.CreateNorritixXml(path));
                string xml = File.ReadAllText(written);
                Assert.Contains("<DISTRIBUTION", xml);
                Assert.Contains("<DISTR_CONNECTIONS>", xml);
                PDEGIS back = new PDEGIS().LoadNorritixXml(written);
                Assert.Equal(4, back.Distrib.Floor.XCoordinate);
                Assert.Equal(10, back.Distrib.Ceiling.XCoordinate);
                Assert.Equal(9, back.Distrib.MapUnit);
                Assert.Equal(2, back.Distrib.Junctions.Junctions.Count);
                Edge line = back.Distrib.GetEdge("L1");
                Assert.Equal(100, line.GetEndPoint().XCoordinate);
                Distr_Connection con = back.Distrib.GetConnectionForEdge("L1");
                Assert.Equal("J1", con.FromId);
                Assert.Equal("J2", con.ToId);
            }
            finally
            {
                File.Delete(written);
            }
        }

        [Fact]
        public void ConnectionEndsAreFilledThenDetached()
        {
            Distrib d = new Distrib();
            d.AddConnection(null, "J2", "L1");
            d.AddConnection("J1", null, "L1");
            d.AddConnection("J1", "J3", "L2");
            d.AddConnection("J4", "J1", "L3");
            Distr_Connection l1 = d.GetConnectionForEdge("L1");
            Assert.Equal("J1", l1.FromId);
            Assert.Equal("J2", l1.ToId);
            Assert.Equal(3, d.GetConnectionsForJunction("J1").Count);
            Assert.True(d.MoreThanNCons("J1", 2));
            Assert.False(d.MoreThanNCons("J2", 1));
            Distr_Connection moved = d.UpdateConnection(null, "J2", "L1");
            Assert.Same(l1, moved);
            Assert.Null(l1.FromId);
            Assert.False(d.MoreThanNCons("J1", 2));
            Assert.Null(d.UpdateConnection("J1", "J2", "none"));
            Distr_Connection replacement = new Distr_Connection { EdgeId = "L1", FromId = "J9", ToId = "J2" };
            d.AddConnection(replacement, l1);
            Assert.Same(replacement, d.GetConnectionForEdge("L1"));
            Assert.Equal(3, d.Connections.Count);
        }

        [Fact]
        public void JunctionsAreFoundExactlyOrWithinTolerance()
        {
            Distrib d = new Distrib();
            d.AddJunction(J("J1", 0, 0));
            d.AddJunction(J("J2", 10, 10));
            Assert.Equal("J2", d.GetJunctionByCoordinate(new GisPoint(10.0, 10.0)).ID);
            Assert.Null(d.GetJunctionByCoordinate(new GisPoint(1.0, 1.0)));
            // One unit off on both axes is still within a tolerance of 1.
            Assert.Equal("J1", d.GetNearestJunction(new GisPoint(1.0, 1.0), 1).ID);
            Assert.Null(d.GetNearestJunction(new GisPoint(5.0, 5.0), 1));
            Assert.Equal("J2", d.GetNearestJunction(new GisPoint(6.0, 6.0), 5).ID);
        }

        [Fact]
        public void EdgesAreFoundAndRemovedByGuid()
        {
            Distrib d = new Distrib();
            Edge e = E("L1", 0, 0, 1, 1);
            e.GUID_GIS = "G1";
            d.AddEdge(e);
            Assert.Same(e, d.GetEdge("L1"));
            Assert.Same(e, d.GetEdgebyGUID("G1"));
            Assert.Null(d.GetEdgebyGUID("L1"));
            d.ListOfEdges.RemoveEdge("G1");
            Assert.Null(d.GetEdge("L1"));
        }

        [Fact]
        public void WebMercatorConvertsBothWays()
        {
            double x = 0, y = 0, lat = 0, lon = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(180, 0), ref x, ref y);
            Assert.Equal(20037508.34, x, 2);
            Assert.Equal(0, y, 6);
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(-122.4, 37.8), ref x, ref y);
            MapUnitsUtilities.WebMercatorMetersToLatLon(new MapPoint(x, y), ref lat, ref lon);
            Assert.Equal(37.8, lat, 9);
            Assert.Equal(-122.4, lon, 9);
        }

        [Fact]
        public void ElementTypesMapToTheEnum()
        {
            var types = Distrib.GetGISElementTypes();
            Assert.Equal(Enum.GetNames(typeof(ETAPGisElements)).Length, types.Count);
            Assert.True(Enum.TryParse(types["DISTLINE"], out ETAPGisElements element));
            Assert.Equal(ETAPGisElements.DISTLINE, element);
            Assert.False(types.ContainsKey("Junction"));
        }
    }
}
