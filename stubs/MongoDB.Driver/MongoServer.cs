// Stand-in of the legacy MongoDB driver API (MongoClient.GetServer, MongoDatabase, MongoCollection,
// Query builders): documents are kept in memory as MongoDB.Bson documents and written to one BSON
// file a collection under a data folder on this machine, so that two processes see the same data.
// The folder is MONGODB_STANDIN_DATA, else <temp>/mongodb-standin.
using System;
using System.Collections.Generic;
using System.IO;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    public class MongoClient
    {
        private readonly string m_connectionString;

        public MongoClient() : this("mongodb://localhost") { }

        public MongoClient(string connectionString)
        {
            m_connectionString = connectionString;
        }

        public MongoServer GetServer()
        {
            return new MongoServer(m_connectionString);
        }
    }

    public partial class MongoServer
    {
        public MongoServer(string connectionString)
        {
            DataFolder = Environment.GetEnvironmentVariable("MONGODB_STANDIN_DATA");
            if (string.IsNullOrEmpty(DataFolder))
                DataFolder = Path.Combine(Path.GetTempPath(), "mongodb-standin");
        }

        public string DataFolder { get; private set; }

        public void Ping()
        {
            Directory.CreateDirectory(DataFolder);
        }

        public MongoDatabase GetDatabase(string databaseName)
        {
            return new MongoDatabase(this, databaseName);
        }

        public void DropDatabase(string databaseName)
        {
            string dir = Path.Combine(DataFolder, databaseName);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }
    }

    public partial class MongoDatabase
    {
        internal MongoDatabase(MongoServer server, string name)
        {
            Server = server;
            Name = name;
        }

        public MongoServer Server { get; private set; }
        public string Name { get; private set; }

        internal string Folder
        {
            get { return Path.Combine(Server.DataFolder, Name); }
        }

        public MongoCollection<BsonDocument> GetCollection(string collectionName)
        {
            return new MongoCollection<BsonDocument>(this, collectionName);
        }

    }
}
