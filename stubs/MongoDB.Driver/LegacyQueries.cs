// Stand-in of the legacy MongoDB driver API, more members (see MongoServer.cs): cursors with
// field selection and sort order, Find/Insert/Remove/Count/Drop/CreateIndex, the And/Or/In/NE
// query builders with dotted paths ("_id.version", "history.0.isoDate") and GridFS files kept as
// documents of the "<root>.files" collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace MongoDB.Driver
{
    public partial class WriteConcernResult
    {
        /// <summary>Null: the stand-in reports failures as exceptions.</summary>
        public string ErrorMessage { get; internal set; }
        public bool Ok { get { return ErrorMessage == null; } }
    }

    public interface IMongoFields
    {
        BsonDocument Project(BsonDocument document);
    }

    public interface IMongoSortBy
    {
        int Compare(BsonDocument x, BsonDocument y);
    }

    public partial class MongoDatabase
    {
        public MongoCollection<T> GetCollection<T>(string collectionName) where T : BsonDocument
        {
            return new MongoCollection<T>(this, collectionName);
        }

        public bool CollectionExists(string collectionName)
        {
            return File.Exists(Path.Combine(Folder, collectionName + ".bson"));
        }
    }

    public partial class MongoCollection<TDefault>
    {
        /// <summary>A null query matches every document.</summary>
        public MongoCursor<TDefault> Find(IMongoQuery query)
        {
            return new MongoCursor<TDefault>(Load().Where(d => query == null || query.Matches(d)).ToList(), null);
        }

        public long Count()
        {
            return Load().Count;
        }

        public long Count(IMongoQuery query)
        {
            return Find(query).Count();
        }

        public WriteConcernResult Insert(BsonDocument document)
        {
            var docs = Load();
            if (!document.Contains("_id"))
                document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            if (docs.Any(d => d["_id"].Equals(document["_id"])))
                throw new MongoException(string.Format("duplicate key: {0}", document["_id"]));
            docs.Add(document);
            Store(docs);
            return new WriteConcernResult { DocumentsAffected = 1 };
        }

        public IEnumerable<WriteConcernResult> InsertBatch(IEnumerable<BsonDocument> documents)
        {
            return documents.Select(Insert).ToList();
        }

        public WriteConcernResult Remove(IMongoQuery query)
        {
            var docs = Load();
            int n = docs.RemoveAll(d => query == null || query.Matches(d));
            Store(docs);
            return new WriteConcernResult { DocumentsAffected = n };
        }

        public void Drop()
        {
            Store(new List<BsonDocument>());
        }

        /// <summary>Indexes only speed up a server; the stand-in scans, so this records nothing.</summary>
        public WriteConcernResult CreateIndex(params string[] keyNames)
        {
            return new WriteConcernResult();
        }
    }

    public class MongoException : Exception
    {
        public MongoException(string message) : base(message) { }
    }

    public class MongoCursor<TDocument> : IEnumerable<TDocument> where TDocument : BsonDocument
    {
        private readonly List<BsonDocument> m_docs;
        private IMongoFields m_fields;
        private IMongoSortBy m_sort;

        internal MongoCursor(List<BsonDocument> docs, IMongoFields fields)
        {
            m_docs = docs;
            m_fields = fields;
        }

        public MongoCursor<TDocument> SetFields(IMongoFields fields)
        {
            m_fields = fields;
            return this;
        }

        public MongoCursor<TDocument> SetSortOrder(IMongoSortBy sortBy)
        {
            m_sort = sortBy;
            return this;
        }

        public long Count()
        {
            return m_docs.Count;
        }

        public IEnumerator<TDocument> GetEnumerator()
        {
            IEnumerable<BsonDocument> docs = m_docs;
            if (m_sort != null)
            {
                var sorted = new List<BsonDocument>(m_docs);
                // stable: equal keys keep their stored order
                docs = sorted.Select((d, i) => new { d, i }).OrderBy(x => x, Comparer<dynamic>.Create((a, b) =>
                {
                    int c = m_sort.Compare(a.d, b.d);
                    return c != 0 ? c : a.i.CompareTo(b.i);
                })).Select(x => x.d);
            }
            foreach (var d in docs)
            {
                var doc = m_fields == null ? d : m_fields.Project(d);
                if (typeof(TDocument) == typeof(RawBsonDocument))
                    yield return (TDocument)(BsonDocument)new RawBsonDocument(doc.ToBson());
                else
                    yield return (TDocument)doc;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace MongoDB.Driver.Builders
{
    public static partial class Query
    {
        /// <summary>Follows a dotted path through documents and array indexes.</summary>
        internal static bool TryGetPath(BsonDocument d, string path, out BsonValue value)
        {
            value = d;
            foreach (string part in path.Split('.'))
            {
                int index;
                if (value.IsBsonDocument)
                {
                    if (!value.AsBsonDocument.TryGetValue(part, out value))
                        return false;
                }
                else if (value.IsBsonArray && int.TryParse(part, out index) && index >= 0 && index < value.AsBsonArray.Count)
                    value = value.AsBsonArray[index];
                else
                {
                    value = null;
                    return false;
                }
            }
            return true;
        }

        private class Where : IMongoQuery
        {
            internal Func<BsonDocument, bool> Test;
            internal Func<BsonDocument> Start = () => new BsonDocument();
            public bool Matches(BsonDocument d) { return Test(d); }
            public BsonDocument Seed() { return Start(); }
        }

        /// <summary>The query that matches all documents (null, as Find takes it).</summary>
        public static IMongoQuery Null
        {
            get { return null; }
        }

        public static IMongoQuery And(params IMongoQuery[] queries)
        {
            return new Where
            {
                Test = d => queries.All(q => q == null || q.Matches(d)),
                Start = () =>
                {
                    var seed = new BsonDocument();
                    foreach (var q in queries.Where(q => q != null))
                        seed.Merge(q.Seed(), true);
                    return seed;
                }
            };
        }

        public static IMongoQuery Or(params IMongoQuery[] queries)
        {
            return new Where { Test = d => queries.Any(q => q == null || q.Matches(d)) };
        }

        public static IMongoQuery NE(string name, BsonValue value)
        {
            var eq = EQ(name, value);
            return new Where { Test = d => !eq.Matches(d) };
        }

        public static IMongoQuery In(string name, IEnumerable<BsonValue> values)
        {
            var list = values.ToList();
            return new Where { Test = d => list.Any(v => EQ(name, v).Matches(d)) };
        }
    }

    public class FieldsBuilder : IMongoFields
    {
        internal string[] Names;

        public BsonDocument Project(BsonDocument document)
        {
            var result = new BsonDocument();
            foreach (var e in document)
                if (e.Name == "_id" || Names.Contains(e.Name))
                    result.Add(e.Name, e.Value);
            return result;
        }
    }

    public static class Fields
    {
        public static FieldsBuilder Include(params string[] names)
        {
            return new FieldsBuilder { Names = names };
        }
    }

    public class SortByBuilder : IMongoSortBy
    {
        internal List<KeyValuePair<string, int>> Keys = new List<KeyValuePair<string, int>>();

        public SortByBuilder Ascending(params string[] names)
        {
            Keys.AddRange(names.Select(n => new KeyValuePair<string, int>(n, 1)));
            return this;
        }

        public SortByBuilder Descending(params string[] names)
        {
            Keys.AddRange(names.Select(n => new KeyValuePair<string, int>(n, -1)));
            return this;
        }

        public int Compare(BsonDocument x, BsonDocument y)
        {
            foreach (var k in Keys)
            {
                BsonValue a, b;
                if (!Query.TryGetPath(x, k.Key, out a)) a = BsonNull.Value;
                if (!Query.TryGetPath(y, k.Key, out b)) b = BsonNull.Value;
                int c = a.CompareTo(b);
                if (c != 0)
                    return c * k.Value;
            }
            return 0;
        }
    }

    public static class SortBy
    {
        public static SortByBuilder Ascending(params string[] names) { return new SortByBuilder().Ascending(names); }
        public static SortByBuilder Descending(params string[] names) { return new SortByBuilder().Descending(names); }
    }
}

namespace MongoDB.Driver.GridFS
{
    public class MongoGridFSSettings
    {
        public MongoGridFSSettings() { Root = "fs"; }
        public string Root { get; set; }
    }

    /// <summary>Files as documents {_id: name, length, uploadDate, data} of "<root>.files".</summary>
    public class MongoGridFS
    {
        private readonly MongoCollection<BsonDocument> m_files;

        public MongoGridFS(MongoServer server, string databaseName, MongoGridFSSettings settings)
        {
            Settings = settings;
            m_files = server.GetDatabase(databaseName).GetCollection(settings.Root + ".files");
        }

        public MongoGridFSSettings Settings { get; private set; }

        public void Upload(Stream stream, string remoteFileName)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            m_files.Save(new BsonDocument { { "_id", remoteFileName }, { "length", ms.Length }, { "uploadDate", DateTime.UtcNow }, { "data", new BsonBinaryData(ms.ToArray()) } });
        }

        public void Upload(string localFileName, string remoteFileName)
        {
            using (var s = File.OpenRead(localFileName))
                Upload(s, remoteFileName);
        }

        public void Download(Stream stream, string remoteFileName)
        {
            var doc = m_files.FindOne(Query.EQ("_id", remoteFileName));
            if (doc == null)
                throw new FileNotFoundException("GridFS file not found", remoteFileName);
            byte[] bytes = doc["data"].AsByteArray;
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Download(string localFileName, string remoteFileName)
        {
            using (var s = File.Create(localFileName))
                Download(s, remoteFileName);
        }

        public bool Exists(string remoteFileName)
        {
            return m_files.FindOne(Query.EQ("_id", remoteFileName)) != null;
        }

        public void Delete(string remoteFileName)
        {
            m_files.Remove(Query.EQ("_id", remoteFileName));
        }
    }
}
