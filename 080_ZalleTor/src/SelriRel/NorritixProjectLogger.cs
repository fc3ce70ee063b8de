using MongoDB.Bson;
using System;
using System.IO;

namespace SelriRel
{
    /// <summary>
    /// Serializes every logging call on one lock; it also tracks a single open project whose state
    /// lives in the fields below.
    /// </summary>
    public class NorritixProjectLogger
    {
        private NorritixEventLogging logger;
        private object objLock = new Object();

        /// <summary>
        /// Starts true so that a first OpenProject does not try to close a project that was never
        /// opened.
        /// </summary>
        private bool projectClosed = true;
        private string norritixUser = string.Empty, norritixAccessLevel = string.Empty;
        private BsonDocument updateDocument;

        private string fullProjectPath;
        private string projectName;

        private DateTime projectOpenTime;
        private DateTime lastProjectLogTime;

        public NorritixProjectLogger()
        {
            logger = new NorritixEventLogging();
        }

        /// <summary>
        /// A logger connected to the event log database at connectionString. The driver connects
        /// on first use, so the connect timeout is not waited for here.
        /// </summary>
        public NorritixProjectLogger(string connectionString, int connectTimeoutSeconds)
            : this()
        {
            InitializeConnection(connectionString);
        }

        /// <summary>Writes the close record of a project that is still open.</summary>
        public void Dispose()
        {
            lock (objLock)
            {
                if (!projectClosed)
                    CloseProject_Locked();
            }
        }

        public string DatabaseName
        {
            get { return logger.DatabaseName; }
        }

        public string CollectionName
        {
            get { return logger.CollectionName; }
        }

        public string NorritixUser
        {
            get { return norritixUser; }
        }

        public string NorritixAccessLevel
        {
            get { return norritixAccessLevel; }
        }

        public string FullProjectPath
        {
            get { return fullProjectPath; }
        }

        public string ProjectName
        {
            get { return projectName; }
        }

        public DateTime ProjectOpenTime
        {
            get { return projectOpenTime; }
        }

        public DateTime LastProjectLogTime
        {
            get { return lastProjectLogTime; }
        }

        public bool IsProjectOpen
        {
            get { return !projectClosed; }
        }

        public int BackupListCount
        {
            get { return logger.BackupListCount; }
        }

        public int BackupListSize
        {
            get { return logger.BackupListSize; }
        }

        /// <summary>
        /// Guarded by the same lock as logging so a connection is never swapped while an event is
        /// being written.
        /// </summary>
        public string InitializeConnection(string connectionString, string testDatabaseName)
        {
            lock (objLock)
            {
                return logger.InitializeConnection(connectionString, testDatabaseName);
            }
        }

        public string InitializeConnection(string connectionString)
        {
            return InitializeConnection(connectionString, "norritixEventLog");
        }

        /// <summary>
        /// Indicate to the Mongo Database that we now have a project opened.
        /// We store the full path and NORRITIX project name as Unique Project
        /// data.
        /// </summary>
        public string OpenProject(string projectPath, string norritixUsername, string norritixUserlevel)
        {
            lock (objLock)
            {
                // Opening while another project is open first writes the close record for the
                // previous project, so its session is never left without a close entry.
                if (!projectClosed)
                {
                    CloseProject_Locked();
                }

                // Open time is taken in UTC so durations computed in LogProject_Locked are not
                // skewed by local clock changes.
                projectOpenTime = DateTime.UtcNow;

                this.fullProjectPath = projectPath;
                this.projectName = Path.GetFileNameWithoutExtension(fullProjectPath);

                this.norritixUser = norritixUsername;
                this.norritixAccessLevel = norritixUserlevel;

                this.projectClosed = false;
                // Clearing the cached document makes the next LogProject build a fresh record for
                // this session.
                this.updateDocument = null;

                BsonDocument norritixProjectInfo = new BsonDocument
                {
                    { "EvTime",     projectOpenTime.ToFileTimeUtc() },
                    { "Cat",        "ProjLog" },
                    { "SubCat",     "ProjOpen" },
                    { "Mach",       Environment.MachineName },
                    { "WUser",      Environment.UserName },
                    { "EUser",      this.norritixUser },
                    { "EAccess",    this.norritixAccessLevel },
                    { "ProjectPath", this.fullProjectPath },
                    { "ProjectName", this.projectName },
                    { "Msg",        string.Format("Project \"{0}\" opened by \"{1}\" at {2} UTC",  
                                                   this.projectName, this.norritixUser, this.projectOpenTime)
                    }
                };

                return logger.LogEvent(norritixProjectInfo);
            }
        }

        public string LogControlFeedbackEvent(string element)
        {
            lock (objLock)
            {
                BsonDocument norritixRefreshFailureInfo = new BsonDocument
                {
                    { "EvTime",     DateTime.Now.ToFileTimeUtc() },
                    { "Cat",        "TagEvent" },
                    { "Mach",       Environment.MachineName },
                    { "Msg",        string.Format("{0} failed to update within a configured amount of time", element)
                    }
                };

                return logger.LogEvent(norritixRefreshFailureInfo);
            }
        }

