/*
 * Plain data holders for database, application and model details, each starting from fixed
 * defaults. Only the database info has behavior, a ToString label that classifies the database as
 * local, read-only remote or remote.
 */
using System;

namespace LordelinToolsMongoDBExtensions
{
    public class LordelinMongoModelDatabaseInfo
    {
        public LordelinMongoModelDatabaseInfo(string dbName, bool isLocalDatabase, bool isReadOnlyRemote, bool isMaster)
        {
            DatabaseName = dbName;
            LocalToUser = isLocalDatabase;
            ReadOnlyRemote = isReadOnlyRemote;
            IsMasterDatabase = isMaster;
        }

        public string DatabaseName { get; private set; }
        public bool LocalToUser { get; private set; }
        public bool ReadOnlyRemote { get; private set; }

        /// <summary>
        /// Unlike the other three properties, this flag can be changed after construction.
        /// </summary>
        public bool IsMasterDatabase { get; set; }

        public override string ToString()
        {
            // LocalToUser wins over ReadOnlyRemote, so "sales" with both true reads "sales(local
            // user)"; with only ReadOnlyRemote it reads "sales(Read-Only Remote)", and with
            // neither it reads "sales(Remote)".
            return DatabaseName + "(" + ((LocalToUser) ? "local user" : ((ReadOnlyRemote) ? "Read-Only Remote" : "Remote")) + ")";
        }
    }

    public class LordelinAppInfo
    {
        /// <summary>
        /// Placeholder text lets an unfilled instance still display something readable instead of
        /// null.
        /// </summary>
        public LordelinAppInfo()
        {
            Version = "-";
            BuildDate = "NO DATE IS INDICATED";
            ElementCount = 0;
            RelationCount = 0;
        }
        
        public string Version
        {
            get;
            set;
        }
        public string BuildDate
        {
            get;
            set;
        }
        public long ElementCount
        {
            get;
            set;
        }
        public long RelationCount
        {
            get;
            set;
        }
    }

    public class LordelinModelInfo
    {
        /// <summary>
        /// ModelCodeName and ModelName are not set here and stay null until assigned.
        /// </summary>
        public LordelinModelInfo()
        {
            ElementCount = 0;
            RelationCount = 0;
        }
        
        public string ModelCodeName {
            get;
            set;
        }
        
        public string ModelName {
            get;
            set;
        }
        
        public long ElementCount {
            get;
            set;
        }
        
        public long RelationCount {
            get;
            set;
        }
    }
}
