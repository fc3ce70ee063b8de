// The Auto-Evaluation report database: one SQL CE file (here through stubs/SqlServerCe, a SQLite
// file) with a table per report tab ([AutoStarGeneral] ... [AutoStarHeader]) and a version table.
// The result classes write their rows through GetCommand/MakeParamenter and read them back with
// CreateSelectStatement.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using FenbeRex;

namespace LorraTix
{
    public class AutoStarReportDB
    {
        const string VersionTable = "AutoStarDBVersion";

        readonly string m_FileName;
        readonly StandardEnum m_Standard = StandardEnum.Undefined;
        SqlCeConnection m_Connection;
        readonly HashSet<string> m_Messages = new HashSet<string>();

        /// <summary>Results held back while SaveResultOnly is set; OutputSavedResult writes them.</summary>
        public List<AutoStarReportSave> SavedResults = new List<AutoStarReportSave>();
        public bool SaveResultOnly;
        /// <summary>Overall status and zone of each damage element, summed up by CreateSummaries.</summary>
        public Dictionary<CGraphElement, RuleResultStatus> SummaryMap = new Dictionary<CGraphElement, RuleResultStatus>();
        public Dictionary<CGraphElement, AutoStarGroupZone> ZoneMap = new Dictionary<CGraphElement, AutoStarGroupZone>();
        /// <summary>IDs of damage elements whose evaluation their settings turned off.</summary>
        public List<string> DamageElementSkippedforEvaluationDueToSettings = new List<string>();

        static Dictionary<RuleResultStatus, string> s_ResultsStrings;

        /// <summary>Opens an existing report for reading.</summary>
        public AutoStarReportDB(string FileName)
        {
            m_FileName = FileName;
            Open();
        }

        /// <summary>Opens the report of a study, creating the file and its tables when absent.</summary>
        public AutoStarReportDB(string FileName, StandardEnum Standard)
        {
            m_FileName = FileName;
            m_Standard = Standard;
            bool created = !File.Exists(m_FileName);
            if (created)
            {
                CreateDatabase();
            }
            Open();
            if (created)
            {
                CreateTables();
            }
        }

        public string FileName { get { return m_FileName; } }
        public StandardEnum Standard { get { return m_Standard; } }

        public bool IsOpen
        {
            get { return m_Connection != null && m_Connection.State == ConnectionState.Open; }
        }

        public static string ConnectionString(string FileName)
        {
            return string.Format("Data Source={0}", FileName);
        }

        public static Dictionary<RuleResultStatus, string> ResultsStrings
        {
            get
            {
                if (s_ResultsStrings == null)
                {
                    s_ResultsStrings = new Dictionary<RuleResultStatus, string>();
                    foreach (RuleResultStatus status in Enum.GetValues(typeof(RuleResultStatus)))
                    {
                        s_ResultsStrings[status] = status.ToString();
                    }
                }
                return s_ResultsStrings;
            }
        }

        public void Open()
        {
            if (IsOpen)
                return;
            m_Connection = new SqlCeConnection(ConnectionString(m_FileName));
            m_Connection.Open();
        }

        public void Close()
        {
            if (m_Connection != null)
            {
                m_Connection.Close();
                m_Connection.Dispose();
                m_Connection = null;
            }
        }

        /// <summary>A new command on the open report, or null when it is closed.</summary>
        public DbCommand GetCommand()
        {
            if (!IsOpen)
                return null;
            return m_Connection.CreateCommand();
        }

        public DbParameter MakeParamenter(string Name, DbType Type)
        {
            DbParameter p;
            using (DbCommand cmd = new SqlCeCommand())
            {
                p = cmd.CreateParameter();
            }
            p.ParameterName = Name;
            p.DbType = Type;
            return p;
        }

        public DbParameter MakeParamenter(string Name, DbType Type, int Size)
        {
            DbParameter p = MakeParamenter(Name, Type);
            p.Size = Size;
            return p;
        }

        public static string TableName(AutoStarReportTableNames Table)
        {
            return "AutoStar" + Table.ToString();
        }

        public static string CreateSelectStatement(AutoStarReportTableNames Table)
        {
            return string.Format("SELECT * FROM [{0}]", TableName(Table));
        }

        /// <summary>Empties every table of the report and forgets the results of an earlier run.</summary>
        public void Reset()
        {
            Open();
            foreach (AutoStarReportTableNames table in Enum.GetValues(typeof(AutoStarReportTableNames)))
            {
                if (table == AutoStarReportTableNames.DBVersion)
                    continue;
                Execute(string.Format("DELETE FROM [{0}]", TableName(table)));
            }
            m_Messages.Clear();
            SavedResults.Clear();
            SummaryMap.Clear();
            ZoneMap.Clear();
            DamageElementSkippedforEvaluationDueToSettings.Clear();
        }

        /// <summary>Closes the report and removes its file (a cancelled study).</summary>
        public void DeleteReport()
        {
            Close();
            if (File.Exists(m_FileName))
            {
                File.Delete(m_FileName);
            }
        }