        public string LogGenericEvent(string message, string category,
                                      string subCategory, long eventTime)
        {
            lock (objLock)
            {
                // SubCat is added only when non-empty and EvTime only when positive; otherwise the
                // fields are left out of the record.
                BsonDocument norritixGenericMessage = new BsonDocument
                {
                    { "Msg",     message },
                    { "Cat",     category },
                    { "SubCat",  subCategory, !string.IsNullOrEmpty(subCategory) },
                    { "EvTime",  eventTime, eventTime > 0 }
                };

                return logger.LogEvent(norritixGenericMessage);
            }
        }


        /// <summary>
        /// Log current projectName to Mongo Database.
        /// This call may be made each time the project has been modified or saved.
        /// However, if no project has been opened, rejected by the subscriber
        /// before making the call.
        /// </summary>
        public string LogProject()
        {
            lock (objLock)
            {
                return LogProject_Locked();
            }
        }

        /// <summary>
        /// Callers must already hold objLock; CloseProject_Locked relies on this so the close
        /// record is written inside the same lock.
        /// </summary>
        private string LogProject_Locked()
        {
            // this routine gets called by the publisher. Check first that:
            // - we have a project name to log
             
            if (string.IsNullOrEmpty(projectName))
            {
                return "No project set for logging";
            }

            lastProjectLogTime = DateTime.UtcNow;

            // The first call after opening builds the document once; later calls reuse it and only
            // change EvTime, Msg and, on close, SubCat and ProjectClosed.
            bool logInitialization = updateDocument == null;

            if (logInitialization)
            {
                this.updateDocument = new BsonDocument
                {
                   // intialize unique content of the update document
                   { "Cat", "ProjLog" },
                   { "SubCat", "ProjLog" },
                   { "Mach", Environment.MachineName },
                   { "WUser", Environment.UserName },
                   { "EUser", this.norritixUser },
                   { "EAccess", this.norritixAccessLevel },
                   { "ProjectPath", this.fullProjectPath },
                   { "ProjectName", this.projectName },
                   { "ProjectClosed", false },
                   { "ProjectOpenTime", this.projectOpenTime.ToFileTimeUtc() },
                };
                // The padding is added only to the first write of an open project and taken out
                // again after it; a first write made while closing gets no padding.
                if (!projectClosed)
                {
                    // padding to save timestamp that will reflect duration between
                    // open and close of the project
                    this.updateDocument["InitialPadding"] = new BsonString("12345678901234567890");
                }
            }
            // On close the same cached document is changed in place, so the last record reuses the
            // fields written at open.
            if (projectClosed)
            {
                // switch back to unique content that indicates project
                // was closed as last log.
                updateDocument["SubCat"] = new BsonString("ProjClose");
                updateDocument["ProjectClosed"] = new BsonBoolean(true);
            }

            // these fields always are updated
            updateDocument["EvTime"] = new BsonInt64(this.lastProjectLogTime.ToFileTimeUtc());

            TimeSpan timeSinceStart = lastProjectLogTime - projectOpenTime;
            // Drops fractional seconds from the duration, e.g. 1:02:03.4567 becomes 01:02:03 in
            // Msg.
            TimeSpan cleanTimeSinceStart = new TimeSpan(timeSinceStart.Days, timeSinceStart.Hours,
                                                        timeSinceStart.Minutes, timeSinceStart.Seconds);

            updateDocument["Msg"] = new BsonString(string.Format("Project \"{0}\" used by \"{1}\" for duration {2}",
                                                                 projectName, norritixUser, cleanTimeSinceStart.ToString()));

            // The false argument changes how LogEvent writes this reused document, unlike the
            // single-argument calls.
            string value = logger.LogEvent(updateDocument, false);

            // The padding is removed only after the write, so later updates of the same document
            // are sent without it.
            if (logInitialization && !projectClosed)
            {
                updateDocument.Remove("InitialPadding");
            }

            return value;
        }

        /// <summary>
        /// Indicate last update to the Mondo project document, then
        /// prevent further history updates to the project data.
        /// </summary>
        public string CloseProject()
        {
            lock (objLock)
            {
                return CloseProject_Locked();
            }
        }

        /// <summary>
        /// The flag must be set before LogProject_Locked so that the last write is marked
        /// ProjClose.
        /// </summary>
        private string CloseProject_Locked()
        {
            // this routine gets called by the publisher.
            projectClosed = true;

            // do last update to the project document; change
            // sub-category.
            string value = LogProject_Locked();

            // Cleared after the final write; later LogProject calls then return the "No project
            // set" message until a project is opened again.
            updateDocument = null;
            norritixUser = string.Empty;
            norritixAccessLevel = string.Empty;
            fullProjectPath = null;
            projectName = null;

            return value;
        }
    }
}
