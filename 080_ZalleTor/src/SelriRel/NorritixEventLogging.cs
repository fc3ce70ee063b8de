using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;

namespace SelriRel
{
    /// <summary>
    /// Writes event documents (alarms, project log, tag events) to the event log database. The
    /// collection layout ("Capped", "Monthly" or "Daily") is kept in the database's config
    /// collection; a write that fails is kept in a backup list and sent with the next write.
    /// </summary>
    public class NorritixEventLogging
    {
        public const string DefaultDatabaseName = "norritixEventLog";
        public const string ConfigCollectionName = "config";
        public const string EventCollectionPrefix = "events";

        private readonly object objLock = new object();
        private readonly List<BsonDocument> backupList = new List<BsonDocument>();
        private MongoDatabase db;
        private string databaseName = DefaultDatabaseName;
        private string collectionType = "Capped";

        public string DatabaseName
        {
            get { return databaseName; }
        }

        /// <summary>The collection events are written to now, by the configured layout.</summary>
        public string CollectionName
        {
            get { return GetEventLogCollectionName(); }
        }

        public int BackupListCount
        {
            get { lock (objLock) { return backupList.Count; } }
        }

        /// <summary>Most events kept while the database cannot be written.</summary>
        public int BackupListSize
        {
            get { return 1000; }
        }

        /// <summary>Returns an empty string on success or an error text.</summary>
        public string InitializeConnection(string connectionString, string testDatabaseName)
        {
            lock (objLock)
            {
                try
                {
                    databaseName = string.IsNullOrEmpty(testDatabaseName) ? DefaultDatabaseName : testDatabaseName;
                    MongoServer server = new MongoClient(connectionString).GetServer();
                    db = server.GetDatabase(databaseName);
                    BsonDocument config = db.GetCollection<BsonDocument>(ConfigCollectionName).FindOne(Query.EQ("_id", "EventCollectionType"));
                    if (config != null)
                        collectionType = config["value"].AsString;
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    db = null;
                    return string.Format("Error accessing event log database: {0}", ex.Message);
                }
            }
        }

        /// <summary>Stores the collection layout for all loggers of this database.</summary>
        public bool CreateConfigCollection(string connectionString, string eventCollectionType)
        {
            if (string.IsNullOrEmpty(connectionString) || !string.IsNullOrEmpty(InitializeConnection(connectionString, databaseName)))
                return false;
            lock (objLock)
            {
                try
                {
                    collectionType = string.IsNullOrEmpty(eventCollectionType) ? "Capped" : eventCollectionType;
                    db.GetCollection<BsonDocument>(ConfigCollectionName).Save(new BsonDocument { { "_id", "EventCollectionType" }, { "value", collectionType } });
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>"events", or "events_yyyyMM" / "events_yyyyMMdd" for monthly and daily layouts.</summary>
        public string GetEventLogCollectionName()
        {
            if (string.Equals(collectionType, "Monthly", StringComparison.OrdinalIgnoreCase))
                return EventCollectionPrefix + "_" + DateTime.UtcNow.ToString("yyyyMM");
            if (string.Equals(collectionType, "Daily", StringComparison.OrdinalIgnoreCase))
                return EventCollectionPrefix + "_" + DateTime.UtcNow.ToString("yyyyMMdd");
            return EventCollectionPrefix;
        }

        public string LogEvent(BsonDocument document)
        {
            return LogEvent(document, true);
        }

        /// <summary>
        /// Writes the event. With newEvent false the document keeps the _id of its first write, so
        /// later calls with the same document update that record. Returns an empty string on
        /// success or an error text.
        /// </summary>
        public string LogEvent(BsonDocument document, bool newEvent)
        {
            lock (objLock)
            {
                BsonDocument doc = newEvent ? (BsonDocument)document.DeepClone() : document;
                if (newEvent)
                    doc.Remove("_id");
                if (db == null)
                {
                    Backup(doc);
                    return "Event logging is not connected";
                }
                try
                {
                    MongoCollection<BsonDocument> coll = db.GetCollection<BsonDocument>(GetEventLogCollectionName());
                    foreach (BsonDocument pending in backupList)
                        coll.Save(pending);
                    backupList.Clear();
                    coll.Save(doc);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Backup(doc);
                    return string.Format("Error writing event: {0}", ex.Message);
                }
            }
        }

        private void Backup(BsonDocument doc)
        {
            if (backupList.Count >= BackupListSize)
                backupList.RemoveAt(0);
            backupList.Add(doc);
        }
    }
}
