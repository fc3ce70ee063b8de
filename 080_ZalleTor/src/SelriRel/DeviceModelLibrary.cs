/*
 * Stores and retrieves device model documents in one MongoDB collection through the legacy
 * driver's MongoClient, MongoServer and MongoDatabase objects. The constructor opens the
 * connection once. Every other method fetches the collection from the stored database on each call
 * and looks documents up by their _id.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;

namespace SelriRel
{
    public class DeviceModelLibrary
    {
        #region Constants

        public const string DefaultDatabaseName = "zalleTorLibrary";
        public const string DeviceCollectionName = "deviceModels";

        public const string Manufacturer_Field = "manufacturer";
        public const string Protocol_Field = "protocol";
        public const string Type_Field = "type";
        public const string Measurements_Field = "measurements";
        public const string AlarmGroup_Field = "alarmGroups";
        public const string Variables_Field = "variables";

        #endregion

        private string _connectionString;
        private MongoClient client;
        private MongoServer server;
        private MongoDatabase db;
        /// <summary>
        /// Held while the client, server and database fields are assigned.
        /// </summary>
        private Object objLock = new object();

        public DeviceModelLibrary(string connectionString)
        {
            this._connectionString = connectionString;
            this.InitializeConnection();
        }

        /// <summary>
        /// Returns an empty string on success or an error message otherwise. On failure, or when
        /// the connection string is null or empty, the database field stays as it was.
        /// </summary>
        private string InitializeConnection()
        {
            if (String.IsNullOrEmpty(this._connectionString))
            {
                return "Error: connection string is not defined";
            }
            lock (objLock)
            {
                try
                {
                    this.client = new MongoClient(this._connectionString);
                    this.server = this.client.GetServer();
                    this.db = this.server.GetDatabase(DefaultDatabaseName);
                }
                catch (Exception ex)
                {
                    return string.Format("Error accessing Device Library database: {0}", ex.Message);
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Copies every document from the cursor into a new list; an empty collection gives an
        /// empty list.
        /// </summary>
        public List<BsonDocument> GetAllDeviceModels()
        {
            var query = new List<BsonDocument>();
            var devCol = this.db.GetCollection<BsonDocument>(DeviceCollectionName);
            foreach (var bsonDoc in devCol.FindAll())
            {
                query.Add(bsonDoc);
            }

            return query;
        }

        public BsonDocument GetOneDeviceModel(string deviceName)
        {
            // Matches _id against the string exactly, so an _id stored as another BSON type is not
            // found. FindOne returns null when nothing matches.
            var query = Query.EQ("_id", deviceName);
            var devCol = this.db.GetCollection<BsonDocument>(DeviceCollectionName);
            var bsonDoc = devCol.FindOne(query);
            if (bsonDoc != null)
            {
                return bsonDoc;
            }

            return null;            
        }

        public string AddDeviceToLibrary(BsonDocument device)
        {
            if (device == null)
                return "ERROR: device is null";
            
            var devCol = this.db.GetCollection<BsonDocument>(DeviceCollectionName);
            // Save inserts the document, or replaces the stored one that has the same _id.
            WriteConcernResult writeResult =  devCol.Save(device);
            return writeResult.ErrorMessage;
        }

        public bool IsDeviceExistInLibrary(string deviceName)
        {
            foreach (var bsonDoc in this.db.GetCollection<BsonDocument>(DeviceCollectionName).FindAll())
            {
                // Compares the string form of each _id with both sides trimmed, so ' pumpA '
                // matches 'pumpA', unlike the exact lookup in GetOneDeviceModel. A null deviceName
                // throws.
                if (bsonDoc["_id"].ToString().Trim() == deviceName.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        public string RemoveDeviceFromLibrary(string deviceName)
        {
            var gettingDeviceToDelete = Query.EQ("_id", deviceName);

            // Returns the write result's error message; an _id that is not present simply removes
            // nothing.
            var writeResult = this.db.GetCollection<BsonDocument>(DeviceCollectionName).Remove(gettingDeviceToDelete);
            return writeResult.ErrorMessage;
        }



    }
}
