using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using TDUpdate;

namespace PrideNo
{
    /// <summary>
    /// The project's GIS database: one MongoDB database a project name, read back by TDUpdate.exe
    /// (TDUpdateMongoDB). "Elements" holds one document a GIS element (_id = GIS guid, DisplayType,
    /// XML = its exchange row, location, points), "Connections" one a network feature (_id, Type,
    /// Cons = the ids it connects to), "ComplexEdges" the sub-edges of a complex edge, and
    /// "Project" the extent, units, settings, feeders, open points, mapped features, feature class
    /// ids, skipped junctions and transformer sides.
    /// </summary>
    public class ETMongoDB
    {
        private readonly string m_path;
        private readonly string m_name;
        private MongoServer m_server;
        private MongoDatabase m_db;

        public ETMongoDB(string projectPath, string projectName)
        {
            m_path = projectPath;
            m_name = projectName;
        }

        /// <summary>Element id to display type, as last read by ReadFromMongo.</summary>
        public Dictionary<string, string> Elements { get; private set; }

        /// <summary>Connects to the local server; false when it can't be reached.</summary>
        public bool StartMongo()
        {
            try
            {
                m_server = new MongoClient("mongodb://localhost").GetServer();
                m_server.Ping();
                m_db = m_server.GetDatabase(m_name);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void DopDatabase()
        {
            m_server.DropDatabase(m_name);
        }

        private MongoCollection<BsonDocument> Coll(string name)
        {
            return m_db.GetCollection(name);
        }

        private void SetProject(string key, BsonValue value)
        {
            Coll("Project").Update(Query.EQ("_id", key), Update.Set("Value", value), UpdateFlags.Upsert);
        }

        private static string D(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        public void SaveSettings(SettingsClass settings)
        {
            SetProject("Settings", new BsonDocument
            {
                { "AddLoadsToSecondary", settings.AddLoadsToSecondary },
                { "AddLoadsToDistXFmr", settings.AddLoadsToDistXFmr },
                { "XfmrMVA", settings.XfmrMVA },
                { "UseXfmrGrounding", settings.UseXfmrGrounding },
                { "primGnd", settings.primGnd },
                { "secGnd", settings.secGnd }
            });
        }

        public void AddUnitsDataToMongoDB(double units)
        {
            SetProject("Units", units);
        }

        public void AddMappedFeaturesToMongoDB(Hashtable mappedFeatures)
        {
            BsonDocument doc = new BsonDocument();
            foreach (DictionaryEntry e in mappedFeatures)
                doc[e.Key.ToString()] = e.Value == null ? "" : e.Value.ToString();
            SetProject("MappedFeatures", doc);
        }

        public void UpdateMinMax(double min, double max, double maxX, double maxY, double minX, double minY)
        {
            SetProject("MinMax", new BsonDocument { { "Min", min }, { "Max", max } });
            if (min != double.MaxValue)
                UpdateExtent(maxX, maxY, minX, minY);
        }

        public void UpdateExtent(double maxX, double maxY, double minX, double minY)
        {
            SetProject("Extent", new BsonDocument { { "MaxX", maxX }, { "MaxY", maxY }, { "MinX", minX }, { "MinY", minY } });
        }

        public void SaveFeatureClassID(string aliasName, string featureClassID)
        {
            Coll("Project").Update(Query.EQ("_id", "FeatureClassIDs"), Update.Set(aliasName, featureClassID), UpdateFlags.Upsert);
        }

        public void AddSkippedJunctionGuid(string guid)
        {
            Coll("Project").Update(Query.EQ("_id", "SkippedJunctions"), Update.AddToSet("Value", guid), UpdateFlags.Upsert);
        }

        public void SaveAllFeederIDs(HashSet<string> feederIDs)
        {
            SetProject("FeederIDs", new BsonArray(feederIDs));
        }

        public void SaveOpenPointIDs(HashSet<string> openPoints)
        {
            SetProject("OpenPoints", new BsonArray(openPoints));
        }

        public void AddXfmrPrimSecToMongoDB(XFMRPrimSecList xpsl)
        {
            Coll("XfmrPrimSec").Save(new BsonDocument
            {
                { "_id", xpsl.XfmrUID + "|" + xpsl.EdgeUID },
                { "XfmrUID", xpsl.XfmrUID }, { "EdgeUID", xpsl.EdgeUID }, { "Prim_sec", xpsl.Prim_sec }
            });
        }

        /// <summary>A point element's location.</summary>
        public void AddElementAndLocation(string guid, double x, double y, bool isEdge)
        {
            Coll("Locations").Save(new BsonDocument { { "_id", guid }, { "X", x }, { "Y", y }, { "IsEdge", isEdge } });
        }

        public void WriteMongoDB(DistData dist, List<PointsData> points, string guid)
        {
            BsonArray pts = new BsonArray();
            if (points != null)
                foreach (PointsData p in points)
                    pts.Add(new BsonDocument { { "X", p.XCoordinate ?? "" }, { "Y", p.YCoordinate ?? "" } });
            BsonArray outline = new BsonArray();
            if (dist.SubStationPoints != null)
                foreach (StructurePointsClass p in dist.SubStationPoints)
                    outline.Add(new BsonDocument { { "X", p.X ?? "" }, { "Y", p.Y ?? "" } });
            Coll("Elements").Save(new BsonDocument
            {
                { "_id", guid },
                { "DisplayType", dist.ETAPDistType ?? "" },
                { "XML", dist.PdeRowExchange ?? "" },
                { "TableName", dist.TableName ?? "" },
                { "ID", dist.ID ?? "" },
                { "FeatureClass", dist.FeatureClass ?? "" },
                { "GISDistType", dist.GISDistType ?? "" },
                { "FeederID", dist.FeederID ?? "" },
                { "FmGISGuid", dist.FmGISGuid ?? "" },
                { "ToGISGuid", dist.ToGISGuid ?? "" },
                { "X", dist.X ?? "" }, { "Y", dist.Y ?? "" },
                { "Layer", dist.Layer ?? "" }, { "ElementType", dist.ElementType ?? "" }, { "Subtype", dist.Subtype ?? "" },
                { "Points", pts }, { "SubStationPoints", outline }
            });
        }

        /// <summary>The feature's connections: the ids in its "to" slots.</summary>
        public void AddGNConToMongoDB(GNConsData gncons)
        {
            BsonArray cons = new BsonArray();
            foreach (string c in gncons.Connections())
                if (!string.IsNullOrEmpty(c))
                    cons.Add(c);
            Coll("Connections").Save(new BsonDocument { { "_id", gncons.OID }, { "Type", gncons.FeatureType ?? "" }, { "Cons", cons } });
        }

        public void SaveComplexEdge(string edgeID, Dictionary<string, HashSet<ComplexEdges>> cxEdges)
        {
            HashSet<ComplexEdges> edges;
            BsonArray parts = new BsonArray();
            if (cxEdges.TryGetValue(edgeID, out edges))
                foreach (ComplexEdges e in edges)
                    parts.Add(new BsonDocument { { "EdgeID", e.EdgeID ?? "" }, { "FromID", e.FromID ?? "" }, { "ToID", e.ToID ?? "" } });
            Coll("ComplexEdges").Save(new BsonDocument { { "_id", edgeID }, { "Edges", parts } });
        }

        /// <summary>Reads the stored elements back (id and display type).</summary>
        public void ReadFromMongo()
        {
            Elements = new Dictionary<string, string>();
            foreach (BsonDocument d in Coll("Elements").FindAll())
                Elements[d["_id"].AsString] = d["DisplayType"].AsString;
        }
    }
}
