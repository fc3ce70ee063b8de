using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace TDUpdate
{
    /// <summary>
    /// Reads the project's GIS database that the ArcGIS exchange (ETMongoDB) writes: one database a
    /// project name; "Elements" holds one document a GIS element (_id = GIS guid, DisplayType =
    /// the mapped element type, XML = its exchange row), "Connections" one a network feature
    /// (_id = its id, Cons = the ids it connects to).
    /// </summary>
    public class TDUpdateMongoDB
    {
        private readonly MongoDatabase m_db;

        public TDUpdateMongoDB(string projectPath, string projectName)
        {
            m_db = new MongoClient().GetServer().GetDatabase(projectName);
        }

        public IEnumerable<string> GetElementIDs()
        {
            foreach (BsonDocument d in m_db.GetCollection("Elements").FindAll())
                yield return d["_id"].AsString;
        }

        public string GetElementETAPDisplayType(string id)
        {
            string xml;
            return GetElementETAPDisplayType(id, out xml);
        }

        /// <summary>Null for an element that is not stored.</summary>
        public string GetElementETAPDisplayType(string id, out string xml)
        {
            xml = null;
            BsonDocument d = m_db.GetCollection("Elements").FindOne(Query.EQ("_id", id));
            if (d == null)
                return null;
            xml = d.GetValue("XML", "").AsString;
            return d.GetValue("DisplayType", BsonNull.Value).IsString ? d["DisplayType"].AsString : null;
        }

        public HashSet<string> GetConnectionsForElement(string id)
        {
            HashSet<string> cons = new HashSet<string>();
            BsonDocument d = m_db.GetCollection("Connections").FindOne(Query.EQ("_id", id));
            if (d != null)
                foreach (BsonValue v in d["Cons"].AsBsonArray)
                    cons.Add(v.AsString);
            return cons;
        }
    }
}
