/*
 * Keeps a rule book stored in a SQL Server Compact file. Open copies the file to a temporary copy,
 * every read and write goes to that copy through m_conn, and Save or SaveAs copies it back. Write
 * ownership is shown by a sibling lock database held open in exclusive mode through m_connLock;
 * when that lock cannot be opened, the book is read-only. A RuleInfo table holds one row per rule
 * table plus a 'Database' row, carrying versions, purge counters and who altered or checked them,
 * and OpenTest upgrades older files before Open. The last manager built with the public
 * constructor is kept as a static singleton, which Merge, DoFileMerge and DoChecker rely on, and a
 * static map of per-table helpers receives display and access settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using BrivoLor.Properties;

namespace BrivoLor
{
    public class RuleManager
    {
        /// <summary>
        /// Key flag handed to every helper registration and to an already registered AutoStar
        /// helper; only the public constructor sets it.
        /// </summary>
        bool m_IsOtiKey = false;
        // input filenames
        protected string m_inputFile = "";
        /// <summary>
        /// Path of the lock database beside m_inputFile; Close and SaveAs delete it only while
        /// m_connLock is held.
        /// </summary>
        protected string m_lockedFile;
        /// <summary>
        /// Temporary copy that m_conn works on; Save copies it over m_inputFile and Close deletes
        /// it, so unsaved work lives only here.
        /// </summary>
        protected string m_tempFile;

        // context
        protected SqlCeConnection m_conn;
        /// <summary>
        /// Exclusive connection to the lock file; null means read-only or nothing open, which
        /// IsReadOnly reports.
        /// </summary>
        protected SqlCeConnection m_connLock;
        /// <summary>
        /// Set by every successful insert, update, delete, purge or check on the temporary copy;
        /// cleared only by a successful Save or by a SaveAs that returns 0.
        /// </summary>
        protected bool m_modified;
        /// <summary>
        /// Watches m_inputFile for outside changes; Save and SaveAs switch it off around their own
        /// copy, so that copy does not come back as an alert.
        /// </summary>
        protected FileSystemWatcher m_fw;
        /// <summary>
        /// Null for managers built by the internal constructor, which then forward no file events
        /// and format no dates.
        /// </summary>
        ILordelinRuleMangerAlert m_alert;
        /// <summary>
        /// Static, so one checker tree is shared by all managers; DoChecker creates it and
        /// Terminate closes and disposes it.
        /// </summary>
        protected static RuleCheckerTree m_checkerTree;
        protected bool m_AutoStarPermission = false;
        /// <summary>
        /// Static map from table to action helper, shared by all managers; RegisterHelper fills it
        /// and keeps the first helper registered for each table.
        /// </summary>
        private static Dictionary<BrivoLor.TableNames, ILordelinRuleActionHelper> s_HelperMap;
        protected bool m_DisplayChangesInRed = false;
        bool m_ShowAutoBuildMessage;
        public bool DisplayChangesInRed
        {
            get { return m_DisplayChangesInRed; }
            set
            {
                m_DisplayChangesInRed = value;
                // Each registered helper gets the same setting; the setter reads s_HelperMap
                // directly, so it throws if no helper was ever registered.
                foreach (ILordelinRuleActionHelper ruleHelper in s_HelperMap.Values)
                {
                    ruleHelper.DisplayChangesInRed = value;
                }
            }

        }
        public bool AutoStarPermission
        {
            get { return m_AutoStarPermission; }
            set { m_AutoStarPermission = value; }
        }

        // singleton
        static RuleManager g_thisManager = null;
        public static RuleManager ThisRulebookManager
        {
            get { return g_thisManager; }
        }

        /// <summary>
        /// Clears the singleton and closes and disposes the shared checker tree; returns false when
        /// no manager was current. The manager's own working copy, lock and watcher are not closed
        /// here.
        /// </summary>
        public static bool Terminate()
        {
            bool ret = (g_thisManager != null);
            if (ret)
            {
                if (m_checkerTree != null)
                {
                    m_checkerTree.Close();
                    m_checkerTree.Dispose();
                    m_checkerTree = null;
                }
                g_thisManager = null;
            }
            return ret;
        }

        public string FileName
        {
            get { return m_inputFile; }
        }

        public string FileNameShort
        {
            get
            {
                // Position after the last backslash; with no backslash LastIndexOf gives -1 and
                // the increment makes it 0, so the whole name comes back. Example:
                // "C:\rules\a.rul" gives "a.rul".
                int pos = m_inputFile.LastIndexOf(@"\");
                pos += 1;
                return m_inputFile.Substring(pos);
            }
        }

        public bool IsReadOnly
        {
            // True whenever no lock connection is held, which also covers a manager with nothing
            // open.
            get { return m_connLock == null; }
        }

        string m_userName = null;
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        AccLevel m_accessLevel;
        public int AccessLevel
        {
            set
            {
                // An undefined value leaves the current level in place, yet the loop below still
                // pushes that level to every helper; for example 99, if it is not an AccLevel
                // value, keeps the earlier level.
                if (Enum.IsDefined(typeof(AccLevel), value))
                    m_accessLevel = (AccLevel)value;

                foreach (ILordelinRuleActionHelper ruleHelper in s_HelperMap.Values)
                {
                    ruleHelper.UserAccessLevel = m_accessLevel;
                }
            }
        }

        public AccLevel UserLevel
        {
            get { return m_accessLevel; }
        }

        public bool IsModified
        {
            get { return m_modified; }
        }

        public bool IsOpen
        {
            get { return m_conn != null; }
        }

        public int Version
        {
            get
            {
                // OpenTest compares the stored 'Database' version against this count: a lower one
                // triggers an upgrade, a higher one is refused with -6.
                Array arr = Enum.GetValues(typeof(TableNames));
                return arr.Length - 1; // enum not including Database
            }
        }

        public static string ConnectionString(string fileName)
        {
            // Exclusive mode keeps other processes from opening the file while this connection is
            // open, which lets an open connection to the lock file stand for ownership.
            string conn = String.Format("DataSource={0}; Mode='Exclusive'", fileName);
            return conn;
        }

        // The lock file sits beside the rule file with .~rul in place of .rul, also where Create
        // accepted the extension in another case.
        static string LockFileName(string fileName)
        {
            // Example: "D:\x.RUL" takes this branch and becomes "D:\x.~rul"; "D:\x.rul" goes to
            // Replace, which changes every ".rul" occurrence in the string.
            if (!fileName.EndsWith(".rul", StringComparison.Ordinal) && fileName.EndsWith(".rul", StringComparison.OrdinalIgnoreCase))
                return fileName.Substring(0, fileName.Length - 4) + ".~rul";
            return fileName.Replace(".rul", ".~rul");
        }

        internal string GetFormatedDateString(DateTime Date)
        {
            // Managers built with the internal constructor have no alert and get an empty string.
            if (m_alert == null)
                return "";
            return m_alert.GetFormatedDateString(Date);
        }

        public ArrayList m_comboTopHistory =
            new ArrayList();
        public ArrayList m_comboDownHistory =
            new ArrayList();

        private LordelinRules m_RecentlyModifiedRules = new LordelinRules();

        /// <summary>
        /// Used for the extra source or target book during Merge; it registers helpers with the
        /// default key flag but neither replaces the singleton nor takes an alert.
        /// </summary>
        internal RuleManager()
        {
            m_alert = null;
            LFVoltAlertRuleHelper.RegisterRuleHelper(m_IsOtiKey);
            UGSRuleHelper.RegisterRuleHelper(m_IsOtiKey);
            AutoBuildRuleHelper.RegisterRuleHelper(m_IsOtiKey);
        }

        public RuleManager(ILordelinRuleMangerAlert alert, bool IsOtiKey)
        {
            m_IsOtiKey = IsOtiKey;
            m_alert = alert;
            // From here on, the static members treat this manager as the current one, replacing
            // any earlier one.
            g_thisManager = this;
            // When an AutoStar helper is already in the map, it receives the new key flag here
            // directly, since RegisterHelper leaves existing entries in place.
            if ((s_HelperMap != null) && s_HelperMap.ContainsKey(TableNames.AutoStar))
            {
                ILordelinRuleActionHelper helper = null;
                s_HelperMap.TryGetValue(TableNames.AutoStar, out helper);
                helper.IsAnLordelinKey = m_IsOtiKey;
            }
            LFVoltAlertRuleHelper.RegisterRuleHelper(m_IsOtiKey);
            UGSRuleHelper.RegisterRuleHelper(m_IsOtiKey);
            AutoBuildRuleHelper.RegisterRuleHelper(m_IsOtiKey);
        }

        // creates the rule tables following the given database version
        private static int CreateTable(SqlCeCommand cmd, short ver, string userName)
        {
            // Five slots for four tables, so tables[4] stays null and ends the loop below.
            string[] tables = new string[5];
            tables[0] = TableNames.AutoStar.ToString();
            tables[1] = TableNames.LFVoltAlert.ToString();
            tables[2] = TableNames.UGS.ToString();
            tables[3] = TableNames.AutoBuild.ToString();

            // Creates one table, stamps the 'Database' row with id as the new database version,
            // then adds the table's own RuleInfo row with its helper's table version. Any failure
            // returns -id and leaves the earlier steps in place.
            Func<string, short, int> createOne = (tblName, id) =>
            {
                try
                {
                    // The same command object is reused for every statement, so parameters from
                    // the previous one are cleared first.
                    cmd.Parameters.Clear();
                    cmd.CommandText = LordelinRule.BuildCreateCommandText(tblName);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                    return -id;
                }

                DateTime now = DateTime.Now;
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = string.Format("UPDATE [RuleInfo] SET [Version]={0}, [AlteredBy]=@alteredBy, [AlteredTime]='{1}' WHERE [Table]='Database'",
                        id, now.ToString(CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@alteredBy", userName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                    return -id;
                }

                // A missing helper for this id throws inside this try and also returns -id.
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = string.Format("INSERT INTO [RuleInfo] ([Table], [AlteredBy], [AlteredTime], [Version]) VALUES ('{0}', @alteredBy, '{1}', {2})",
                        tblName, now.ToString(CultureInfo.InvariantCulture), GetHelper((TableNames)id).TableVersion());
                    cmd.Parameters.AddWithValue("@alteredBy", userName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                    return -id;
                }
                return 0;
            };

            int ret = 0;
            // Starting at the stored database version skips tables that already exist. Example:
            // ver 2 creates tables[2] and tables[3] with ids 3 and 4, leaving the 'Database'
            // version at 4; a failure on the first of them returns -3.
            short index = ver;
            while (!string.IsNullOrEmpty(tables[index]))
            {
                string tblName = tables[index];
                // Incremented before the call, so the id and the recorded version are one more
                // than the array index.
                index++;
                ret = createOne(tblName, index);
                if (ret < 0)
                    return ret;
            }
            return 0;
        }

        /// <summary>
        /// Builds a new empty rule book. Returns -1 for an empty name or one not ending in .rul in
        /// any case, -2 when an existing file or its lock cannot be deleted, -3 without a user
        /// name, -4 when the engine cannot create the database, -5 or -6 when RuleInfo setup fails,
        /// and otherwise CreateTable's result: 0 on success or a negative table id.
        /// </summary>
        public int Create(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            string lowerName = fileName.ToLower();
            if (!lowerName.EndsWith(".rul"))
                return -1;

            // An existing file and its lock are deleted before the user-name check, so a -3 return
            // can follow a deletion.
            if (File.Exists(fileName))
            {
                string fl = LockFileName(fileName);
                if (File.Exists(fl))
                {
                    try
                    {
                        File.Delete(fl);
                    }
                    catch (Exception /* ex */)
                    {
                        return -2;
                    }
                }
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception /* ex */)
                {
                    return -2;
                }
            }

            if (string.IsNullOrEmpty(m_userName))
                return -3;

            string conn = ConnectionString(fileName);
            try
            {
                SqlCeEngine eng = new SqlCeEngine(conn);
                eng.CreateDatabase();
            }
            catch (Exception /* ex */)
            {
                return -4;
            }

            SqlCeConnection db = new SqlCeConnection(conn);
            SqlCeCommand cmd = null;
            try
            {
                db.Open();
                cmd = db.CreateCommand();
                // RuleInfo is keyed by table name; each row carries Version, Purge and the
                // AlteredBy and CheckedBy stamps, with 1900-01-01 as the never-stamped time.
                cmd.CommandText = "CREATE TABLE [RuleInfo] ( [Table] [nvarchar](128) NOT NULL, [Version] [int] NOT NULL DEFAULT 0, [Purge] [int] NOT NULL DEFAULT 0, [AlteredBy] [nvarchar](20) NULL, [AlteredTime] [datetime] NOT NULL DEFAULT '1900-01-01 00:00:00', [CheckedBy] [nvarchar](20) NULL, [CheckedTime] [datetime] NOT NULL DEFAULT '1900-01-01 00:00:00', CONSTRAINT [Version_key] PRIMARY KEY ( [Table] ))";
                cmd.ExecuteNonQuery();

                DateTime now = DateTime.Now;
                // The 'Database' row starts at version 0, the column default, and CreateTable then
                // raises it table by table.
                cmd.CommandText = string.Format("INSERT INTO [RuleInfo] ([Table], [AlteredBy], [AlteredTime]) VALUES ('Database', @alteredBy, '{0}')",
                    now.ToString(CultureInfo.InvariantCulture));
                cmd.Parameters.AddWithValue("@alteredBy", m_userName);
                int count = cmd.ExecuteNonQuery();
                if (count == 0)
                {
                    db.Close();
                    File.Delete(fileName);
                    return -5;
                }
            }
            catch (Exception /* ex */)
            {
                File.Delete(fileName);
                return -6;
            }

            // Starting at 0 creates every rule table; on failure the half-built file is deleted.
            int ret = CreateTable(cmd, 0, m_userName);
            db.Close();
            if (ret < 0)
                File.Delete(fileName);
            return ret;
        }

        /// <summary>
        /// Looks up a RuleInfo row by its stored name, mapping "Database" to TableNames.Unknown; a
        /// name that matches no enum value returns false.
        /// </summary>
        internal bool GetDatabaseInfo(string tbName, ref RuleDatabaseInfo info)
        {
            foreach (TableNames id in Enum.GetValues(typeof(TableNames)))
            {
                string name = id.ToString();
                if (id == TableNames.Unknown)
                    name = "Database";
                if (name == tbName)
                    return GetDatabaseInfo(id, ref info);
            }
            return false;
        }

        /// <summary>
        /// Fills info from the RuleInfo row of one table, or from the 'Database' row for Unknown,
        /// in which case Name is the short file name. Returns false when nothing is open, the query
        /// fails or no row exists.
        /// </summary>
        internal bool GetDatabaseInfo(TableNames tbName, ref RuleDatabaseInfo info)
        {
            if (m_conn == null)
                return false;

            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                cmd = m_conn.CreateCommand();
                if (tbName == TableNames.Unknown)
                    cmd.CommandText = "SELECT * FROM [RuleInfo] WHERE [Table]='Database'";
                else
                    cmd.CommandText = string.Format("SELECT * FROM [RuleInfo] WHERE [Table]='{0}'", tbName);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return false;
            }

            bool done = false;
            if (reader.Read())
            {
                if (tbName == TableNames.Unknown)
                    info.Name = FileNameShort;
                else
                    info.Name = reader["Table"].ToString();
                info.AlteredBy = reader["AlteredBy"].ToString();
                info.AlteredTime = DateTime.Parse(reader["AlteredTime"].ToString());
                if (reader["CheckedBy"] != null)
                {
                    info.CheckedBy = reader["CheckedBy"].ToString();
                    info.CheckedTime = DateTime.Parse(reader["CheckedTime"].ToString());
                }
                info.Purged = Convert.ToInt32(reader["Purge"]);
                info.Version = Convert.ToInt32(reader["Version"]);
                done = true;
            }
            reader.Close();
            return done;
        }

        /// <summary>
        /// Marks a table, or the whole book for Unknown, as checked by the current user. Only a
        /// USER_CHECKER with a user name may do this, and never on a row last altered by that same
        /// user; success sets m_modified.
        /// </summary>
        internal bool CheckDatabaseInfo(TableNames tbName)
        {
            if (m_conn == null)
                return false;

            if (m_accessLevel != AccLevel.USER_CHECKER)
                return false;

            if (string.IsNullOrEmpty(m_userName))
                return false;

            string tblName = tbName.ToString();
            if (tbName == TableNames.Unknown)
                tblName = "Database";

            RuleDatabaseInfo info = new RuleDatabaseInfo();
            if (!GetDatabaseInfo(tblName, ref info))
                return false;

            if (info.AlteredBy == m_userName)
                return false; // cannot check your own work

            SqlCeCommand cmd = null;
            int ret = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE [RuleInfo] SET ");
            sql.Append("[CheckedBy]=@checkedBy, ");
            sql.AppendFormat("[CheckedTime]='{0}' ", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            sql.AppendFormat("WHERE [Table]='{0}'", tblName);
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = sql.ToString();
                cmd.Parameters.AddWithValue("@checkedBy", m_userName);
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception /* ex */)
            {
                return false;
            }
            if (ret > 0)
                m_modified = true;

            return ret > 0;
        }

        /// <summary>
        /// Reads the 'Database' version straight from the given file, not from any temporary copy.
        /// Returns -1 for an empty name, -2 when the file is missing, -3 when it cannot be opened,
        /// for example while another exclusive connection holds it, -4 without a 'Database' row and
        /// -5 on a read error.
        /// </summary>
        public static int DatabaseVersion(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            string conn = ConnectionString(fileName);
            SqlCeConnection db = new SqlCeConnection(conn);
            SqlCeCommand cmd = null;
            try
            {
                db.Open();
                cmd = db.CreateCommand();
            }
            catch (Exception /* ex */)
            {
                return -3;
            }

            cmd.CommandText = "SELECT [Version] FROM [RuleInfo] WHERE [Table]='Database'";
            SqlCeDataReader reader = cmd.ExecuteReader();
            int version = -1;
            try
            {
                if (reader.Read())
                    version = Convert.ToInt32(reader["Version"]);
                else
                    return -4;
                reader.Close();
                db.Close();
            }
            catch (Exception /* ex */)
            {
                return -5;
            }
            return version;
        }

        /// <summary>
        /// Checks whether a new book may be created at fileName. Returns -1 for an empty name, 0
        /// when nothing is there yet, -3 when its lock file exists and cannot be opened, and 40
        /// when the file exists and its lock, if any, opened and closed.
        /// </summary>
        public static int CreateTest(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return 0;

            string fl = LockFileName(fileName);
            if (File.Exists(fl))
            {
                string conn = ConnectionString(fl);
                SqlCeConnection lockConn = null;
                try
                {
                    lockConn = new SqlCeConnection(conn);
                    lockConn.Open();
                }
                catch (Exception /* ex */)
                {
                    return -3;
                }
                lockConn.Close();
            }
            return 40;
        }

        /// <summary>
        /// Returns 50 when fileName's lock file exists but cannot be opened, which SaveAs treats as
        /// held elsewhere; 0 when there is no lock or it opened and closed; -1 or -2 for an empty
        /// or missing name.
        /// </summary>
        private static int FileTest(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            string fl = LockFileName(fileName);
            if (File.Exists(fl))
            {
                string conn = ConnectionString(fl);
                SqlCeConnection lockConn = null;
                try
                {
                    lockConn = new SqlCeConnection(conn);
                    lockConn.Open();
                }
                catch (Exception /* ex */)
                {
                    return 50; // locked by someone else
                }
                lockConn.Close();
            }
            return 0;
        }

        /// <summary>
        /// Prepares a file for Open: it upgrades missing tables, converts tables whose helper
        /// reports a newer table version, and reports whether another process holds the lock.
        /// Returns 0 when ready, 50 when locked elsewhere, -1 or -2 for a bad name, -4 for an
        /// unreadable version, -5 for a failed upgrade, -6 for a file newer than this code and -7
        /// for a missing helper.
        /// </summary>
        public int OpenTest(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            int dbVersion = DatabaseVersion(fileName);
            if (dbVersion < 0)
                return -4;

            if (dbVersion < Version)
            {
                // upgrade an older database, keeping a backup
                string bkupName = string.Format("{0}.bak", fileName);
                try
                {
                    // The backup is fileName plus ".bak"; without overwrite, an existing backup
                    // stays and the copy error is ignored, so the first backup taken is kept.
                    File.Copy(fileName, bkupName);
                }
                catch (Exception /* ex */)
                {
                }

                string conn = ConnectionString(fileName);
                SqlCeConnection db = new SqlCeConnection(conn);
                SqlCeCommand cmd = null;
                try
                {
                    db.Open();
                    cmd = db.CreateCommand();
                }
                catch (Exception /* ex */)
                {
                    return -5;
                }
                // Example: a file stored at version 2 gets tables[2] and tables[3] created and
                // ends at version 4.
                int ret = CreateTable(cmd, (short)dbVersion, m_userName);
                db.Close();
                if (ret < 0)
                    return -5;
            }
            else if (dbVersion > Version)
                return -6;

            foreach (TableNames id in Enum.GetValues(typeof(TableNames)))
            {
                if (id != TableNames.Unknown)
                {
                    ILordelinRuleActionHelper helper = GetHelper(id);
                    if (helper == null)
                    {
                        Trace.Assert(false, string.Format("Missing RuleAction for {0}", id.ToString()));
                        return -7;
                    }
                    // A negative result from a missing RuleInfo row or a read error is below any
                    // non-negative table version and also passes into Convert.
                    int tblVersion = GetTableVersion(id, fileName);
                    if (tblVersion < helper.TableVersion())
                        helper.Convert(fileName, tblVersion);
                }
            }

            string fl = LockFileName(fileName);
            if (File.Exists(fl))
            {
                // When this manager already holds fileName's lock, its exclusive connection would
                // make the probe below fail, so it is closed during the probe and reopened on both
                // the success path and the 50 path.
                if (m_connLock != null)
                    m_connLock.Close();

                string lockConnString = ConnectionString(fl);
                SqlCeConnection lockConn = null;
                try
                {
                    lockConn = new SqlCeConnection(lockConnString);
                    lockConn.Open();
                }
                catch (Exception /* ex */)
                {
                    if (m_connLock != null)
                        m_connLock.Open();
                    return 50; // locked by someone else
                }
                lockConn.Close();
                if (m_connLock != null)
                    m_connLock.Open();
            }
            return 0;
        }

        /// <summary>
        /// Reads one table's Version from RuleInfo straight from the file; the return codes follow
        /// DatabaseVersion's.
        /// </summary>
        private int GetTableVersion(TableNames name, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            string conn = ConnectionString(fileName);
            SqlCeConnection db = new SqlCeConnection(conn);
            SqlCeCommand cmd = null;
            try
            {
                db.Open();
                cmd = db.CreateCommand();
            }
            catch (Exception /* ex */)
            {
                return -3;
            }

            cmd.CommandText = string.Format("SELECT [Version] FROM [RuleInfo] WHERE [Table]='{0}'", name.ToString());
            SqlCeDataReader reader = cmd.ExecuteReader();
            int version = -1;
            try
            {
                if (reader.Read())
                    version = Convert.ToInt32(reader["Version"]);
                else
                    return -4;
                reader.Close();
                db.Close();
            }
            catch (Exception /* ex */)
            {
                return -5;
            }
            return version;
        }

        public virtual int Open()
        {
            // After Close, or before any Open, m_inputFile is empty, so this returns -1 unless a
            // book is already open.
            if (IsOpen)
                return 0;
            return Open(m_inputFile);
        }

        FileSystemWatcher CreateWatcher(string inputFile)
        {
            // The name is split at the last backslash into the folder to watch and the file name
            // used as the filter, so only events for that one file reach the handlers below.
            int spos = inputFile.LastIndexOf(@"\");
            string fileName = inputFile;
            string filePath = inputFile;
            if (-1 < spos)
            {
                fileName = inputFile.Substring(spos + 1);
                filePath = inputFile.Substring(0, spos);
            }

            FileSystemWatcher fw = new FileSystemWatcher(filePath);
            fw.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.DirectoryName;
            fw.Filter = fileName;
            fw.Changed += new FileSystemEventHandler(OnFileChanged);
            fw.Created += new FileSystemEventHandler(OnFileCreated);
            fw.Deleted += new FileSystemEventHandler(OnFileDeleted);
            fw.Renamed += new RenamedEventHandler(OnFileRenamed);
            fw.EnableRaisingEvents = true;
            return fw;
        }

        void OnFileChanged(object source, FileSystemEventArgs e)
        {
            // Raising is switched off while the alert runs, so changes made during the callback
            // raise no further events, and it is switched back on afterwards; the other three
            // handlers follow the same pattern.
            FileSystemWatcher fw = source as FileSystemWatcher;
            if (fw != null)
                fw.EnableRaisingEvents = false;
            if (m_alert != null)
                m_alert.OnFileChanged(e.Name, e.FullPath);
            if (fw != null)
                fw.EnableRaisingEvents = true;
        }

        void OnFileCreated(object source, FileSystemEventArgs e)
        {
            FileSystemWatcher fw = source as FileSystemWatcher;
            if (fw != null)
                fw.EnableRaisingEvents = false;
            if (m_alert != null)
                m_alert.OnFileCreated(e.Name, e.FullPath);
            if (fw != null)
                fw.EnableRaisingEvents = true;
        }

        void OnFileDeleted(object source, FileSystemEventArgs e)
        {
            FileSystemWatcher fw = source as FileSystemWatcher;
            if (fw != null)
                fw.EnableRaisingEvents = false;
            if (m_alert != null)
                m_alert.OnFileDeleted(e.Name, e.FullPath);
            if (fw != null)
                fw.EnableRaisingEvents = true;
        }

        void OnFileRenamed(object source, RenamedEventArgs e)
        {
            FileSystemWatcher fw = source as FileSystemWatcher;
            if (fw != null)
                fw.EnableRaisingEvents = false;
            if (m_alert != null)
                m_alert.OnFileRenamed(e.Name, e.OldName, e.FullPath, e.OldFullPath);
            if (fw != null)
                fw.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Opens fileName for editing. Returns -1 for an empty name, -2 for a missing file, -3 when
        /// a book is already open, -4 or -5 when the temporary copy cannot be made or opened, 1
        /// when opened read-only because the lock could not be taken, and 0 with the lock held.
        /// </summary>
        public virtual int Open(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;

            if (!File.Exists(fileName))
                return -2;

            if (m_conn != null)
                return -3; // need to close current file

            string fl = LockFileName(fileName);
            string conn = ConnectionString(fl);
            // file locking
            if (!File.Exists(fl))
            {
                // lazily create locking file on demand
                try
                {
                    // A failed creation only leaves m_connLock null; the open attempt below then
                    // decides between writable and read-only.
                    SqlCeEngine eng = new SqlCeEngine(conn);
                    eng.CreateDatabase();
                }
                catch (Exception /* ex */)
                {
                    m_connLock = null;
                }
            }
            try
            {
                // An existing lock connection object is reused by pointing it at the new lock
                // file.
                if (m_connLock == null)
                {
                    m_connLock = new SqlCeConnection(conn);
                }
                else
                {
                    m_connLock.Close();
                    m_connLock.ConnectionString = conn;
                }
                m_connLock.Open();
            }
            catch (Exception /* ex */)
            {
                // Any failure here, including another process already holding the lock
                // exclusively, leaves the book read-only instead of failing Open.
                m_connLock = null;
            }

            // GetTempFileName already creates an empty file, hence the overwriting copy below.
            string tempFileName = Path.GetTempFileName();
            string temp = ConnectionString(tempFileName);

            try
            {
                File.Copy(fileName, tempFileName, true);
            }
            catch (Exception /* ex */)
            {
                if (m_connLock != null)
                    m_connLock.Close();
                m_connLock = null;
                m_conn = null;
                return -4;
            }

            try
            {
                m_conn = new SqlCeConnection(temp);
                m_conn.Open();
            }
            catch (Exception /* ex */)
            {
                if (m_connLock != null)
                    m_connLock.Close();
                m_connLock = null;
                m_conn = null;
                return -5;
            }

            // These are set only after the working copy opened, so a failed Open leaves the
            // earlier names in place.
            m_inputFile = fileName;  // target file
            m_tempFile = tempFileName;  // working-in-progress
            m_lockedFile = fl; // locking handle file

            if (m_fw != null)
                m_fw.Dispose();

            m_fw = CreateWatcher(m_inputFile);

            // A book opened without the lock still works on its temporary copy, but Save refuses
            // it with -2.
            if (m_connLock == null)
                return 1; // OK but readonly
            return 0;
        }

        /// <summary>
        /// Releases the book without saving, so changes still in the temporary copy are lost when
        /// it is deleted. The lock file is deleted only when this manager held the lock, so a
        /// read-only manager leaves another owner's lock alone.
        /// </summary>
        public virtual void Close()
        {
            if (m_conn != null)
            {
                m_conn.Close();
                m_conn = null;
            }

            if (m_connLock != null)
            {
                m_connLock.Close();
                m_connLock = null;
                try
                {
                    File.Delete(m_lockedFile);
                }
                catch (Exception /* ex */)
                {
                }
            }

            m_inputFile = "";
            if (!string.IsNullOrEmpty(m_tempFile))
            {
                try
                {
                    File.Delete(m_tempFile);
                }
                catch (Exception /* ex */)
                {
                }
            }

            // dispose to avoid resource leak
            if (m_fw != null)
            {
                m_fw.Dispose();
                m_fw = null;
            }
        }

        /// <summary>
        /// Copies the temporary copy over m_inputFile. Returns -1 without a working connection, -2
        /// when read-only, 0 when nothing changed or the copy succeeded, and -3 when the copy
        /// failed, in which case m_modified stays set.
        /// </summary>
        public virtual int Save()
        {
            // Events are switched off first, so this method's own write to the file raises no
            // alert.
            m_fw.EnableRaisingEvents = false;

            if (m_conn == null)
                return -1;

            if (IsReadOnly)
            {
                m_fw.EnableRaisingEvents = true;
                return -2;
            }

            if (!m_modified)
            {
                m_fw.EnableRaisingEvents = true;
                return 0; // no need to save
            }

            // The working connection is closed around the copy so the database file is complete
            // and free to copy, then reopened.
            m_conn.Close();
            int ret = 0;
            try
            {
                File.Copy(m_tempFile, m_inputFile, true);
                m_modified = false;
            }
            catch (Exception /* ex */)
            {
                ret = -3;
            }
            m_conn.Open();

            m_fw.EnableRaisingEvents = true;
            return ret;
        }

        // save the modification in the last Open
        public virtual int SaveAs(string fileName)
        {
            // Writes the working copy under a new name and moves the lock there. A name equal to
            // the current one, compared case-insensitively, goes to Save; -5 means another process
            // holds the new name's lock, -1 no working connection, -2 a failed copy, 1 a lock file
            // that could not be created, 2 a lock that could not be opened, which leaves the book
            // read-only, and 0 success.
            m_fw.EnableRaisingEvents = false;

            if (0 == String.Compare(m_inputFile, fileName, true))
                return Save();

            if (0 < FileTest(fileName))
            {
                m_fw.EnableRaisingEvents = true;
                return -5; // same as test when save to non-existing
            }

            if (m_conn == null)
                return -1;

            m_conn.Close();

            int ret = 0;
            try
            {
                File.Copy(m_tempFile, fileName, true);
            }
            catch (Exception /* ex */)
            {
                ret = -2;
            }
            m_conn.Open();

            // From here on the manager works on the new name whatever the copy result; the old
            // lock is released and its file deleted.
            m_inputFile = fileName;
            if (m_connLock != null)
            {
                m_connLock.Close();
                File.Delete(m_lockedFile);
                m_connLock = null;
            }
            m_lockedFile = LockFileName(fileName);
            string conn = ConnectionString(m_lockedFile);
            if (!File.Exists(m_lockedFile))
            {
                try
                {
                    SqlCeEngine eng = new SqlCeEngine(conn);
                    eng.CreateDatabase();
                }
                catch (Exception /* ex */)
                {
                    m_connLock = null;
                    // not working in CE
                    // this is for full filesystem
                    // bad network share space
                    // for Mobile
                    if (ret == 0)
                        ret = 1;
                }
            }
            try
            {
                m_connLock = new SqlCeConnection(conn);
                m_connLock.Open();
            }
            catch (Exception /* ex */)
            {
                m_connLock = null;
                if (ret == 0)
                    ret = 2;
            }

            if (m_fw != null)
                m_fw.Dispose();

            m_fw = CreateWatcher(m_inputFile);
            // Only a clean 0 clears m_modified, so a failed copy or lock keeps the book marked as
            // changed.
            if (ret == 0)
                m_modified = false;

            m_fw.EnableRaisingEvents = true;

            return ret;
        }

        // process record

        internal bool ReadRule(string tbl, string name, out LordelinRule item)
        {
            // Maps the table name to its enum value by exact string, turns the rule name into a
            // key among live rows only (Purge 0), then reads by key; an unknown table or name
            // returns false with item null.
            item = null;
            foreach (TableNames id in Enum.GetValues(typeof(TableNames)))
            {
                if (id.ToString() == tbl)
                {
                    string key = null;
                    GetRecordKey(id, name, out key);
                    if (string.IsNullOrEmpty(key))
                        return false;
                    return ReadRule(id, key, out item);
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the row whose KGUID equals key into item; the done flag from the LordelinRule
        /// constructor is the result, so a row it cannot load returns false while item may still be
        /// set.
        /// </summary>
        internal bool ReadRule(TableNames id, string key, out LordelinRule item)
        {
            item = null;

            if (m_conn == null)
                return false;

            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT * FROM [{0}] WHERE [{1}]=@key",
                    id, RuleField.KGUID);
                cmd.Parameters.AddWithValue("@key", key ?? string.Empty);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return false;
            }


            bool done = false;
            if (reader.Read())
                item = new LordelinRule(id, reader, out done);

            reader.Close();
            return done;
        }


        /// <summary>
        /// Replaces the contents of rules with every loadable row of the table, purged ones
        /// included, sorted. Returns the count, -1 when nothing is open, or -2 when the query
        /// fails, in which case rules keeps its earlier contents.
        /// </summary>
        internal int ReadRules(TableNames id, LordelinRules rules)
        {
            if (m_conn == null)
                return -1;

            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT * FROM [{0}]", id);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return -2;
            }

            rules.Clear();
            while (reader.Read())
            {
                bool done = false;
                LordelinRule rule = new LordelinRule(id, reader, out done);
                if (done)
                    rules.Add(rule);
            }

            reader.Close();
            rules.Sort();
            return rules.Count;
        }

        /// <summary>
        /// A record counts as present only if its Name reads back non-empty; UpdateRule,
        /// UpdateRuleEx and DoRuleEditing use this to choose between update, insert and delete.
        /// </summary>
        bool TestRecord(TableNames id, string key)
        {
            string name = null;
            GetRecordName(id, key, out name);
            if (string.IsNullOrEmpty(name))
                return false;
            return true;
        }

        /// <summary>
        /// Unlike the public readers, it does not check m_conn; a null connection throws inside the
        /// try and name stays null.
        /// </summary>
        void GetRecordName(TableNames id, string key, out string name)
        {
            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            name = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT [{0}], [{1}] FROM [{2}] WHERE [{3}]=@key",
                    RuleField.KGUID, RuleField.Name, id, RuleField.KGUID);
                cmd.Parameters.AddWithValue("@key", key ?? string.Empty);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return;
            }

            if (reader.Read())
            {
                try
                {
                    name = reader[RuleField.Name.ToString()].ToString();
                }
                catch (Exception  /* ex */ )
                {
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Returns the Purge value of the row with this key, so any existing row, purged or not,
        /// gives 0 or more; -1 means no row, a read error, or a Purge value that is not an int.
        /// </summary>
        int VerifyRecordKey(TableNames id, string key)
        {
            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT [{0}], [{1}] FROM [{2}] WHERE [{3}]=@key",
                    RuleField.KGUID, RuleField.Purge, id, RuleField.KGUID);
                cmd.Parameters.AddWithValue("@key", key ?? string.Empty);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return -1;
            }

            int purge = -1;
            if (reader.Read())
            {
                try
                {
                    purge = (int)reader[RuleField.Purge.ToString()];
                }
                catch (Exception  /* ex */ )
                {
                }
            }
            reader.Close();
            return purge;
        }

        /// <summary>
        /// Finds the key of the first live row (Purge 0) with this name; key stays null when none
        /// matches or the query fails.
        /// </summary>
        void GetRecordKey(TableNames id, string name, out string key)
        {
            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            key = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT [{0}], [{1}] FROM [{2}] WHERE [{3}]=@name AND [{4}]=0",
                    RuleField.KGUID, RuleField.Name, id, RuleField.Name, RuleField.Purge);
                cmd.Parameters.AddWithValue("@name", name ?? string.Empty);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return;
            }

            if (reader.Read())
            {
                try
                {
                    key = reader[RuleField.KGUID.ToString()].ToString();
                }
                catch (Exception  /* ex */ )
                {
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Rebuilds kGUID as a key-to-name map over every row, purged rows included; a row whose
        /// key or name cannot be read as a string, such as a NULL, is skipped.
        /// </summary>
        void GetRecordsMap(TableNames id, Dictionary<string, string> kGUID)
        {
            SqlCeCommand cmd = null;
            SqlCeDataReader reader = null;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT [{0}], [{1}] FROM [{2}]",
                    RuleField.KGUID, RuleField.Name, id);
                reader = cmd.ExecuteReader();
            }
            catch (Exception /* ex */)
            {
                return;
            }


            // Cleared only after the query succeeded, so on failure the map keeps its contents.
            kGUID.Clear();
            while (reader.Read())
            {
                int idx = -1;
                string key = null;
                string val = null;
                try
                {
                    idx = reader.GetOrdinal(RuleField.KGUID.ToString());
                    key = reader.GetString(idx);
                    idx = reader.GetOrdinal(RuleField.Name.ToString());
                    val = reader.GetString(idx);
                    if (key == null)
                        continue;
                }
                catch (Exception /* ex */)
                {
                    continue;
                }
                kGUID.Add(key, val);
            }
            reader.Close();
        }

        /// <summary>
        /// Inserts item using the parameters it builds itself; execution errors are swallowed and
        /// read as failure. The connection is closed and reopened whether or not the insert
        /// succeeded.
        /// </summary>
        protected bool InsertRuleInternal(TableNames id, LordelinRule item)
        {
            if (m_conn == null)
                return false;

            if (string.IsNullOrEmpty(m_userName))
                return false;

            SqlCeCommand cmd = null;
            int ret = 0;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = LordelinRule.BuildInsertCommandText(id);
                List<SqlCeParameter> pms = item.GetParameters();
                foreach (SqlCeParameter pm in pms)
                {
                    cmd.Parameters.Add(pm);
                }
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception /* ex */)
            {
            }
            if (ret > 0)
                m_modified = true;

            // inefficient code to reload the record that holds binary data
            m_conn.Close();
            m_conn.Open();

            return ret > 0;
        }

        /// <summary>
        /// Writes item over its row; without force, an item that reports no change counts as
        /// success with nothing written. Errors are swallowed as in InsertRuleInternal.
        /// </summary>
        protected bool UpdateRuleInternal(TableNames id, LordelinRule item, bool force)
        {
            if (m_conn == null)
                return false;

            if (string.IsNullOrEmpty(m_userName))
                return false;

            if (!force && !item.IsModified())
                return true;

            SqlCeCommand cmd = null;
            int ret = 0;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = LordelinRule.BuildUpdateCommandText(id);
                List<SqlCeParameter> pms = item.GetParameters();
                foreach (SqlCeParameter pm in pms)
                {
                    cmd.Parameters.Add(pm);
                }
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception /* ex */)
            {
            }
            if (ret > 0)
                m_modified = true;

            // inefficient code to reload the record that holds binary data
            m_conn.Close();
            m_conn.Open();

            return ret > 0;
        }

        /// <summary>
        /// Records a checker's sign-off. An empty key checks the whole table through
        /// CheckDatabaseInfo; otherwise the rule row is reread, refused if this user last altered
        /// it, cleared of NeedToBeVerified, stamped CheckedBy and written back. True only when
        /// UpdateRule returns 0.
        /// </summary>
        internal bool UpdateCheck(TableNames id, string kGUID)
        {
            if (UserLevel != AccLevel.USER_CHECKER)
                return false;

            if (string.IsNullOrEmpty(kGUID))
                return CheckDatabaseInfo(id);

            LordelinRule item = null;
            if (!ReadRule(id, kGUID, out item))
                return false;

            if (UserName == item.AlteredBy)
                return false; // cannot check your own work

            item.NeedToBeVerified = 0;
            item.CheckedBy = UserName;

            ILordelinRuleActionHelper helper = GetHelper(id);
            if (helper != null)
                helper.ResetNeedsToBeVerified(item);

            return 0 == UpdateRule(id, item);
        }

        /// <summary>
        /// Insert-or-update that always writes, used by merging so a copied rule replaces the
        /// target row even when it reports no change; returns -1 when not open, -2 without a user
        /// and -3 when the write failed.
        /// </summary>
        int UpdateRuleEx(TableNames id, LordelinRule item)
        {
            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            bool ret = false;
            if (TestRecord(id, item.KGUID))
            {
                ret = UpdateRuleInternal(id, item, true);
            }
            else
            {
                ret = InsertRuleInternal(id, item);
            }

            if (!ret)
                return -3;
            return 0;
        }

        /// <summary>
        /// Same as UpdateRuleEx except that an existing row is written only when the item reports a
        /// change.
        /// </summary>
        protected int UpdateRule(TableNames id, LordelinRule item)
        {
            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            bool ret = false;
            if (TestRecord(id, item.KGUID))
            {
                ret = UpdateRuleInternal(id, item, false);
            }
            else
            {
                ret = InsertRuleInternal(id, item);
            }

            if (!ret)
                return -3;
            return 0;
        }

        /// <summary>
        /// Decides between insert and update from one snapshot of keys taken before the loop.
        /// Returns how many rules were written or skipped as unchanged, since an unchanged update
        /// also counts as done; negative when not open or without a user.
        /// </summary>
        protected int UpdateRules(TableNames id, LordelinRules rules)
        {
            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            Dictionary<string, string> kGUID = new Dictionary<string, string>();
            GetRecordsMap(id, kGUID);
            int ret = 0;
            foreach (LordelinRule item in rules)
            {
                string key = item.KGUID;
                string value = "";
                bool done = false;
                if (kGUID.TryGetValue(key, out value))
                {
                    done = UpdateRuleInternal(id, item, false);
                }
                else
                {
                    done = InsertRuleInternal(id, item);
                }
                if (done)
                    ret++;
            }
            return ret;
        }

        protected bool DeleteRule(TableNames id, LordelinRule item)
        {
            if (m_conn == null)
                return false;

            if (string.IsNullOrEmpty(m_userName))
                return false;

            return DeleteRuleInternal(id, item);
        }

        /// <summary>
        /// Removes the row with this key and, when a row went, resets the table's Purge counter in
        /// RuleInfo and stamps the current user and time; a failure of that second statement is
        /// ignored.
        /// </summary>
        bool DeleteRuleInternal(TableNames id, string key)
        {
            if (m_conn == null)
                return false;

            if (string.IsNullOrEmpty(m_userName))
                return false;

            string tblName = id.ToString();
            SqlCeCommand cmd = null;
            int ret = 0;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("DELETE FROM [{0}] WHERE [{1}]=@key",
                    tblName, RuleField.KGUID);
                cmd.Parameters.AddWithValue("@key", key ?? string.Empty);
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception /* ex */)
            {
                return false;
            }
            if (ret > 0)
                m_modified = true;

            if (ret > 0)
            {
                // resetting purge to 0
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = string.Format("UPDATE [RuleInfo] SET [Purge]=0, [AlteredBy]=@alteredBy, [AlteredTime]='{0}' WHERE [Table]='{1}'",
                DateTime.Now.ToString(CultureInfo.InvariantCulture), tblName);
                    cmd.Parameters.AddWithValue("@alteredBy", m_userName);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                }
            }

            return ret > 0;
        }

        protected bool DeleteRuleInternal(TableNames id, LordelinRule item)
        {
            return DeleteRuleInternal(id, item.KGUID);
        }

        public int PurgeRules(string tblName)
        {
            // IsDefined matches exact names only, so a differently cased name returns -3 even
            // though Parse below ignores case.
            if (Enum.IsDefined(typeof(TableNames), tblName))
            {
                TableNames id = (TableNames)Enum.Parse(typeof(TableNames), tblName, true);
                return PurgeRules(id);
            }
            else
                return -3;
        }

        public int PurgeRules(TableNames id)
        {
            // Unknown stands for the 'Database' row and cannot be purged; it returns -2, the same
            // code as a missing user name.
            if (id == TableNames.Unknown)
                return -2;

            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            return PurgeRulesInternal(id);
        }

        /// <summary>
        /// Deletes every row of the table and returns the count. When rows went, the table's
        /// RuleInfo Purge is reset and stamped; a failure there returns -4 after the rows are
        /// already gone and m_modified is set.
        /// </summary>
        protected int PurgeRulesInternal(TableNames id)
        {
            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            string tblName = id.ToString();
            SqlCeCommand cmd = null;
            int ret = 0;
            try
            {
                cmd = m_conn.CreateCommand();
                cmd.CommandText = string.Format("DELETE FROM [{0}]", tblName);
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception /* ex */)
            {
                return -3;
            }
            if (ret > 0)
                m_modified = true;

            // resetting purge to 0
            if (ret > 0)
            {
                try
                {
                    cmd.CommandText = string.Format("UPDATE [RuleInfo] SET [Purge]=0, [AlteredBy]=@alteredBy, [AlteredTime]='{0}' WHERE [Table]='{1}'",
                        DateTime.Now.ToString(CultureInfo.InvariantCulture), tblName);
                    cmd.Parameters.AddWithValue("@alteredBy", m_userName);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                    return -4;
                }
                m_modified = true;
            }
            return ret;
        }

        /// <summary>
        /// Purges each rule table in enum order and stops at the first negative result, leaving
        /// earlier tables purged. Returns 0 on success, not the row total; the 'Database' row is
        /// stamped only when some rows were deleted.
        /// </summary>
        public int PurgeDatabase()
        {
            if (m_conn == null)
                return -1;

            if (string.IsNullOrEmpty(m_userName))
                return -2;

            Type type = typeof(TableNames);
            int total = 0;
            int count = 0;

            foreach (TableNames id in Enum.GetValues(type))
            {
                if (id == TableNames.Unknown)
                    continue;

                count = PurgeRules(id);
                if (count < 0)
                    return count;
                total += count;
            }

            // reloading record
            m_conn.Close();
            m_conn.Open();

            // resetting purge to 0
            if (total > 0)
            {
                SqlCeCommand cmd = m_conn.CreateCommand();
                try
                {
                    cmd.CommandText = string.Format("UPDATE [RuleInfo] SET [Purge]=0, [AlteredBy]=@alteredBy, [AlteredTime]='{0}' WHERE [Table]='Database'",
                        DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@alteredBy", m_userName);
                    count = cmd.ExecuteNonQuery();
                }
                catch (Exception /* ex */)
                {
                    return -3;
                }
                m_modified = true;
            }
            return 0;
        } // end PurgeDatabase

        /// <summary>
        /// Copies the rules listed in path, key to table, from source into target and logs each
        /// step. Returns -1 if any rule failed or the report cancelled, 0 otherwise.
        /// </summary>
        private static int MergeInternal(RuleManager source, RuleManager target,
            Dictionary<string, TableNames> path, IMergeReport rpt)
        {
            // Example: a target "D:\b.rul" logs to "D:\b.rul.log"; CreateText overwrites a log
            // from an earlier merge.
            String logName = String.Format("{0}.log", target.FileName);

            StreamWriter sw = File.CreateText(logName);

            int error = 0;
            bool goOn = true;
            if (rpt != null)
                rpt.TotalRule((uint)path.Count);
            int index = 0;
            foreach (string kGUID in path.Keys)
            {
                // A cancellation from the report is seen at the top of the next item, so a false
                // returned for the last item ends the loop normally without Abort.
                if (!goOn)
                {
                    if (rpt != null)
                        rpt.Abort(5);
                    sw.Close();

                    return -1; // cancelled
                }
                index++;
                TableNames tblName = path[kGUID];
                LordelinRule item = null;
                if (source.ReadRule(tblName, kGUID, out item))
                {
                    if (rpt != null)
                        goOn = rpt.MergingItem(tblName, item.KGUID, item.Name, index);
                }
                else // something wrong
                {
                    sw.WriteLine("Failed to retrieve {0} of {1} from {2}", kGUID, tblName, source.FileName);
                    error = -1;
                    if (rpt != null)
                        goOn = rpt.MergingItem(tblName, kGUID, null, index);
                    continue;
                }

                // A false from MergingItem skips writing this rule.
                if (goOn)
                {
                    // Any target row with the same key, purged or not, is deleted first.
                    if (target.VerifyRecordKey(tblName, item.KGUID) >= 0) // drop it for good
                        target.DeleteRuleInternal(tblName, item.KGUID);

                    string curKey = null;
                    // Example: the target holds live "A" under K2 and the incoming "A" has K1; the
                    // K1 row, if any, is gone, curKey is K2, and the incoming content is written
                    // under K2, so the name stays unique among live rows.
                    target.GetRecordKey(tblName, item.Name, out curKey);
                    if (string.IsNullOrEmpty(curKey))
                    {
                        // No live row has that name, so the rule goes in under its own key.
                        if (target.UpdateRuleEx(tblName, item) < 0)
                        {
                            sw.WriteLine("Failed to update {0} of {1} to {2}", item.Name, tblName, target.FileName);
                            error = -1;
                            if (rpt != null)
                                goOn = rpt.MergingResult(tblName, item.KGUID, item.Name, -1, index);
                        }
                        else
                        {
                            sw.WriteLine("Merge [{0}:{1}] successfully!", item.KGUID, item.Name);
                            if (rpt != null)
                                goOn = rpt.MergingResult(tblName, item.KGUID, item.Name, 0, index);
                        }
                    }
                    else
                    {
                        // Carries the incoming rule's content under the target's key.
                        LordelinRule update = new LordelinRule(curKey, item);
                        if (target.UpdateRuleEx(tblName, update) < 0)
                        {
                            sw.WriteLine("Failed to update {0} of {1} to {2}", update.Name, tblName, target.FileName);
                            error = -1;
                            if (rpt != null)
                                goOn = rpt.MergingResult(tblName, update.KGUID, update.Name, -1, index);
                        }
                        else
                        {
                            sw.WriteLine("Merge [{0}:{1}] successfully!", update.KGUID, update.Name);
                            if (rpt != null)
                                goOn = rpt.MergingResult(tblName, update.KGUID, update.Name, 0, index);
                        }
                    }
                }
            }
            sw.Close();
            return error;
        }

        /// <summary>
        /// Picks one of three paths by comparing the current book's file name exactly with the two
        /// files. Abort codes: 1 for no current manager or an exception, 2 when the source cannot
        /// be opened, 3 when the target cannot.
        /// </summary>
        public static bool Merge(string sourceFile, string targetFile, Dictionary<string, TableNames> path, IMergeReport rpt)
        {
            bool ret = false;
            if (g_thisManager == null)
            {
                if (rpt != null)
                    rpt.Abort(1);
                return ret;
            }

            try
            {
                if (g_thisManager.FileName.CompareTo(sourceFile) == 0)
                {
                    // The current book is the source: a second manager opens the target, copying
                    // the user name and level so its writes pass the user checks, then saves and
                    // closes it after merging.
                    RuleManager target = new RuleManager();
                    target.UserName = g_thisManager.UserName;
                    target.AccessLevel = (int)g_thisManager.UserLevel;

                    // backup the target file
                    String bkupName = String.Format("{0}.bak", targetFile);
                    try
                    {
                        File.Copy(targetFile, bkupName, true);
                    }
                    catch (Exception /* ex */)
                    {
                    }
                    // A read-only open returns 1 and passes this test; Save then returns -2
                    // whenever something changed, so the merge reports false.
                    if (target.Open(targetFile) < 0)
                    {
                        if (rpt != null)
                            rpt.Abort(3);
                        return false;
                    }
                    
                    // A -1 from merging still leaves the successful rows in the target, and they
                    // are saved when anything changed.
                    ret = (MergeInternal(g_thisManager, target, path, rpt) >= 0);
                    if (target.IsModified && target.Save() != 0)
                        ret = false;
                    target.Close();
                }
                else if (g_thisManager.FileName.CompareTo(targetFile) == 0)
                {
                    // The current book is the target: rows go into its temporary copy and are not
                    // saved here, which leaves them to the user's own Save.
                    RuleManager source = new RuleManager();
                    if (source.Open(sourceFile) < 0)
                    {
                        if (rpt != null)
                            rpt.Abort(2);
                        return false;
                    }
                    ret = (MergeInternal(source, g_thisManager, path, rpt) >= 0);
                    source.Close();
                }
                else
                {
                    // Neither file is the current book: both are opened by separate managers, and
                    // only the target is saved.
                    RuleManager source = new RuleManager();
                    if (source.Open(sourceFile) < 0)
                    {
                        if (rpt != null)
                            rpt.Abort(2);
                        return false;
                    }


                    RuleManager target = new RuleManager();
                    target.UserName = g_thisManager.UserName;
                    target.AccessLevel = (int)g_thisManager.UserLevel;

                    // backup the target file
                    String bkupName = String.Format("{0}.bak", targetFile);
                    try
                    {
                        File.Copy(targetFile, bkupName, true);
                    }
                    catch (Exception /* ex */)
                    {
                    }
                    if (target.Open(targetFile) < 0)
                    {
                        if (rpt != null)
                            rpt.Abort(3);
                        return false;
                    }
                    ret = (MergeInternal(source, target, path, rpt) >= 0);
                    source.Close();

                    if (target.IsModified && target.Save() != 0)
                        ret = false;
                    target.Close();
                }
            }
            catch (Exception /* ex */)
            {
                if (rpt != null)
                    rpt.Abort(1);
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Runs the merge setup dialog, then RuleMergeFinish, whose MergeResult is returned.
        /// targetFile is set to the target only when the user asked to load it, it differs from the
        /// current file and the merge succeeded.
        /// </summary>
        public static bool DoFileMerge(ref string targetFile, IWin32Window host)
        {
            if (g_thisManager == null)
                return false;

            // Cleared at once, so every false return leaves it null.
            targetFile = null;
            RuleMergeDlg mergeSetup = new RuleMergeDlg(g_thisManager.AutoStarPermission);
            DialogResult ret = mergeSetup.ShowDialog(host);
            if (ret != DialogResult.OK)
                return false;
            string sourceFile = mergeSetup.SourceFile;
            string target = mergeSetup.TargetFile;
            Dictionary<string, TableNames> path = mergeSetup.Path;
            bool load = mergeSetup.LoadTarget;

            if (string.Compare(target, g_thisManager.FileName) == 0)
                load = false;

            // The dialog is disposed only after all its values have been read.
            mergeSetup.Dispose();

            if (sourceFile == null)
                return false;
            if (target == null)
                return false;

            if (path.Count <= 0)
                return false; // nothing to do

            RuleMergeFinish mergeFinish = new RuleMergeFinish();
            mergeFinish.SourceFile = sourceFile;
            mergeFinish.TargetFile = target;
            mergeFinish.Path = path;
            mergeFinish.ShowDialog(host);

            bool mergeRes = mergeFinish.MergeResult;

            if (load)
            {
                if (mergeRes)
                    targetFile = target;
            }
            return mergeRes;
        }

        /// <summary>
        /// One shared checker tree is created on the first call; later calls return it and ignore
        /// host. Returns null when no manager is current.
        /// </summary>
        public static RuleCheckerTree DoChecker(ILordelinRuleCheckerAlert host)
        {
            if (g_thisManager == null)
                return null;

            if (m_checkerTree == null)
            {
                m_checkerTree = new RuleCheckerTree(host);
            }

            return m_checkerTree;
        }

        /// <summary>
        /// Matches by name in the list taken from the last DoRuleEditing call.
        /// </summary>
        public bool IsRuleRecentlyModified(string RuleName)
        {
            foreach (LordelinRule rule in m_RecentlyModifiedRules)
            {
                if (rule.Name == RuleName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A rule matches only when both key and name are equal.
        /// </summary>
        bool FindRule(LordelinRules rules, string RuleGUID, string RuleName)
        {
            var rulesEnum = rules.GetEnumerator();
            if (rulesEnum != null)
                while (rulesEnum.MoveNext())
                {
                    LordelinRule rule = rulesEnum.Current as LordelinRule;
                    if ((RuleGUID == rule.KGUID) && (RuleName == rule.Name))
                        return true;
                }

            return false;
        }

        /// <summary>
        /// Rereads the whole table on every call.
        /// </summary>
        public bool IsRuleValid(TableNames id, string RuleGUID, string RuleName)
        {
            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);

            if (FindRule(rules, RuleGUID, RuleName))
                return true;

            return false;
        }

        /// <summary>
        /// Copies the first rule of the sorted table into firstRule; false when the table is empty
        /// or cannot be read.
        /// </summary>
        public bool GetFirstRule(TableNames id, LordelinRule firstRule)
        {
            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);

            var rulesEnum = rules.GetEnumerator();
            if (rulesEnum != null)
                while (rulesEnum.MoveNext())
                {
                    LordelinRule rule = rulesEnum.Current as LordelinRule;

                    firstRule.Copy(rule);
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Finds the AutoBuild rule with this key and name, adds kV to it and writes the table
        /// back; UpdateRules writes only rules that report a change. False when no rule matches or
        /// AddVoltage refuses.
        /// </summary>
        public bool AddAutoBuildVoltage(float kV, string RuleGUID, string RuleName)
        {
            LordelinRules rules = new LordelinRules();
            ReadRules(TableNames.AutoBuild, rules);

            var rulesEnum = rules.GetEnumerator();
            if (rulesEnum != null)
                while (rulesEnum.MoveNext())
                {
                    LordelinRule rule = rulesEnum.Current as LordelinRule;

                    if ((RuleGUID == rule.KGUID) && (RuleName == rule.Name))
                    {
                        if (AutoBuildRuleBookEditor.AddVoltage(rule, kV))
                        {
                            UpdateRules(TableNames.AutoBuild, rules);
                            return true;
                        }
                    }
                }

            return false;
        }

        public bool ShowAutoBuildMessage
        {
            get { return m_ShowAutoBuildMessage; }
            set { m_ShowAutoBuildMessage = value; }
        }

        /// <summary>
        /// Allow user to update the rules
        /// </summary>
        /// <param name="id">The rule type</param>
        /// <param name="melnetorRules">input: selected rules; output: same as input</param>
        /// <param name="host">its parent form</param>
        /// <returns></returns>
        public int DoRuleEditing(TableNames id, LordelinRules melnetorRules, IWin32Window host)
        {
            // Returns -1 without a host, otherwise the view's RulesChanged value. The rules are
            // written back and the dumpster's rows deleted whatever the dialog result.
            if (host == null)
                return -1;

            RuleSelectView view = new RuleSelectView(id, melnetorRules);
            view.UserName = m_userName;
            view.AccessLevel = m_accessLevel;

            // populate rules
            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);
            view.Rules = rules;

            // user input
            view.ShowDialog(host);
            rules = view.Rules;
            LordelinRules dumpster = view.Dumpster;

            // save the rules
            UpdateRules(id, rules);
            // Only rules still found in the table are deleted.
            foreach (LordelinRule recyled in dumpster)
            {
                if (TestRecord(id, recyled.KGUID))
                    DeleteRule(id, recyled);
            }

            int ret = view.RulesChanged;
            // Replaced by the view's list, which IsRuleRecentlyModified reads.
            m_RecentlyModifiedRules = view.RecentlyModifiedRules;

            view.GetSelectedRule(melnetorRules);

            view.Dispose();

            return ret;
        }

        public void DoOneRuleEditing(TableNames id, LordelinRule melnetorRule, IWin32Window host)
        {
            // Edits one rule through the view's own edit step without showing the selection
            // dialog; host is only checked for null. All table rows are written back afterwards.
            if (host == null)
                return;

            LordelinRules origRules = new LordelinRules();
            origRules.Add(melnetorRule);

            RuleSelectView view = new RuleSelectView(id, origRules);
            view.UserName = m_userName;
            view.AccessLevel = m_accessLevel;

            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);
            view.Rules = rules;

            view.SetupSelectedRuleEdit(melnetorRule);
            view.OnSelectedRuleEdit();

            rules = view.Rules;

            UpdateRules(id, rules);

            view.Dispose();
        }

        public bool DoOneRulePageEditing(TableNames id, LordelinRule melnetorRule, int pageDisplayIndex, IWin32Window host)
        {
            // Same as DoOneRuleEditing for one page of the rule, returning the view's result.
            if (host == null)
                return false;

            LordelinRules origRules = new LordelinRules();
            origRules.Add(melnetorRule);

            RuleSelectView view = new RuleSelectView(id, origRules);
            view.UserName = m_userName;
            view.AccessLevel = m_accessLevel;

            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);
            view.Rules = rules;

            view.SetupSelectedRuleEdit(melnetorRule);
            bool ret = view.OnSelectedRulePageEdit(pageDisplayIndex);

            rules = view.Rules;

            UpdateRules(id, rules);

            view.Dispose();

            return ret;
        }

        public bool RulePick(TableNames id, ref LordelinRule item)
        {
            // read back if incomplete
            string key = item.KGUID;
            // With no key, the key is looked up by name among live rows. item is then replaced by
            // the reread rule, and a failed read leaves it null.
            if (string.IsNullOrEmpty(key))
            {
                string name = item.Name;
                if (string.IsNullOrEmpty(name))
                    return false;
                GetRecordKey(id, name, out key);
                if (string.IsNullOrEmpty(key))
                    return false;
                item.KGUID = key;
            }

            bool ret = ReadRule(id, key, out item);

            return ret;
        }

        public bool QuickPick(TableNames id, ref LordelinRule item, LordelinRules melnetorRules, IWin32Window host)
        {
            // The current rule is handed to the quick-pick dialog and replaced only when the user
            // confirms with OK.
            if (!IsOpen)
                return false;

            RuleQuickPick pick = new RuleQuickPick(id, melnetorRules);

            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);
            pick.Rules = rules;
            pick.CurrentRule = item;

            DialogResult ret = pick.ShowDialog(host);

            if (ret != DialogResult.OK)
                return false;

            item = pick.CurrentRule;
            return true;
        }

        public static void RegisterHelper(TableNames id, ILordelinRuleActionHelper Helper)
        {
            // The first helper registered for a table stays; later registrations for the same
            // table are ignored.
            if (s_HelperMap == null)
                s_HelperMap = new Dictionary<TableNames, ILordelinRuleActionHelper>();

            if (!s_HelperMap.ContainsKey(id))
                s_HelperMap.Add(id, Helper);
        }

        public void DoRule_GUIs(TableNames id, LordelinRules getRules, IWin32Window host)
        {
            if (host == null)
                return;

            // Only UGS loads anything; for other tables getRules is left untouched.
            if (id == TableNames.UGS)
            {
                ReadRules(id, getRules);
            }
        }

        public static ILordelinRuleActionHelper GetHelper(TableNames id)
        {
            // Null when no helper is registered for id or the map was never created.
            ILordelinRuleActionHelper helper = null;
            if ((s_HelperMap != null) && s_HelperMap.TryGetValue(id, out helper))
                return helper;
            return null;
        }

        /// <summary>
        /// Add columns exclusive of standard ones
        /// </summary>
        /// <param name="Grid"></param>
        /// <param name="ViewerColumns"></param>
        public static void AddExtraColumns(DataGridView Grid, ExtraColumns ViewerColumns)
        {
            if (ViewerColumns == null) // nothing to do !
                return;

            // Extra columns are added only to a grid holding exactly the four standard columns, so
            // a second call adds nothing; only text box columns are built.
            if (Grid.ColumnCount == 4)
            {
                foreach (RuleColumn item in ViewerColumns)
                {
                    if (item.IsValid())
                    {
                        DataGridViewColumn column = null;
                        switch (item.Type)
                        {
                            case "DataGridViewTextBoxColumn":
                                column = new DataGridViewTextBoxColumn();
                                break;
                            default:
                                break;
                        }
                        if (column != null)
                        {
                            column.Name = item.Name;
                            column.HeaderText = item.Name;
                            // Each column goes in at its own position, the same position AddRow
                            // uses for its value.
                            Grid.Columns.Insert(item.Postition, column);
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                    }
                }
            }
        }

        // return index: 
        public static int AddRow(TableNames id, DataGridView Grid, LordelinRule Rule, bool Check)
        {
            // The four standard cells are key, lock image, name and a check image, or a radio
            // image for AutoBuild; extra values are then inserted at their column positions.
            // Returns the row's index after the grid is re-sorted.
            int index = -1;
            ArrayList values = new ArrayList();
            values.Add(Rule.KGUID);
            values.Add((Rule.Locked == 1) ? Resources.LOCK : Resources.UNLOCK);
            values.Add(Rule.Name);
            if (TableNames.AutoBuild == id)
            {
                values.Add(Check ? Resources.RadioSelected : Resources.RadioUnselected);
            }
            else
            {
                values.Add(Check ? Resources.CheckMark : Resources.Transparent);
            }

            // Columns are taken once per rule, from its stored viewer data when present and
            // otherwise from the helper's default format, and then cached on the rule.
            if (Rule.ViewerColumns == null)
            {
                if ((Rule.ViewerData != null) && (Rule.ViewerData.Length > 0))
                {
                    Rule.ViewerColumns = Rule.ExtractViewerData(Rule.ViewerData);
                }
                else
                    Rule.ViewerColumns = GetHelper(id).ExtraColumnsFormat();
            }

            if (Rule.ViewerColumns != null)
            {
                foreach (RuleColumn column in Rule.ViewerColumns)
                {
                    if (column.IsValid())
                    {
                        string type = column.ValueType;
                        if (type == null)
                        {
                            continue;
                        }

                        switch (type)
                        {
                            default:
                                break;
                            case "int":
                                // Example: after the four standard values, an int column at
                                // position 3 valued "5" gives key, lock, name, 5, check.
                                values.Insert(column.Postition, Convert.ToInt32(column.Value));
                                break;
                            case "text":
                                if (id == TableNames.UGS)//Special Handling
                                {
                                    values.Insert(column.Postition, column.Value == "Conduit Size" ? "Non-Uniform" : column.Value);
                                    break;
                                }
                                else
                                {
                                    values.Insert(column.Postition, column.Value);
                                    break;
                                }
                        }
                    }
                }
            }
            
            // the row gets its values before it joins the grid, so the grid's selection
            // handlers never see a row without its key
            DataGridViewRow addedRow = new DataGridViewRow();
            addedRow.CreateCells(Grid, values.ToArray());
            index = Grid.Rows.Add(addedRow);
            if (Check == true)
            {
                // A checked rule also selects the last row of the grid.
                Grid.Rows[Grid.RowCount - 1].Selected = true;
            }

            Grid.Rows[Grid.RowCount - 1].Tag = "ppppppp";

            // The row object is kept so its index can be found again after sorting moves it.
            DataGridViewRow newRow = Grid.Rows[index];

            // An unsorted grid is sorted by the m_name column ascending; otherwise its current
            // sort is reapplied.
            if (Grid.SortedColumn == null)
                Grid.Sort(Grid.Columns["m_name"], ListSortDirection.Ascending);
            else
                Grid.Sort(Grid.SortedColumn,
                    (Grid.SortOrder == SortOrder.Ascending) ?
                    ListSortDirection.Ascending : ListSortDirection.Descending);
            index = Grid.Rows.IndexOf(newRow);
            return index;
        }

        public void GetRuleNames(TableNames id, ref Dictionary<string, string> names)
        {
            // A new name-to-key map replaces whatever names held.
            names = new Dictionary<string, string>();

            LordelinRules rules = new LordelinRules();
            ReadRules(id, rules);
            // Example: purged "A" K1 then live "A" K2 gives K2; live K2 first and purged K1 after
            // keeps K2; two live rows of one name keep the last one read.
            foreach (LordelinRule rule in rules)
            {
                // A duplicate rule name, which includes purged rows that share a name, maps to
                // the live row's key.
                if (!names.ContainsKey(rule.Name) || rule.Purge == 0)
                    names[rule.Name] = rule.KGUID;
            }
        }

        public bool DoOneRuleView(TableNames id, LordelinRule melnetorRule, IWin32Window host)
        {
            if (host == null)
                return false;

            // The indexer throws when id has no registered helper; with a non-null host the method
            // always returns true.
            ILordelinRuleActionHelper actions = s_HelperMap[id];
            actions.ViewRule(melnetorRule, host);

            return true;
        }
    }
}
