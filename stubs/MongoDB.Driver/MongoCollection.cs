// Stand-in of the legacy MongoDB collection: see MongoServer.cs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

namespace MongoDB.Driver
{
    public partial class WriteConcernResult
    {
        public long DocumentsAffected { get; internal set; }
        public bool UpdatedExisting { get; internal set; }
    }

    public enum UpdateFlags { None = 0, Upsert = 1, Multi = 2 }

    public partial class MongoCollection<TDefault> where TDefault : BsonDocument
    {
        private readonly MongoDatabase m_database;
        private readonly string m_file;

        internal MongoCollection(MongoDatabase database, string name)
        {
            m_database = database;
            Name = name;
            m_file = Path.Combine(database.Folder, name + ".bson");
        }

        public string Name { get; private set; }

        private List<BsonDocument> Load()
        {
            var docs = new List<BsonDocument>();
            if (!File.Exists(m_file))
                return docs;
            using (var stream = File.OpenRead(m_file))
            {
                while (stream.Position < stream.Length)
                {
                    using (var reader = new BsonBinaryReader(stream))
                        docs.Add(BsonSerializer.Deserialize<BsonDocument>(reader));
                }
            }
            return docs;
        }

        private void Store(List<BsonDocument> docs)
        {
            Directory.CreateDirectory(m_database.Folder);
            using (var stream = File.Create(m_file))
            {
                foreach (var doc in docs)
                {
                    byte[] bytes = doc.ToBson();
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>Inserts the document, or replaces the one with the same _id.</summary>
        public WriteConcernResult Save(BsonDocument document)
        {
            var docs = Load();
            if (!document.Contains("_id"))
                document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            int i = docs.FindIndex(d => d["_id"].Equals(document["_id"]));
            if (i >= 0)
                docs[i] = document;
            else
                docs.Add(document);
            Store(docs);
            return new WriteConcernResult { DocumentsAffected = 1, UpdatedExisting = i >= 0 };
        }

        public WriteConcernResult Update(IMongoQuery query, IMongoUpdate update, UpdateFlags flags)
        {
            var docs = Load();
            long n = 0;
            foreach (var d in docs)
            {
                if (!query.Matches(d))
                    continue;
                update.Apply(d);
                n++;
                if ((flags & UpdateFlags.Multi) == 0)
                    break;
            }
            if (n == 0 && (flags & UpdateFlags.Upsert) != 0)
            {
                var d = query.Seed();
                update.Apply(d);
                if (!d.Contains("_id"))
                    d.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                docs.Add(d);
                n = 1;
            }
            Store(docs);
            return new WriteConcernResult { DocumentsAffected = n, UpdatedExisting = n > 0 };
        }

        public TDefault FindOne(IMongoQuery query)
        {
            return Find(query).FirstOrDefault();
        }

        public MongoCursor<TDefault> FindAll()
        {
            return new MongoCursor<TDefault>(Load(), null);
        }
    }
}