        public void SaveResult(AutoStarReportSave Save)
        {
            SavedResults.Add(Save);
        }

        public void ClearSavedResult()
        {
            SavedResults.Clear();
        }

        /// <summary>True when this message of this result type was written before; the first call
        /// for a message records it.</summary>
        public bool HasMessage(string Message, string ResultType)
        {
            return !m_Messages.Add(ResultType + "\n" + Message);
        }

        /// <summary>Writes one General row per evaluated damage element with the worst status its
        /// zone reached, then clears the map for the next zone.</summary>
        public void CreateSummaries(CoordinationFaultEnum Mode)
        {
            foreach (KeyValuePair<CGraphElement, RuleResultStatus> entry in SummaryMap)
            {
                AutoStarGroupZone zone;
                ZoneMap.TryGetValue(entry.Key, out zone);
                if (zone == null || entry.Value == RuleResultStatus.Unknown)
                    continue;
                GeneralResult summary = new GeneralResult(zone, entry.Key, entry.Value,
                    string.Format("{0} ({1})", ResultsStrings[entry.Value], Mode));
                if (!HasMessage(summary.ToString(), summary.GetType().Name))
                {
                    summary.Write(this);
                }
            }
            SummaryMap.Clear();
            ZoneMap.Clear();
        }

        public float GetTableVersion(AutoStarReportTableNames Table)
        {
            DbCommand cmd = GetCommand();
            if (cmd == null)
                return 0;
            using (cmd)
            {
                cmd.CommandText = string.Format("SELECT Version FROM [{0}] WHERE TableName = @table", VersionTable);
                DbParameter p = MakeParamenter("@table", DbType.String);
                p.Value = Table.ToString();
                cmd.Parameters.Add(p);
                object value = cmd.ExecuteScalar();
                return (value == null || value is DBNull) ? 0 : Convert.ToSingle(value);
            }
        }

        public void UpdateTableVersion(AutoStarReportTableNames Table, float Version)
        {
            DbCommand cmd = GetCommand();
            if (cmd == null)
                return;
            using (cmd)
            {
                cmd.CommandText = string.Format("DELETE FROM [{0}] WHERE TableName = @table", VersionTable);
                DbParameter p = MakeParamenter("@table", DbType.String);
                p.Value = Table.ToString();
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
            }
            using (DbCommand insert = GetCommand())
            {
                insert.CommandText = string.Format("INSERT INTO [{0}] (TableName, Version) VALUES (@table, @version)", VersionTable);
                DbParameter p1 = MakeParamenter("@table", DbType.String);
                p1.Value = Table.ToString();
                insert.Parameters.Add(p1);
                DbParameter p2 = MakeParamenter("@version", DbType.Single);
                p2.Value = Version;
                insert.Parameters.Add(p2);
                insert.ExecuteNonQuery();
            }
        }

        void CreateDatabase()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(m_FileName));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            using (SqlCeEngine engine = new SqlCeEngine(ConnectionString(m_FileName)))
            {
                engine.CreateDatabase();
            }
        }

        /// <summary>The schema: every result table holds the columns of AutoStarReportColumns, the
        /// header table those of HeaderTable.</summary>
        void CreateTables()
        {
            Execute(string.Format("CREATE TABLE [{0}] (TableName NVARCHAR(20), Version REAL)", VersionTable));
            foreach (AutoStarReportTableNames table in Enum.GetValues(typeof(AutoStarReportTableNames)))
            {
                if (table == AutoStarReportTableNames.DBVersion)
                    continue;
                StringBuilder sql = new StringBuilder();
                sql.AppendFormat("CREATE TABLE [{0}] (", TableName(table));
                if (table == AutoStarReportTableNames.Header)
                {
                    sql.Append("Project NTEXT, Location NTEXT, Contract NTEXT, Filename NTEXT, ProjectDate NTEXT, Revision NTEXT, "
                             + "Configuration NTEXT, StudyCase NTEXT, Rulename NTEXT, Method NTEXT, Evaluation NTEXT");
                }
                else
                {
                    bool first = true;
                    foreach (AutoStarReportColumns column in Enum.GetValues(typeof(AutoStarReportColumns)))
                    {
                        sql.AppendFormat("{0}{1} {2}", first ? "" : ", ", column, ColumnType(column));
                        first = false;
                    }
                }
                sql.Append(")");
                Execute(sql.ToString());
            }
        }

        static string ColumnType(AutoStarReportColumns Column)
        {
            switch (Column)
            {
                case AutoStarReportColumns.AmpRangeLow:
                case AutoStarReportColumns.AmpRangeHigh:
                case AutoStarReportColumns.MaximumFault:
                case AutoStarReportColumns.ReferencekV:
                    return "REAL";
                case AutoStarReportColumns.GroupNum:
                    return "INT";
                default:
                    return "NTEXT";
            }
        }

        void Execute(string Sql)
        {
            using (DbCommand cmd = GetCommand())
            {
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
