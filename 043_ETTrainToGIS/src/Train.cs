using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BelneVo;
using CalneTor;

namespace ETTrainToGIS
{
    /// <summary>
    /// Converts an OpenStreetMap (.osm) file into the traction GIS layout: every way and tagged
    /// node of a rail feature becomes a structure whose figure holds its points in web-mercator
    /// metres. The layout goes to the project's exchange file (&lt;dir&gt;\DataEx_OSM\&lt;name&gt;_pde.xml
    /// from the -d and -n arguments), or beside the OSM file when no project folder is given.
    /// </summary>
    public class Train
    {
        public enum DATUM { EPSG_3857, EPSG_900913 };

        public DATUM m_Projection = DATUM.EPSG_3857;

        private string m_OsmFile;

        /// <summary>
        /// The OSM features taken, as the mapping tool lists them: the tag key and the values kept
        /// (null keeps every value).
        /// </summary>
        private static readonly Dictionary<string, string[]> Features = new Dictionary<string, string[]>()
        {
            { "railway", null },
            { "public_transport", null },
            { "building", new string[] { "train_station", "station", "concourse" } },
            { "landuse", new string[] { "railway" } }
        };

        public Train(string osmPath)
        {
            m_OsmFile = osmPath;
        }

        /// <summary>
        /// Reads the OSM nodes and ways, projects them and writes the traction layout. Returns the
        /// file written, or null when writing failed.
        /// </summary>
        public string ProcessXML()
        {
            var settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            var doc = new XmlDocument();
            using (var reader = XmlReader.Create(m_OsmFile, settings))
            {
                doc.Load(reader);
            }

            var nodes = new Dictionary<string, GisPoint>();
            foreach (XmlElement node in doc.GetElementsByTagName("node"))
            {
                double lon = double.Parse(node.GetAttribute("lon"), System.Globalization.CultureInfo.InvariantCulture);
                double lat = double.Parse(node.GetAttribute("lat"), System.Globalization.CultureInfo.InvariantCulture);
                nodes[node.GetAttribute("id")] = Project(lon, lat);
            }

            var layout = new StructureList();
            foreach (XmlElement node in doc.GetElementsByTagName("node"))
            {
                var structure = NewStructure(node);
                if (structure != null)
                {
                    structure.FigureObj.Type = "Point";
                    structure.FigureObj.Points.PointList.Add(nodes[node.GetAttribute("id")]);
                    layout.Structures.Add(structure);
                }
            }
            foreach (XmlElement way in doc.GetElementsByTagName("way"))
            {
                var structure = NewStructure(way);
                if (structure == null)
                    continue;
                var refs = new List<string>();
                foreach (XmlElement nd in way.GetElementsByTagName("nd"))
                {
                    // Nodes outside the extract are not in the file and are skipped.
                    if (nodes.ContainsKey(nd.GetAttribute("ref")))
                    {
                        refs.Add(nd.GetAttribute("ref"));
                        structure.FigureObj.Points.PointList.Add(nodes[nd.GetAttribute("ref")]);
                    }
                }
                if (refs.Count < 2)
                    continue;
                // A way that ends where it starts outlines an area (platform, station building).
                structure.FigureObj.Type = refs.Count > 3 && refs[0] == refs[refs.Count - 1] ? "Polygon" : "Polyline";
                layout.Structures.Add(structure);
            }

            var pde = new PDEGIS();
            pde.Traction = 1;
            pde.TractionLayout = layout;
            pde.Distrib = new Distrib();
            pde.Distrib.Projection = 1;
            pde.Distrib.MapUnit = 9;
            if (layout.Structures.Count > 0)
            {
                double XFloor = double.MaxValue, YFloor = double.MaxValue;
                double XCeiling = double.MinValue, YCeiling = double.MinValue;
                foreach (var structure in layout.Structures)
                {
                    foreach (var p in structure.FigureObj.Points.PointList)
                    {
                        XFloor = Math.Min(XFloor, p.XCoordinate);
                        YFloor = Math.Min(YFloor, p.YCoordinate);
                        XCeiling = Math.Max(XCeiling, p.XCoordinate);
                        YCeiling = Math.Max(YCeiling, p.YCoordinate);
                    }
                }
                pde.Distrib.Floor.XCoordinate = XFloor;
                pde.Distrib.Floor.YCoordinate = YFloor;
                pde.Distrib.Ceiling.XCoordinate = XCeiling;
                pde.Distrib.Ceiling.YCoordinate = YCeiling;
                double lat = 0, lon = 0;
                MapUnitsUtilities.WebMercatorMetersToLatLon(new MapPoint((XFloor + XCeiling) / 2, (YFloor + YCeiling) / 2), ref lat, ref lon);
                pde.Distrib.Latitude = lat;
                pde.Distrib.Longitude = lon;
            }

            string file = OutputFile();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            return pde.CreateNorritixXml(file) ? file : null;
        }

        private string OutputFile()
        {
            Utils.ArgsObj argsObj = Utils.ProcessArgs("DataEx_OSM");
            if (!string.IsNullOrEmpty(argsObj.ETAPProjectDir))
                return argsObj.ProjectPathAndName;
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(m_OsmFile)), Path.GetFileNameWithoutExtension(m_OsmFile) + "_pde.xml");
        }

        /// <summary>
        /// EPSG:900913 is the former code of EPSG:3857, the spherical web mercator, so both datums
        /// give the same metres.
        /// </summary>
        private GisPoint Project(double lon, double lat)
        {
            double x = 0, y = 0;
            switch (m_Projection)
            {
                case DATUM.EPSG_3857:
                case DATUM.EPSG_900913:
                    MapUnitsUtilities.LongLatToWebMercator(new MapPoint(lon, lat), ref x, ref y);
                    break;
            }
            return new GisPoint(x, y);
        }

        /// <summary>
        /// A structure for an element carrying a rail feature tag, or null. The feature key becomes
        /// the structure's feature and its value the element type; name, operator and usage fill
        /// the figure.
        /// </summary>
        private Structures NewStructure(XmlElement element)
        {
            var tags = new Dictionary<string, string>();
            foreach (XmlElement tag in element.GetElementsByTagName("tag"))
                tags[tag.GetAttribute("k")] = tag.GetAttribute("v");

            foreach (var feature in Features)
            {
                string value;
                if (!tags.TryGetValue(feature.Key, out value))
                    continue;
                if (feature.Value != null && Array.IndexOf(feature.Value, value) < 0)
                    continue;
                var structure = new Structures();
                structure.ID = element.GetAttribute("id");
                structure.NorritixFeature = feature.Key;
                structure.ElementType = value;
                structure.FigureObj.Points = new PointsList();
                string text;
                if (tags.TryGetValue("usage", out text))
                    structure.FigureObj.TrackType = text;
                if (tags.TryGetValue("operator", out text))
                    structure.FigureObj.Owner = text;
                if (tags.TryGetValue("name", out text))
                {
                    if (value == "platform")
                        structure.FigureObj.Platform = text;
                    else if (value.Contains("station"))
                        structure.FigureObj.TrainStation = text;
                }
                return structure;
            }
            return null;
        }
    }
}
